/*
 * Tests of the trophy viewer, reached with finalJapanese=1 saved so the Jap trophy opens. The
 * cloned model sits under base, and a joystick drag rotates base, not the model. A pinch sets the
 * camera's fieldOfView within bounds. The last test loads more_games and checks the screen rects
 * of its buttons.
 */
using UnityEngine;
using Xunit;
using static Play;

public class TrophyTests {
	static Camera Trophies() {
		Start("finalJapanese=1");
		Run("tap buttonEnglish", "tap buttonTrophies", "tap buttonJap");
		return Camera.main;
	}

	[Fact]
	public void TrophiesShowTheModelTheJoystickTurnsItReturnGoesBack() {
		Trophies();
		Assert.Equal("trophies", Application.loadedLevelName);
		GameObject model = Find("japanese(Clone)");
		Assert.Equal("base", model.transform.parent.name);
		Assert.Equal(9, model.layer);
		Assert.Equal(10, Find("buttonReturn").layer);
		Assert.Equal(Screen.width, Find("background").guiTexture.GetScreenRect().width);
		Run("drag joystick 50 0");
		Assert.NotEqual(Quaternion.identity, Find("base").transform.rotation);
		Run("tap buttonReturn");
		Assert.Equal("box_menu", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyTheJoystickTurnsTheModel() {
		Trophies();
		Run("drag background 50 0");
		Assert.Equal(Quaternion.identity, Find("base").transform.rotation);
	}

	[Fact]
	public void APinchZoomsWithinZoomMinAndZoomMax() {
		Camera camera = Trophies();
		Run("pinch 100");
		Assert.Equal(7, camera.fieldOfView, 3);
		Run("pinch 0");
		Assert.Equal(7, camera.fieldOfView, 3);
		Run("pinch 1000");
		// Large pinches show the bounds: 1000 clamps the view to 6 and -1000 to 16.
		Assert.Equal(6, camera.fieldOfView);
		Run("pinch -1000");
		Assert.Equal(16, camera.fieldOfView);
	}

	[Fact]
	public void MoreGamesShowsTheSquarePackButtonOverTheFullScreenImage() {
		Start();
		Run("load more_games");
		Rect pack = Find("buttonPaq").guiTexture.GetScreenRect();
		Assert.Equal(new[] { 288f, 192f, 384f, 384f }, new[] { pack.x, pack.y, pack.width, pack.height });
		Assert.Equal(Screen.height, Find("buttonBackground").guiTexture.GetScreenRect().height);
	}
}
