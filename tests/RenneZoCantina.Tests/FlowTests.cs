/*
 * Walks the menus as a player does, tapping screen points and pressing Back on the shared
 * GameHost, and checks which CStates each step reaches. The static helpers go, trial, shift, shown
 * and quit are internal so other test classes reuse them; go taps and then steps frames until a
 * state, failing if it never comes. Every test starts with trial, which puts the game in the main
 * menu, and those that switch to the full game switch back to trial at the end. A few tests reach
 * private fields by reflection to read the shown text or to set the shift clock and the count of
 * angry groups.
 */
using System;
using System.IO.IsolatedStorage;
using System.Reflection;
using javax.microedition.lcdui;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

/// <summary>The ways between the menus and a shift, tapped as a player taps them.</summary>
[Collection("game")]
public class FlowTests
{
	readonly GameHost host;
	public FlowTests(GameHost host) { this.host = host; }

	// Soft keys (YES, OK, START, continue / NO, skip), the top-left BACK and the x of the menu rows.
	internal const int YES = 730, NO = 77, KEYS = 423, ROW = 650;

	/// <summary>
	/// reach fails the test after 1800 frames, 60 seconds of game time, if the state never comes.
	/// </summary>
	internal static void go(GameHost h, int x, int y, int state) { h.tap(x, y); h.reach(state); }

	/// <summary>Sets the licence and stays in the main menu until it has read it (every 32 ticks).</summary>
	internal static void trial(GameHost h, bool on)
	{
		// The licence is read only in the main menu, so it is reached first.
		h.reach(CStates.MAIN_MENU);
		Guide.IsTrialMode = on;
		// 40 frames are more than the 32 ticks between reads, so at least one read happens before
		// the caller goes on.
		h.frames(40);
	}

	/// <summary>From the main menu through the mode list (a new career by default) to its first shift, opened.</summary>
	internal static void shift(GameHost h, int mode = GameModes.GAME_MODE_CAREER)
	{
		// The Play row is at y 96 in the full game and at 132 in trial.
		h.tap(ROW, Guide.IsTrialMode ? 132 : 96);
		for (int i = 0; i < 200 && h.state != CStates.GAME; i++)
			switch (h.state)
			{
				// Mode rows are 72 px apart from 170: mode 1's row is at 170 + 72 = 242.
				case CStates.GAME_MODE_MENU: h.tap(ROW, 170 + 72 * mode); break;
				// NO to the tutorial and continue queries and skipping the story; YES to removing
				// the save and to the intros, so a new career always starts.
				case CStates.START_TUTORIAL_QUERY: case CStates.CONTINUE_CAREER_QUERY: case CStates.SHOW_STORY: h.tap(NO, KEYS); break;
				case CStates.REMOVE_SAVE_QUERY: case CStates.LEVEL_INTRO: case CStates.INTRODUCE_CUSTOMER_TYPE: h.tap(YES, KEYS); break;
				default: h.frames(10); break;
			}
		h.reach(CStates.GAME);
		// The tap at the screen's centre opens the shift once GAME is reached.
		h.tap(400, 240);
	}

	/// <summary>The text the state's text box shows.</summary>
	internal static string shown(GameHost h)
	{
		// Reads StateMachineSupport's private static _textBox and that box's private _text by
		// reflection.
		return h.run(() => (string)typeof(TextBox).GetField("_text", BindingFlags.NonPublic | BindingFlags.Instance)
			.GetValue(typeof(StateMachineSupport).GetField("_textBox", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)));
	}

	/// <summary>Play trial, then Career in the mode list: the trial always asks about the tutorial.</summary>
	static void trialCareer(GameHost h)
	{
		go(h, ROW, 132, CStates.GAME_MODE_MENU);
		go(h, ROW, 170, CStates.START_TUTORIAL_QUERY);
	}

	/// <summary>Runs the shift's clock to two ticks before its end.</summary>
	static void almostOver(GameHost h)
	{
		// Sets the private levelTimePassed so only two ticks of the shift remain.
		h.run(() => typeof(Cantina).GetField("levelTimePassed", BindingFlags.NonPublic | BindingFlags.Instance)
			.SetValue(Game.cantina, Game.cantina.getLevelTimeTotal() - 2));
	}

	/// <summary>Pause, Quit to menu, Yes.</summary>
	internal static void quit(GameHost h)
	{
		// Pause button at the bottom right; Quit is the row at y 387.
		go(h, 750, 430, CStates.PAUSE_MENU);
		go(h, ROW, 387, CStates.QUIT_CONFIRM);
		go(h, YES, KEYS, CStates.MAIN_MENU);
	}

