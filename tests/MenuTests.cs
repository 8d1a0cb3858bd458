/*
 * Tests of the menu screens. Each test boots the game with Start, which can take saved key=value
 * lines such as countQuickPlay=29, then taps buttons by name. The checks cover which objects are
 * active, the loaded level, the lines in the prefs file and the recorded OpenFeint calls. Together
 * the tests cover language choice, story pages, locked fighters, the quick-play counter, credits,
 * the dashboard and the trophy notice.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {
	[Fact]
	public void StartShowsLanguageScreenOverARandomBackground() {
		Start();
		foreach (string name in new[] { "logoFx3", "hands", "buttonEnglish", "buttonSpanish", "buttonExit", "buttonBackground" })
			Assert.True(Find(name), name);
		// The suffix after the fourteen letters of charbackground must lie within "123456", such
		// as 3, and exactly one such background may exist.
		Assert.Single(Host.Objects, o => o.name.StartsWith("charbackground") && "123456".Contains(o.name.Substring(14)));
		Assert.Contains("InGameNotification Loading Openfeint, please wait...", OpenFeint.calls);
	}

	[Fact]
	public void LanguageOpensMainMenuReturnGoesBackExitQuits() {
		Start();
		Run("tap buttonSpanish");
		Assert.True(Find("buttonStorySpanish"));
		Assert.True(Find("buttonTrofeos"));
		Assert.False(Find("buttonEnglish"));
		Run("tap buttonReturn");
		Assert.False(Find("MenuMain"));
		Run("tap buttonExit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void StoryPagesAndAFighterLoadTheComic() {
		Start();
		Run("tap buttonEnglish", "tap buttonStoryEnglish");
		Assert.True(Find("MenuCharacter1"));
		Assert.True(Camera.main.audio.isPlaying);
		Run("tap buttonMore1");
		Assert.True(Find("buttonFr"));
		Assert.False(Find("buttonMex"));
		Run("tap buttonMore2", "tap buttonReturn");
		Assert.True(Find("MenuMain"));
		Run("tap buttonStoryEnglish", "tap buttonMex");
		Assert.Equal("comic_story", Application.loadedLevelName);
		Assert.Equal(0, boxMenu.playerNum());
		Assert.Equal(1, boxMenu.OpponentNum());
		Assert.Equal(0, boxing.Master());
		Assert.True(Find("comicIntro"));
	}

	[Fact]
	public void BadBoyIsLockedUntilTheTenFinalKeysAreSaved() {
		Start();
		Run("tap buttonSpanish", "tap buttonStorySpanish", "tap buttonMore1", "tap buttonFr");
		Assert.Contains("InGameNotification Termina el juego con todos los peleador", OpenFeint.calls);
		Assert.Equal("box_menu", Application.loadedLevelName);
		foreach (string key in new[] { "Russian", "England", "Phil", "Italian", "German", "Brazilian", "Japanese", "Mexican", "American", "Afroamerican" })
			PlayerPrefs.SetInt("final" + key, 1);
		Run("tap buttonFr");
		Assert.Contains("UnlockAchievement " + OpenfeintData.FINAL_FRENCH, OpenFeint.calls);
		Assert.Equal("comic_story", Application.loadedLevelName);
		Assert.Equal(7, boxMenu.playerNum());
	}

	[Fact]
	public void QuickPlayCountsShowsLoadingAndLoadsTheFight() {
		Start("countQuickPlay=29");
		Run("tap buttonEnglish");
		Rect button = Find("buttonQuickPlayEnglish").guiTexture.GetScreenRect();
		// The test touches one pixel inside the rect's x, y corner with phase Ended and runs a
		// single frame. This lets it check the loading animation before wait 0.1 reaches the
		// fight.
		Host.Touches(new Touch { position = new Vector2(button.x + 1, button.y + 1), phase = TouchPhase.Ended });
		Host.Frame();
		Assert.True(Find("loading").GetComponent<SimpleAnimation>());
		Run("wait 0.1");
		Assert.Contains("UnlockAchievement " + OpenfeintData.THIRTY_QUICK_PLAY, OpenFeint.calls);
		// Starting from 29, this quick play saves 30 and unlocks the thirty-plays achievement.
		Assert.Contains("countQuickPlay=30", File.ReadAllLines(Host.prefsFile));
		Assert.Equal("box", Application.loadedLevelName);
		Assert.Equal(1, boxing.Master());
		boxing box = Camera.main.GetComponent<boxing>();
		// Sorting makes the check hold whichever of the two fighters takes each side.
		Assert.Equal(new[] { "Ger", "Jap" }, new[] { box.pla1Name, box.pla2Name }.OrderBy(n => n));
	}

	[Fact]
	public void QuickPlayCountRestartsAtOneAfterAHundred() {
		Start("countQuickPlay=99");
		Run("tap buttonEnglish", "tap buttonQuickPlayEnglish");
		Assert.Contains("UnlockAchievement " + OpenfeintData.MENDOZA_S_SECRET, OpenFeint.calls);
		// Starting from 99, the hundredth play unlocks an achievement and the saved count restarts
		// at 1, not 100.
		Assert.Contains("countQuickPlay=1", File.ReadAllLines(Host.prefsFile));
	}

	[Fact]
	public void CreditsPagesThenAchievementScoreAndMainMenu() {
		Start();
		Run("tap buttonEnglish", "tap buttonAboutEnglish");
		Assert.True(Find("Credits1"));
		Run("tap buttonBackground", "tap buttonBackground", "tap buttonBackground");
		Assert.True(Find("Credits4"));
		Assert.False(Find("Credits3"));
		// Paging through the credits submits no score. The fourth background tap submits it,
		// unlocks an achievement and returns to the main menu.
		Assert.DoesNotContain(OpenFeint.calls, c => c.StartsWith("Submit"));
		Run("tap buttonBackground");
		Assert.Contains("UnlockAchievement " + OpenfeintData.YOU_KNOW_WHO_WE_ARE, OpenFeint.calls);
		Assert.Contains("SubmitHighScore 10 1153177", OpenFeint.calls);
		Assert.True(Find("MenuMain"));
		Assert.False(Find("MenuAbout"));
	}

	[Fact]
	public void ScoresAndAchievementsOpenTheDashboard() {
		Start();
		Run("tap buttonSpanish", "tap buttonScores", "tap buttonAchievements");
		Assert.Equal(new[] { "InGameNotification Cargando Openfeint, por favor espere...", "LaunchDashboardWithLeaderboardID 1153177", "LaunchDashboard ACHIEVEMENTS" },
			OpenFeint.calls.Skip(3));
	}

	[Fact]
	public void TrophiesOfAFighterWithoutItsFinalKeyGiveANotice() {
		Start();
		Run("tap buttonEnglish", "tap buttonTrophies", "tap buttonJap");
		Assert.Contains("InGameNotification Ends the game with that fighter", OpenFeint.calls);
		Assert.Equal("box_menu", Application.loadedLevelName);
	}
}
