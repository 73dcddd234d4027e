// Stand-in for the Unity engine's core (UnityEngine, UnityEngine.SceneManagement): objects, components,
// the player loop, scenes, PlayerPrefs, Time, Input and Debug, with only what the game's scripts call.
// Engine is the host's side of it: it builds prefabs, runs frames and hands in keys and contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && Dead(this);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object o)
		{
			// Destroy takes effect at once here, removing the object from the scene list or the
			// component from its owner. Unity delays it until after the current Update loop.
			if (Dead(o)) return;
			if (o is GameObject g) {
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				Engine.objects.Remove(g);
			} else if (o is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			} else o.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			if (o is Component c) o = c.gameObject;
			if (o is GameObject g) g.kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			// The copy's scripts get Awake in the next Frame, not inside Instantiate as Unity does
			// for an active object.
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.active = source.active;
			// MemberwiseClone copies the field values as they stand, so a field that refers to the
			// source or one of its components still refers to the source. Unity points such
			// references at the copy.
			foreach (Component c in source.components)
				if (!(c is Transform)) copy.components.Add(c.CloneTo(copy));
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.GetComponent(original.GetType());
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = Instantiate(original);
			Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public void SetActive(bool value) => active = value;
		public AudioSource audio => GetComponent<AudioSource>();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.active && g.name == name);

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			// A script added here gets Awake only in the next Frame, whereas Unity calls it inside
			// AddComponent.
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CloneTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && gameObject.active && !destroyed && this is MonoBehaviour b) Engine.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			c.Step();
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		/// <summary>The frame of its last step: a coroutine resumes at most once a frame.</summary>
		internal int frame;
		internal bool done;

		internal void Step()
		{
			if (Time.time < resumeAt) return;
			frame = Engine.frameCount;
			try {
				done = !routine.MoveNext();
				// Any yielded value other than WaitForSeconds, a Coroutine included, just resumes
				// on a later frame. Unity waits for a yielded Coroutine to finish.
				if (!done && routine.Current is WaitForSeconds w) resumeAt = Time.time + w.seconds;
			} catch (Exception e) {
				done = true;
				Engine.Report(e);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>
		/// This always reports Android, unlike Unity, which reports the platform the player is
		/// running on.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
		public static void Quit() => Engine.quit = true;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values are kept in memory only and cleared by Engine.Reset, whereas Unity's PlayerPrefs
		/// persist between runs.
		/// </summary>
		internal static readonly SortedDictionary<string, object> store = new SortedDictionary<string, object>();

		public static void SetInt(string key, int value) => store[key] = value;
		public static void SetFloat(string key, float value) => store[key] = value;
		public static void SetString(string key, string value) => store[key] = value;
		public static int GetInt(string key) => store.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static float GetFloat(string key) => store.TryGetValue(key, out object v) && v is float f ? f : 0f;
		public static string GetString(string key) => store.TryGetValue(key, out object v) && v is string s ? s : "";
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	/// <summary>The host's side of the engine: the scene's objects, the player loop and scene loading.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly List<(GameObject self, GameObject other)> contacts = new List<(GameObject, GameObject)>();
		static readonly Dictionary<MonoBehaviour, List<string>> drawn = new Dictionary<MonoBehaviour, List<string>>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingScene;
		internal static bool quit;
		internal static int frameCount;

		/// <summary>Builds the scene of the given name; the host sets it.</summary>
		public static Action<string> SceneBuilder;
		public static string Scene { get; private set; }
		public static bool Quit => quit;
		public static IReadOnlyList<GameObject> Objects => objects;
		public static IReadOnlyDictionary<string, object> Prefs => PlayerPrefs.store;
		public static IReadOnlyList<string> Drawn(MonoBehaviour b) => drawn.TryGetValue(b, out List<string> l) ? l : new List<string>();

		public static void Reset()
		{
			objects.Clear(); coroutines.Clear(); keys.Clear(); contacts.Clear(); drawn.Clear();
			PlayerPrefs.store.Clear();
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			Advertisements.Advertisement.Reset();
			GUI.skin = null;
			pendingScene = Scene = null;
			quit = false;
		}

		/// <summary>An object outside the scene: not found, not updated, given no Awake.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject g = new GameObject(name);
			objects.Remove(g);
			return g;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void Load(string name)
		{
			pendingScene = null;
			foreach (GameObject g in objects.ToList()) if (!g.kept) Object.Destroy(g);
			Scene = name;
			SceneBuilder?.Invoke(name);
		}

		public static void Press(KeyCode key) => keys.Add(key);

		public static void Touch(GameObject self, GameObject other)
		{
			contacts.Add((self, other));
			// Only self's scripts get the message, whereas Unity sends collision messages to both
			// objects.
			Collide(self, other, "OnCollisionEnter");
		}

		public static void Untouch(GameObject self, GameObject other)
		{
			if (contacts.Remove((self, other))) Collide(self, other, "OnCollisionExit");
		}

		static void Collide(GameObject self, GameObject other, string message)
		{
			foreach (MonoBehaviour b in self.components.OfType<MonoBehaviour>().ToList())
				Send(b, message, new Collision { gameObject = other });
		}

		/// <summary>The scripts on active scene objects.</summary>
		public static IEnumerable<MonoBehaviour> Behaviours() => objects.Where(g => g.active).SelectMany(g => g.components).OfType<MonoBehaviour>();

		static List<MonoBehaviour> Live(bool started) =>
			Behaviours().Where(b => !b.destroyed && b.enabled && b.started == started).ToList();

		/// <summary>One frame of the player loop.</summary>
		public static void Frame(float seconds = 0.02f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken).ToList()) {
				b.awoken = true;
				Send(b, "Awake");
				if (b.enabled && !b.destroyed) Send(b, "OnEnable");
			}
			foreach (var (self, other) in contacts.ToList())
				if (!self.destroyed) Collide(self, other, "OnCollisionStay");
			foreach (MonoBehaviour b in Live(false).Where(b => b.awoken)) {
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in Live(true)) if (!b.destroyed) Send(b, "Update");
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			foreach (Coroutine c in coroutines.ToList())
				if (!c.owner.destroyed && c.owner.gameObject.active && c.frame != frameCount) c.Step();
			foreach (MonoBehaviour b in Live(true)) if (!b.destroyed) Send(b, "LateUpdate");
			foreach (MonoBehaviour b in Live(true)) {
				if (Message(b.GetType(), "OnGUI") == null) continue;
				GUILayout.drawn = drawn[b] = new List<string>();
				// OnGUI runs once a frame here, whereas Unity calls it once per GUI event,
				// including layout and repaint.
				Send(b, "OnGUI");
			}
			keys.Clear();
			if (pendingScene != null) Load(pendingScene);
		}

		static MethodInfo Message(Type type, string name)
		{
			if (messages.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			return messages[(type, name)] = m;
		}

		/// <summary>Calls a message by name, as Unity does: a coroutine when it returns IEnumerator, an exception logged.</summary>
		public static void Send(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Message(b.GetType(), name);
			// A message with a different parameter count is skipped, so a parameterless
			// OnCollisionEnter is never called. Unity accepts collision messages without the
			// Collision argument.
			if (m == null || m.GetParameters().Length != args.Length) return;
			try {
				if (m.Invoke(b, args) is IEnumerator routine) b.StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
			}
		}

		/// <summary>Logs a script's exception, as Unity does, and the frame goes on.</summary>
		public static void Report(Exception e) => Debug.LogError(e.GetType().Name + ": " + e.Message);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene(string name) => Engine.pendingScene = name;
	}
}
