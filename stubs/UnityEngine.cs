// Stand-in for the Unity engine: only what the game's scripts call, plus the calls a host (the
// example, the tests) needs to drive a scene. No physics simulation, no rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		Vector3 angles;
		public Vector3 position;
		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Mathf.Wrap360(value.x), Mathf.Wrap360(value.y), Mathf.Wrap360(value.z)); }
		}
		/// <summary>The facing on the ground, from the heading about up.</summary>
		public Vector3 forward
		{
			get { float y = angles.y * MathF.PI / 180; return new Vector3(MathF.Sin(y), 0, MathF.Cos(y)); }
		}
		public void Rotate(Vector3 eulers) { eulerAngles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class WheelCollider : Collider
	{
		/// <summary>What the physics would report for this wheel; the host sets it.</summary>
		public WheelHit groundHit;
		/// <summary>
		/// Always reports ground contact; Unity returns false when the wheel touches nothing.
		/// </summary>
		public bool GetGroundHit(out WheelHit hit) { hit = groundHit; return true; }
	}

	public class AudioSource : Behaviour { }

	public class Texture2D : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found) return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			EngineHost.Send(c, "Awake");
			return c;
		}

		public static GameObject Find(string name) { return EngineHost.objects.Find(o => o.name == name); }
		/// <summary>
		/// A tag no object holds gives null, as in Unity, but so does an undefined tag, where Unity
		/// throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return EngineHost.objects.Find(o => o.tag == tag); }
	}

	/// <summary>The host's side of the engine: the scene, its frames and its triggers.</summary>
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>One frame of the given seconds: Start for each enabled script not started yet, then Update, then OnGUI.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			var scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour m) scripts.Add(m);
			foreach (MonoBehaviour m in scripts)
				if (m.enabled && !m.started) { m.started = true; Send(m, "Start"); }
			foreach (string method in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour m in scripts)
					if (m.enabled && m.started) Send(m, method);
		}

		/// <summary>The object passes through the collider: its scripts get OnTriggerEnter while the collider is enabled.</summary>
		public static void Trigger(GameObject target, Collider col)
		{
			// Only the target's scripts get the message; Unity also sends OnTriggerEnter to the
			// scripts on the collider's object.
			if (!col.enabled) return;
			foreach (Component c in target.components)
				if (c is MonoBehaviour) Send(c, "OnTriggerEnter", col);
		}

		internal static void Send(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	/// <summary>Only translation and scale: the scripts build it with Quaternion.identity.</summary>
	public struct Matrix4x4
	{
		public Vector3 translation, scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { translation = pos, scale = s }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct WheelHit
	{
		public float sidewaysSlip;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only, unlike Unity, which writes PlayerPrefs to disk so they outlive the
		/// process.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Round(float f) { return MathF.Round(f); }
		/// <summary>The angle within 0 to 360.</summary>
		internal static float Wrap360(float angle) { return ((angle % 360) + 360) % 360; }

		/// <summary>The shortest signed difference from current to target, in degrees.</summary>
		public static float DeltaAngle(float current, float target)
		{
			float delta = Wrap360(target - current);
			return delta > 180 ? delta - 360 : delta;
		}
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static int Range(int min, int max) { return rng.Next(min, max); }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider on the ray within maxDistance, each taken as a unit box around its object.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in EngineHost.objects)
				foreach (Component c in o.components)
				{
					if (!(c is Collider col) || !col.enabled) continue;
					float tMin = 0, tMax = maxDistance;
					for (int i = 0; i < 3 && tMin <= tMax; i++)
					{
						float lo = o.transform.position[i] - 0.5f, hi = lo + 1;
						if (direction[i] == 0)
						{
							if (origin[i] < lo || origin[i] > hi) tMin = float.MaxValue;
							continue;
						}
						float t1 = (lo - origin[i]) / direction[i], t2 = (hi - origin[i]) / direction[i];
						tMin = Math.Max(tMin, Math.Min(t1, t2));
						tMax = Math.Min(tMax, Math.Max(t1, t2));
					}
					if (tMin <= tMax && tMin < nearest) { nearest = tMin; hit.collider = col; }
				}
			return hit.collider != null;
		}
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, path + ".*").Length == 0) return null;
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Vector3 s = matrix.scale, t = matrix.translation;
			Console.WriteLine("DrawTexture " + image.name + " at " + (position.x * s.x + t.x) + ", " + (position.y * s.y + t.y)
				+ ", " + position.width * s.x + ", " + position.height * s.y);
		}
	}

	public static class Application
	{
		static readonly List<string> levels = new List<string>();
		public static string loadedLevelName = "";
		public static int loadedLevel;

		/// <summary>Scenes are not written: this records the level and empties the scene for the host to build.</summary>
		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			loadedLevelName = name;
			loadedLevel = levels.IndexOf(name);
			EngineHost.objects.Clear();
		}

		public static void LoadLevel(int index) { LoadLevel(levels[index]); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
