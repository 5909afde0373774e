// Stands in for Unity's engine (UnityEngine): it is not the engine, only a plain host with the members that the game's scripts and the example call.
// What a screen and a speaker would show goes to standard output, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object[] FindObjectsOfType(Type type)
		{
			Component[] found = Engine.Components().Where(type.IsInstanceOfType).ToArray();
			Array result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		public GameObject parent;

		internal List<Component> components = new List<Component>();

		bool active = true;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return active && (parent == null || parent.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active != value)
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			active = value;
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
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(new Engine.Routine { steps = routine });
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.routines.RemoveAll(r => r.steps == routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.repeats.Add(new Engine.Repeat { target = this, method = methodName, next = Engine.time + time, rate = repeatRate });
		}
	}

	// The host's side: scenes in build order, frames, clicks, keys and typing.
	public static class Engine
	{
		internal class Routine
		{
			public IEnumerator steps;
			public double wake;
			public int frame;
		}

		internal class Repeat
		{
			public MonoBehaviour target;
			public string method;
			public double next;
			public float rate;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Repeat> repeats = new List<Repeat>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static string pending;
		internal static AsyncOperation operation;
		internal static double time;
		static int frame;
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

		public static event Action<string> loaded;

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// Game time moves by seconds times Time.timeScale; a scene asked for loads at the end of the frame.
		public static void Frame(float seconds)
		{
			frame++;
			time += seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in Behaviours())
				Call(behaviour, "Update");
			keys.Clear();
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.frame < frame && time >= routine.wake)
					Step(routine);
			foreach (Repeat repeat in repeats.ToArray())
				for (; repeats.Contains(repeat) && repeat.next <= time; repeat.next += repeat.rate)
					Call(repeat.target, repeat.method);
			if (pending != null)
				Load();
		}

		public static bool Click(string name)
		{
			Button button = Find<Button>(name);
			if (button == null || !button.interactable)
				return false;
			button.onClick.Invoke();
			return true;
		}

		public static bool Enter(string name, string text)
		{
			Text field = Find<Text>(name);
			if (field != null)
				field.text = text;
			return field != null;
		}

		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}

		public static IEnumerable<string> Buttons()
		{
			return Components().OfType<Button>().Where(b => b.interactable).Select(b => b.gameObject.name);
		}

		internal static IEnumerable<Component> Components()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components);
		}

		internal static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wake = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			routines.Add(routine);
		}

		static T Find<T>(string name) where T : Component
		{
			return Components().OfType<T>().FirstOrDefault(c => c.gameObject.name == name);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Components().OfType<MonoBehaviour>().ToList();
		}

		static void Call(object target, string method)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (info != null)
				info.Invoke(target, null);
		}

		static void Load()
		{
			int index = scenes.FindIndex(s => s.Key == pending);
			pending = null;
			objects.Clear();
			routines.Clear();
			repeats.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			Console.WriteLine("scene " + Application.loadedLevelName);
			scenes[index].Value();
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (string method in new[] { "Awake", "Main", "Start" })
				foreach (MonoBehaviour behaviour in behaviours)
					Call(behaviour, method);
			if (operation != null)
			{
				operation.progress = 1;
				operation.isDone = true;
				operation = null;
			}
			if (loaded != null)
				loaded(Application.loadedLevelName);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static string loadedLevelName;

		public static event Action quitting;

		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		/// <summary>
		/// Unlike Unity, which loads over several frames as progress rises, this operation stays at
		/// progress 0 until the end-of-frame load sets progress to 1 and isDone in one step.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return Engine.operation = new AsyncOperation();
		}

		/// <summary>
		/// Unlike Unity, which opens the address, this stub only prints "open" and the address, and
		/// the tests read that line back.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		/// <summary>
		/// Unlike a Unity player, this does not end the process: it prints "quit" and raises
		/// quitting, and the loaded scene stays in place.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("quit");
			if (quitting != null)
				quitting();
		}
	}

	public class AsyncOperation
	{
		public bool isDone;

		public float progress;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Unlike Unity's PlayerPrefs, which are kept on disk, these values live only in memory and
		/// last until DeleteAll.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.GetValueOrDefault(key) is int value ? value : defaultValue;
		}

		public static string GetString(string key)
		{
			return prefs.GetValueOrDefault(key) as string ?? string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log " + message);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Unlike Unity, no sound plays here: Play, Stop and PlayOneShot only print the object's
		/// name and what happened.
		/// </summary>
		public void Play()
		{
			Console.WriteLine(gameObject.name + " plays");
		}

		public void Stop()
		{
			Console.WriteLine(gameObject.name + " stops");
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine(gameObject.name + " plays " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
