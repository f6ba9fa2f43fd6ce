// Stand-in for the Unity engine, which can't run here: a device where nothing native runs; what it would show is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool keptOnLoad;

		/// <summary>
		/// Only a null reference check here, whereas in Unity an object that has been destroyed
		/// also counts as false.
		/// </summary>
		public static implicit operator bool(Object o) => (object)o != null;

		public static void DontDestroyOnLoad(Object target)
		{
			target.keptOnLoad = true;
			Debug.Log(target.name + " kept across scene loads");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		static float now;
		internal static List<(float at, MonoBehaviour script, string method)> invokes = new();
		internal static List<MonoBehaviour> starting = new();

		public void Invoke(string methodName, float time) => invokes.Add((now + time, this, methodName));

		public static void print(object message) => Debug.Log(message);

		// The frame loop: Start of new scripts, then each Invoke that falls due, in time order.
		public static void RunFrames(float seconds)
		{
			// No Update or other per-frame message is ever sent here, unlike Unity, and the clock
			// jumps straight to each due Invoke.
			float end = now + seconds;
			while (true)
			{
				MonoBehaviour[] started = starting.ToArray();
				starting.Clear();
				foreach (MonoBehaviour script in started) Send(script, "Start");
				var due = invokes.Where(i => i.at <= end).OrderBy(i => i.at).FirstOrDefault();
				if (due.script == null) break;
				invokes.Remove(due);
				now = due.at;
				Send(due.script, due.method);
			}
			now = end;
		}

		// Arguments are converted to the parameters' types; as in the engine, an exception is printed and play goes on.
		internal static bool Send(object script, string method, params string[] args)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (m == null) return false;
			try
			{
				m.Invoke(script, m.GetParameters().Select((p, i) => i < args.Length ? Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture) : p.DefaultValue).ToArray());
			}
			catch (Exception e) { Debug.Log("Exception: " + (e.InnerException ?? e).Message); }
			return true;
		}
	}

	public class GameObject : Object
	{
		static List<GameObject> all = new();
		List<Component> components = new();
		bool active = true;

		public GameObject(string name) { this.name = name; all.Add(this); }

		public bool activeInHierarchy => active;

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.active && g.name == name);

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour.Send(c, "Awake");
			if (active) MonoBehaviour.Send(c, "OnEnable");
			if (c is MonoBehaviour script) MonoBehaviour.starting.Add(script);
			return c;
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Debug.Log(name + (value ? " shown" : " hidden"));
			foreach (Component c in components) MonoBehaviour.Send(c, value ? "OnEnable" : "OnDisable");
		}

		public void SendMessage(string methodName, params string[] args)
		{
			// Any stops at the first component that has the method, whereas Unity's SendMessage
			// calls it on every script of the object.
			if (!components.Any(c => MonoBehaviour.Send(c, methodName, args)))
				Debug.Log("SendMessage " + methodName + " has no receiver");
		}

		// A fresh start: every script disabled and dropped.
		public static void DestroyAll()
		{
			foreach (GameObject g in all)
				foreach (Component c in g.components) MonoBehaviour.Send(c, "OnDisable");
			all.Clear();
			MonoBehaviour.invokes.Clear();
			MonoBehaviour.starting.Clear();
		}
	}

	public class TextMesh : Component
	{
		string shown;
		public string text { get => shown; set { shown = value; Debug.Log(gameObject.name + " label: " + value); } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the run, unlike Unity, which saves them to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new();

		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;
		public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static void DeleteAll() => prefs.Clear();

		static void Set(string key, object value)
		{
			prefs[key] = value;
			Debug.Log("Saved " + key + " = " + value);
		}
	}

	public enum RuntimePlatform { Android, WindowsEditor }

	public static class Application
	{
		/// <summary>
		/// A writable field here; in Unity platform is a read-only property.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string loadedLevelName = "Menu";

		public static void OpenURL(string url) => Debug.Log("Opens " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AndroidJavaClass : IDisposable
	{
		string className;

		public AndroidJavaClass(string className) { this.className = className; }

		public void CallStatic(string methodName, params object[] args) => Debug.Log("Native " + className + "." + methodName + "(" + string.Join(", ", args) + ")");

		public void Dispose() { }
	}
}