	[Fact]
	public void playOffersTheModesAndAsksAFreshGameAboutTheTutorial()
	{
		trial(host, false);
		// Options are reset so the game asks about the tutorial as on a fresh start.
		host.run(() => Options.resetOptions());
		go(host, ROW, 96, CStates.GAME_MODE_MENU);
		// (48, 62) is the top-left BACK.
		go(host, 48, 62, CStates.MAIN_MENU);
		go(host, ROW, 96, CStates.GAME_MODE_MENU);
		go(host, ROW, 242, CStates.START_TUTORIAL_QUERY);
		go(host, NO, KEYS, CStates.LEVEL_INTRO);
		Assert.True(host.run(() => GameModes.isEndlessShift()));
		host.back();
		host.reach(CStates.MAIN_MENU);
		go(host, ROW, 96, CStates.GAME_MODE_MENU);
		// The tutorial question is not asked again after it was answered once.
		go(host, ROW, 242, CStates.LEVEL_INTRO);
		host.back();
		host.reach(CStates.MAIN_MENU);
		go(host, ROW, 96, CStates.GAME_MODE_MENU);
		// The tutorial row goes straight into the shift, with no intro.
		go(host, ROW, 314, CStates.GAME);
		Assert.True(host.run(() => GameModes.isTutorial()));
		host.back();
		host.reach(CStates.PAUSE_MENU);
		// In the tutorial's pause menu Quit is the row at y 333, not 387 as in quit.
		go(host, ROW, 333, CStates.QUIT_CONFIRM);
		go(host, YES, KEYS, CStates.MAIN_MENU);
		trial(host, true);
	}

