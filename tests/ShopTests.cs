using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void NextAndPreviousWrapRound()
    {
        var shop = new GameObject().AddComponent<CarSelectionManager>();
        shop.objects = new GameObject[3];
        shop.Previous();
        Assert.Equal(2, shop.activeObjectIdx);
        shop.Next();
        Assert.Equal(0, shop.activeObjectIdx);
    }
}
