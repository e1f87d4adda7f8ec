// Stand-in for the Unity engine, not rebuilt: only the members that src/ calls, and Engine, a frame
// loop. PlayerPrefs keeps its ints in a file beside the program, to last between launches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public record struct Vector3 (float x, float y, float z = 0) {
		public static Vector3 back => new Vector3 (0, 0, -1);
		public static Vector3 operator * (Vector3 vector, float factor) => new Vector3 (vector.x * factor, vector.y * factor, vector.z * factor);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public record struct Color (float r, float g, float b, float a = 1) {
		public static Color white => new Color (1, 1, 1);
		public static Color black => new Color (0, 0, 0);
	}

	public record struct Rect (float x, float y, float width, float height);

	public class SerializeField : Attribute {}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float time { get; internal set; }
		/// <summary>
		/// Fixed here; in Unity it is the measured length of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class PlayerPrefs {
		static readonly string path = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> Prefs => prefs ??= File.Exists (path) ? File.ReadAllLines (path).Select (line => line.Split ('=')).ToDictionary (pair => pair [0], pair => int.Parse (pair [1])) : new ();

		public static bool HasKey (string key) => Prefs.ContainsKey (key);
		public static int GetInt (string key) => Prefs.GetValueOrDefault (key);
		/// <summary>
		/// Writes the file on every set, whereas Unity writes PlayerPrefs to disk on quit or on
		/// PlayerPrefs.Save.
		/// </summary>
		public static void SetInt (string key, int value) { Prefs [key] = value; Save (); }
		public static void DeleteAll () { Prefs.Clear (); Save (); }
		static void Save () => File.WriteAllLines (path, Prefs.Select (pair => pair.Key + "=" + pair.Value));
	}

	public class GameObject {
		internal readonly List<Component> components = new ();
		public readonly Transform transform;
		public string name, tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName) {
			// Ignores a name that no component has, whereas Unity by default logs an error for a
			// message with no receiver.
			foreach (var component in components.ToList ()) component.Call (methodName);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal void Call (string methodName) => GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}

	public class Transform : Component {
		public Vector3 localScale = new Vector3 (1, 1, 1), eulerAngles;
		/// <summary>
		/// Adds angles per axis, whereas Unity composes rotations; the two agree for turns about
		/// one axis.
		/// </summary>
		public void Rotate (Vector3 eulers) => eulerAngles = new Vector3 (Wrap (eulerAngles.x + eulers.x), Wrap (eulerAngles.y + eulers.y), Wrap (eulerAngles.z + eulers.z));
		static float Wrap (float angle) => (angle % 360 + 360) % 360;
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public void InvokeRepeating (string methodName, float time, float repeatRate) => Engine.invokes.Add ((this, methodName, Time.time + time, repeatRate));
	}

	public class Camera : Component {
		public Color backgroundColor;
		public float orthographicSize = 5;
		public static Camera main => Engine.objects.FirstOrDefault (gameObject => gameObject.tag == "MainCamera")?.GetComponent<Camera> ();
	}

	public class TextMesh : Component {
		public string text;
		public Color color = Color.white;
	}

	public class Sprite {
		public Rect textureRect;
		public float pixelsPerUnit = 100;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
	}

	// The player loop, no Unity API: Reset begins a launch with an empty scene. Frame calls Awake, then
	// Start, once on each new script (by name: they are private), the invokes that are due, then Update.
	public static class Engine {
		internal static readonly List<GameObject> objects = new ();
		internal static readonly List<(MonoBehaviour target, string method, float next, float rate)> invokes = new ();
		static int frames;

		public static void Reset () {
			objects.Clear ();
			invokes.Clear ();
			frames = 0;
		}

		public static void Frame () {
			Time.time = frames++ * Time.deltaTime;
			var behaviours = objects.SelectMany (gameObject => gameObject.components).OfType<MonoBehaviour> ().ToList ();
			// Awake runs on the frame after the component is added, whereas Unity calls it inside
			// AddComponent.
			foreach (var behaviour in behaviours.Where (b => !b.awoken)) { behaviour.awoken = true; behaviour.Call ("Awake"); }
			foreach (var behaviour in behaviours.Where (b => !b.started)) { behaviour.started = true; behaviour.Call ("Start"); }
			for (int i = 0; i < invokes.Count; i++) {
				var invoke = invokes [i];
				if (invoke.next > Time.time + Time.deltaTime / 2) continue;
				invokes [i] = invoke with { next = invoke.next + invoke.rate };
				invoke.target.Call (invoke.method);
			}
			foreach (var behaviour in behaviours) behaviour.Call ("Update");
		}
	}
}
