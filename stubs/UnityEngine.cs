// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the members that the
// menu scripts and their host call, plus Engine.RunFrames and Engine.HoldKey, which a host needs and Unity keeps inside.
// What a player would see or hear is written as one line to standard output, when it changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TextAnchor { LowerCenter, MiddleCenter }

	/// <summary>
	/// Blank image: no pixels are kept.
	/// </summary>
	public class Texture2D
	{
		public Texture2D(int width, int height) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("URL opened: " + url);

		public static void Quit() => Console.WriteLine("app quit");
	}

	public static class Input
	{
		internal static KeyCode? held;

		public static bool GetKey(KeyCode key) => held == key;
	}

	/// <summary>
	/// What Unity does by itself: runs frames of 0.02 s of game time and reads the keys.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static float time;

		/// <summary>
		/// Holds the key down during the next frame.
		/// </summary>
		public static void HoldKey(KeyCode key) => Input.held = key;

		/// <summary>
		/// Each frame: Start where it has not run, FixedUpdate, Update, then the coroutines that are due.
		/// </summary>
		public static void RunFrames(int count)
		{
			for (var frame = 0; frame < count; frame++)
			{
				time += 0.02f;
				var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
				foreach (var behaviour in behaviours.Where(b => b.Live && !b.started))
				{
					behaviour.started = true;
					behaviour.Send("Start");
				}
				foreach (var behaviour in behaviours.Where(b => b.Live)) behaviour.Send("FixedUpdate");
				foreach (var behaviour in behaviours.Where(b => b.Live)) behaviour.Send("Update");
				foreach (var behaviour in behaviours.Where(b => b.Live)) behaviour.RunCoroutines();
				Input.held = null;
			}
		}

		/// <summary>
		/// As Unity, an exception in a script is written and the frame goes on.
		/// </summary>
		internal static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				e = (e as TargetInvocationException)?.InnerException ?? e;
				Console.WriteLine($"error: {e.GetType().Name}: {e.Message}");
			}
		}
	}

	public class GameObject
	{
		public readonly string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;

		/// <summary>
		/// Finds an active object by name.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// A behaviour added to an active object wakes at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy) (component as MonoBehaviour)?.Wake();
			return component;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			var wasActive = Hierarchy().Where(o => o.activeInHierarchy).ToList();
			activeSelf = value;
			Console.WriteLine((value ? "active: " : "inactive: ") + path);
			foreach (var behaviour in Hierarchy().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (behaviour.gameObject.activeInHierarchy) behaviour.Wake();
				else if (wasActive.Contains(behaviour.gameObject)) behaviour.Disable();
			}
		}

		IEnumerable<GameObject> Hierarchy() => transform.children.SelectMany(c => c.gameObject.Hierarchy()).Prepend(this);
	}

	public class Transform
	{
		public readonly GameObject gameObject;
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform(GameObject gameObject) { this.gameObject = gameObject; }

		public void SetParent(Transform parent)
		{
			this.parent = parent;
			parent.children.Add(this);
		}

		/// <summary>
		/// Walks an "A/B" path through the children by name, inactive ones included.
		/// </summary>
		public Transform Find(string path) =>
			path.Split('/').Aggregate(this, (transform, name) => transform?.children.FirstOrDefault(c => c.gameObject.name == name));
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component => gameObject.components.OfType<T>().FirstOrDefault();
	}

	public class AudioSource : Component
	{
		public void Play() => Console.WriteLine("sound played: " + gameObject.path);
	}

	/// <summary>
	/// Receives the engine's messages by name, whatever their access, as Unity sends them.
	/// </summary>
	public class MonoBehaviour : Component
	{
		readonly List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();
		bool awake;
		internal bool started;

		internal bool Live => gameObject.activeInHierarchy;

		/// <summary>
		/// Runs the coroutine to its first yield; WaitForSeconds holds it for that much game time.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) =>
			Engine.Guard(() =>
			{
				if (routine.MoveNext()) routines.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			});

		internal void RunCoroutines()
		{
			foreach (var due in routines.Where(r => r.until <= Engine.time).ToList())
			{
				routines.Remove(due);
				StartCoroutine(due.routine);
			}
		}

		internal void Send(string message) =>
			Engine.Guard(() => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null));

		internal void Wake()
		{
			if (awake) return;
			awake = true;
			Send("Awake");
		}

		/// <summary>
		/// Leaving the active hierarchy ends the coroutines.
		/// </summary>
		internal void Disable()
		{
			routines.Clear();
			if (awake) Send("OnDisable");
		}

		internal void Destroy()
		{
			if (Live) Disable();
			if (awake) Send("OnDestroy");
		}
	}
}

namespace UnityEngine.UI
{
	public class Button { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// Ends the current scene, its objects disabled and destroyed, and records the one asked for.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			var ending = Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in ending) behaviour.Destroy();
			Engine.objects.Clear();
			Console.WriteLine("scene loaded: " + sceneName);
		}
	}
}
