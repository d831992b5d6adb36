/// <summary>
/// Tracks the selected game mode and the career and endless-shift progress, and runs the upgrade
/// menu between career days. Static fields hold the shared state. The state machine reads and
/// changes that state through the overridden hook methods, and other game code uses the static
/// helpers. A career begins with resetCareer followed by moveOnToNextCareerDay, which takes the day
/// from -1 to 0 and passes the new day to the unlock logic. storeGameModes and restoreGameModes
/// share one byte layout, so their field order must stay identical.
/// </summary>
abstract class GameModes : GamePrimitives {			// deals with different game modes

#region constants

	internal const int GAME_MODE_CAREER = 0;
	internal const int GAME_MODE_ENDLESS_SHIFT = 1;
	internal const int GAME_MODE_TUTORIAL = 2;
	internal const int CAREER_NUM_DAYS = 16;
	internal const int CAREER_FIRST_DAY = 0;
	/// <summary>
	/// With 16 days, career days run from 0 to 15.
	/// </summary>
	internal const int CAREER_LAST_DAY = CAREER_NUM_DAYS-1;

	/// <summary>
	/// These day-type values are compared with level property 2 in isDayOfType and
	/// isCurrentDayOfType.
	/// </summary>
	internal const int CAREER_DAY_NORMAL = 0;
	internal const int CAREER_DAY_UPGRADE = 1;
	internal const int CAREER_DAY_STORY = 2;

	// animation constants for the upgrade menu
	internal const int UPGRADE_SELECTION_DELAY_BEFORE_EXIT = 3*15;

#endregion
#region fields

	/// <summary>
	/// Set to true by resetGameModes and cleared when a career or an endless shift is started.
	/// </summary>
	internal static	bool	freshGame;

	internal static	int		selectedGameMode;				// GAME_MODE_CAREER, GAME_MODE_TUTORIAL, GAME_MODE_ENDLESS
	/// <summary>
	/// A value of -1 means no career has been started; hook_hasExistingCareer and
	/// moveOnToNextCareerDay depend on this.
	/// </summary>
	internal static	int		careerModeDay;
	internal static	int		careerModeTotalScore;
	/// <summary>
	/// Holds the highest career day reached, kept below CAREER_NUM_DAYS. resetCareer leaves it
	/// unchanged, so it survives ending or restarting a career.
	/// </summary>
	internal static	int		endlessModeDay;

	// animation variables for the upgrade menu
	internal static int upgradeMenuSelectionChangedTick;	// selections are handled with "dead times", so we need to store when the last selection changed 
	internal static bool upgradeMenuSelectionDone;			// if done, no move commands will be accepted
	internal static int upgradeMenuSelectedIndex;			// the index of the selected upgrade
	internal static int upgradeMenuSelectedUpgrade;			// the global id of the selected upgrade

	internal static bool careerInBetweenDays;

	/// <summary>
	/// Each array has six slots, allocated in initGameModes. careerStats holds career-wide totals
	/// and careerStatsForDay holds the current day; only careerStats is persisted.
	/// </summary>
	internal static	int[]	careerStats;
	internal static	int[]	careerStatsForDay;

#endregion
#region game management

	/// <summary>
	/// Must run before any statistics call or reset, because resetCareer and the save and restore
	/// loops index into these arrays.
	/// </summary>
	internal static void initGameModes() {
		careerStats = new int[6];
		careerStatsForDay = new int[6];

		resetGameModes();
	}

	/// <summary>
	/// Writes a boolean, three ints, a boolean, three ints, then the six career totals, and returns
	/// the offset just past them. The current day's statistics are not stored.
	/// </summary>
	public static int storeGameModes(byte[] data, int offset) {
		offset = PersistenceBase.writeBoolean(data, offset, freshGame);
		offset = PersistenceBase.writeInt(data, offset, endlessModeDay);
		offset = PersistenceBase.writeInt(data, offset, careerModeDay);
		offset = PersistenceBase.writeInt(data, offset, careerModeTotalScore);
		offset = PersistenceBase.writeBoolean(data, offset, careerInBetweenDays);
		offset = PersistenceBase.writeInt(data, offset, Game.levelScore);
		offset = PersistenceBase.writeInt(data, offset, Game.dayDrinksServed);
		offset = PersistenceBase.writeInt(data, offset, Game.dayCustomers);

		for (int i=0; i<careerStats.Length; i++)
			offset = PersistenceBase.writeInt(data, offset, careerStats[i]);
		
		return offset;
	}
	
