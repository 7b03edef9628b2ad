/*
 * A plain stand-in for the Unity engine's API, not the engine: objects, components, vectors, time,
 * screen, input, saved settings, level loading, animation and sound, with only the members that
 * src/ and the start call, doing just enough for the scripts' own logic to run.
 */
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		// As in Unity, an object reference tests true when it is there.
		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null); }
	}

	public class GameObject : Object {
		// Every object of the loaded scenes, for Find and the physics step.
		public static readonly List<GameObject> all = new List<GameObject> ();
		public string name;
		public string tag = "Untagged";
		public int layer;
		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public static GameObject Find (string name) { return all.Find (g => g.name == name); }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (var c in components)
				if (c is T t) return t;
			return null;
		}

		// Calls the named method, public or not, on each script of the object, with the value as its
		// argument where it takes one.
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray ()) {
				var m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (c is MonoBehaviour && m != null)
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component { }

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		// A child follows its parent: its position is the parent's plus its own offset.
		public Vector3 position {
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public override string ToString () { return "(" + x.ToString ("0.##") + ", " + y.ToString ("0.##") + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y); }
		public override string ToString () { return ((Vector2)this).ToString (); }
	}

	public static class Mathf {
		public static float Abs (float f) { return System.Math.Abs (f); }
	}

	public static class Time {
		public static float timeScale = 1f;
		public const float fixedDeltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public enum KeyCode { UpArrow, DownArrow }

	public static class Input {
		// Set by the player for one frame: the keys that went down, whether the left button went
		// down, and where a click on the screen lies (GUI coordinates), if there was one.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		public static bool mouseDown;
		public static Vector2? click;
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains (key); }
		public static bool GetKey (KeyCode key) { return keysDown.Contains (key); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out var v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public static class Application {
		// What the scripts asked for; the player acts on it after the frame.
		public static object levelToLoad;
		public static bool quitting;
		public static void LoadLevel (int index) { levelToLoad = index; }
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void Quit () { quitting = true; }
	}

	public class Animator : Component {
		public readonly SortedDictionary<string, object> parameters = new SortedDictionary<string, object> ();
		public void SetBool (string name, bool value) { parameters[name] = value; }
		public void SetFloat (string name, float value) { parameters[name] = value; }
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
	}
}
