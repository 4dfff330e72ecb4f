// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the objects, components and
// frame loop that the game's scripts use, doing the engine's work plainly. A host program drives it (Engine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject can be copied here; any other Object fails the cast, whereas Unity
		/// also clones components.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);

		/// <summary>
		/// The rotation argument is ignored here, unlike Unity, which applies it to the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = Engine.Clone((GameObject)original);
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Only a GameObject is destroyed; a component passed in is ignored, whereas Unity removes
		/// it from its object.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) {
			if (obj is GameObject g) Engine.destroys.Add((g, Engine.time + t));
		}

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true, kept;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : class => gameObject.GetComponents<T>();

		internal virtual Component Clone() {
			var c = (Component)MemberwiseClone();
			if (c is Behaviour b) b.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.time + time));
	}

	public class Transform : Component
	{
		public Vector3 localPosition, localEulerAngles, localScale = new Vector3(1, 1, 1);
		internal Transform p;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position {
			// World position is the sum of local offsets only, with no parent rotation or scale,
			// unlike Unity's transform.
			get => p == null ? localPosition : p.position + localPosition;
			set => localPosition = p == null ? value : value - p.position;
		}

		public Transform parent {
			get => p;
			set { var world = position; p?.children.Remove(this); p = value; value?.children.Add(this); position = world; }
		}

		public void Translate(Vector3 translation) => position += translation;
		public void Rotate(Vector3 eulerAngles) => localEulerAngles += eulerAngles;
	}

	/// Stand-in members, not Unity's: the scene list and the frame loop that the host drives.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<(GameObject g, float at)> destroys = new List<(GameObject, float)>();
		internal static List<(MonoBehaviour b, string m, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static float time;
		/// What another thread (the Java side) hands back to the game: run at the start of the next frame.
		internal static List<Action> later = new List<Action>();
		static double fixedTime;
		/// The physics and FixedUpdate step, in seconds.
		internal const double fixedStep = 0.02;

		public static void Reset() {
			objects.Clear(); later.Clear(); destroys.Clear(); invokes.Clear(); Physics2D.pairs.Clear(); PlayerPrefs.ints.Clear();
			Application.quit = false; Application.pending = null; time = 0; fixedTime = 0;
		}

		internal static List<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();
		static List<Behaviour> Scripts() => Live().SelectMany(g => g.components.OfType<Behaviour>()).ToList();

		/// Calls a script's method of that name, private or public; an exception is printed, as Unity logs it.
		public static void Send(Component c, string method, params object[] args) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { m?.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Console.WriteLine("Exception in " + c.GetType().Name + "." + method + ": " + e.InnerException); }
		}

		internal static void SendAll(GameObject g, string method, object arg) {
			foreach (var b in g.components.OfType<Behaviour>().ToList()) Send(b, method, arg);
		}

		static void Run(string method) {
			foreach (var b in Scripts())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Send(b, method);
		}

		/// One frame at 60 per second: Start, fixed steps, the click, Update, OnGUI, Invokes, destroys, a level load.
		public static void Frame() {
			foreach (var a in later.ToList()) { later.Remove(a); a(); }
			// Awake and OnEnable are never called, unlike Unity, which runs them before Start.
			for (List<Behaviour> todo; (todo = Scripts().Where(b => !b.started && b.enabled).ToList()).Count > 0;)
				foreach (var b in todo) { b.started = true; Send(b, "Start"); }
			for (fixedTime += 1 / 60.0; fixedTime >= fixedStep - 1e-9; fixedTime -= fixedStep) {
				Time.deltaTime = (float)fixedStep;
				Physics2D.Step();
				Run("FixedUpdate");
			}
			Time.deltaTime = 1 / 60f;
			if (Input.tap) {
				Vector2 at = ToWorld(Input.mousePosition);
				var hit = Live().Where(g => g.components.Any(c => c is Behaviour b && b.enabled && Contains(c, at)))
					.OrderBy(g => g.transform.position.z).FirstOrDefault();
				if (hit != null) SendAll(hit, "OnMouseUp", null);
			}
			// LateUpdate is not called here, unlike Unity, which calls it after every Update.
			Run("Update");
			Run("OnGUI");
			time += Time.deltaTime;
			foreach (var i in invokes.Where(i => i.at <= time).ToList()) { invokes.Remove(i); Send(i.b, i.m); }
			foreach (var d in destroys.Where(d => d.at <= time).ToList()) {
				destroys.Remove(d);
				d.g.transform.p?.children.Remove(d.g.transform);
				Remove(d.g);
			}
			if (Application.pending != null) {
				var level = Application.pending;
				Application.pending = null;
				foreach (var g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Remove(g);
				Application.loadedLevelName = level;
				Console.WriteLine("[level " + level + "]");
				Application.scenes[level]();
			}
			Input.tap = false; Input.down = Input.up = null;
		}

		/// Takes an object and its children out of the scene (destroyed, or kept as a prefab).
		internal static void Remove(GameObject g) {
			objects.Remove(g);
			invokes.RemoveAll(i => i.b.gameObject == g);
			foreach (var c in g.transform.children) Remove(c.gameObject);
		}

		static bool Contains(Component c, Vector2 at) {
			Vector2 half = c is Collider2D c2 ? c2.half : c is BoxCollider b ? b.size * .5f : new Vector2(-1, -1);
			Vector2 d = at - (Vector2)c.transform.position;
			return Math.Abs(d.x) <= half.x && Math.Abs(d.y) <= half.y;
		}

		// An orthographic camera at the origin that shows 10 units of height.
		public static Vector2 ToWorld(Vector3 screen) => new Vector2(screen.x - Screen.width / 2f, screen.y - Screen.height / 2f) * (10f / Screen.height);
		public static Vector3 ToScreen(Vector3 world) => new Vector3(world.x * Screen.height / 10f + Screen.width / 2f, world.y * Screen.height / 10f + Screen.height / 2f);

		public static void Tap(Vector3 screenPoint) {
			Input.mousePosition = screenPoint;
			Input.tap = true;
			Frame();
		}

		public static void Key(KeyCode key) {
			Input.down = key;
			Frame();
			Input.up = key;
			Frame();
		}

		internal static GameObject Clone(GameObject original) {
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map);
			copy.name += "(Clone)";
			foreach (var c in map.Values.OfType<Component>())
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
			return copy;
		}

		static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map) {
			var g = new GameObject(src.name) { tag = src.tag, active = src.active };
			g.components.Clear();
			foreach (var c in src.components) {
				var n = c.Clone();
				n.gameObject = g;
				g.components.Add(n);
				map[c] = n;
			}
			map[src] = g;
			g.transform = (Transform)map[src.transform];
			g.transform.p = parent;
			g.transform.children = new List<Transform>();
			parent?.children.Add(g.transform);
			foreach (var t in src.transform.children) Copy(t.gameObject, g.transform, map);
			return g;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		/// Stand-in members: the scenes that the host registers, a pending load, and whether Quit was called.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;
		public static bool quit;

		public static void LoadLevel(string name) => pending = name;
		/// <summary>
		/// The URL is only printed and not opened.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
		public static void Quit() { Console.WriteLine("application quits"); quit = true; }
	}

	public enum RuntimePlatform { WindowsEditor = 7, Android = 11, LinuxPlayer = 13 }

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path) => prefabs.TryGetValue(path, out var g) ? g : null;

		/// Stand-in member: the host registers a prefab, which leaves the scene.
		public static void Add(string path, GameObject prefab) {
			prefabs[path] = prefab;
			Engine.Remove(prefab);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool tap;
		internal static KeyCode? down, up;
		public static bool GetMouseButtonDown(int button) => tap && button == 0;
		public static bool GetKeyDown(KeyCode key) => down == key;
		public static bool GetKeyUp(KeyCode key) => up == key;
	}

	public enum KeyCode { Escape = 27 }

	public static class GUI
	{
		/// <summary>
		/// Nothing is drawn and the label is ignored. Screen y is flipped because GUI space, as in
		/// Unity, starts at the top left.
		/// </summary>
		public static bool Button(Rect position, string text) =>
			Input.tap && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public static class Screen
	{
		public static int width = 1280, height = 752;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
		/// <summary>
		/// Values live only in memory for the run and are not saved, unlike Unity's PlayerPrefs.
		/// </summary>
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;

		internal override Component Clone() {
			var a = (Animator)base.Clone();
			a.bools = new Dictionary<string, bool>(bools);
			return a;
		}
	}

	/// Prints a line when it starts, pauses or stops; `clip` names the sound and `length` ends it (0: it loops).
	public class AudioSource : Behaviour
	{
		public string clip;
		public float length;
		float left;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; left = length; Console.WriteLine("sound plays " + clip); }
		public void Pause() { isPlaying = false; Console.WriteLine("sound pauses " + clip); }
		public void Stop() { isPlaying = false; Console.WriteLine("sound stops " + clip); }

		void Update() {
			if (isPlaying && length > 0 && (left -= Time.deltaTime) <= 0) isPlaying = false;
		}
	}

	public class SpriteRenderer : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