	/// <summary>
	/// Advances the offset by 1 for each boolean and 4 for each int. These steps must match how far
	/// the write helpers moved the offset, or every later field is read from a shifted position.
	/// </summary>
	public static int restoreGameModes(byte[] data, int offset) {
		freshGame = PersistenceBase.readBoolean(data, offset++);
		endlessModeDay = PersistenceBase.readInt(data, offset);
		offset += 4;
		careerModeDay = PersistenceBase.readInt(data, offset);
		offset += 4;
		careerModeTotalScore = PersistenceBase.readInt(data, offset);
		offset += 4;
		careerInBetweenDays = PersistenceBase.readBoolean(data, offset++);
		Game.levelScore = PersistenceBase.readInt(data, offset);
		offset += 4;
		Game.dayDrinksServed = PersistenceBase.readInt(data, offset);
		offset += 4;
		Game.dayCustomers = PersistenceBase.readInt(data, offset);
		offset += 4;

		// Fills the existing careerStats array, so initGameModes must already have allocated it
		// with the stored length.
		for (int i=0; i<careerStats.Length; i++) {
			careerStats[i] = PersistenceBase.readInt(data, offset);
			offset += 4;
		}
		return offset;
	}

	internal static void resetGameModes() {
		freshGame = true;
		resetCareer();
		resetEndlessShift();
		Tutorial.resetTutorial();
	}

	/// <summary>
	/// The field index must be from 0 to 5. Anything else throws when the array is indexed.
	/// </summary>
	internal static void addToCareerModeDayStatistic(int field, int add) {
		careerStatsForDay[field] += add;
	}

	internal static int getCareerDayStatistic(int field) {
		return careerStatsForDay[field];
	}

	internal static int getCareerStatistic(int field) {
		return careerStats[field];
	}

	internal static int getCurrentGameMode() {
		return selectedGameMode;
	}

	internal static bool isFreshGame() {
		return freshGame;
	}

	#endregion
#region sequences

	public sealed override void hook_tickGameModeMenu() {
		// The list index becomes the mode directly, so the menu's item order must match the
		// GAME_MODE constants.
		selectedGameMode = StateMachineSupport.getListComponent().getSelectedItem();
	}

	internal static string getGameModeLabel(int mode) {
		// The mode is offset into the string table; for example, tutorial (2) reads string 103.
		return StringSupport.getString(101+mode);
	}

#endregion
#region game modes

	public sealed override bool hook_isCareerMode() {
		return isCareerMode();
	}

	public sealed override bool hook_isTutorialAndNotDemoMode() {
		// Demo mode suppresses tutorial-only behaviour even while the tutorial mode is selected.
		return hook_isTutorial()  && !DemoModeBase.isDemoModeEnabled();
	}

	public sealed override bool hook_isTutorial() {
		return isTutorial();
	}

	internal static bool isCareerMode() {
		return isCurrentGameMode(GAME_MODE_CAREER);
	}

	internal static bool isEndlessShift() {
		return isCurrentGameMode(GAME_MODE_ENDLESS_SHIFT);
	}

	internal static bool isTutorial() {
		return isCurrentGameMode(GAME_MODE_TUTORIAL);
	}

	internal static bool isCurrentGameMode(int gameMode) {
		return gameMode == selectedGameMode;
	}

	public override string getTextForState_IntroduceCustomerType() {
		int type = Game.getCustomerTypeToIntroduce();
		// The customer type is offset from string 86.
		return StringSupport.getString(86+type);
	}

#endregion
#region career/story mode

