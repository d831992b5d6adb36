/*
 * Drives the career, endless shift and tutorial on the shared GameHost to check how a day is won
 * or lost, how upgrades are offered and how each mode ends. Most tests wrap their body in full,
 * which switches the licence to the full game, waits for the game to read it and always switches
 * back. Rather than play whole days, tests run the day's clock and a group's patience ahead with
 * the game's own tick methods, then step frames until the expected result screen shows. The last
 * two tests call the rules directly through host.rules, without tapping menus.
 */
using System;
using javax.microedition.lcdui;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

[Collection("game")]
public class CareerTests
{
	/// <summary>
	/// The same GameHost serves every test of the "game" collection, so state one test leaves
	/// behind is what the next one starts from.
	/// </summary>
	readonly GameHost host;
	public CareerTests(GameHost host) { this.host = host; }

	/// <summary>Runs body in the full game (the menu re-reads the licence) and sets trial back after.</summary>
	void full(Action body)
	{
		host.reach(CStates.MAIN_MENU);
		// Trial mode is restored in the finally even if body throws, and that wait does not
		// assert, so a failing test is reported by its own assert.
		host.run(() => Guide.IsTrialMode = false);
		// The assert fails if the game has not re-read the licence within 60 frames; body only
		// runs once the game itself reports full mode.
		try { Assert.True(host.until(() => !XnaGame.instance.xnaLive.isTrialMode, 60)); body(); }
		finally { host.run(() => Guide.IsTrialMode = true); host.until(() => XnaGame.instance.xnaLive.isTrialMode, 60); }
	}

	/// <summary>
	/// Opens the shift and lets the first group to come leave angry. To be quick the test runs ahead the
	/// ticks the game would run: the day's clock to its last second (Cantina.tickTimer), so no other
	/// group comes, and the group's patience while it waits first in the queue (CustomerGroup.tickMood).
	/// </summary>
	void angryGroupLeaves(int credits = 0)
	{
		// At 30 ticks a second, stopping at 30 ticks left leaves the last second, so the shift
		// ends soon after the group leaves and no later group arrives.
		host.run(() => { while (Game.cantina.levelTimeLeft() > 30) Game.cantina.tickTimer(); });
		host.open();
		Func<CustomerGroup> first = () => Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
		// until returns false rather than throwing, so the assert is what fails the test when no
		// group reaches the front of the queue.
		Assert.True(host.until(() => first() != null && first().isWaitingInQueue()));
		host.run(() =>
		{
			// Credits as paid tips add them (Cantina.addToLevelScore).
			Game.cantina.addToLevelScore(credits);
			// The loop has no step of its own: g's state is checked again after each tickMood, and
			// the loop stops once the group is removed, having left angry.
			for (CustomerGroup g = first(); !g.isState(CustomerGroup.STATE_REMOVED); ) g.tickMood();
		});
	}

	/// <summary>
	/// Waits up to 300 frames (10 seconds at 30 a second) for the screen, then 10 more frames so it
	/// is drawn before the test taps it.
	/// </summary>
	void result(int screen)
	{
		Assert.True(host.until(() => StateMachineSupport.getCurrentState() == screen, 300));
		host.frames(10);
	}

	[Fact]
	public void aDayWonLeadsToTheUpgradeMenuOfTheNext()
	{
		full(() =>
		{
			host.start(GameModes.GAME_MODE_CAREER);
			// Field 3 of the current level is the day's goal, the same value the day-goal test
			// pays in to win.
			int goal = host.game(c => c.getCurrentLevelProperty(3));
			// Enough that the goal stays reached whatever angry jawas take.
			angryGroupLeaves(goal + 3 * CustomerGroup.JAWAS_STEAL_SUM_PER_CUSTOMER);
			result(CStates.LEVEL_RESULT_SCREEN_CAREER);
			// careerModeDay counts from 0, so 1 here means the first day was won and the career
			// moved on.
			Assert.True(host.game(c => c.isLevelCompleted() && GameModes.careerModeDay == 1));
			// Right is pressed on each screen between the result and the upgrade menu, and frames
			// pass otherwise, so the test does not rest on how many screens come between; 100
			// rounds bound the walk.
			for (int i = 0; i < 100 && host.state != CStates.UPGRADE_MENU; i++)
				if (host.state == CStates.LEVEL_RESULT_SCREEN_CAREER || host.state == CStates.GAME_SUMMARY || host.state == CStates.UPGRADE_MENU_TUTORIAL) host.right(); else host.frames(10);
			Assert.Equal(CStates.UPGRADE_MENU, host.state);
			host.frames(30);
			int upgrade = host.run(() => GameModes.getCurrentlySelectedUpgrade());
			// The preselected upgrade must be offered and not yet owned, so the next steps show a
			// real change.
			Assert.True(host.run(() => GameUnlocks.isUpgradeAvailable(upgrade) && !GameUnlocks.isUpgradeUnlocked(upgrade)));
			// This tap opens the selected upgrade's info screen, and right then confirms it.
			host.tap(400, 420);
			Assert.Equal(CStates.UPGRADE_INFO, host.state);
			host.right();
			result(CStates.LEVEL_INTRO);
			// Taking an upgrade moves it from available to unlocked.
			Assert.True(host.run(() => GameUnlocks.isUpgradeUnlocked(upgrade) && !GameUnlocks.isUpgradeAvailable(upgrade)));
			host.right();
			Assert.True(host.until(() => StateMachineSupport.getCurrentState() == CStates.GAME));
			host.quit();
		});
	}

