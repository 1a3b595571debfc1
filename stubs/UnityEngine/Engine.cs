// Stand-in for the Unity engine (not Unity itself): the player loop, scene loading, cloning, messages,
// input set by the host, time, screen, application, saved preferences, resources and logging.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: the player registers scenes, loads one and runs frames.</summary>
	public static class Engine
	{
		public class Invocation { public MonoBehaviour target; public string method; public double left; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static bool loading;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static object pendingLoad;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static bool quit;
		public static int exceptions;
		public static int loadedLevel = -1;

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static string SceneName(int index) { return scenes[index].Key; }

		internal static void RequestLoad(object level) { pendingLoad = level; }

		/// <summary>Every object of the loaded scene, the inactive ones too.</summary>
		public static GameObject[] All() { return objects.ToArray(); }

		/// <summary>Destroys every object and builds the scene, then wakes what it holds, as Unity loads a scene.</summary>
		public static void LoadNow(object level)
		{
			int index = level is int ? (int)level : scenes.FindIndex(s => s.Key == (string)level);
			if (index < 0 || index >= scenes.Count) { Debug.LogError("Scene " + level + " is not in the build"); return; }
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) DestroyTree(g);
			invokes.Clear();
			destroyQueue.Clear();
			loadedLevel = index;
			int first = components.Count;
			loading = true;
			try { scenes[index].Value(); }
			finally { loading = false; }
			foreach (Component c in components.Skip(first).ToArray())
			{
				FillSerialized(c);
				if (c.owner.activeInHierarchy) Awake(c);
			}
		}

		/// <summary>
		/// Each phase runs once a frame, so FixedUpdate comes exactly once before Update. Unity may
		/// run FixedUpdate zero or more times a frame at its own fixed step, and also calls
		/// LateUpdate.
		/// </summary>
		public static void Frame()
		{
			for (int i = 0; i < components.Count; i++)
			{
				Component c = components[i];
				if (!c.started && Runs(c)) { c.started = true; Call(c, "Start"); }
			}
			foreach (Component c in components.ToArray()) if (c.started && Runs(c)) Call(c, "FixedUpdate");
			foreach (Component c in components.ToArray()) if (c.started && Runs(c)) Call(c, "Update");
			foreach (AudioSource s in components.OfType<AudioSource>().ToArray())
			{
				if (!s.isPlaying || !Runs(s)) continue;
				// Filters get one buffer a frame on the thread that runs Update, unlike Unity,
				// which calls OnAudioFilterRead on its audio thread as the device asks. Nothing
				// reads the buffer after the filters.
				float[] data = s.Render();
				foreach (Component c in s.owner.components.ToArray())
					if (c is MonoBehaviour && Runs(c)) Call(c, "OnAudioFilterRead", data, 2);
			}
			foreach (Invocation inv in invokes.ToArray())
			{
				inv.left -= Time.deltaTime;
				if (inv.left > 1e-4) continue;
				invokes.Remove(inv);
				if (!inv.target.owner.destroyed) Call(inv.target, inv.method);
			}
			Input.EndFrame();
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is GameObject) DestroyTree((GameObject)o);
				else if (o is Component) { Component c = (Component)o; c.owner.components.Remove(c); components.Remove(c); Call(c, "OnDestroy"); }
			}
			destroyQueue.Clear();
			if (pendingLoad != null) { object level = pendingLoad; pendingLoad = null; LoadNow(level); }
		}

		static bool Runs(Component c)
		{
			return c.awoken && !c.owner.destroyed && c.owner.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled);
		}

		static void DestroyTree(GameObject g)
		{
			if (g.destroyed) return;
			foreach (Transform child in g.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in g.components) if (c.awoken) Call(c, "OnDestroy");
			g.destroyed = true;
			g.transform.SetParent(null);
			objects.Remove(g);
			components.RemoveAll(c => c.owner == g);
		}

		internal static void Attach(GameObject g, Component c)
		{
			c.owner = g;
			g.components.Add(c);
			components.Add(c);
		}

		internal static void Awake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			Call(c, "Awake");
			AudioSource s = c as AudioSource;
			if (s != null && s.playOnAwake) s.Play();
		}

		internal static void AwakeTree(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray()) Awake(c);
			foreach (Transform child in g.transform.children.ToArray()) AwakeTree(child.gameObject);
		}

		/// <summary>Calls a method by name whatever its visibility, as Unity's messages do.</summary>
		internal static void Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Method(c.GetType(), name, args.Length);
			if (m == null && args.Length == 1) { m = Method(c.GetType(), name, 0); args = new object[0]; }
			if (m == null) return;
			try { m.Invoke(c, args); }
			catch (TargetInvocationException e)
			{
				exceptions++;
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static MethodInfo Method(Type type, string name, int count)
		{
			string key = type.FullName + ":" + name + ":" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
			methods[key] = found;
			return found;
		}

		/// <summary>A loaded scene has no null lists or arrays in its scripts' public fields.</summary>
		static void FillSerialized(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null || f.IsInitOnly) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		internal static Object Clone(Object original)
		{
			Component comp = original as Component;
			GameObject source = comp != null ? comp.gameObject : original as GameObject;
			if (source == null) return original;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(source, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.ToArray())
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
			if (!loading) AwakeTree(copy);
			return comp != null ? (Object)map[comp] : copy;
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(source.name);
			g.tag = source.tag;
			g.active = source.active;
			map[source] = g;
			map[source.transform] = g.transform;
			foreach (Component c in source.components.Skip(1))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				Attach(g, n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, map).transform.SetParent(g.transform);
			return g;
		}

		/// <summary>Copies what Unity serializes: public fields of scripts, all fields of the engine's own types.</summary>
		static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly || t.Assembly.GetName().Name == "NGUI" || !typeof(Object).IsAssignableFrom(t);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsNotSerialized || f.IsInitOnly) continue;
					if (f.IsPublic || engineType)
						f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object mapped;
			if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
			Type t = v.GetType();
			if (t.IsValueType || v is string || v is Delegate) return v;
			if (v is Array && t.GetArrayRank() == 1)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && t.IsGenericType)
			{
				IList list = (IList)Activator.CreateInstance(t);
				foreach (object x in (IList)v) list.Add(CopyValue(x, map));
				return list;
			}
			if (!t.IsSerializable) return v;
			object copy = RuntimeHelpers.GetUninitializedObject(t);
			CopyFields(v, copy, t, map);
			return copy;
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void Quit() { Engine.quit = true; }
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.SceneName(Engine.loadedLevel); } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "zh": return SystemLanguage.Chinese;
					case "de": return SystemLanguage.German;
					case "es": return SystemLanguage.Spanish;
					case "fr": return SystemLanguage.French;
					case "it": return SystemLanguage.Italian;
					case "ja": return SystemLanguage.Japanese;
					case "ko": return SystemLanguage.Korean;
					case "pl": return SystemLanguage.Polish;
					case "pt": return SystemLanguage.Portuguese;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}
	}

	/// <summary>
	/// Only these values, numbered in this order, unlike Unity's much longer enum. Numbers cast
	/// from it do not match Unity's.
	/// </summary>
	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Polish, Portuguese, Spanish, Unknown }

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		/// <summary>Set by the host between frames; the change holds as Down or Up for one frame.</summary>
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}

		internal static void EndFrame() { down.Clear(); up.Clear(); }

		public static KeyCode Code(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name.Replace(" ", ""), true); }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(Code(name)); }
	}

	public enum KeyCode
	{
		None = 0, Escape = 27,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public static class Time
	{
		/// <summary>
		/// Always 0.02 seconds, unlike Unity, where it is the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 screen, unlike Unity, which reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so every run repeats the same values. Unity seeds its generator anew on
		/// each start, and its sequence for a given seed differs from System.Random's.
		/// </summary>
		static System.Random rng = new System.Random(0);
		static int seedValue;

		public static int seed
		{
			get { return seedValue; }
			set { seedValue = value; rng = new System.Random(value); }
		}

		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	/// <summary>Kept in a text file, a line a key: PLAYERPREFS_FILE, else PlayerPrefs.txt in the working folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> store;
		static string loadedFrom;

		static string FilePath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				return string.IsNullOrEmpty(p) ? "PlayerPrefs.txt" : p;
			}
		}

		static Dictionary<string, string> Store
		{
			get
			{
				if (store != null && loadedFrom == FilePath) return store;
				loadedFrom = FilePath;
				store = new Dictionary<string, string>();
				if (File.Exists(loadedFrom))
					foreach (string line in File.ReadAllLines(loadedFrom))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) store[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return store;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		/// <summary>
		/// Rewrites the whole file on every set, unlike Unity, which writes preferences to disk on
		/// Save or on quitting.
		/// </summary>
		static void Set(string key, string typedValue)
		{
			Store[key] = typedValue;
			File.WriteAllLines(loadedFrom, store.Select(p => Escape(p.Key) + "\t" + Escape(p.Value)));
		}

		static string Get(string key, char type)
		{
			string v;
			return Store.TryGetValue(key, out v) && v.Length > 1 && v[0] == type ? v.Substring(2) : null;
		}

		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, 's') ?? defaultValue;
		}

		public static bool HasKey(string key) { return Store.ContainsKey(key); }

		public static void DeleteAll()
		{
			Store.Clear();
			File.WriteAllText(loadedFrom, "");
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Texture : Object { }

	public class Sprite : Object { }

	/// <summary>Reads Resources/PATH.txt beside the program.</summary>
	public static class Resources
	{
		/// <summary>
		/// The type is ignored and only TextAssets come from .txt files, unlike Unity, which loads
		/// any asset type from its Resources folders.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file)) return null;
			return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}
}
