// Stand-in for the Unity engine: the called members, plain physics, no renderer; Engine is the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	public static Dictionary<string, Action> scenes = new();
	public static string scene;
	public static bool quit;
	internal static List<GameObject> objects = new();
	internal static List<Routine> routines = new();
	static float time;
	const float step = 0.02f;

	public static GameObject Prefab(this GameObject prefab)
	{
		objects.Remove(prefab);
		return prefab;
	}

	public static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += step)
		{
			time += step;
			var all = objects.ToList().SelectMany(g => g.components.ToList()).ToList();
			foreach (var c in all.Where(c => c && !c.started))
			{
				c.started = true;
				Call(c, "Start");
			}
			foreach (var c in all.Where(c => c)) Call(c, "Update");
			foreach (var r in routines.ToList())
				if (r.wake <= time + 0.001f && routines.Remove(r)) Resume(r);
			foreach (var body in all.OfType<Rigidbody>().Where(b => b && !b.isKinematic))
			{
				var from = body.transform.position;
				body.transform.position = from + body.velocity * step;
				// Only the moving body's own scripts get OnTriggerEnter, once, as it comes within
				// 0.5 of another Collider's position; Unity tests collider shapes, needs a trigger
				// and messages both objects.
				foreach (var other in all.OfType<Collider>().Where(c => c && c.gameObject != body.gameObject))
					if (!Near(from, other.transform.position) && Near(body.transform.position, other.transform.position))
						foreach (var script in body.gameObject.components.ToList()) Call(script, "OnTriggerEnter", other);
			}
			Input.down = false;
			Input.touches = new Touch[0];
		}
	}

	internal static bool Near(Vector3 a, Vector3 b) =>
		(a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z) < 0.25f;

	internal static void Call(Component c, string method, params object[] args)
	{
		var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		if (c.GetType().GetMethod(method, flags)?.Invoke(c, args) is IEnumerator e)
			((MonoBehaviour)c).StartCoroutine(e);
	}

	internal static void Resume(Routine r)
	{
		if (!r.owner || !r.steps.MoveNext()) return;
		r.wake = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
		routines.Add(r);
	}
}

class Routine
{
	public MonoBehaviour owner;
	public IEnumerator steps;
	public string invoke;
	public float wake;
}

public class Object
{
	internal bool destroyed;
	public static implicit operator bool(Object o) => o != null && !o.destroyed;

	/// <summary>
	/// Takes effect at once, where Unity waits until after the current frame's update loop, so
	/// later lines in the same step already see the object as false.
	/// </summary>
	public static void Destroy(Object o)
	{
		if (o is GameObject g)
		{
			Engine.objects.Remove(g);
			foreach (var c in g.components) c.destroyed = true;
		}
		o.destroyed = true;
	}

	/// <summary>
	/// Only a GameObject may be passed; a component throws an invalid cast here, where Unity keeps
	/// that component's GameObject.
	/// </summary>
	public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

	public static T FindObjectOfType<T>() => Engine.objects.SelectMany(g => g.components).OfType<T>().FirstOrDefault();

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		var from = (GameObject)original;
		var copy = new GameObject(from.name) { tag = from.tag };
		copy.components = from.components.Select(c => (Component)c.MemberwiseClone()).ToList();
		foreach (var c in copy.components)
		{
			c.gameObject = copy;
			foreach (var f in c.GetType().GetFields())
			{
				var value = f.GetValue(c);
				if (value == from) f.SetValue(c, copy);
				else if (value is Component part && part.gameObject == from)
					f.SetValue(c, copy.components[from.components.IndexOf(part)]);
			}
		}
		copy.transform = copy.GetComponent<Transform>();
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		foreach (var c in copy.components) Engine.Call(c, "Awake");
		return copy;
	}
}

public class GameObject : Object
{
	public string name, tag;
	public Transform transform;
	internal List<Component> components = new();
	internal bool kept;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		Engine.Call(c, "Awake");
		return c;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public void SendMessage(string method)
	{
		foreach (var c in components.ToList()) Engine.Call(c, method);
	}