	[Fact]
	public void aDayLostIsPlayedAgain()
	{
		full(() =>
		{
			host.start(GameModes.GAME_MODE_CAREER);
			// No credits are paid, so the score stays below the goal and the day is lost.
			angryGroupLeaves();
			result(CStates.LEVEL_RESULT_SCREEN_CAREER);
			// The day stays 0, the first day, and the lost group is counted in the day's
			// statistics.
			Assert.True(host.game(c => c.isLevelFailed() && GameModes.careerModeDay == 0 && GameModes.getCareerDayStatistic(GConst.CAREER_STAT_LOST_CUSTOMERS) > 0));
			host.right();
			result(CStates.LEVEL_INTRO);
			Assert.Equal(0, host.run(() => GameModes.careerModeDay));
			host.right();
			host.quit();
		});
	}

	[Fact]
	public void theEndlessShiftEndsAfterFiveAngryGroups()
	{
		full(() =>
		{
			host.start(GameModes.GAME_MODE_ENDLESS_SHIFT);
			host.open();
			// Each round sends one group away angry; the count of groups left before the end goes
			// 5, 4, 3, 2, 1, and after the fifth the game has ended.
			for (int i = 0; i < 5; i++)
			{
				Assert.Equal(5 - i, host.game(c => c.getEndlessShiftGroupsLeftBeforeLevelEnd()));
				Func<CustomerGroup> first = () => Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
				Assert.True(host.until(() => first() != null && first().isWaitingInQueue()));
				// The patience ticks the game runs while the group waits first in the queue (CustomerGroup.tickMood), run ahead.
				host.run(() => { for (CustomerGroup g = first(); !g.isState(CustomerGroup.STATE_REMOVED); ) g.tickMood(); });
			}
			Assert.True(host.game(c => c.isGameEnded()));
			result(CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT);
			// Left on this result screen leads back to the main menu.
			host.left();
			host.reach(CStates.MAIN_MENU);
		});
	}

	[Fact]
	public void theTutorialIsPlayedToItsResult()
	{
		full(() =>
		{
			host.start(GameModes.GAME_MODE_TUTORIAL);
			host.open();
			// Every phase seen is kept, so the end can check that a given phase was passed
			// through.
			var phases = new System.Collections.Generic.HashSet<int>();
			// Each round reads the tutorial phase and does the one action it asks for; 500 rounds
			// bound the run if a phase never advances.
			for (int i = 0; i < 500 && host.state != CStates.LEVEL_RESULT_SCREEN_TUTORIAL; i++)
			{
				if (host.state == CStates.TUTORIAL_MESSAGE) { host.right(); continue; }
				bool ready = host.game(c => c.getBeverageDispenser().hasReadyDrinks());
				// The tutorial's group sits at table 1 or table 0; t is whichever has a group now.
				int t = host.game(c => c.getTable(1).hasCustomerGroup() ? 1 : 0);
				int phase = host.run(() => Tutorial.tutorialPhase);
				phases.Add(phase);
				switch (phase)
				{
					case Tutorial.PHASE_SHOW_GROUP_TO_TABLE: host.queue(); break;
					case Tutorial.PHASE_MOVE_DOWN_TO_TABLE_AREA: case Tutorial.PHASE_MOVE_DOWN_TO_SERVE_DRINKS: case Tutorial.PHASE_MOVE_DOWN_TO_JAWAS: host.floor(true); break;
					case Tutorial.PHASE_MOVE_UP_TO_BAR: case Tutorial.PHASE_MOVE_UP_WITH_DISH: case Tutorial.PHASE_MOVE_UP_TO_BAR_2: host.floor(false); break;
					case Tutorial.PHASE_GET_ORDER: case Tutorial.PHASE_SERVE_DRINKS1: case Tutorial.PHASE_SERVE_DRINKS2: case Tutorial.PHASE_GET_MONEY: case Tutorial.PHASE_GET_DISH:
					case Tutorial.PHASE_GET_ORDER_FROM_JAWAS: case Tutorial.PHASE_SERVE_FINAL_DRINK: case Tutorial.PHASE_SERVE_FINAL_DRINK_2: host.table(t); break;
					case Tutorial.PHASE_MOVE_TO_SINK: case Tutorial.PHASE_THROW_DISH_TO_SINK: case Tutorial.PHASE_MOVE_BACK_TO_SINK: case Tutorial.PHASE_THROW_DRINKS_TO_SINK: case Tutorial.PHASE_THROW_DRINKS_TO_SINK_2: host.washer(); break;
					case Tutorial.PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER: case Tutorial.PHASE_MOVE_TO_MIDDLE_FOR_SYRUP: host.dispenser(); break;
					case Tutorial.PHASE_USE_SYRUP: host.tap(750, 60); break;
					case Tutorial.PHASE_GET_FIRST_DRINK: case Tutorial.PHASE_GET_SECOND_DRINK: case Tutorial.PHASE_GET_JAWA_DRINK_1: case Tutorial.PHASE_GET_JAWA_DRINK_2: case Tutorial.PHASE_PLAYER_PICK_FINAL_DRINK:
						if (ready) host.dispenser(); else host.frames(10);
						break;
					// In free play the queue comes first, then an order at the table, then ready
					// drinks, and otherwise frames pass.
					case Tutorial.PHASE_PLAYER_TRIES_OWN_ON:
						if (host.game(c => c.getQueueOfCustomers().hasCustomerGroups())) host.queue();
						else if (host.game(c => c.getTable(t).getCustomerGroup()?.isReadyForOrder() == true)) host.table(t);
						else if (ready) host.dispenser(); else host.frames(10);
						break;
					default: host.frames(10); break;
				}
			}
			result(CStates.LEVEL_RESULT_SCREEN_TUTORIAL);
			// After the angry jawas' message the waitress goes from the dishwasher back to the counter first.
			Assert.Contains(Tutorial.PHASE_MOVE_FROM_DISHWASHER_TO_COUNTER, phases);
			host.right();
			host.reach(CStates.MAIN_MENU);
		});
	}

