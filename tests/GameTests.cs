/*
 * Drives the game through Program's text commands and checks the printed state line for the car
 * shop, the controls menu and the road. Saved preferences are cleared before each test, but static
 * fields such as LevelComplete.cash and the ad counter carry over, so tests set cash themselves
 * and read the ad count before acting.
 */
using System;
using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests() => PlayerPrefs.DeleteAll();

	static string Do(params string[] actions)
	{
		Array.ForEach(actions, Program.Act);
		return Program.Show();
	}

	[Fact]
	public void CarsTurnTenDegreesASecond()
	{
		// Load runs one frame itself, so with 59 more the cars get 60 Updates of 1/60 s, one
		// second, and ten degrees about y puts forward.x at sin(π/18).
		Do("load cars", "frames 59");
		foreach (var car in ((CarSelectionManager)Program.script).objects)
			Assert.Equal(MathF.Sin(MathF.PI / 18), car.transform.forward.x, 4);
	}

	[Fact]
	public void ShopOpensOwningCarZeroWithThePaidCashAndAsksForTheAdAt0_3s()
	{
		int ads = ads_code.instance.requests;
		LevelComplete.cash = 5000;
		// Load plus 16 frames is 17/60 s, still below 0.3 s, so no ad yet; two more frames reach
		// 19/60 s, past it.
		Assert.StartsWith("car 0 | CASH : 5000 |  | lock False", Do("load cars", "frames 16"));
		Assert.EndsWith($"ads {ads}", Program.Show());
		Assert.EndsWith($"ads {ads + 1}", Do("frames 2"));
	}

	[Fact]
	public void NextAndPreviousWrapAndTheCameraEasesToTheCarShown()
	{
		// From car 0, Previous wraps to the last of the four cars and Next wraps back to 0.
		Assert.StartsWith("car 3 ", Do("load cars", "click Previous"));
		Assert.StartsWith("car 0 ", Do("click Next"));
		Assert.Contains("camera (10.00, 1.00, -15.00)", Do("click Next", "frames 120"));
	}

	[Fact]
	public void LockedCarShowsPriceLockAndBuyButton()
	{
		Assert.Contains("Price : $ 1500 | lock True | buy True", Do("load cars", "click Next"));
		Assert.Contains("|  | lock False | buy False", Do("click Previous"));
	}

	[Fact]
	public void PurchaseUnlocksWithEnoughCashElseShowsTheErrorForTwoSeconds()
	{
		LevelComplete.cash = 5000;
		Assert.Contains("CASH : 3500 |  | lock False", Do("load cars", "click Next", "click Purchase"));
		Assert.Contains("CASH : 3500 |", Do("load cars"));
		// The click and 110 frames stay under two seconds, so the error still shows; ten more
		// frames pass two seconds and it hides.
		Assert.Contains("lock True | buy True | error True", Do("click Previous", "click Purchase", "frames 110"));
		Assert.Contains("error False", Do("frames 10"));
	}

	[Fact]
	public void HoldingRLocksCarsOneToThreeAndClearsTheCash()
	{
		LevelComplete.cash = 5000;
		Assert.Contains("|  | lock False", Do("load cars", "hold R"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car3", -1));
		Assert.Contains("CASH : 0 |", Do("load cars"));
	}

	[Fact]
	public void SelectAsksForLevelFourAndBothBacksForLevelTwo()
	{
		Assert.Contains("level 4", Do("load cars", "click Next", "click Select"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
		Assert.Contains("level 2", Do("click BackToMain"));
		Assert.Contains("level 2", Do("load cars", "click Backbtn"));
	}

	[Fact]
	public void ControlsSaveTheirTypeAndAskForMoodSelection()
	{
		int ads = ads_code.instance.requests;
		Assert.Equal($"ControllerType 2 | level MoodSelection | ads {ads}", Do("load controls", "frames 15", "click SteerringControl"));
		Assert.StartsWith("ControllerType 2 | level 0", Do("click Backbtn"));
		Assert.Equal($"ControllerType 0 | level MoodSelection | ads {ads + 1}", Do("click ButtonControl"));
	}

	[Fact]
	public void GatesPlayOnceWhenTheBusFirstComesWithin50()
	{
		// Gate1 is at z 100, so z 49 is 51 away, outside 50; the later moves play each clip once,
		// and the distance reflects the last position, 60.
		Assert.Equal("distance 51 | clips ", Do("load road", "move 0 0 49"));
		Assert.Equal("distance 40 | clips GateAnim1 GateAnim2", Do("move 0 0 50", "move 0 0 0", "move 0 0 60"));
	}

	[Fact]
	public void OnlyATerrainTriggerPrintsTheMessage()
	{
		var output = new System.IO.StringWriter();
		Console.SetOut(output);
		Do("load road", "enter Terrain", "enter terrain");
		// Only the exact tag Terrain matches; the lower-case tag prints nothing.
		Assert.Equal("yeeeeeeeeeeeeee cheeeeeeeeeeeeeeeeez\n", output.ToString());
	}
}
