// Stand-in for the Unity engine: the player loop, scene loading, coroutines, time, input and quitting.
// Host is not Unity API: it is the side the example and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<string> pressed = new HashSet<string>();
		static float clock;
		static int frame;
		internal static string pendingLevel;

		public static bool Quitted { get; private set; }

		public static void Register(string scene, Action build)
		{
			scenes[scene] = build;
		}

		// Starts the program afresh at a scene: nothing of an earlier start is kept.
		public static void Launch(string scene)
		{
			foreach (GameObject root in roots.ToArray()) Object.Destroy(root);
			Time.timeScale = 1;
			Quitted = false;
			pendingLevel = null;
			pressed.Clear();
			Load(scene, false);
		}

		// Unity tells of a loaded level only after the first.
		static void Load(string scene, bool loaded = true)
		{
			foreach (GameObject root in roots.ToArray()) if (!root.kept) Object.Destroy(root);
			scenes[scene]();
			Application.loadedLevelName = scene;
			if (loaded) foreach (GameObject o in Objects().ToList()) o.SendMessage("OnLevelWasLoaded", null);
		}

		// The active objects, parents before their children.
		public static IEnumerable<GameObject> Objects()
		{
			return roots.ToList().SelectMany(root => root.Tree()).Where(o => o.activeInHierarchy);
		}

		static IEnumerable<Component> Live()
		{
			return Objects().SelectMany(o => o.components).ToList().Where(c => !c.destroyed && c.gameObject.activeInHierarchy);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			frame++;
			Input.down = pressed;
			pressed = new HashSet<string>();
			// Awake and OnEnable wait for the next Frame here, while Unity runs them as soon as a
			// component is added to an active object.
			foreach (Component c in Live()) if (!c.awake) { c.awake = true; c.Send("Awake"); c.Send("OnEnable"); }
			foreach (Component c in Live()) if (c.awake && !c.started) { c.started = true; c.Send("Start"); }
			foreach (Component c in Live()) if (c.started) c.Send("Update");
			foreach (Routine routine in routines.ToArray())
			{
				// A routine whose object is inactive waits here and resumes once the object is
				// active again; Unity stops coroutines when their object is deactivated.
				if (routine.owner.destroyed) routines.Remove(routine);
				else if (routine.owner.gameObject.activeInHierarchy && frame > routine.frame && clock >= routine.until) routine.Next();
			}
			Input.down.Clear();
			if (pendingLevel != null)
			{
				string scene = pendingLevel;
				pendingLevel = null;
				Load(scene);
			}
		}

		public static void PressMouse()
		{
			pressed.Add("mouse0");
		}

		public static void PressKey(string key)
		{
			pressed.Add(key);
		}

		// Physics is not simulated: the host says when two colliders meet.
		public static void Touch(GameObject a, GameObject b)
		{
			Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
			a.SendMessage("OnTriggerEnter2D", colliderB);
			b.SendMessage("OnTriggerEnter2D", colliderA);
		}

		public static void Quit()
		{
			foreach (GameObject o in Objects().ToList()) o.SendMessage("OnApplicationQuit", null);
			PlayerPrefs.Save();
			Quitted = true;
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			routine.Next();
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;

			public void Next()
			{
				if (!body.MoveNext())
				{
					routines.Remove(this);
					return;
				}
				WaitForSeconds wait = body.Current as WaitForSeconds;
				until = clock + (wait == null ? 0 : wait.seconds);
				frame = Host.frame;
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static HashSet<string> down = new HashSet<string>();

		/// <summary>
		/// A press counts only in the one Frame that follows it, so GetMouseButton is not true
		/// while held, unlike in Unity.
		/// </summary>
		public static bool GetMouseButton(int button)
		{
			return down.Contains("mouse" + button);
		}

		public static bool GetKeyDown(string name)
		{
			return down.Contains(name);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}

		public static void Quit()
		{
			Host.Quit();
		}
	}
}
