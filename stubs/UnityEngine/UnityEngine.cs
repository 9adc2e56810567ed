// A plain stand-in for the Unity engine, which can't be had here: only the members that the game's
// scripts, the example and the tests call. It plays frames for real (Start, FixedUpdate, Update,
// coroutines, triggers, Destroy, Instantiate, Find); it has no renderer and loads no scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3(1, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf {
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		// max is excluded.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width = 1280, height = 800;
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quitAsked;
		// No scene files exist: the name is recorded and the current scene's objects go at the end of the frame.
		public static void LoadLevel(string name) { loadedLevelName = name; Engine.levelChange = true; }
		public static void Quit() => quitAsked = true;
	}

	public enum KeyCode { Escape, Space }
	public enum TouchPhase { Began, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i) => touches[i];
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		// The key is down for the next frame only.
		public static void Press(KeyCode key) => down.Add(key);
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object {
		public string name;

		// Takes effect at the end of the frame, or once t seconds of scaled time have passed.
		public static void Destroy(Object obj, float t = 0) {
			var g = (GameObject)obj;
			Engine.doomed[g] = Math.Min(Engine.doomed.TryGetValue(g, out var at) ? at : float.MaxValue, Engine.now + t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (var c in from.components) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		// The object itself first, then its children.
		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? Engine.scene.Where(g => g.transform.parent == transform)
				.Select(g => g.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		// Calls the method on each script of the object that has it, private ones too.
		public void SendMessage(string methodName, object value = null) {
			foreach (var s in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(s, methodName, value);
		}

		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Transform parent;
	}

	public class MonoBehaviour : Component { }

	// A box of the given size around the object's position.
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public bool HitTest(Vector3 point) =>
			point.x >= pixelInset.x && point.x <= pixelInset.x + pixelInset.width &&
			point.y >= pixelInset.y && point.y <= pixelInset.y + pixelInset.height;
	}

	public class RectTransform {
		public Vector2 anchoredPosition;
	}

	// The host's part: the scene and the frame loop that the engine's player runs.
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float until)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		internal static float now;
		internal static bool levelChange;

		// Begins on an empty scene at time 0, as a freshly started player does.
		public static void Clear() {
			scene.Clear(); doomed.Clear(); started.Clear(); waiting.Clear(); touching.Clear(); Input.down.Clear();
			Input.touches = new Touch[0];
			now = 0;
			levelChange = false;
			Time.timeScale = 1;
			Application.loadedLevelName = null;
			Application.quitAsked = false;
		}

		// An object kept out of the scene, as a prefab asset is: its scripts don't run and Find doesn't see it.
		public static GameObject Prefab(string name) {
			var g = new GameObject(name);
			scene.Remove(g);
			return g;
		}

		// Plays one frame of the given length in seconds.
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var s in scripts)
				if (started.Add(s) && Call(s, "Start") is IEnumerator routine) Resume(s, routine);
			if (Time.timeScale > 0) {
				foreach (var s in scripts) Call(s, "FixedUpdate");
				foreach (var g in scene) {
					var body = g.GetComponent<Rigidbody2D>();
					if (body != null) g.transform.position = new Vector3(g.transform.position.x + body.velocity.x * Time.deltaTime,
						g.transform.position.y + body.velocity.y * Time.deltaTime, g.transform.position.z);
				}
				Triggers();
			}
			foreach (var s in scripts) Call(s, "Update");
			now += Time.deltaTime;
			foreach (var w in waiting.Where(w => w.until <= now).ToList()) {
				waiting.Remove(w);
				if (scene.Contains(w.owner.gameObject)) Resume(w.owner, w.routine);
			}
			foreach (var g in doomed.Where(d => d.Value <= now).Select(d => d.Key).ToList()) {
				doomed.Remove(g);
				scene.Remove(g);
			}
			if (levelChange) scene.Clear();
			levelChange = false;
			Input.down.Clear();
		}

		static void Resume(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) waiting.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		// OnTriggerEnter2D goes to both objects of each pair of colliders that has just come to overlap.
		static void Triggers() {
			var colliders = scene.SelectMany(g => g.components.OfType<Collider2D>()).ToList();
			var overlapping = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					if (a.gameObject == b.gameObject || Math.Abs(p.x - q.x) >= (a.size.x + b.size.x) / 2
						|| Math.Abs(p.y - q.y) >= (a.size.y + b.size.y) / 2) continue;
					overlapping.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.SendMessage("OnTriggerEnter2D", b);
					b.SendMessage("OnTriggerEnter2D", a);
				}
			touching = overlapping;
		}

		internal static object Call(MonoBehaviour script, string name, object value = null) {
			var m = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		float fill = 1;
		public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
		public readonly RectTransform rectTransform = new RectTransform();
	}
}