	[Fact]
	public void aCareerStartsWithThePrologueOrGoesOnFromTheSave()
	{
		trial(host, true);
		// With the career reset there is no save, so a new career shows the prologue.
		host.run(() => GameModes.resetCareer());
		trialCareer(host);
		go(host, NO, KEYS, CStates.SHOW_STORY);
		while (!host.run(() => UIStoryScreens.storyContinueButtonVisible))
			host.frames(5);
		host.tap(YES, KEYS);
		host.frames(30);
		// Phase 1 is the prologue's second screen, reached by continue.
		Assert.Equal(1, host.run(() => UIStoryScreens.storyScreenPhase));
		go(host, NO, KEYS, CStates.LEVEL_INTRO);
		host.back();
		host.reach(CStates.MAIN_MENU);
		trialCareer(host);
		// The career started above left a save, so the game now asks whether to continue it.
		go(host, NO, KEYS, CStates.CONTINUE_CAREER_QUERY);
		go(host, YES, KEYS, CStates.LEVEL_INTRO);
		host.back();
		host.reach(CStates.MAIN_MENU);
		trialCareer(host);
		go(host, NO, KEYS, CStates.CONTINUE_CAREER_QUERY);
		// Declining to continue asks whether to remove the save; YES removes it and starts again
		// with the prologue.
		go(host, NO, KEYS, CStates.REMOVE_SAVE_QUERY);
		go(host, YES, KEYS, CStates.SHOW_STORY);
		go(host, NO, KEYS, CStates.LEVEL_INTRO);
		host.back();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void thePauseMenuResumesRestartsAndQuitsSavingToTheMenu()
	{
		trial(host, false);
		shift(host);
		go(host, 750, 430, CStates.PAUSE_MENU);
		go(host, 48, 62, CStates.GAME);
		go(host, 750, 430, CStates.PAUSE_MENU);
		go(host, ROW, 171, CStates.RESTART_CONFIRM);
		go(host, NO, KEYS, CStates.PAUSE_MENU);
		go(host, ROW, 171, CStates.RESTART_CONFIRM);
		go(host, YES, KEYS, CStates.LEVEL_INTRO);
		go(host, YES, KEYS, CStates.GAME);
		IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
		// The save is deleted first, so its existing after quitting shows quitting wrote it.
		host.run(() => store.DeleteFile("dashgd"));
		go(host, 750, 430, CStates.PAUSE_MENU);
		go(host, ROW, 387, CStates.QUIT_CONFIRM);
		go(host, NO, KEYS, CStates.PAUSE_MENU);
		go(host, ROW, 387, CStates.QUIT_CONFIRM);
		go(host, YES, KEYS, CStates.MAIN_MENU);
		Assert.True(store.FileExists("dashgd"));
		trial(host, true);
	}

	[Fact]
	public void achievementsAndLeaderboardsLoadAndShowInTheFullGame()
	{
		trial(host, false);
		go(host, ROW, 240, CStates.ACHIEVEMENTS);
		Assert.Equal(15, host.run(() => XnaGame.instance.xnaLive.achievements.Count));
		go(host, 48, 62, CStates.MAIN_MENU);
		// Adds a career score of 777, which the leaderboard must then show on the player's row.
		host.run(() => GameAchievementsAndLeaderBoard.community_newScoreAdded(GameModes.GAME_MODE_CAREER, 777));
		go(host, ROW, 312, CStates.LEADERBOARD);
		// The row starts with '*' then "Player", with 777 after it and no digits in between.
		Assert.Matches(@"\*\s*Player\D*777", shown(host));
		go(host, 48, 62, CStates.MAIN_MENU);
		trial(host, true);
	}

	[Fact]
	public void unlockFullGameOpensTheMarketplaceInTrial()
	{
		trial(host, true);
		// HostTests.console captures what the tap writes.
		Assert.Contains("Marketplace: would show this game's purchase page", HostTests.console(() => host.tap(ROW, 276)));
		Assert.Equal(CStates.MAIN_MENU, host.state);
	}

	[Fact]
	public void theDemoEndsWhenItsTimeIsUpOrItsCareerIsPastDayTwo()
	{
		trial(host, true);
		shift(host);
		almostOver(host);
		host.reach(CStates.LEVEL_RESULT_SCREEN_DEMO);
		go(host, YES, KEYS, CStates.DEMO_OVER);
		go(host, YES, KEYS, CStates.MAIN_MENU);
		// Day 2 between days puts the trial career past its allowed days.
		host.run(() => { GameModes.careerModeDay = 2; GameModes.careerInBetweenDays = true; });
		trialCareer(host);
		go(host, NO, KEYS, CStates.CONTINUE_CAREER_QUERY);
		go(host, YES, KEYS, CStates.DEMO_OVER);
		go(host, YES, KEYS, CStates.MAIN_MENU);
	}

	[Fact]
	public void theTrialsEndlessShiftStopsAtFiveMinutesOrTheFifthAngryGroupAndGoesThroughTheDemoScreensToTheMenu()
	{
		trial(host, true);
		shift(host, GameModes.GAME_MODE_ENDLESS_SHIFT);
		Assert.True(host.run(() => GameModes.isEndlessShift()));
		// The trial's endless shift lasts its time limit in seconds times 30 ticks.
		Assert.Equal(DemoModeBase.DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS * 30, host.run(() => Game.cantina.getLevelTimeTotal()));
		almostOver(host);
		host.reach(CStates.LEVEL_RESULT_SCREEN_DEMO);
		go(host, YES, KEYS, CStates.DEMO_OVER);
		go(host, YES, KEYS, CStates.MAIN_MENU);
		shift(host, GameModes.GAME_MODE_ENDLESS_SHIFT);
		// Four groups have left angry; the patience the fifth runs out of while it waits first in the queue, run ahead.
		host.run(() => typeof(Cantina).GetField("levelCustomerGroupsExitedAsUnsatisfied", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Game.cantina, 4));
		Func<CustomerGroup> first = () => Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
		Assert.True(host.until(() => first() != null && first().isWaitingInQueue()));
		host.run(() => { for (CustomerGroup g = first(); !g.isState(CustomerGroup.STATE_REMOVED); ) g.tickMood(); });
		host.reach(CStates.LEVEL_RESULT_SCREEN_DEMO);
		go(host, YES, KEYS, CStates.DEMO_OVER);
		go(host, YES, KEYS, CStates.MAIN_MENU);
	}

	[Fact]
	public void aFailedSaveIsToldAndPlayGoesOn()
	{
		trial(host, true);
		host.run(() => GameModes.resetCareer());
		trialCareer(host);
		// With saveFailed set, starting the career shows the failed-save screen; YES goes on to
		// the story.
		host.run(() => ResourceSupport.saveFailed = true);
		go(host, NO, KEYS, CStates.SAVE_AND_LOAD_PROLOGUE_FAILED);
		go(host, YES, KEYS, CStates.SHOW_STORY);
		go(host, NO, KEYS, CStates.LEVEL_INTRO);
		host.back();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void backDoesWhatTheScreensBackCommandDoes()
	{
		trial(host, true);
		// The row at y 204 opens the cast view, whose Back returns to the main menu.
		go(host, ROW, 204, CStates.MEET_THE_CAST_VIEW);
		host.back();
		host.reach(CStates.MAIN_MENU);
		shift(host);
		// In a shift Back opens the pause menu, and Back there resumes the shift.
		host.back();
		host.reach(CStates.PAUSE_MENU);
		host.back();
		host.reach(CStates.GAME);
		quit(host);
	}
}