	public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.tag == tag).ToArray();

	public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
}

public class Component : Object
{
	public GameObject gameObject;
	internal bool started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator steps) => Engine.Resume(new Routine { owner = this, steps = steps });

	public void InvokeRepeating(string method, float delay, float rate) =>
		Engine.Resume(new Routine { owner = this, steps = Repeat(method, delay, rate), invoke = method });

	public void CancelInvoke(string method) => Engine.routines.RemoveAll(r => r.owner == this && r.invoke == method);

	IEnumerator Repeat(string method, float delay, float rate)
	{
		yield return new WaitForSeconds(delay);
		while (true)
		{
			Engine.Call(this, method);
			yield return new WaitForSeconds(rate);
		}
	}
}

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 forward => new(2 * (rotation.x * rotation.z + rotation.w * rotation.y),
		2 * (rotation.y * rotation.z - rotation.w * rotation.x), 1 - 2 * (rotation.x * rotation.x + rotation.y * rotation.y));
}

public class Rigidbody : Component
{
	public bool isKinematic;
	internal Vector3 velocity;
	/// <summary>
	/// No gravity, mass or drag; this matches Unity's default force mode only for mass 1 and a 0.02
	/// s fixed step.
	/// </summary>
	public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
}

public class Collider : Component { }

public class Collider2D : Component { }

public static class Physics2D
{
	public static Collider2D OverlapPoint(Vector2 point) => Engine.objects.SelectMany(g => g.components).OfType<Collider2D>()
		.FirstOrDefault(c => Engine.Near(new Vector3(point.x, point.y, c.transform.position.z), c.transform.position));
}

public class Camera : Component
{
	public static Camera main => GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
	/// <summary>
	/// Returns the point unchanged, where Unity turns screen pixels into world coordinates.
	/// </summary>
	public Vector3 ScreenToWorldPoint(Vector3 point) => point;
}

public class Animator : Component
{
	public void SetTrigger(string name) => Console.WriteLine(gameObject.name + ": " + name);
}

public class WaitForSeconds
{
	internal float seconds;
	public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) => (this.x, this.y) = (x, y);
	public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public struct Quaternion
{
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) => (this.x, this.y, this.z, this.w) = (x, y, z, w);
}

public static class PlayerPrefs
{
	/// <summary>
	/// Values are kept in memory for the process only; Unity writes them to disk.
	/// </summary>
	static Dictionary<string, float> saved = new();
	public static int GetInt(string key) => (int)saved.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => saved[key] = value;
	public static float GetFloat(string key) => saved.GetValueOrDefault(key);
	public static void SetFloat(string key, float value) => saved[key] = value;
}

public enum RuntimePlatform { WindowsEditor, Android, IPhonePlayer }

public static class Application
{
	public static RuntimePlatform platform;

	public static void LoadLevel(string name)
	{
		foreach (var g in Engine.objects.ToList())
			if (!g.kept) Object.Destroy(g);
		Engine.scene = name;
		Engine.scenes[name]();
	}

	/// <summary>
	/// Only sets Engine.quit; Unity closes the player.
	/// </summary>
	public static void Quit() => Engine.quit = true;
}

public static class Random
{
	static System.Random numbers = new();
	public static int Range(int min, int max) => numbers.Next(min, max);
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public enum TouchPhase { Began }

public struct Touch
{
	public TouchPhase phase;
	public Vector2 position;
}

public static class Input
{
	internal static bool down;
	internal static Touch[] touches = new Touch[0];
	public static Vector3 mousePosition;
	public static int touchCount => touches.Length;
	public static Touch GetTouch(int index) => touches[index];
	/// <summary>
	/// The button number is ignored, so any click counts, where Unity checks the given button.
	/// </summary>
	public static bool GetMouseButtonDown(int button) => down;

	public static void Click(Vector3 point) => (down, mousePosition) = (true, point);

	public static void Tap(Vector3 point) => touches = new[] { new Touch { position = new(point.x, point.y) } };
}
