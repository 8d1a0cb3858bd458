// Stand-in for the Unity engine's services (Time, Screen, Input, Application, PlayerPrefs,
// Resources, Debug): only what the game's scripts call, fed and run by Host.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		/// <summary>
		/// These give a fixed 960 by 640 screen that any code may reassign. Unity's Screen.width
		/// and height report the real display and are read-only.
		/// </summary>
		public static int width = 960, height = 640;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum KeyCode { Escape }
	public enum DeviceOrientation { LandscapeLeft }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		internal static Touch[] current = new Touch[0];
		internal static KeyCode? key;
		public static Vector3 acceleration;
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static bool GetKeyDown(KeyCode code) { return key == code; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { Host.level = name; }
		public static void Quit() {
			Debug.Log("[Application] Quit");
			Host.quit = true;
		}
	}

	// Kept in a plain text file of key=value lines, Host.prefsFile.
	public static class PlayerPrefs {
		internal static Dictionary<string, string> keys;
		static Dictionary<string, string> Keys {
			get {
				if (keys == null) {
					keys = new Dictionary<string, string>();
					if (File.Exists(Host.prefsFile))
						foreach (string line in File.ReadAllLines(Host.prefsFile))
							if (line.Contains('=')) keys[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return keys;
			}
		}
		public static bool HasKey(string key) { return Keys.ContainsKey(key); }
		public static int GetInt(string key) { return (int)GetFloat(key); }
		public static float GetFloat(string key) {
			float value;
			return Keys.ContainsKey(key) && float.TryParse(Keys[key], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		public static void SetInt(string key, int value) { Keys[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void Save() { File.WriteAllLines(Host.prefsFile, Keys.Select(k => k.Key + "=" + k.Value)); }
	}

	// Assets are files under Host.resources: a .prefab gives a GameObject, a sound an AudioClip, an
	// image a Texture.
	public static class Resources {
		/// <summary>
		/// In this stub, a .prefab gives a bare new GameObject named after the file and taken off
		/// the scene list. Unity returns the prefab asset with its components.
		/// </summary>
		public static Object Load(string path) {
			string folder = Path.Combine(Host.resources ?? "", Path.GetDirectoryName(path));
			if (Host.resources == null || !Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
				string name = Path.GetFileNameWithoutExtension(file);
				switch (Path.GetExtension(file)) {
				case ".prefab":
					GameObject prefab = new GameObject(name);
					Host.objects.Remove(prefab);
					return prefab;
				case ".wav": case ".ogg": case ".mp3":
					return new AudioClip { name = name };
				case ".png": case ".jpg":
					return new Texture { name = name };
				}
			}
			return null;
		}
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