	[Fact]
	public void aDayIsWonAtItsGoalAndLostBelowIt()
	{
		host.rules(GameModes.GAME_MODE_CAREER, 3, () =>
		{
			// Days last 90 to 180 seconds (table 12, field 13), past what one signed byte holds.
			for (int day = 0; day < GameModes.CAREER_NUM_DAYS; day++) Assert.InRange(Game.cantina.getLevelProperty(day, 13), 90, 180);
			// total is read before the lost attempt, so the last check shows a lost day adds
			// nothing to the career total and a won day adds exactly its score.
			int goal = Game.cantina.getCurrentLevelProperty(3), total = GameModes.careerModeTotalScore;
			// goal - 1 is one credit short, the closest loss; paying exactly goal after the
			// restart shows the goal itself wins.
			Game.cantina.addToLevelScore(goal - 1);
			Game.cantina.endLevel();
			Assert.True(Game.cantina.isLevelFailed());
			Assert.Equal(3, GameModes.careerModeDay);
			// Day 3 is set up again before the second attempt.
			Game.cantina.initCantinaForLevel(3);
			Game.cantina.addToLevelScore(goal);
			Game.cantina.endLevel();
			Assert.True(Game.cantina.isLevelCompleted());
			Assert.Equal(4, GameModes.careerModeDay);
			Assert.Equal(total + goal, GameModes.careerModeTotalScore);
		});
	}

	[Fact]
	public void everyUpgradeDayOffersAChoiceUntilAllAreTaken()
	{
		host.rules(GameModes.GAME_MODE_CAREER, 0, () =>
		{
			GameModes modes = NimbusRoot.Instance;
			modes.hook_startNewCareer();
			// Walks every day with moveOnToNextCareerDay, taking the first offered upgrade on each
			// upgrade day, so all upgrades end up taken by the last day.
			for (; GameModes.careerModeDay < GameModes.CAREER_NUM_DAYS; GameModes.moveOnToNextCareerDay())
			{
				// A story day is never also an upgrade day.
				Assert.False(modes.hook_isStoryDay() && GameModes.isUpgradeDay(GameModes.careerModeDay));
				// Waiter skills 2 is offered only after skills 1.
				Assert.False(GameUnlocks.isUpgradeAvailable(CUpgrades.WAITER_SKILLS_2) && !GameUnlocks.isUpgradeUnlocked(CUpgrades.WAITER_SKILLS_1));
				if (!modes.hook_isUpgradeDay()) continue;
				// The day number is put in the message so a failing day can be seen.
				Assert.True(GameUnlocks.getNumberOfAvailableUpgrades() > 0, "day " + GameModes.careerModeDay);
				int u = GameUnlocks.getAvailableUpgrade(0);
				GameUnlocks.unlockUpgrade(u);
				Assert.False(GameUnlocks.isUpgradeAvailable(u));
			}
			// After the loop every upgrade was taken, which a failing availability check on any
			// day would have stopped.
			Assert.True(modes.hook_didGetAllUpgrades());
			// With all upgrades taken an upgrade day brings no menu.
			GameModes.careerModeDay = 1;
			Assert.True(GameModes.isUpgradeDay(1) && !modes.hook_isUpgradeDay());
			// Upgrades count in the endless shift too; the tables come with the days.
			GameModes.selectedGameMode = GameModes.GAME_MODE_ENDLESS_SHIFT;
			Game.cantina.initCantinaForLevel(0);
			// Six tables and the full tray at level 0 show the taken upgrades apply outside the
			// career too.
			Assert.Equal(6, Game.cantina.getTableCount());
			Assert.Equal(Waitress.STACK_SIZE_MAX, Game.cantina.getWaitress().stackMaxSize);
		});
	}
}
