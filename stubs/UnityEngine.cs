// Stand-in for the Unity engine, not the engine itself: only the members that the shop scripts and
// the example call. The engine's own part is done as Unity does it and no more: a component's
// OnEnable when its object becomes active (at the first frame for a scene that was just built),
// OnDisable when it goes inactive, Start before its first frame, Update every frame, and coroutines
// that run to their first yield at once, then resume a frame later (yield return null) or once the
// game time has passed (WaitForSeconds). Engine.frame and Engine.clear are the stand-in's own: one
// turn of the main loop, and an empty scene. Nothing is drawn or sounded, and there are no assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static float time;
		static int frameCount;

		class Routine { public IEnumerator body; public int frame; public float time; }

		// Empties the scene, its objects (each behaviour gets its OnDisable, as when Unity unloads a
		// scene) and its coroutines.
		public static void clear()
		{
			foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null) o.SetActiveRecursively(false);
			objects.Clear();
			routines.Clear();
		}

		// One frame, the given number of seconds after the last.
		public static void frame(float seconds)
		{
			time += seconds;
			frameCount++;
			foreach (GameObject o in objects.ToArray()) if (o.transform.parent == null) o.sync();
			foreach (MonoBehaviour b in live()) if (!b.started) { b.started = true; b.call("Start"); }
			foreach (MonoBehaviour b in live()) b.call("Update");
			foreach (Routine r in routines.ToArray()) if (frameCount >= r.frame && time >= r.time) step(r);
		}

		static List<MonoBehaviour> live()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components) if (c is MonoBehaviour && ((MonoBehaviour)c).isOn) found.Add((MonoBehaviour)c);
			return found;
		}

		internal static void start(IEnumerator body)
		{
			Routine r = new Routine { body = body };
			routines.Add(r);
			step(r);
		}

		static void step(Routine r)
		{
			if (!r.body.MoveNext()) { routines.Remove(r); return; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount + 1;
			r.time = wait == null ? 0 : time + wait.seconds;
		}
	}

	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) { return o != null; }

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			throw new NotSupportedException("the stand-in has no assets to instantiate");
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public void SetActiveRecursively(bool state)
		{
			setActive(state);
			sync();
		}

		void setActive(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.setActive(state);
		}

		// Sends OnEnable or OnDisable to each behaviour below here whose object changed state.
		internal void sync()
		{
			bool on = activeInHierarchy;
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.isOn != on) { b.isOn = on; b.call(on ? "OnEnable" : "OnDisable"); }
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.sync();
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo method = c.GetType().GetMethod(methodName, new Type[] { value.GetType() });
				if (c is MonoBehaviour && method != null) { method.Invoke(c, new object[] { value }); return; }
			}
			Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform GetChild(int index) { return children[index]; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class MonoBehaviour : Component
	{
		internal bool isOn, started;

		public void StartCoroutine(IEnumerator routine) { Engine.start(routine); }

		public static void print(object message) { Debug.Log(message); }

		// The engine's call of a message such as Start or Update, when the script has one.
		internal void call(string message)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			object result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator) StartCoroutine((IEnumerator)result);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)Activator.CreateInstance(typeof(T), true);
		}
	}

	public class TextMesh : Component { public string text = ""; }

	public class Renderer : Component { public bool enabled = true; }

	public class AudioSource : Component
	{
		public void Play() { Debug.Log("(sound " + gameObject.name + ")"); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources
	{
		// No assets here: nothing is ever found.
		public static Object Load(string path, Type type) { return null; }
	}

	public enum SystemLanguage { Chinese, English, Japanese, Korean }

	public static class Application
	{
		// The device's language, from the LANG environment variable.
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				if (lang.StartsWith("zh")) return SystemLanguage.Chinese;
				if (lang.StartsWith("ja")) return SystemLanguage.Japanese;
				if (lang.StartsWith("ko")) return SystemLanguage.Korean;
				return SystemLanguage.English;
			}
		}
	}

	// Kept in memory for the run: Save writes nowhere.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string ?? "" : ""; }

		public static void SetString(string key, string value) { values[key] = value; }

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Save() { }

		public static void DeleteAll() { values.Clear(); }
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static readonly IEnumerator EmptyEnumerator = new object[0].GetEnumerator();
	}
}
