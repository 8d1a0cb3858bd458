/*
 * Reads commands from standard input until the input ends or Host.quit is set, and turns each one
 * into phone input or a direct change of the fight's state, followed by three frames. Start must
 * run first. It registers the scene builders before box_menu is asked for. The first frame then
 * loads the scene at its end, and the second runs Start on the new scripts. Show prints the active
 * objects and, when the main camera carries boxing, the fight's state.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, loads box_menu, then plays each typed command (see README.md)
/// as the phone would, and runs frames after it.
/// </summary>
public static class Example {
	static void Main() {
		Start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			// A missing word throws IndexOutOfRangeException and a bad number throws
			// FormatException; either one is printed, and the loop goes on to the next line.
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine("cannot " + line + ": " + e.Message);
			}
		}
	}

	public static void Start() {
		Scenes.Register();
		Application.LoadLevel("box_menu");
		Host.Frame();
		Host.Frame();
	}

	public static void Run(string line) {
		// A null separator splits on any whitespace, so a blank line gives no words and does
		// nothing.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string word = words[0];
		if (word == "show") {
			Show();
			return;
		}
		if (word == "wait") {
			// Runs frames until their summed frameTime reaches the seconds, about 30 frames for
			// "wait 1". It returns before the three trailing frames.
			Host.Run(Number(words[1]));
			return;
		}
		if (word == "tap" || word == "drag") {
			GameObject target = GameObject.Find(words[1]);
			if (!target || !target.guiTexture) {
				Console.WriteLine("no " + words[1] + " on the screen");
				return;
			}
			Rect rect = target.guiTexture.GetScreenRect();
			// Aims at the centre of the texture's screen rect: the joystick's inset (30, 30, 200,
			// 200) with zero scale gives (130, 130).
			Vector2 centre = new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
			if (word == "tap") {
				Host.Touches(new Touch { position = centre, phase = TouchPhase.Began });
				Host.Frame();
				// Began lasts one frame; Ended is then read in the first of the three trailing
				// frames.
				Host.Touches(new Touch { position = centre, phase = TouchPhase.Ended });
			} else {
				// For example, "drag joystick 100 0" touches (230, 130), which Joystick reads as x
				// = (230 - 30) / 200 * 2 - 1 = 1.
				Host.Touches(new Touch { position = centre + new Vector2(Number(words[2]), Number(words[3])), phase = TouchPhase.Stationary });
			}
		} else if (word == "pinch") {
			// Two fingers, at least 200 pixels apart, that move apart by the given pixels, half each.
			float half = Number(words[1]) / 2;
			// For pinch 40, half is 20 and end is 140, so the fingers are 280 apart after moving
			// 20 each. For pinch -40, end is 100, so they are 200 apart.
			float end = 100 + Math.Abs(half) + half;
			TouchPhase phase = half == 0 ? TouchPhase.Stationary : TouchPhase.Moved;
			Vector2 centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
			Host.Touches(new Touch { position = centre + new Vector2(-end, 0), deltaPosition = new Vector2(-half, 0), phase = phase },
				new Touch { position = centre + new Vector2(end, 0), deltaPosition = new Vector2(half, 0), phase = phase });
		} else if (word == "tilt") {
			// Frame does not clear the tilt, so it holds until the next tilt command.
			Input.acceleration = new Vector3(Number(words[1]), 0, 0);
		} else if (word == "back") {
			Host.Key(KeyCode.Escape);
		} else if (word == "load") {
			Application.LoadLevel(words[1]);
		} else if (word == "move" || word == "guard") {
			// What the fight's controls, which are not in this code, would set.
			boxing box = Camera.main.GetComponent<boxing>();
			// "move" plays the named clip as given. "guard on" plays guard, and any other guard
			// word plays idle.
			string anim = word == "move" ? words[2] : words[2] == "on" ? "guard" : "idle";
			// Any player word other than "1" acts on player 2.
			if (words[1] == "1") {
				box.actualAnim = anim;
				// Only a guard command changes the guard flag; move leaves it as it was.
				box.pl1GuardState = word == "guard" ? anim == "guard" : box.pl1GuardState;
				box.player.animation.Play(anim);
			} else {
				box.actualAnim2 = anim;
				box.pl2GuardState = word == "guard" ? anim == "guard" : box.pl2GuardState;
				box.player2.animation.Play(anim);
			}
		} else if (word == "touch" || word == "leave") {
			// A name that is not found gives null here, which throws and is reported by Main.
			Host.Contact(GameObject.Find(words[1]), GameObject.Find(words[2]), word == "touch");
		} else {
			Console.WriteLine("unknown command: " + line);
			return;
		}
		// The frame that takes the input, then two for what it started.
		Host.Frame();
		Host.Frame();
		Host.Frame();
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on any locale.
	/// </summary>
	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Show() {
		Console.WriteLine("level " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		foreach (GameObject o in Host.Objects.Where(o => o.active)) {
			string line = "  " + o.name;
			if (o.transform.parent) line += " in " + o.transform.parent.name;
			if (o.layer != 0) line += " layer " + o.layer;
			// GUITexture objects print their screen rect; other objects print their position, and
			// only when it is not the origin.
			if (o.guiTexture) line += " rect " + o.guiTexture.GetScreenRect() + " scale " + o.transform.localScale + " alpha " + o.guiTexture.color.a;
			else if (o.transform.position.magnitude > 0) line += " at " + o.transform.position;
			if (o.transform.rotation.w != 1) line += " rotation " + o.transform.rotation;
			if (o.camera) line += " field of view " + o.camera.fieldOfView;
			if (o.GetComponent<GUIText>()) line += " text \"" + o.GetComponent<GUIText>().text + "\"";
			if (o.animation && o.animation.playing != null) line += " playing " + o.animation.playing;
			Console.WriteLine(line);
		}
		// Camera.main may be null between scenes, so the fight lines appear only in the box scene.
		boxing box = Camera.main ? Camera.main.GetComponent<boxing>() : null;
		if (box) {
			Console.WriteLine("  fight " + (boxing.gameStart ? "on" : "over") + (box.winPlayer ? ", player 1 won" : box.winPlayer2 ? ", player 2 won" : ""));
			Console.WriteLine("  player 1 " + box.actualAnim + (box.pl1GuardState ? ", guarding" : "") + ", ropes block " + Blocked(box.czyMoznaKierunek));
			Console.WriteLine("  player 2 " + box.actualAnim2 + (box.pl2GuardState ? ", guarding" : "") + ", ropes block " + Blocked(box.czyMoznaKierunek2));
		}
	}

	static string Blocked(bool[] free) {
		string[] names = { "Front", "Back", "Left", "Right" };
		// A false entry means that direction is blocked. For example, {true, false, true, true}
		// prints "Back", and all true prints "nothing".
		return string.Join(" ", names.Where((name, i) => !free[i]).DefaultIfEmpty("nothing"));
	}
}
