// The host side of the engine stand-in, no engine API: the engine's own frame loop and scene
// loading, and what the phone feeds it (touches, the back key, tilt, contacts between objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Host {
		public static float frameTime = 1 / 30f;
		public static string prefsFile = "playerprefs.txt";
		public static string resources = FindResources();
		// What each scene holds, made when the scene loads.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit { get; internal set; }
		internal static int frameCount;
		internal static string level;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> doomed = new List<Object>();

		internal class Routine {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator body;
			public int frame;
			public float resume;
		}

		static string FindResources() {
			for (DirectoryInfo folder = new DirectoryInfo(Directory.GetCurrentDirectory()); folder != null; folder = folder.Parent)
				if (Directory.Exists(Path.Combine(folder.FullName, "Resources"))) return Path.Combine(folder.FullName, "Resources");
			return null;
		}

		// The scene's objects in the order they were made.
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		// Empties the scene and the engine's state, as a new start of the game.
		public static void Reset() {
			foreach (GameObject o in objects.ToArray()) o.Remove();
			behaviours.Clear();
			routines.Clear();
			doomed.Clear();
			level = null;
			quit = false;
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
			Input.current = new Touch[0];
			Input.key = null;
			Input.acceleration = Vector3.zero;
			AudioListener.pause = false;
			PlayerPrefs.keys = null;
		}

		public static void Touches(params Touch[] touches) { Input.current = touches; }
		public static void Key(KeyCode key) { Input.key = key; }

		// A contact between two objects begins or ends: both objects' scripts are told.
		public static void Contact(GameObject a, GameObject b, bool begins) {
			string message = begins ? "OnTriggerEnter" : "OnTriggerExit";
			foreach (Component script in a.components.ToArray())
				if (script is MonoBehaviour) ((MonoBehaviour)script).Call(message, b.GetComponent<Collider>());
			foreach (Component script in b.components.ToArray())
				if (script is MonoBehaviour) ((MonoBehaviour)script).Call(message, a.GetComponent<Collider>());
		}

		public static void Run(float seconds) {
			for (float t = 0; t < seconds; t += frameTime) Frame();
		}

		// One frame: Start for new scripts, Update, coroutines, LateUpdate, then what Destroy and
		// LoadLevel asked for. Touches and keys last one frame.
		public static void Frame() {
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] scripts = behaviours.ToArray();
			foreach (MonoBehaviour script in scripts)
				if (Runs(script) && !script.started) {
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in scripts) if (Runs(script) && script.started) script.Call("Update");
			foreach (Routine routine in routines.ToArray())
				if (routines.Contains(routine) && routine.frame < frameCount && Time.time >= routine.resume) Step(routine);
			foreach (MonoBehaviour script in scripts) if (Runs(script) && script.started) script.Call("LateUpdate");
			foreach (Object o in doomed.ToArray()) o.Remove();
			doomed.Clear();
			behaviours.RemoveAll(b => b.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
			Input.current = new Touch[0];
			Input.key = null;
			if (level != null) Load();
		}

		static bool Runs(MonoBehaviour script) { return !script.destroyed && script.gameObject.active; }

		static void Load() {
			string name = level;
			level = null;
			foreach (GameObject o in objects.ToArray()) o.Remove();
			Application.loadedLevelName = name;
			Debug.Log("[Application] level " + name);
			scenes[name]();
		}

		// A coroutine runs at once to its first yield; then a frame later, or when its
		// WaitForSeconds is over on scaled time.
		internal static void StartRoutine(MonoBehaviour owner, string method, IEnumerator body) {
			Routine routine = new Routine { owner = owner, method = method, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine) {
			if (!routine.body.MoveNext()) {
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.resume = wait == null ? 0 : Time.time + wait.seconds;
		}
	}
}
