// Stand-in for the Unity engine (namespace UnityEngine), which does not run off Unity: only the
// members that the game's scripts and the example call, plus PlayerLoop, the host side that plays
// Unity's part (scenes, frames, Invoke, destroys, triggers and collisions). No physics, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>The GameObject and its children leave the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Only GameObjects can be passed here: a component fails the cast, unlike Unity, where
			// Destroy on a component removes just that component.
			PlayerLoop.toDestroy.Add((GameObject)obj);
		}

		/// <summary>False for null or destroyed, as in Unity.</summary>
		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			PlayerLoop.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			// Only sets the flag, so no OnEnable or OnDisable runs, unlike Unity; a first Awake
			// waits for the next Frame.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			// Awake and Start wait for the next Frame, unlike Unity, which calls Awake during
			// AddComponent on an active object.
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>Itself first, then active children depth first.</summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null && child.gameObject.activeSelf)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, unlike Unity, which throws.
			return PlayerLoop.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.invokes.Add((this, methodName, PlayerLoop.time + time));
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Stored per object and not tied to the parent, unlike Unity, where a child's world
		/// position moves with its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public int childCount { get { return children.Count; } }

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		/// <summary>Turns forward (+z) toward the target, with world up.</summary>
		public void LookAt(Transform target)
		{
			System.Numerics.Vector3 forward = System.Numerics.Vector3.Normalize((target.position - position).v);
			System.Numerics.Vector3 right = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(System.Numerics.Vector3.UnitY, forward));
			System.Numerics.Vector3 up = System.Numerics.Vector3.Cross(forward, right);
			rotation.q = System.Numerics.Quaternion.CreateFromRotationMatrix(new System.Numerics.Matrix4x4(
				right.X, right.Y, right.Z, 0, up.X, up.Y, up.Z, 0, forward.X, forward.Y, forward.Z, 0, 0, 0, 0, 1));
		}
	}

	public struct Vector3
	{
		internal System.Numerics.Vector3 v;

		public Vector3(float x, float y, float z)
		{
			v = new System.Numerics.Vector3(x, y, z);
		}

		public float x { get { return v.X; } }
		public float z { get { return v.Z; } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3 { v = a.v + b.v }; }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3 { v = a.v - b.v }; }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3 { v = a.v * d }; }
	}

	public struct Quaternion
	{
		internal System.Numerics.Quaternion q;

		public static Quaternion identity { get { return new Quaternion { q = System.Numerics.Quaternion.Identity }; } }

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return new Vector3 { v = System.Numerics.Vector3.Transform(point.v, rotation.q) };
		}
	}

	/// <summary>Kept in memory for the run; ints and strings under separate keys, as in Unity.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return strings.TryGetValue(key, out string value) ? value : defaultValue; }
		public static void SetString(string key, string value) { strings[key] = value; }

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public static class Time
	{
		/// <summary>This frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}
	}

	/// <summary>No sound here: Play prints a line.</summary>
	public class AudioSource : Behaviour
	{
		public void Play()
		{
			// Prints even when the source is disabled, unlike Unity, which will not play a
			// disabled audio source.
			Console.WriteLine("Sound plays: " + gameObject.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogDensity;
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>Blank: there is no art here.</summary>
	public class Sprite : Object
	{
	}

	/// <summary>
	/// The host side of the stand-in, not Unity's API: the scenes in the build, the frames, the
	/// delayed calls and what touches what. Lifecycle and message methods are private in the
	/// scripts, so they are called by name, as Unity does.
	/// </summary>
	public static class PlayerLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> toDestroy = new List<GameObject>();
		internal static readonly List<(MonoBehaviour behaviour, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string activeScene = "", pendingScene;
		internal static double time;
		static bool inFrame;

		/// <summary>Adds a scene to the build under the name that LoadScene takes.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Runs frames of 0.02 s for the given seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
			{
				Frame(0.02f);
			}
		}

		public static void Frame(float seconds)
		{
			inFrame = true;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			for (bool again = true; again;)
			{
				again = false;
				foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken && b.gameObject.activeInHierarchy))
				{
					b.awoken = again = true;
					Call(b, "Awake");
				}
				foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy))
				{
					b.started = again = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy))
			{
				Call(b, "Update");
			}
			foreach (var call in invokes.Where(c => c.due <= time).OrderBy(c => c.due).ToList())
			{
				invokes.Remove(call);
				if (!Call(call.behaviour, call.method))
				{
					Console.WriteLine("Trying to Invoke method: " + call.behaviour.GetType().Name + "." + call.method + " couldn't be called.");
				}
			}
			toDestroy.ForEach(DestroyNow);
			toDestroy.Clear();
			inFrame = false;
			if (pendingScene != null)
			{
				LoadNow(pendingScene);
			}
		}

		/// <summary>Sends OnTriggerEnter, OnTriggerStay or OnTriggerExit to both objects, each with the other's Collider.</summary>
		public static void Trigger(string message, GameObject a, GameObject b)
		{
			// Any pair of objects gets the message, and a missing Collider is added, unlike Unity,
			// which needs colliders on both, one of them a trigger, plus a Rigidbody.
			Send(a, message, b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
			Send(b, message, a.GetComponent<Collider>() ?? a.AddComponent<Collider>());
		}

		/// <summary>Sends OnCollisionEnter to both objects.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			Send(a, "OnCollisionEnter", new Collision { gameObject = b });
			Send(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		internal static void Load(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			}
			else if (inFrame)
			{
				pendingScene = name;
			}
			else
			{
				LoadNow(name);
			}
		}

		static void LoadNow(string name)
		{
			pendingScene = null;
			objects.Where(o => o.transform.parent == null).ToList().ForEach(DestroyNow);
			activeScene = name;
			scenes[name]();
		}

		static void DestroyNow(GameObject obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			obj.transform.SetParent(null);
			foreach (GameObject o in Tree(obj))
			{
				o.destroyed = true;
				objects.Remove(o);
				o.components.ForEach(c => c.destroyed = true);
				// Runs even for behaviours that never woke, unlike Unity, which calls OnDestroy
				// only on objects that were once active.
				o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, "OnDestroy"));
			}
			invokes.RemoveAll(c => c.behaviour.destroyed);
		}

		static IEnumerable<GameObject> Tree(GameObject obj)
		{
			return new[] { obj }.Concat(obj.transform.children.SelectMany(t => Tree(t.gameObject)));
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Send(GameObject target, string message, object argument)
		{
			target.components.OfType<MonoBehaviour>().ToList().ForEach(b => Call(b, message, argument));
		}

		static bool Call(MonoBehaviour behaviour, string method, params object[] arguments)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A script's exception reaches the host and ends the frame, unlike Unity, which logs
			// it and goes on with the other scripts.
			info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			return info != null;
		}
	}
}
