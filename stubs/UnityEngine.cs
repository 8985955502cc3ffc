// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only the
// members that the scripts call, plus the frame loop (Engine) that the host drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The frame loop: the objects of the loaded scene, the pending Invokes and tweens, the keys of
	/// this frame and the output lines (sounds, ads, logs, scene loads).
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<string> Output = new List<string>();
		public static TextWriter Writer = Console.Out;
		public static string LoadedScene;
		public static bool QuitRequested;
		internal static string pendingScene;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly List<Action> timed = new List<Action>();
		class Pending { public float at; public MonoBehaviour target; public string method; }
		static readonly List<Pending> invokes = new List<Pending>();

		public static void Say(string line) { Output.Add(line); Writer?.WriteLine(line); }

		/// <summary>Clears every static state, as a fresh launch of the program would.</summary>
		public static void Reset()
		{
			Objects.Clear(); invokes.Clear(); timed.Clear(); keysDown.Clear(); Output.Clear();
			pendingScene = null; LoadedScene = null; QuitRequested = false;
			Time.time = 0; Time.timeScale = 1; AudioListener.volume = 1;
		}

		public static void Load(string scene)
		{
			foreach (var go in Objects.Where(o => !o.keep).ToList()) go.destroyed = true;
			Objects.RemoveAll(o => o.destroyed);
			invokes.RemoveAll(p => p.target.gameObject.destroyed);
			LoadedScene = scene;
			Say("scene " + scene);
			Scenes[scene]();
		}

		public static void PressKey(KeyCode key) { keysDown.Add(key); }

		/// <summary>Runs the action once, that many seconds of game time from now.</summary>
		public static void After(float seconds, Action action)
		{
			var at = Time.time + seconds;
			Action step = null;
			step = () => { if (Time.time + 1e-5f < at) return; timed.Remove(step); action(); };
			timed.Add(step);
		}

		/// <summary>One frame: Start, then Update, on active enabled behaviours, then the Invokes
		/// and tweens that are due by the game time.</summary>
		public static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			// Unity calls Awake and OnEnable before a behaviour's first Start; this stub never
			// calls either of them.
			foreach (var b in Behaviours().ToList())
				if (!b.started && b.isActiveAndEnabled) { b.started = true; Call(b, "Start"); }
			foreach (var b in Behaviours().ToList())
				if (b.started && b.isActiveAndEnabled) Call(b, "Update");
			keysDown.Clear();
			for (var due = NextDue(); due != null; due = NextDue()) { invokes.Remove(due); Call(due.target, due.method); }
			foreach (var step in timed.ToList()) step();
			if (pendingScene != null) { var s = pendingScene; pendingScene = null; Load(s); }
		}

		static Pending NextDue() => invokes.Where(p => p.at <= Time.time + 1e-5f && !p.target.gameObject.destroyed).OrderBy(p => p.at).FirstOrDefault();

		static IEnumerable<MonoBehaviour> Behaviours() => Objects.SelectMany(o => o.components.OfType<MonoBehaviour>());

		internal static void Schedule(MonoBehaviour b, string method, float delay) { invokes.Add(new Pending { at = Time.time + delay, target = b, method = method }); }
		internal static void Cancel(MonoBehaviour b, string method) { invokes.RemoveAll(p => p.target == b && (method == null || p.method == method)); }

		/// <summary>Calls a method by name, private ones too; an exception is logged, as Unity does,
		/// and the frame goes on.</summary>
		internal static bool Call(object target, string method, params object[] args)
		{
			var key = (target.GetType(), method, args.Length);
			if (!methods.TryGetValue(key, out var m))
			{
				for (var t = target.GetType(); t != null && m == null; t = t.BaseType)
					m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
				methods[key] = m;
			}
			if (m == null) return false;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Say("exception " + e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message); }
			return true;
		}
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
	}

	public class Object
	{
		public string name;
		internal bool destroyed;
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static void DontDestroyOnLoad(Object o) { ((o as Component)?.gameObject ?? (GameObject)o).keep = true; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only stores the flag: unlike Unity, no OnEnable or OnDisable is called.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			var found = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList()) found |= Engine.Call(c, methodName);
			if (!found) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && !o.destroyed);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		Vector3 local, scale = new Vector3(1, 1, 1);
		public Transform parent;
		public Vector3 localPosition { get => local; set => local = value; }
		public Vector3 position
		{
			// Adds up local offsets only; Unity also applies each parent's rotation and scale,
			// which this stub ignores in both the getter and the setter.
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}
		public Vector3 localScale { get => scale; set => scale = value; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time); }
		public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }
		public void CancelInvoke() { Engine.Cancel(this, null); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		/// <summary>
		/// Prints only x and y, with at most two decimals; Unity's Vector3.ToString prints all
		/// three components.
		/// </summary>
		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() => r + "," + g + "," + b + "," + a;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>Plays only while the listener's volume is above 0.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (AudioListener.volume > 0) Engine.Say("sound " + (clip == null ? "(none)" : clip.name));
		}
	}

	public static class AudioListener { public static float volume = 1; }

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Say("log " + message); }
	}

	/// <summary>Values kept in a file, one "key\tS|I\tvalue" line each; its path is the
	/// PLAYERPREFS_PATH setting (default: playerprefs.txt in the working folder).</summary>
	public static class PlayerPrefs
	{
		public static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";

		static Dictionary<string, string> Read()
		{
			var d = new Dictionary<string, string>();
			if (File.Exists(Path))
				foreach (var line in File.ReadAllLines(Path))
				{
					var p = line.Split('\t');
					if (p.Length == 3) d[p[0] + "\t" + p[1]] = p[2];
				}
			return d;
		}

		static void Write(string key, string kind, string value)
		{
			var d = Read();
			d[key + "\t" + kind] = value;
			File.WriteAllLines(Path, d.Select(e => e.Key + "\t" + e.Value));
		}

		public static string GetString(string key) => Read().TryGetValue(key + "\tS", out var v) ? v : "";
		public static void SetString(string key, string value) { Write(key, "S", value); }
		public static int GetInt(string key) => Read().TryGetValue(key + "\tI", out var v) ? int.Parse(v) : 0;
		public static void SetInt(string key, int value) { Write(key, "I", value.ToString()); }
		public static IEnumerable<string> All() => Read().Select(e => e.Key.Split('\t')[0] + " = " + e.Value);
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static void Quit() { Engine.QuitRequested = true; Engine.Say("quit"); }
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static void LoadLevelAsync(string name) { Engine.pendingScene = name; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen { public static int sleepTimeout; }

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
	}

	/// <summary>A seeded sequence: setting seed restarts it; the int Range excludes its maximum.</summary>
	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int seed { set { rng = new System.Random(value); } }
		public static int Range(int min, int max) => min >= max ? min : rng.Next(min, max);
	}
}
