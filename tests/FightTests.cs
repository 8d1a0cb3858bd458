/*
 * Tests of the fight screen. Every test starts a story fight with StoryFight, then feeds text
 * commands through Run and checks bar scales read from localScale.x, animation names, fields of
 * the boxing component, and the call lists of OpenFeint and AdMobAndroid. Hit builds the commands
 * that land one punch. Static values such as boxing.gameStart, Time.timeScale and
 * AudioListener.pause carry the state that the checks read.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FightTests {
	// Fighter and move as "1 left_jab", then the contact as "JapLHand MexHead".
	static void Hit(string move, string contact, int times = 1) {
		// One punch is a move command followed by a touch and a leave of the same pair of
		// colliders, so times = 4 sends twelve commands in that order.
		for (int i = 0; i < times; i++) Run("move " + move, "touch " + contact, "leave " + contact);
	}

	[Fact]
	public void TheComicTapStartsTheStoryFight() {
		boxing box = StoryFight("buttonGer");
		Assert.Equal("box", Application.loadedLevelName);
		Assert.Equal("Ger", box.pla1Name);
		Assert.Equal("Mex", box.pla2Name);
		Assert.True(boxing.gameStart);
	}

	[Fact]
	public void AJabOnTheHeadLands() {
		boxing box = StoryFight("buttonJap");
		Hit("1 left_jab", "JapLHand MexHead");
		// Precision 4 compares after rounding to four decimals. Against the full 0.4 seen in the
		// next test, one Jap jab on the head takes the bar to 0.38.
		Assert.Equal(0.38f, Scale("HpBarRight"), 4);
		Assert.Equal("dmg_face_to_left", box.player2.animation.playing);
		Assert.Equal(0.04f, Scale("superBarLeft"), 4);
		Assert.Equal("1", Find("combo").GetComponent<GUIText>().text);
		Run("wait 0.6");
		Assert.Equal("idle", box.actualAnim2);
	}

	[Fact]
	public void JabsLandOnTheHeadAndHooksOnTheBody() {
		boxing box = StoryFight("buttonJap");
		Hit("1 left_hook", "JapLHand MexHead");
		Hit("1 right_jab", "JapRHand MexBody");
		// A hook on the head and a jab on the body leave the bar at its full 0.4. Only the later
		// right hook on the body moves it to 0.38.
		Assert.Equal(0.4f, Scale("HpBarRight"), 4);
		Hit("1 right_hook", "JapRHand MexBody");
		Assert.Equal("dmg_body_to_right", box.actualAnim2);
		Assert.Equal(0.38f, Scale("HpBarRight"), 4);
	}

	[Fact]
	public void RusGerAndEngHitHarder() {
		StoryFight("buttonGer");
		Hit("1 left_jab", "GerLHand MexHead");
		Hit("2 left_jab", "MexLHand GerHead");
		// Ger's jab takes Mex's bar to 0.37, a drop of 0.03 against Jap's 0.02, while Mex's jab on
		// Ger only reaches 0.38.
		Assert.Equal(0.37f, Scale("HpBarRight"), 4);
		Assert.Equal(0.38f, Scale("HpBarLeft"), 4);
	}

	[Fact]
	public void AGuardLosesAPointAHitAndDropsAtZero() {
		boxing box = StoryFight("buttonJap");
		Run("guard 2 on");
		Hit("1 left_jab", "JapLHand MexHead", 4);
		Assert.True(box.pl2GuardState);
		// Four guarded jabs keep the guard up with one point left. The fifth takes the last point
		// and still leaves the health bar at 0.4.
		Assert.Equal(1, Camera.main.GetComponent<gui_box>().StanGuardRight);
		Hit("1 left_jab", "JapLHand MexHead");
		Assert.False(box.pl2GuardState);
		Assert.Equal(0.4f, Scale("HpBarRight"), 4);
		Assert.Equal(0, Scale("guardBarRight"), 4);
	}

	[Fact]
	public void ASuperPunchBreaksTheGuard() {
		boxing box = StoryFight("buttonJap");
		Run("guard 2 on");
		Hit("1 left_super_punch", "JapLHand MexHead");
		Assert.False(box.pl2GuardState);
		Assert.Equal(0, Camera.main.GetComponent<gui_box>().StanGuardRight);
		Assert.Equal("guard_break", box.actualAnim2);
	}

	[Fact]
	public void AKnockoutInAPerfectRoundEndsTheFight() {
		boxing box = StoryFight("buttonJap");
		// Seventeen jabs leave Mex standing and already unlock the combo achievement; the
		// eighteenth gives the knockout.
		Hit("1 left_jab", "JapLHand MexHead", 17);
		Assert.False(box.winPlayer);
		Assert.Contains("UnlockAchievement " + OpenfeintData.SIMPLE_COMBO, OpenFeint.calls);
		Hit("1 left_jab", "JapLHand MexHead");
		Assert.True(box.winPlayer);
		Assert.False(boxing.gameStart);
		Assert.Equal("loosing_left_face", box.player2.animation.playing);
		Assert.Contains("banner shown", AdMobAndroid.calls);
		Assert.Contains("UnlockAchievement " + OpenfeintData.HARMLESS, OpenFeint.calls);
	}

	[Fact]
	public void APlayerOneHitResetsTheComboAndSpoilsThePerfectRound() {
		boxing box = StoryFight("buttonJap");
		Hit("1 left_jab", "JapLHand MexHead", 9);
		Hit("2 right_hook", "MexRHand JapBody");
		Assert.Equal("", Find("combo").GetComponent<GUIText>().text);
		Assert.False(box.isPerfectRound1);
		// One jab may meet player 1 still in the hit's animation.
		Hit("1 left_jab", "JapLHand MexHead", 10);
		Assert.True(box.winPlayer);
		Assert.DoesNotContain("UnlockAchievement " + OpenfeintData.SIMPLE_COMBO, OpenFeint.calls);
		Assert.DoesNotContain("UnlockAchievement " + OpenfeintData.HARMLESS, OpenFeint.calls);
	}

	[Fact]
	public void RopesBlockCapsPushAndTheCameraFollowsTheTilt() {
		boxing box = StoryFight("buttonJap");
		Run("touch JapLeft liny");
		// Touching the left rope clears only the third of the four direction flags.
		Assert.Equal(new[] { true, true, false, true }, box.czyMoznaKierunek);
		Run("leave JapLeft liny");
		Assert.Equal(new[] { true, true, true, true }, box.czyMoznaKierunek);
		Run("touch MexLeft liny", "leave MexLeft liny");
		Assert.Equal(new[] { true, true, true, true }, box.czyMoznaKierunek2);
		float before = box.player2.transform.position.z;
		Run("touch JapCap MexCap");
		Assert.True(box.player2.transform.position.z > before);
		Run("wait 3");
		float far = Camera.main.transform.position.z;
		Run("tilt 0.5", "wait 3");
		// With precision 1, the tilt of 0.5 plus three seconds leaves the camera about 2 further
		// along z.
		Assert.Equal(far + 2, Camera.main.transform.position.z, 1);
	}

	[Fact]
	public void BackPausesContinueResumesMainTitleLeaves() {
		StoryFight("buttonJap", "Spanish");
		Run("back");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Find("botones"));
		Assert.True(AudioListener.pause);
		Assert.Contains("banner shown", AdMobAndroid.calls);
		Run("tap buttonContinueSpanish");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Find("botones"));
		Assert.False(AudioListener.pause);
		Assert.Contains("banner hidden", AdMobAndroid.calls);
		// The main-title button appears only while paused, so a second back comes before tapping
		// it.
		Assert.False(Find("buttonMainTitleSpanish"));
		Run("back", "tap buttonMainTitleSpanish");
		Assert.Equal("box_menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}
}
