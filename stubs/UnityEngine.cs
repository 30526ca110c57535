// Stand-in for the Unity engine: the members src/ calls, a scene and Engine.Step, a frame. No physics or rotation;
// Instantiate copies no children; Resources.Load finds files in Resources/ beside the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
	internal static List<GameObject> scene = new();
	internal static List<IEnumerator> routines = new();
	static HashSet<MonoBehaviour> started = new();

	public static void Clear()
	{
		scene.Clear();
		routines.Clear();
		started.Clear();
		Input.held = new();
	}

	public static void Step(params string[] keys)
	{
		Input.last = Input.held;
		Input.held = new(keys);
		List<IEnumerator> waiting = routines.ToList();
		// Only each object's own activeSelf is tested, so children of an inactive object and
		// behaviours with enabled false still run, unlike Unity.
		List<MonoBehaviour> live = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		live.Where(started.Add).ToList().ForEach(b => call(b, "Start"));
		live.ForEach(b => call(b, "Update"));
		// FixedUpdate runs once a frame after Update here, while Unity runs it on a fixed timestep
		// before Update.
		live.ForEach(b => call(b, "FixedUpdate"));
		foreach ( IEnumerator routine in waiting ) {
			if ( !(routine.Current is WaitForSeconds wait && (wait.left -= Time.deltaTime) > 0) && !routine.MoveNext() ) {
				routines.Remove(routine);
			}
		}
	}

	static void call(MonoBehaviour b, string method) => b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
}

public class Object
{
	public string name;

	/// <summary>
	/// Unlike Unity's FindObjectOfType, this also returns components on inactive objects.
	/// </summary>
	public static T FindObjectOfType<T>() => Engine.scene.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

	public static GameObject Instantiate(GameObject original)
	{
		GameObject copy = new(original.name);
		copy.transform.localPosition = original.transform.position;
		copy.components.AddRange(original.components.Skip(1).Select(c => (Component) c.MemberwiseClone()));
		copy.components.ForEach(c => c.gameObject = copy);
		return copy;
	}
}

public class GameObject : Object
{
	public List<Component> components = new();
	public bool activeSelf = true;

	public GameObject(string name)
	{
		this.name = name;
		AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public Transform transform => GetComponent<Transform>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
	public void StartCoroutine(IEnumerator routine)
	{
		if ( routine.MoveNext() ) {
			// Routines belong to Engine, not the behaviour, so they keep running after its object
			// is deactivated, unlike Unity.
			Engine.routines.Add(routine);
		}
	}
}

public class WaitForSeconds(float seconds) { internal float left = seconds; }

public class Transform : Component
{
	public Vector3 localPosition;
	public Quaternion rotation;
	public Transform parent;
	public List<Transform> children = new();

	public Vector3 position
	{
		get => parent == null ? localPosition : parent.position + localPosition;
		set => localPosition = parent == null ? value : value - parent.position;
	}

	public Transform Find(string path) => path.Split('/').Aggregate(this, (found, name) => found?.children.Find(c => c.gameObject.name == name));

	public Transform FindChild(string path) => Find(path);
	public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);

	public void SetParent(Transform newParent)
	{
		Vector3 world = position;
		parent?.children.Remove(this);
		parent = newParent;
		newParent?.children.Add(this);
		position = world;
	}
}

public struct Vector2(float x, float y) { public float x = x, y = y; }

public struct Vector3(float x, float y, float z)
{
	public float x = x, y = y, z = z;
	public static Vector3 zero;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	/// <summary>
	/// Prints only x and y, where Unity also prints z.
	/// </summary>
	public override string ToString() => $"({x:0.00}, {y:0.00})";
}

public struct Quaternion { public static Quaternion Euler(float x, float y, float z) => new(); }

public static class Mathf
{
	public const float Deg2Rad = MathF.PI / 180;
	public static float Cos(float f) => MathF.Cos(f);
	public static float Sin(float f) => MathF.Sin(f);
}

public enum KeyCode { LeftControl }

public static class Input
{
	internal static HashSet<string> held = new(), last = held;
	public static bool GetKey(string key) => held.Contains(key);
	public static bool GetKeyDown(string key) => held.Contains(key) && !last.Contains(key);
	public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
}

/// <summary>
/// A fixed step, where Unity measures each frame's real time.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Random { public static float value => (float) System.Random.Shared.NextDouble(); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Resources
{
	public static T Load<T>(string path) where T : Object, new()
	{
		string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)), name = Path.GetFileName(path);
		return Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Any() ? new T { name = name } : null;
	}
}

public class Sprite : Object { }
public class AudioClip : Object { }

public class AudioSource : Behaviour { public void PlayOneShot(AudioClip clip) => Debug.Log("Sound: " + clip?.name); }

public class Animator : Behaviour { public string played; public void Play(string state) => played = state; }

public class ParticleSystem : Component { public bool isPlaying; public void Play() => isPlaying = true; }

public class Collision2D { public GameObject gameObject; }
