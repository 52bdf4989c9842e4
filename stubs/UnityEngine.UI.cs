// Stand-in for Unity's UI: the Text the car shop writes to.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
