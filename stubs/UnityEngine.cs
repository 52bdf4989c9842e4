// Stand-in for the Unity engine: the members the scripts call and a small player loop (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a) => a * -1;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b + -a) * Math.Clamp(t, 0, 1);
	public static float Distance(Vector3 a, Vector3 b) { var d = a + -b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class Transform
{
	public Vector3 position;
	Num.Quaternion rotation = Num.Quaternion.Identity;
	public Vector3 forward { get { var f = Num.Vector3.Transform(Num.Vector3.UnitZ, rotation); return new(f.X, f.Y, f.Z); } }
	public void Rotate(Vector3 axis, float angle) => rotation *= Num.Quaternion.CreateFromAxisAngle(new(axis.x, axis.y, axis.z), angle * MathF.PI / 180);
}

public class GameObject
{
	public string tag;
	public Transform transform = new();
	public bool activeSelf = true;
	List<Component> components = [];

	public GameObject() => Engine.objects.Add(this);
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		if (component is MonoBehaviour behaviour) Engine.scripts.Add(behaviour);
		return component;
	}

	public void SendMessage(string methodName, params object[] args)
	{
		foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.Call(methodName, args);
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
	public static void print(object message) => Console.WriteLine(message);
	public void Invoke(string methodName, float time) => Engine.After(time, () => Call(methodName));

	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext()) Engine.After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
	}

	internal void Call(string methodName, params object[] args) =>
		GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class WaitForSeconds(float seconds)
{
	public float seconds = seconds;
}

public class Camera : Component
{
	public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
}

public class Collider : Component { }

public class Animation : Component
{
	public List<string> played = [];
	public void Play(string clip) => played.Add(clip);
}

public static class Time
{
	public static float deltaTime, time;
}

public enum KeyCode { R }

public static class Input
{
	public static HashSet<KeyCode> held = [];
	public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
	/// <summary>
	/// Values live only in this dictionary while the process runs, whereas Unity's PlayerPrefs
	/// persist across runs.
	/// </summary>
	static Dictionary<string, object> saved = [];
	public static void SetInt(string key, int value) => saved[key] = value;
	public static void SetFloat(string key, float value) => saved[key] = value;
	public static int GetInt(string key, int defaultValue = 0) => saved.GetValueOrDefault(key) is int i ? i : defaultValue;
	public static float GetFloat(string key, float defaultValue = 0) => saved.GetValueOrDefault(key) is float f ? f : defaultValue;
	public static void DeleteAll() => saved.Clear();
}

public static class Application
{
	public static int loadedLevel;
	public static object levelRequested;
	/// <summary>
	/// The stub only records the requested level and loads nothing, while Unity's LoadLevel
	/// switches scenes.
	/// </summary>
	public static void LoadLevel(int index) => levelRequested = index;
	public static void LoadLevel(string name) => levelRequested = name;
}

// Each frame starts the new scripts, updates all, then runs the Invokes and coroutines now due.
public static class Engine
{
	internal static List<GameObject> objects = [];
	internal static List<MonoBehaviour> scripts = [];
	static int started;
	static List<(float at, Action run)> waiting = [];

	public static void Clear()
	{
		objects.Clear(); scripts.Clear(); waiting.Clear();
		started = 0;
	}

	public static void Frame(float deltaTime)
	{
		var fresh = scripts.Skip(started).ToList();
		started = scripts.Count;
		// Awake runs here, at the start of the frame after AddComponent and right before Start,
		// whereas Unity calls Awake during AddComponent itself.
		fresh.ForEach(b => b.Call("Awake"));
		fresh.ForEach(b => b.Call("Start"));
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		// Update reaches every script whether or not its object is active, unlike Unity, which
		// skips inactive objects.
		scripts.ForEach(b => b.Call("Update"));
		foreach (var due in waiting.Where(w => w.at <= Time.time).ToList())
		{
			waiting.Remove(due);
			due.run();
		}
	}

	internal static void After(float delay, Action run) => waiting.Add((Time.time + delay, run));
}