	/// <summary>
	/// Returns the day to -1 and clears score, introduced customer types, career unlocks, flags and
	/// both statistic arrays.
	/// </summary>
	internal static void resetCareer() {
		careerModeDay = -1;
		careerModeTotalScore = 0;
		Game.introducedCustomerTypes = 0;
		GameUnlocks.resetCareerUnlocks();
		careerInBetweenDays = false;

		for (int i=0; i<careerStats.Length; i++)
			careerStats[i] = 0;

		// The clear loop uses careerStats.Length to index careerStatsForDay, which works only
		// because both arrays have the same length.
		clearCareerModeDayStatistic();
	}

	/// <summary>
	/// Adds the day's totals without clearing them, so calling it twice for one day counts that day
	/// twice.
	/// </summary>
	internal static void saveCareerModeDayStatistic() {
		for (int i=0; i<careerStats.Length; i++)
			careerStats[i] += careerStatsForDay[i];
	}

	internal static void clearCareerModeDayStatistic() {
		for (int i=0; i<careerStats.Length; i++)
			careerStatsForDay[i] = 0;
	}

	public sealed override bool hook_hasExistingCareer() {
		// Requires both the career mode and a started career, meaning a day of 0 or more.
		return isCareerMode() && careerModeDay >= 0;
	}

	public sealed override void hook_startNewCareer() {
		freshGame = false;
		resetCareer();
		// resetCareer has just set the day to -1, so this increment makes it day 0.
		moveOnToNextCareerDay();
	}

	public sealed override void hook_endCareer() {
		resetCareer();
	}

	internal static int getCareerModeDay() {
		return careerModeDay;
	}

	internal static int getCurrentLevelProperty(int property) {
		return Game.cantina.getCurrentLevelProperty(property);
	}
	
	internal static int getLevelProperty(int level, int property) {
		return Game.cantina.getLevelProperty(level, property);
	}

	internal static bool isCurrentDayOfType(int type) {
		// Level property 2 holds the day type, one of the CAREER_DAY constants.
		return type == getCurrentLevelProperty(2);
	}
	
	internal static bool isDayOfType(int day, int type) {
		return type == getLevelProperty(day, 2);
	}

	internal static void moveOnToNextCareerDay() {
		careerModeDay++;
		// For example, with endlessModeDay at 3, reaching career day 4 raises it to 4. Moving past
		// day 15 to 16 leaves it at 15.
		if(careerModeDay>endlessModeDay 
		&& careerModeDay < GameModes.CAREER_NUM_DAYS) { 
			endlessModeDay = careerModeDay;
		}
		GameUnlocks.updateAvailableUpgrades(careerModeDay);
		GameUnlocks.unlockScriptedUpgrades(careerModeDay);
	}

	internal static void addToCareerModeScore(int score) {
		careerModeTotalScore += score;

		// The cumulative career total is reported, not the score just added.
		GameAchievementsAndLeaderBoard.community_newScoreAdded(getCurrentGameMode(), careerModeTotalScore);
	}

	public sealed override void hook_setCareerInBetweenDays() {
		setCareerInBetweenDays();
	}

	public static void setCareerInBetweenDays() {
		careerInBetweenDays = true;
	}

	public sealed override void hook_setCareerNotInBetweenDays() {
		careerInBetweenDays = false;
	}

	public sealed override bool hook_isCareerInBetweenDays() {
		return careerInBetweenDays;
	}

#endregion
#region upgrade menu

	public sealed override void hook_upgradeMenuEnter() {
		Game.cantina.initCantinaForLevel(Game.getCurrentGameModeLevel());
		Viewport.initViewport();

		// A value of -1 means no idle animation has started yet, so getUpgradeMenuAnimTick returns
		// 0.
		upgradeMenuSelectionChangedTick = -1;
		upgradeMenuSelectedIndex = 0;
		upgradeMenuSelectionDone = false;
		upgradeMenuSelectedUpgrade = GameUnlocks.getAvailableUpgrade(upgradeMenuSelectedIndex);

		CantinaLayoutNode node = Game.cantina.getLayout().getLayoutNodeById(48);
		Game.cantina.getWaitress().setPositionBy(node);

		// Instant placement makes the menu open already framed on the first upgrade, with no pan.
		setCameraBySelectedUpgrade(true);
		
		playUpgradeMenuMusic();
	}

