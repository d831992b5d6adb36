using System;
using javax.microedition.lcdui;
using Xunit;
using static FlowTests;

/// <summary>Story days, the career's end and the jump-to-day cheat, in the full game.</summary>
[Collection("game")]
public class CareerEndTests
{
	readonly GameHost host;
	public CareerEndTests(GameHost host) { this.host = host; }

	/// <summary>In the full game, the career as GameModes.restoreGameModes reads it from a save (day, between days or not).</summary>
	void saved(int day, bool between)
	{
		trial(host, false);
		host.run(() => { GameModes.resetCareer(); GameModes.careerModeDay = day; GameModes.careerInBetweenDays = between; });
	}

	/// <summary>Play, Career, no tutorial, and YES to "continue your saved career?".</summary>
	void resume()
	{
		go(host, ROW, 96, CStates.GAME_MODE_MENU);
		host.tap(ROW, 170);
		if (host.state == CStates.START_TUTORIAL_QUERY) host.tap(NO, KEYS);
		host.reach(CStates.CONTINUE_CAREER_QUERY);
		host.tap(YES, KEYS);
	}

	/// <summary>Waits for the story screen's continue button and taps it.</summary>
	void next()
	{
		Assert.True(host.until(() => UIStoryScreens.storyContinueButtonVisible));
		host.tap(YES, KEYS);
	}

	[Fact]
	public void aStoryDayShowsItsStoryBeforeItsIntro()
	{
		// A career saved after day 7 was won goes on with day 8, a story day (table 12).
		saved(8, true);
		resume();
		host.reach(CStates.LOAD_STORY);
		host.reach(CStates.SHOW_STORY);
		Assert.True(host.run(() => NimbusRoot.Instance.hook_isStoryInterlude()));
		next();
		host.reach(CStates.SHOW_STORY);
		Assert.Equal(1, host.run(() => UIStoryScreens.storyScreenPhase));
		go(host, NO, KEYS, CStates.LEVEL_INTRO);
		Assert.Equal(8, host.run(() => GameModes.careerModeDay));
		host.back();
		host.reach(CStates.MAIN_MENU);
		host.run(() => GameModes.resetCareer());
		trial(host, true);
	}

	[Fact]
	public void winningTheLastDayEndsTheCareer()
	{
		// A career saved during the last day (15) plays it again.
		saved(GameModes.CAREER_LAST_DAY, false);
		host.start(GameModes.GAME_MODE_CAREER, false);
		// As CareerTests: the day's clock run ahead to its last second (Cantina.tickTimer) and the goal
		// paid in (Cantina.addToLevelScore); the first group's patience run out (CustomerGroup.tickMood).
		host.run(() => { while (Game.cantina.levelTimeLeft() > 30) Game.cantina.tickTimer(); });
		host.open();
		Func<CustomerGroup> first = () => Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
		Assert.True(host.until(() => first() != null && first().isWaitingInQueue()));
		host.run(() =>
		{
			Game.cantina.addToLevelScore(Game.cantina.getCurrentLevelProperty(3) + 3 * CustomerGroup.JAWAS_STEAL_SUM_PER_CUSTOMER);
			for (CustomerGroup g = first(); !g.isState(CustomerGroup.STATE_REMOVED); ) g.tickMood();
		});
		host.reach(CStates.LEVEL_RESULT_SCREEN_CAREER);
		Assert.True(host.run(() => NimbusRoot.Instance.hook_wasLastDay()));
		host.frames(10);
		go(host, YES, KEYS, CStates.GAME_SUMMARY);
		host.frames(10);
		go(host, YES, KEYS, CStates.SAVE_AND_LOAD_EPILOGUE);
		host.reach(CStates.SHOW_STORY);
		Assert.True(host.run(() => NimbusRoot.Instance.hook_isStoryEpilogue()));
		while (host.state == CStates.SHOW_STORY || host.state == CStates.STORY_FADE) { next(); host.frames(10); }
		host.reach(CStates.ENTER_CAREER_END_ANIMATION);
		go(host, YES, KEYS, CStates.CAREER_END_ANIMATION);
		host.reach(CStates.CAREER_END_STATISTICS);
		// The career's statistics are the played day's, with the last group that left after closing.
		Assert.Equal(host.run(() => GameModes.careerStatsForDay), host.run(() => GameModes.careerStats));
		go(host, YES, KEYS, CStates.CAREER_RESULTS);
		go(host, YES, KEYS, CStates.MAIN_MENU);
		Assert.Equal(-1, host.run(() => GameModes.careerModeDay));
		trial(host, true);
	}

	[Fact]
	public void theJumpToDayCheatStartsThePickedDay()
	{
		saved(5, false);
		// GameCheats.initCheats sets useCheats from "Enable-Cheats: TRUE" (dash.cfg has FALSE).
		bool cheats = host.run(() => GameCheats.useCheats);
		host.run(() => GameCheats.useCheats = true);
		try
		{
			host.keypad("*6666#o");
			go(host, ROW, 384, CStates.OPTIONS_MENU);
			Assert.Equal(CCommands.JUMP_TO_CAREER_DAY_LIST_ITEM, host.run(() => StateMachineSupport.getListComponent().getCommand(5)));
			// The sixth row is below the list's 380 px: drag the list up to its end, then tap the last row.
			host.run(() => NimbusRoot.appCanvas.pointerPressed(600, 400, 0));
			for (int y = 380; y >= 100; y -= 20) { host.run(() => NimbusRoot.appCanvas.pointerDragged(600, y, 0)); host.frames(1); }
			host.run(() => NimbusRoot.appCanvas.pointerReleased(600, 100, 0));
			host.frames(20);
			go(host, ROW, 444, CStates.JUMP_TO_CAREER_DAY);
			host.frames(5);
			Assert.Equal(16, host.run(() => StateMachineSupport.getListComponent().getItemCount()));
			// Day 1 (index 0), the first row.
			go(host, ROW, 136, CStates.LEVEL_INTRO);
			Assert.Equal(0, host.run(() => GameModes.careerModeDay));
			host.back();
			host.reach(CStates.MAIN_MENU);
		}
		finally { host.run(() => { GameCheats.useCheats = cheats; GameCheats.cheatJumpToCareerDayEnabled = false; GameModes.resetCareer(); }); }
		trial(host, true);
	}
}
