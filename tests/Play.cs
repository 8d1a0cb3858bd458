using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with a saved file of its own, and types commands into it.
/// </summary>
public static class Play {
	public static void Start(params string[] saved) {
		Host.Reset();
		Host.prefsFile = Path.GetTempFileName();
		File.WriteAllLines(Host.prefsFile, saved);
		OpenFeint.calls.Clear();
		AdMobAndroid.calls.Clear();
		Example.Start();
	}

	public static void Run(params string[] commands) {
		foreach (string command in commands) Example.Run(command);
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>
	/// A story fight of the fighter's button against its opponent, past bokser's 0.1 s.
	/// </summary>
	public static boxing StoryFight(string fighter, string language = "English") {
		Start();
		Run("tap button" + language, "tap buttonStory" + language, "tap " + fighter, "tap comicIntro", "wait 0.2");
		return Camera.main.GetComponent<boxing>();
	}

	public static float Scale(string name) { return Find(name).transform.localScale.x; }
}
