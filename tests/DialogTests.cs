/*
 * Exercises each dialog's show, hide and button paths on a stepped clock. Waiting builds a dialog
 * parked at y 1000 and lets it wake, so every test starts from the hidden position and reads the
 * shown position as y 0. Host.Run advances time for slides and timers. MiniGameProbe records the
 * messages that reach its object. MiniGame builds a mini-game controller with its complete and
 * loading dialogs.
 */
using UnityEngine;
using Xunit;

public class DialogTests : Scene
{
	/// <summary>
	/// Nothing in the tests calls these private methods. Their names match messages that dialogs
	/// send to a target object, and the fields record what arrived.
	/// </summary>
	private class MiniGameProbe : MonoBehaviour
	{
		public int restarts;
		public string shown;

		void RestartGame() { restarts++; }
		void Shown() { shown = "Shown"; }
	}

	private static T Waiting<T>(System.Action<T> wire = null) where T : Dialog, new()
	{
		T dialog = Make<T>(wire);
		// y 1000 is the hidden spot the dialogs are expected to return to. z is kept at -5 so the
		// checks can compare whole vectors.
		dialog.transform.localPosition = new Vector3(0, 1000, -5);
		Host.Step(0.01f);
		return dialog;
	}

	[Fact]
	public void InfoHidesItself3SecondsAfterEachShow()
	{
		DialogInfo info = Waiting<DialogInfo>();
		for (int i = 0; i < 2; i++)
		{
			info.Show();
			// At 2.8 s the panel is still shown, and by 3.4 s it is gone. The loop repeats this to
			// show that each Show restarts the 3 s timer.
			Host.Run(2.8f);
			Assert.Equal(new Vector3(0, 0, -5), info.transform.localPosition);
			Host.Run(0.6f);
			Assert.Equal(new Vector3(0, 1000, -5), info.transform.localPosition);
		}
	}

	[Fact]
	public void InfoPanelStaticsActOnTheLastAwakenedUntilItIsDestroyed()
	{
		DialogInfoPanel first = Waiting<DialogInfoPanel>();
		DialogInfoPanel last = Waiting<DialogInfoPanel>();
		// Both panels woke, but only the second is expected to move, because the statics act on
		// the last one awakened.
		DialogInfoPanel.ShowStatic();
		Host.Run(0.5f);
		Assert.Equal(0, last.transform.localPosition.y);
		Assert.Equal(1000, first.transform.localPosition.y);
		DialogInfoPanel.HideStatic();
		Host.Run(0.5f);
		Assert.Equal(1000, last.transform.localPosition.y);

		bool raised = false;
		last.OnBeforeShow += () => raised = true;
		// Loading another level removes the panel, so a later ShowStatic must not reach it and the
		// handler stays unraised.
		Application.LoadLevel("SceneMenu");
		Host.Step(0.01f);
		DialogInfoPanel.ShowStatic();
		Assert.False(raised);
	}

	[Fact]
	public void MinigameDialogRestartsItsGameOnceShown()
	{
		MiniGameProbe game = Make<MiniGameProbe>();
		DialogMinigame dialog = Waiting<DialogMinigame>(d => d.miniGame = game.gameObject);
		dialog.Show();
		// The restart waits for the 0.5 s slide-in: there is none right after Show and one after
		// it.
		Assert.Equal(0, game.restarts);
		Host.Run(0.5f);
		Assert.Equal(1, game.restarts);
	}