	public sealed override void hook_tickUpgradeMenu() {
		if (!upgradeMenuSelectionDone) {
			// Left and right input is read only when there is more than one upgrade to choose
			// from.
			if (GameUnlocks.getNumberOfAvailableUpgrades() > 1) {
				int dx = DirectionFunctions.getDeltaX( getControlAndReset(2) );
				if (dx != 0) {
					upgradeMenuMove(dx);
				}
			}

			// The tick is stamped once the camera arrives. upgradeMenuMove resets it to -1, so the
			// idle animation restarts after every move.
			if (Viewport.isCameraAtTarget() && upgradeMenuSelectionChangedTick == -1) {
				// start tick for selection idle animation
				upgradeMenuSelectionChangedTick = LifetimeSupport.tickNumber;
				StateMachineSupport.refreshCommands();
			}
		}
		else {
			if (isUpgradeMenuAnimationAfterSelectionCompleted()) {
				// wait until we can leave the state
				int framesPerFrameAnim = Viewport.getUpgradeAnimData(upgradeMenuSelectedUpgrade,2);
				int howOftenPerUpgradeAnim = Viewport.getUpgradeAnimData(upgradeMenuSelectedUpgrade,1);
				// Example: 4 ticks per frame times 3 repeats gives 12. With the selection made at
				// tick 100, delay is greater than 45 only once tickNumber passes 157.
				int tickDistance = (framesPerFrameAnim*howOftenPerUpgradeAnim);
				
				int delay = (LifetimeSupport.tickNumber - upgradeMenuSelectionChangedTick - tickDistance);
				if (delay > UPGRADE_SELECTION_DELAY_BEFORE_EXIT) {

					// unlock the new upgrade here; NOT BEFORE - because we need to show it in the upgrade menu even if it is locked
					GameUnlocks.unlockUpgrade(upgradeMenuSelectedUpgrade);
					// Triggers the exit event only after the wait; otherwise the tick keeps
					// checking each frame.
					StateMachineSupport.trigger(77);
					StateMachineSupport.refreshCommands();
				}
			}
		}
	}

	internal static void upgradeMenuMove(int dx) {
		upgradeMenuSelectionChangedTick = -1;
		int maxIdx = GameUnlocks.getNumberOfAvailableUpgrades()-1;
		// limitMod computes the new index from the current index, dx and the bounds 0 to maxIdx.
		upgradeMenuSelectedIndex = limitMod(0, maxIdx, upgradeMenuSelectedIndex, dx);
		upgradeMenuSelectedUpgrade = GameUnlocks.getAvailableUpgrade(upgradeMenuSelectedIndex);
		setCameraBySelectedUpgrade(false);

		// Sound and the move event happen only when there are at least two upgrades.
		if (maxIdx > 0) {
			Audio.playMenuMoveEffect();
			StateMachineSupport.trigger(69);
		}
	}

	internal static int getUpgradeMenuAnimTick() {
		if (upgradeMenuSelectionChangedTick == -1)
			return 0;

		// Halving slows the animation; 10 ticks after the change gives animation tick 5.
		return (LifetimeSupport.tickNumber - upgradeMenuSelectionChangedTick)>>1;
	}

	internal static void setCameraBySelectedUpgrade(bool instant) {
		CantinaLayoutNode node = Game.cantina.getLayout().getLayoutNodeForUpgrade(upgradeMenuSelectedUpgrade);
		if (instant) {
			Viewport.setCameraTargetNodeInstantly(node);
		}
		else {
			Viewport.setCameraTargetNode(node, 128);
		}
	}

	internal static int getCurrentlySelectedUpgrade() {
		return upgradeMenuSelectedUpgrade;
	}

	internal static bool isCurrentlySelectedInUpgradeMenu(int upgradeIndex) {
		// Outside the upgrade menu nothing counts as selected, even though
		// upgradeMenuSelectedUpgrade keeps its last value.
		if (!UIScreens.inUpgradeMenu) {
			return false;
		}

		return upgradeMenuSelectedUpgrade == upgradeIndex;
	}

