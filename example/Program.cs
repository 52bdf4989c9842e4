// The start: does Unity's part, laying out a scene and running its frames as the player acts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Main behaviour of the loaded scene: click sends its message to this object, and Show picks
	/// its report by this object's type.
	/// </summary>
	public static MonoBehaviour script;
	/// <summary>
	/// Set only by the road scene, so move and enter need an earlier load road.
	/// </summary>
	static GameObject bus;

	public static void Main(string[] args)
	{
		if (args.Length > 1) LevelComplete.cash = int.Parse(args[1]);
		// The first pass loads the scene named by the first argument; every later pass takes one
		// console line until input ends, and the state is printed after each.
		for (var line = "load " + args[0]; line != null; line = Console.ReadLine())
		{
			Act(line);
			Console.WriteLine(Show());
		}
	}

	public static void Act(string line)
	{
		var word = line.Split(' ');
		if (word[0] == "click") script.gameObject.SendMessage(word[1]);
		// A held key lasts for the next frame only, because each frame below clears the set.
		if (word[0] == "hold") Input.held.Add(Enum.Parse<KeyCode>(word[1]));
		if (word[0] == "move") bus.transform.position = new(float.Parse(word[1]), float.Parse(word[2]), float.Parse(word[3]));
		// Builds a fresh object with the given tag and hands its collider to every script on the
		// bus.
		if (word[0] == "enter") bus.SendMessage("OnTriggerEnter", new GameObject { tag = word[1] }.AddComponent<Collider>());
		if (word[0] == "load") Load(word[1]);
		// Every command advances time by one frame of 1/60 s, or by the count given, so load
		// already runs Awake and Start, and frames 60 moves one second.
		for (int i = word[0] == "frames" ? int.Parse(word[1]) : 1; i > 0; i--)
		{
			Engine.Frame(1 / 60f);
			Input.held.Clear();
		}
	}

	static GameObject At(float x, float y, float z) => new GameObject { transform = { position = new(x, y, z) } };

	static void Load(string scene)
	{
		Engine.Clear();
		Application.levelRequested = null;
		if (scene == "cars")
		{
			Application.loadedLevel = 3;
			At(0, 1, -15).AddComponent<Camera>().gameObject.tag = "MainCamera";
			var shop = new GameObject().AddComponent<CarSelectionManager>();
			shop.objects = new GameObject[4];
			// Cars sit 10 units apart along x, so car i is at x = 10i; car 0 costs nothing.
			for (int i = 0; i < 4; i++)
				(shop.objects[i] = At(i * 10, 0, 0)).AddComponent<CarRotation>().carPrice = new[] { 0, 1500, 3000, 6000 }[i];
			(shop.locked, shop.nextBtn, shop.purchaseBtn, shop.cashError) = (new(), new(), new(), new());
			shop.cashError.SetActive(false);
			shop.purchasePrice = new GameObject().AddComponent<Text>();
			shop.totalMoneyText = new GameObject().AddComponent<Text>();
			script = shop;
		}
		if (scene == "controls") script = new GameObject().AddComponent<ControlBtn>();
		if (scene == "road")
		{
			bus = new GameObject { tag = "Player" };
			bus.AddComponent<reducehealth>();
			bus.AddComponent<myTestScript>();
			var gates = new GameObject().AddComponent<GateOpen>();
			(gates.gate1, gates.gate2) = (At(0, 0, 100), new());
			gates.gate1.AddComponent<Animation>();
			gates.gate2.AddComponent<Animation>();
			script = gates;
		}
	}

	static string Asked => $" | level {Application.levelRequested} | ads {ads_code.instance.requests}";

	public static string Show() => script switch
	{
		CarSelectionManager s => $"car {s.activeObjectIdx} | {s.totalMoneyText.text} | {s.purchasePrice.text} | lock {s.locked.activeSelf} | buy "
			+ $"{s.purchaseBtn.activeSelf} | error {s.cashError.activeSelf} | camera {s.mainCamera.transform.position}{Asked}",
		ControlBtn => $"ControllerType {PlayerPrefs.GetInt("ControllerType")}{Asked}",
		GateOpen g => $"distance {g.distance} | clips {string.Join(" ", new[] { g.gate1, g.gate2 }.SelectMany(o => o.GetComponent<Animation>().played))}",
	};
}