	[Fact]
	public void PausedPausesOnceArrivedAndResumesBeforeHiding()
	{
		ControllerGame game = Make<ControllerGame>();
		DialogPaused paused = Waiting<DialogPaused>(d =>
		{
			d.controller = game;
			d.textTitle = Text(); d.textButtonExit = Text(); d.textButtonContinue = Text();
		});
		Assert.Equal("Continue", paused.textButtonContinue.text);
		paused.Show();
		// Pausing likewise waits for the dialog to arrive. ClickContinue resumes at once and plays
		// only the pause_off sound.
		Assert.False(game.isPaused);
		Host.Run(0.5f);
		Assert.True(game.isPaused);
		paused.ClickContinue();
		Assert.False(game.isPaused);
		Assert.Equal(new[] { "Sounds/pause_off" }, AudioSource.played);

		paused.ClickMenu();
		Host.Run(0.6f);
		Assert.Equal("SceneMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SuccessAddsRewardsAndBonusAndLightsAStarPerUnusedHint()
	{
		GameObject[] stars = new GameObject[5];
		DialogSuccess success = Waiting<DialogSuccess>(d =>
		{
			d.levelRewards = Text(); d.levelBonus = Text(); d.textTitle = Text(); d.textButtonExit = Text();
			d.iconBonus = new GameObject();
			d.stars = stars;
		});
		// The stars are created after wiring, into the same array the dialog holds, so the dialog
		// sees them.
		for (int i = 0; i < 5; i++)
		{
			stars[i] = new GameObject();
			stars[i].SetActive(false);
		}
		Game.current.player_xp = 7;
		ExchangeData.level = new LevelData { levelNo = 2, rewards = 50 };
		ExchangeData.quest = new Quest { level = 2, bonus = 30 };

		success.Prepare(2);
		// 7 existing XP, plus 50 rewards, plus the 30 bonus of a quest on the same level, gives
		// 87.
		Assert.Equal(87, Game.current.player_xp);
		Assert.Equal("Rewards: 50XP", success.levelRewards.text);
		Assert.Equal("Bonus: 30XP", success.levelBonus.text);
		// With 2 passed, three of the five stars light, one at a time: only the first at 0.5 s,
		// the third by 2.5 s, and the fourth never.
		Host.Run(0.5f);
		Assert.True(stars[0].activeSelf);
		Assert.False(stars[1].activeSelf);
		Host.Run(2);
		Assert.True(stars[2].activeSelf);
		Assert.False(stars[3].activeSelf);

		ExchangeData.quest = null;
		success.Prepare(0);
		// Without a quest only the 50 rewards are added, taking 87 to 137, and the bonus icon is
		// hidden.
		Assert.Equal(137, Game.current.player_xp);
		Assert.False(success.iconBonus.activeSelf);

		success.ClickMenu();
		Host.Run(0.6f);
		Assert.Equal("SceneMenu", Application.loadedLevelName);
	}

	[Fact]
	public void TimesUpGoesToTheMenuOrPlaysAgain()
	{
		DialogTimesUp timesUp = Waiting<DialogTimesUp>(d =>
		{
			d.textTitle = Text(); d.textMessage = Text(); d.textButtonExit = Text(); d.textButtonAgain = Text();
		});
		Assert.Equal("Time's up!", timesUp.textTitle.text);
		timesUp.ClickMenu();
		Host.Step(0.01f);
		Assert.Equal("SceneMenu", Application.loadedLevelName);
		// A fresh dialog is made after the menu load, and its play-again loads the game scene.
		Waiting<DialogTimesUp>(d =>
		{
			d.textTitle = Text(); d.textMessage = Text(); d.textButtonExit = Text(); d.textButtonAgain = Text();
		}).ClickPlayAgain();
		Host.Step(0.01f);
		Assert.Equal("SceneGame", Application.loadedLevelName);
	}

	[Fact]
	public void LevelErrorShowsTheLockedLevelOrAPlainMessage()
	{
		DialogLevelError error = Waiting<DialogLevelError>(d =>
		{
			d.levelObject = new GameObject();
			d.levelName = Text(); d.messageText = Text();
			d.levelSprite = Make<tk2dTiledSprite>();
		});
		error.Prepare(5);
		Assert.Equal("Market", error.levelName.text);
		Assert.Equal("Reach player level 5 to open this place.", error.messageText.text);
		Assert.Equal("5", Name(error.levelSprite));
		// The string overload shows a plain message and hides the level panel.
		error.Prepare("No connection");
		Assert.Equal("No connection", error.messageText.text);
		Assert.False(error.levelObject.activeSelf);
	}

	[Fact]
	public void CommonDialogSlidesAndFadesAndTellsTheTarget()
	{
		MiniGameProbe target = Make<MiniGameProbe>();
		tk2dSprite background = Sprite();
		ControllerCommonDialog dialog = Make<ControllerCommonDialog>(d =>
		{
			d.background = background.gameObject;
			d.window = new GameObject().transform;
			d.window.localPosition = new Vector3(0, 800, 0);
			d.target = target.gameObject;
			d.message = "Shown";
		});
		// The background stays inactive until Show.
		Assert.False(background.gameObject.activeSelf);

		dialog.Show();
		Host.Run(0.6f);
		Assert.Equal(new Vector3(0, 0, 0), dialog.window.localPosition);
		// After 0.6 s the window has slid from y 800 to 0, the background has faded in to alpha
		// 0.75, and the target has received the Shown message.
		Assert.Equal(0.75f, background.color.a);
		Assert.Equal("Shown", target.shown);

		dialog.Hide();
		Host.Run(0.3f);
		Assert.Equal(new Vector3(0, 800, 0), dialog.window.localPosition);
		// Hiding slides the window back within 0.3 s but keeps the background active until about
		// 0.6 s.
		Assert.True(background.gameObject.activeSelf);
		Host.Run(0.3f);
		Assert.False(background.gameObject.activeSelf);
	}

	private ControllerMiniGame MiniGame()
	{
		return Make<ControllerMiniGame>(c =>
		{
			c.dialogComplete = Make<ControllerCommonDialog>(d => d.window = new GameObject().transform);
			c.dialogLoading = Make<ControllerCommonDialog>(d => d.window = new GameObject().transform);
			c.solvedText = Text();
			c.solvedTextShadow = Text();
		});
	}

	[Fact]
	public void MiniGameShowsTheFirstResultOnceAndOkLeavesForTheList()
	{
		ControllerMiniGame game = MiniGame();
		// The later CompleteGame call is expected not to replace the first result. The first OK
		// leaves the complete dialog up at y 0 with no loading message; the second loads the
		// mini-game list.
		game.CompleteGame(2);
		game.CompleteGame(3, 0);
		game.OnCompleteOk();
		Host.Run(1.1f);
		Assert.Equal("You Won", game.solvedTextShadow.text);
		Assert.Equal(0, game.dialogComplete.window.localPosition.y);
		Assert.Null(game.dialogLoading.message);

		game.OnCompleteOk();
		Host.Run(0.6f);
		Assert.Equal("SceneMiniGames", Application.loadedLevelName);
	}

	[Fact]
	public void MiniGameRestartsTheSameSceneAndEscapeGoesHome()
	{
		Application.LoadLevel("MiniGameMazes");
		Host.Step(0.01f);
		ControllerMiniGame game = MiniGame();
		game.OnCompleteRestart();
		Host.Run(0.6f);
		Assert.Equal("MiniGameMazes", Application.loadedLevelName);
		// A destroyed Unity object compares as false, so this checks that the restart reloaded the
		// scene and removed the controller.
		Assert.False(game);

		game = MiniGame();
		// Escape marks the game finished within one step and then leads to the mini-game list,
		// like the OK path.
		Host.PressKey(KeyCode.Escape);
		Host.Step(0.01f);
		Assert.True(game.isFinished);
		Host.Run(0.6f);
		Assert.Equal("SceneMiniGames", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsSwitchModeResetProgressAndClose()
	{
		ControllerOptionsDialog options = Make<ControllerOptionsDialog>(o =>
		{
			o.modeIcon = Sprite();
			o.dialog = Make<ControllerCommonDialog>(d => d.window = new GameObject().transform);
		});
		Assert.Equal("x", Name(options.modeIcon));
		options.SwitchMode();
		// Each switch flips the stored is_relax flag and toggles the icon between x and v.
		Assert.Equal(1, PlayerPrefs.GetInt("is_relax", 0));
		Assert.Equal("v", Name(options.modeIcon));
		options.SwitchMode();
		Assert.Equal("x", Name(options.modeIcon));

		PlayerPrefs.SetInt("opened_levels", 9);
		PlayerPrefs.SetInt("current_level", 4);
		options.ResetProgress();
		// The defaults given to GetInt differ from the expected values, so a missing key fails
		// these checks.
		Assert.Equal(0, PlayerPrefs.GetInt("opened_levels", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("current_level", 1));
		Assert.Equal(-1, PlayerPrefs.GetInt("last_day_played", 0));

		options.dialog.window.localPosition = new Vector3(0, 0, 0);
		// Close slides the window back to the start position the dialog recorded, within 0.3 s.
		options.Close();
		Host.Run(0.3f);
		Assert.Equal(options.dialog.startPosition, options.dialog.window.localPosition);
	}
}
