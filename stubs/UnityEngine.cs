// Stand-in for the Unity engine: only the members that the game's scripts call, each doing its real work,
// and PlayerLoop, a small player loop that a host drives (build list, frames, clicks, keys, what a frame drew).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Copies only name, tag, position and rotation, with no components; Unity clones the
		/// components too and appends "(Clone)" to the name.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy as T;
		}

		/// <summary>
		/// Removes at once, and only whole GameObjects, so a component passed here stays; Unity
		/// destroys components too and defers destruction to the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			PlayerLoop.Objects.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.Objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value) {
			active = value;
		}

		/// <summary>
		/// Awake waits for the next PlayerLoop.Frame here; Unity calls it during AddComponent on an
		/// active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name) {
			return PlayerLoop.Objects.FirstOrDefault (o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		/// <summary>
		/// An undefined tag gives an empty array here, where Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return PlayerLoop.Objects.Where (o => o.active && o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool running { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			PlayerLoop.invokes.Add ((PlayerLoop.time + time, this, methodName));
		}

		internal void Call (string method) {
			MethodInfo found = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) {
				found.Invoke (this, null);
			}
		}
	}

	public class Camera : Behaviour {
	}

	public class AudioSource : Behaviour {
		/// <summary>
		/// volumeScale is ignored and nothing plays; the shot is only recorded in Drawn.
		/// </summary>
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			if (running) {
				PlayerLoop.Drawn.Add ("sound " + clip.name);
			}
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class GUISkin : Object {
	}

	public class GUIStyle {
		public string name;
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public Vector3 normalized { get { float length = Distance (this, zero); return length > 1e-5f ? this / length : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta || distance == 0) {
				return target;
			}
			return current + (target - current) / distance * maxDistanceDelta;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity's order: about z, then x, then y, in degrees.
		internal static Quaternion Euler (Vector3 degrees) {
			double hx = degrees.x * Math.PI / 360, hy = degrees.y * Math.PI / 360, hz = degrees.z * Math.PI / 360;
			double sx = Math.Sin (hx), cx = Math.Cos (hx), sy = Math.Sin (hy), cy = Math.Cos (hy), sz = Math.Sin (hz), cz = Math.Cos (hz);
			return new Quaternion ((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		public Vector3 eulerAngles {
			get {
				float[] m = Matrix4x4.TRS (Vector3.zero, this, new Vector3 (1, 1, 1)).m;
				return new Vector3 (Degrees (Math.Asin (Math.Clamp (-m[6], -1, 1))), Degrees (Math.Atan2 (m[2], m[10])), Degrees (Math.Atan2 (m[4], m[5])));
			}
		}

		static float Degrees (double radians) {
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : degrees;
		}

		public static Quaternion LookRotation (Vector3 forward) {
			if (forward.x == 0 && forward.y == 0 && forward.z == 0) {
				return identity;
			}
			Vector3 f = forward.normalized;
			return Euler (new Vector3 (Degrees (-Math.Asin (f.y)), Degrees (Math.Atan2 (f.x, f.z)), 0));
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp (t, 0f, 1f);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion (a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float length = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public struct Matrix4x4 {
		internal float[] m;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			float x = q.x, y = q.y, z = q.z, w = q.w;
			return new Matrix4x4 { m = new float[] {
				(1 - 2 * (y * y + z * z)) * s.x, 2 * (x * y - w * z) * s.y, 2 * (x * z + w * y) * s.z, pos.x,
				2 * (x * y + w * z) * s.x, (1 - 2 * (x * x + z * z)) * s.y, 2 * (y * z - w * x) * s.z, pos.y,
				2 * (x * z - w * y) * s.x, 2 * (y * z + w * x) * s.y, (1 - 2 * (x * x + y * y)) * s.z, pos.z,
				0, 0, 0, 1 } };
		}
	}

	public struct Rect {
		public float x, y, width, height;
	}

	public struct Color {
		public float r, g, b, a;

		public static Color yellow { get { return new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 }; } }

		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class Mathf {
		public static float Round (float f) {
			return (float)Math.Round (f);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Gizmos {
		public static Color color;

		public static void DrawSphere (Vector3 center, float radius) {
			PlayerLoop.Drawn.Add ("sphere " + color + " " + center + " " + radius);
		}
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static GUISkin skin;

		/// <summary>
		/// Position and text are ignored: it returns true only when the host clicked this style's
		/// name, and consumes the click, whereas Unity tests the mouse against the rectangle.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			PlayerLoop.Drawn.Add ("button " + style.name);
			if (PlayerLoop.clicked != style.name) {
				return false;
			}
			PlayerLoop.clicked = null;
			return true;
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			PlayerLoop.Drawn.Add ("label " + text);
		}

		public static void DrawTexture (Rect position, Texture image) {
			PlayerLoop.Drawn.Add ("texture " + image.name);
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed size, unlike Unity, which reports the real window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return PlayerLoop.down == key;
		}

		public static bool GetKeyUp (KeyCode key) {
			return PlayerLoop.up == key;
		}
	}

	public static class Time {
		/// <summary>
		/// Frame sets it to Step times timeScale, e.g. 0.125 at scale 1, not Unity's measured frame
		/// time.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Resources {
		public static Object Load (string path, Type systemTypeInstance) {
			// The type argument is ignored; any prefab registered under that name is returned.
			return PlayerLoop.Prefabs.TryGetValue (path, out GameObject prefab) ? prefab : null;
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> keys = new Dictionary<string, string> ();

		internal static void Load () {
			keys = File.Exists (file) ? File.ReadAllLines (file).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair[0], pair => pair[1]) : new Dictionary<string, string> ();
		}

		public static bool HasKey (string key) {
			return keys.ContainsKey (key);
		}

		public static string GetString (string key) {
			return keys.TryGetValue (key, out string value) ? value : "";
		}

		public static void SetString (string key, string value) {
			keys[key] = value;
		}

		public static int GetInt (string key) {
			int.TryParse (GetString (key), out int value);
			return value;
		}

		public static void SetInt (string key, int value) {
			keys[key] = value.ToString ();
		}

		public static void Save () {
			File.WriteAllLines (file, keys.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		public static int loadedLevel { get { return PlayerLoop.loaded; } }
		public static string loadedLevelName { get { return PlayerLoop.BuildList[PlayerLoop.loaded].name; } }

		public static void LoadLevel (int index) {
			if (index >= 0 && index < PlayerLoop.BuildList.Length) {
				PlayerLoop.next = index;
			} else {
				Debug.Log ("Level " + index + " is not in the build list");
			}
		}

		public static void LoadLevel (string name) {
			LoadLevel (Array.FindIndex (PlayerLoop.BuildList, scene => scene.name == name));
		}

		public static void Quit () {
			PlayerLoop.Quit = true;
			PlayerPrefs.Save ();
		}
	}

	// The player's side that a host drives: the build list, the prefabs under Resources, frames, clicks and keys.
	public static class PlayerLoop {
		public const float Step = 0.125f;
		public static (string name, Action build)[] BuildList;
		public static List<GameObject> Objects = new List<GameObject> ();
		public static Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject> ();
		public static List<string> Drawn = new List<string> ();
		public static bool Quit;
		internal static int loaded, next = -1;
		internal static double time;
		internal static string clicked;
		internal static KeyCode? pressed, down, up;
		internal static List<(double due, MonoBehaviour behaviour, string method)> invokes = new List<(double, MonoBehaviour, string)> ();

		public static void AddPrefab (string name, string tag) {
			GameObject prefab = new GameObject (name);
			prefab.tag = tag;
			Objects.Remove (prefab);
			Prefabs[name] = prefab;
		}

		// Reads the saved PlayerPrefs and loads the first scene of the build list.
		public static void Start () {
			PlayerPrefs.Load ();
			Quit = false;
			Time.timeScale = 1;
			clicked = null;
			pressed = down = up = null;
			Load (0);
		}

		public static void Click (string styleName) {
			clicked = styleName;
		}

		public static void Press (KeyCode key) {
			pressed = key;
		}

		public static void Frame () {
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			// Key states shift by one per frame: a Press is down in the next Frame and up in the
			// one after, unlike Unity, where up follows the key's release.
			up = down;
			down = pressed;
			pressed = null;
			Drawn.Clear ();
			List<MonoBehaviour> behaviours = Behaviours ();
			List<MonoBehaviour> fresh = behaviours.Where (b => !b.started && b.running).ToList ();
			fresh.ForEach (b => b.Call ("Awake"));
			fresh.ForEach (b => { b.started = true; b.Call ("Start"); });
			Call (behaviours, "Update");
			foreach (var due in invokes.Where (i => i.due <= time).ToList ()) {
				invokes.Remove (due);
				if (due.behaviour.running) {
					due.behaviour.Call (due.method);
				}
			}
			Call (behaviours, "OnGUI");
			clicked = null;
			if (next >= 0) {
				Load (next);
			}
		}

		// The editor's gizmo pass over the scene.
		public static void DrawGizmos () {
			Drawn.Clear ();
			Call (Behaviours (), "OnDrawGizmos");
		}

		static List<MonoBehaviour> Behaviours () {
			return Objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Call (List<MonoBehaviour> behaviours, string method) {
			foreach (MonoBehaviour behaviour in behaviours.Where (b => b.running)) {
				behaviour.Call (method);
			}
		}

		static void Load (int index) {
			Objects.Clear ();
			invokes.Clear ();
			loaded = index;
			next = -1;
			BuildList[index].build ();
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Application.LoadLevel (sceneName);
		}
	}
}