	internal static bool isUpgradeMenuSelectionDone() {
		return upgradeMenuSelectionDone;
	}
	
	public sealed override bool hook_canSelectUpgrade() {
		return !upgradeMenuSelectionDone;
	}

	public sealed override void hook_upgradeSelected() {
		upgradeMenuSelectionDone = true;
		// The selection tick is reused as the start of the post-selection animation, which
		// hook_tickUpgradeMenu times against.
		upgradeMenuSelectionChangedTick = LifetimeSupport.tickNumber;
		Audio.playNewCustomizationEffect();

		StateMachineSupport.refreshCommands();
	}

	internal static bool isUpgradeMenuAnimationAfterSelectionCompleted() {
		if (Viewport.isAnimatedUpgrade(upgradeMenuSelectedUpgrade)) {
			// An animated upgrade is finished when the frame lookup returns -1.
			return Viewport.getUpgradeAnimFrame(upgradeMenuSelectedUpgrade, getUpgradeMenuAnimTick(), false, 0)==-1;
		}
		else {
			// A static upgrade needs an animation tick above 8, meaning at least 18 ticks after
			// selection.
			return getUpgradeMenuAnimTick() > 8;
		}
	}

	public override string getTextForState_UpgradeInfo() {
		// Upgrade text starts at string 217 and is indexed by the global upgrade id.
		return StringSupport.getString(217+getCurrentlySelectedUpgrade());
	}

	public override string getTextForState_UpgradeMenuTutorial() {
		return StringSupport.getString(228);
	}
	
	public override string getTextForState_UpgradeMenuGotAll() {
		return StringSupport.getString(229);
	}

	public sealed override bool hook_isStoryDay() {
		// A cheat-forced day type is cleared here, so only the first check after setting it
		// returns true.
		if (GameCheats.getCheatsUsed() && GameCheats.cheatDayType==GameModes.CAREER_DAY_STORY) {
			GameCheats.cheatDayType = -1;
			return true;
		}
		return isDayOfType(getCareerModeDay(), CAREER_DAY_STORY);
	}

	public sealed override bool hook_isUpgradeDay() {
		if (GameCheats.getCheatsUsed() && GameCheats.cheatDayType==GameModes.CAREER_DAY_UPGRADE)  {
			GameCheats.cheatDayType = -1;
			return true;
		}
		// An upgrade day is skipped once all upgrades have been taken.
		return isUpgradeDay(getCareerModeDay()) && !hook_didGetAllUpgrades();
	}

    internal static bool isStoryDay(int day) {
        return isDayOfType(day, CAREER_DAY_STORY);
    }

	internal static bool isUpgradeDay(int day)  {
        return isDayOfType(day, CAREER_DAY_UPGRADE);
    }

	public virtual string getTextForState_GameSummary() {		return null;
	}

	public sealed override bool hook_isFirstDay() {
		return careerModeDay==CAREER_FIRST_DAY;
	}

	public sealed override bool hook_isFirstUpgradeMenu() {
		return careerModeDay==CAREER_FIRST_DAY+1;
	}

	public sealed override bool hook_didGetAllUpgrades() {
		int possibleNumberOfUpgrades = GameUnlocks.getNumberOfSelectedUnlockedUpgrades();
		// Exactly 11 selected unlocked upgrades counts as having all of them.
		if (possibleNumberOfUpgrades == 11) {
			return true;
		}
		return false;
	}

    public bool hook_isLastDay() {
        return careerModeDay == CAREER_LAST_DAY;
    }

	public sealed override bool hook_wasLastDay() {
		// moveOnToNextCareerDay after the last day gives 16, which this check detects.
		return careerModeDay == CAREER_LAST_DAY+1;
	}

	public virtual string getTextForState_CareerResults() {
		return null;
	}

#endregion
#region endless shift

	internal static void resetEndlessShift() {
		// Endless progress restarts at day 0. moveOnToNextCareerDay raises it again as career days
		// are reached.
		endlessModeDay = 0;
	}

	public sealed override void hook_startEndlessShift() {
		// Starting an endless shift resets no progress; it only marks the game as no longer fresh.
		freshGame = false;
	}
	
#endregion
}
