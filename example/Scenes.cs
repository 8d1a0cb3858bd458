/*
 * Fills Host.scenes with one builder per level name. Host runs the builder when that level loads,
 * and it creates the objects and scripts the game expects to find. The menu, comic, fight,
 * trophies and more-games levels each get a camera named Main Camera. The fight scene also gets
 * two fighters with named parts, and the trophies scene a joystick and a background image.
 */
using UnityEngine;

/// <summary>
/// What each scene holds, since the scenes themselves are not written: just the objects and the
/// scripts on them.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The last four names, joined to a fighter's prefix, are what boxing.Start finds as each
	/// fighter's direction objects.
	/// </summary>
	static readonly string[] parts = { "Head", "Body", "LHand", "RHand", "Cap", "Front", "Back", "Left", "Right" };

	public static void Register() {
		Host.scenes["box_menu"] = () => {
			GameObject camera = Camera("Main Camera");
			camera.AddComponent<AudioSource>();
			camera.AddComponent<Menu>();
			camera.AddComponent<OpenFeintInitial>();
		};
		Host.scenes["comic_story"] = () => {
			GameObject camera = Camera("Main Camera");
			camera.AddComponent<AudioSource>();
			camera.AddComponent<comicStory>();
		};
		Host.scenes["box"] = Box;
		Host.scenes["trophies"] = Trophies;
		Host.scenes["more_games"] = () => Camera("Main Camera").AddComponent<Background>();
	}

	static GameObject Camera(string name) {
		GameObject camera = new GameObject(name);
		camera.AddComponent<Camera>();
		return camera;
	}

	static void Box() {
		GameObject camera = Camera("Main Camera");
		camera.AddComponent<AudioSource>();
		// Fighter is named from pla1Name and pla2Name right after this, so the scene relies on
		// boxing's Awake having filled them from boxMenu's numbers.
		boxing box = camera.AddComponent<boxing>();
		camera.AddComponent<gui_box>();
		CameraScrolling scrolling = camera.AddComponent<CameraScrolling>();
		new GameObject("liny").AddComponent<Collider>();
		scrolling.target = Fighter(box.pla1Name, -1);
		scrolling.defaultDistance = -6;
		Fighter(box.pla2Name, 1);
	}

	static Transform Fighter(string prefix, float z) {
		GameObject fighter = new GameObject(prefix);
		// Player 1 stands at z -1 and player 2 at z 1, so player2MoveBack pushes player 2 along z.
		fighter.transform.position = new Vector3(0, 0, z);
		fighter.AddComponent<Animation>();
		foreach (string part in parts) {
			GameObject o = new GameObject(prefix + part);
			o.transform.parent = fighter.transform;
			o.AddComponent<Collider>();
			o.AddComponent<bokser>();
		}
		return fighter.transform;
	}

	// The joystick comes first, so that it reads the finger before Trophys turns the model.
	static void Trophies() {
		// A zero localScale makes the joystick's screen rect exactly this inset, which tap and
		// drag aim at.
		GameObject joystick = ManagerMenu.createImage("joystick", new Rect(30, 30, 200, 200));
		joystick.AddComponent<Joystick>();
		GameObject background = ManagerMenu.createImage("background", new Rect(0, 0, 0, 0));
		background.transform.position = new Vector3(0, 0, -1);
		GameObject camera = Camera("Main Camera");
		camera.camera.fieldOfView = 12;
		Trophys trophys = camera.AddComponent<Trophys>();
		trophys.baseCharacter = new GameObject("base").transform;
		trophys.joy = joystick.guiTexture;
		trophys.background = background.guiTexture;
		trophys.zoomMin = 6;
	}
}
