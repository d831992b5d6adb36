/*
 * Holds the game-wide static state for a cantina session and answers the framework's hook_ calls.
 * initGame creates the cantina that almost every hook dereferences, so it has to run before them.
 * hook_tickGame advances scroller text, tutorial, the tick counter, the clock and the cantina, in
 * that order. The start, pause, resume and stop hooks keep gameClock and gameState in step.
 * Customer types still to be introduced are tracked as bit masks across levels, and
 * storeGame/restoreGame persist the introduced mask and the day counter. The main menu tick also
 * polls the update flag and the trial status.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Phone.Tasks;
using XnaGame = javax.microedition.lcdui.XnaGame;
internal abstract class Game : GameCheats {
    /// <summary>
    /// Wraps the state machine's clock. hook_startGameLogic and the resume hooks start it, the
    /// pause hooks pause it, stopGameLogic stops it, and getGameTime reads it.
    /// </summary>
    internal static Clock gameClock = new Clock(StateMachineSupport.getClock());

    /// <summary>
    /// gameState holds one of these three values. isInGameState treats any value but UNINITIALIZED
    /// as in-game, so a paused game still counts.
    /// </summary>
    internal const int GAME_STATE_UNINITIALIZED = 0;
    internal const int GAME_STATE_STARTED = 1;
    internal const int GAME_STATE_PAUSED = 2;

    internal const int MAIN_MENU_CHARACTER_PORTRAIT_COUNT = 4;

    /// <summary>
    /// Result scroller text; tag NUMBER_STRING_TAG_INDEX takes the shift score.
    /// </summary>
    internal const int STRING_ENDLESS_SHIFT_RESULTS_SCORE_PREFIX = 125;
    internal const int NUMBER_STRING_TAG_INDEX = 0;

    /// <summary>
    /// Background themes of UIElements.paintBackground, numbered as the CUITheme values the
    /// screens pass.
    /// </summary>
    internal enum ThemeMode {
        /// <summary>
        /// Each member takes the numeric value of its CUITheme constant, so casting between the two
        /// keeps the number unchanged.
        /// </summary>
        MENU = CUITheme.MENU,
        CAREER = CUITheme.GAME,
        PLATFORM = CUITheme.GMG_CATALOGUE,
        ATTRACT_MODE = CUITheme.DEMO,
        QUICK = CUITheme.FREE_CONTENT,
        LOADING = CUITheme.LOADING,
        ARENA = CUITheme.STORY,
        JEDI_TRAINING = CUITheme.UPGRADEMENU,
        CANTINA_NIGHT = CUITheme.GAME_SUMMARY,
        CAREER_RESULTS = CUITheme.CAREER_RESULTS,
        CANTINA_DAY = CUITheme.LEVEL_INTRO,
    }

    /// <summary>
    /// State machine events raised from game code.
    /// </summary>
    internal static class StateMachine {
        /// <summary>
        /// Leads from the main menu to the mandatory update dialog.
        /// </summary>
        internal const int STATE_GENERIC_UPDATE_DIALOG = 68;
    }

    internal static int gameState;
    /// <summary>
    /// Counts hook_tickGame calls since hook_startGameLogic set it to 0. The elapsed helpers below
    /// measure durations by subtracting from it.
    /// </summary>
    internal static int gameTick;
    internal static Cantina cantina;
    /// <summary>
    /// Bit mask in which bit n is set once customer type n has been introduced. It is saved by
    /// storeGame and cleared only by resetGame.
    /// </summary>
    internal static int introducedCustomerTypes;
    /// <summary>
    /// Bit mask of the types due on the current day that have not been shown yet.
    /// hook_newCustomerTypeIntroduced clears one bit per call.
    /// </summary>
    internal static int typesToIntroduceAtLevelStart;
    internal static int mainMenuCharacter;

    /// <summary>
    /// Wraps at 1000 in hook_initBeforeLoadGame. getGameMusicIndex takes it modulo 3 to pick one of
    /// three tracks, so day 4 gives track 1.
    /// </summary>
    internal static int gameDayCounter;
    internal static int careerHighScoreAchieved;

    internal static int levelScore;
    internal static int levelScoreEndlessShift;

    internal static int dayDrinksServed;
    internal static int dayCustomers;
    internal static int waitressPointerDirection;

    internal static void initGame() {
        cantina = new Cantina();
        resetGame();
    }

    /// <summary>
    /// Writes two ints in a fixed order and returns the offset just past them. restoreGame must
    /// read them back in the same order.
    /// </summary>
    public static int storeGame(byte[] data, int offset) {
        offset = PersistenceBase.writeInt(data, offset, introducedCustomerTypes);
        offset = PersistenceBase.writeInt(data, offset, gameDayCounter);
        return offset;
    }

    /// <summary>
    /// Advances 4 bytes per value, matching the width of the ints that storeGame wrote. The
    /// returned offset lets the next section continue reading from there.
    /// </summary>
    public static int restoreGame(byte[] data, int offset) {
        introducedCustomerTypes = PersistenceBase.readInt(data, offset);
        offset += 4;
        gameDayCounter = PersistenceBase.readInt(data, offset);
        offset += 4;
        return offset;
    }

    internal static void resetGame() {
        introducedCustomerTypes = 0;
        gameDayCounter = 0;
    }

    public static bool isInGameState() {
        return gameState != GAME_STATE_UNINITIALIZED;
    }

    internal static int getGameTime() {
        return gameClock.getTime();
    }

    internal static void checkWaitressPointerMovement() {
    }

    internal static void resetWaitressPointerMovement() {
        waitressPointerDirection = Waitress.NAV_DIRECTION_NONE;
    }

    /// <summary>
    /// A direction already queued on the waitress wins. If none is queued, one pending command is
    /// processed, and it may queue a direction. The physical MOVE control is used only when there
    /// is still no direction after that.
    /// </summary>
    internal static int getControllerInput() {
        Waitress waitress = cantina.getWaitress();

        int nextDirection = waitress.getNextDirection();
        if (nextDirection == Waitress.NAV_DIRECTION_NONE) {
            waitress.processNextCommand(cantina);
            nextDirection = waitress.getNextDirection();
        }
        if (nextDirection != Waitress.NAV_DIRECTION_NONE) {
            return nextDirection;
        }

        return ControlSupport.getControl(CControls.MOVE);
    }

    internal static int getGameTick() {
        return gameTick;
    }

    internal static int getGameTicksElapsedSince(int tick) {
        return gameTick - tick;
    }

    /// <summary>
    /// For example, with tick stored at 100, gameTick now 130 and durationTicks 30, the difference
    /// is 30, so this returns true. At 129 it returns false.
    /// </summary>
    internal static bool hasGameTicksElapsedSince(int tick, int durationTicks) {
        return (gameTick - tick) >= durationTicks;
    }

    /// <summary>
    /// gameTick is incremented before the cantina tick, so cantina code calling getGameTick during
    /// this frame sees the new value.
    /// </summary>
    public sealed override void hook_tickGame() {
        Viewport.tickScrollerText();
        Tutorial.tickTutorial();
        gameTick++;
        gameClock.update();
        cantina.tickCantina();
    }

    /// <summary>
    /// The level counts as started as soon as the cantina leaves LEVEL_STATE_START, whichever state
    /// it moves to.
    /// </summary>
    public sealed override bool hook_isLevelStarted() {
        return !cantina.isLevelState(Cantina.LEVEL_STATE_START);
    }

    public sealed override void hook_checkCareerHighScore() {
        // do nothing
    }

    public bool hook_wasCareerHighscoreAchieved() {
        return careerHighScoreAchieved != -1;
    }

    public sealed override void hook_initBeforeLoadGame() {
        // 999 becomes 0, so the counter stays in the range 0..999.
        gameDayCounter = (gameDayCounter + 1) % 1000;
    }

    internal static int getGameMusicIndex() {
        return gameDayCounter % 3;
    }

    public sealed override void hook_startLevel() {
        cantina.setLevelState(Cantina.LEVEL_STATE_RUNNING);
        // The start text that has waited in the centre leaves as the level starts.
        Viewport.setScrollerText(StringSupport.getString(126), Viewport.SCROLLER_TEXT_TYPE_SCROLL_OUT, 0);
        Tutorial.tutorialEvent(Tutorial.EVENT_LEVEL_STARTED);
        GameModes.isEndlessShift();
    }

    public sealed override bool hook_isSpiceUsable() {
        // All four conditions must hold. The null check on the waitress comes before
        // isDrinkAtStackTop, which is called on that same waitress.
        return cantina.isComboSpiceAvailable() && cantina.getWaitress() != null && cantina.getWaitress().isDrinkAtStackTop() && !cantina.isGameEnded();
    }

    public sealed override bool hook_isGamePauseable() {
        return !cantina.isGameEnded();
    }

    public sealed override void hook_useSpice() {
        cantina.useComboSpice();
    }

    public static int getCurrentGameModeLevel() {
        return GamePrimitives.positive(GameModes.isCareerMode() ? GameModes.careerModeDay : GameModes.endlessModeDay);
    }

    public sealed override void hook_enterLevelIntro() {
        // The cantina is prepared for the current mode's day before the viewport is initialised.
        cantina.initCantinaForLevel(getCurrentGameModeLevel());
        Viewport.initViewport();
    }

    /// <summary>
    /// Tutorial returns early and leaves the previous pending mask untouched. Otherwise the mask is
    /// rebuilt from scratch for the day.
    /// </summary>
    public sealed override void hook_prepareIntroducedCustomerTypes() {
        if (GameModes.isTutorial()) {
            return;
        }

        int typesToIntroduce = 0;
        int currentDay = getCurrentGameModeLevel();

        for (int customerType = 0; customerType < CCustomerTypes.COUNT; customerType++) {
            // A type is selected only when its introduce level equals today exactly and its bit is
            // not yet in introducedCustomerTypes. For example, on day 3 an unseen type 2 with
            // introduce level 3 sets bit 2, so the mask becomes 4.
            if (currentDay == cantina.getCustomerTypeIntroduceLevel(customerType) && !GamePrimitives.checkBit(introducedCustomerTypes, customerType)) {
                typesToIntroduce = GamePrimitives.setBit(typesToIntroduce, customerType, true);
            }
        }

        typesToIntroduceAtLevelStart = typesToIntroduce;
    }

    public sealed override bool hook_hasNewCustomerTypesToIntroduce() {
        // Tutorial and endless shift report no new types even when the pending mask is non-zero.
        if (GameModes.isTutorial() || GameModes.isEndlessShift()) {
            return false;
        }
        return typesToIntroduceAtLevelStart != 0;
    }

    public sealed override void hook_newCustomerTypeIntroduced() {
        // Sets the type permanently in introducedCustomerTypes and removes it from the pending
        // mask. Repeated calls therefore drain the mask until hook_hasNewCustomerTypesToIntroduce
        // returns false.
        int customerType = getCustomerTypeToIntroduce();
        introducedCustomerTypes = GamePrimitives.setBit(introducedCustomerTypes, customerType, true);
        typesToIntroduceAtLevelStart = GamePrimitives.setBit(typesToIntroduceAtLevelStart, customerType, false);
    }

    public static int getCustomerTypeToIntroduce() {
        return GamePrimitives.getNthWithStatus(typesToIntroduceAtLevelStart, 0, CCustomerTypes.COUNT, CCustomerTypes.COUNT, true);
    }

    public sealed override void hook_startGameLogic() {
        gameTick = 0; // reset game clock
        gameClock.start();
        gameState = GAME_STATE_STARTED;
        // Scrolls in and stays until hook_startLevel sends it out.
        Viewport.setScrollerText(StringSupport.getString(126), Viewport.SCROLLER_TEXT_TYPE_SCROLL_IN, 0);
        OperatorHighscore.notifyGameStart();
    }

    public sealed override void hook_startGameMusic() {
        playGameMusic();
    }

    public sealed override void hook_pauseGameLogic() {
        // A normal pause fades the sounds out and resume restarts the game music. The tutorial
        // variants below change only the clock and gameState.
        gameClock.pause();
        gameState = GAME_STATE_PAUSED;
        fadeOutSounds();
    }

    public sealed override void hook_resumeGameLogic() {
        gameClock.start();
        gameState = GAME_STATE_STARTED;
        playGameMusic();
    }

    public sealed override void hook_pauseGameLogicTutorial() {
        // Keep the sounds, new dialog could be starting after this
        gameClock.pause();
        gameState = GAME_STATE_PAUSED;
    }

    public sealed override void hook_resumeGameLogicTutorial() {
        gameClock.start();
        gameState = GAME_STATE_STARTED;
    }

    public sealed override void hook_stopGameLogic() {
        stopGameLogic();
    }

    /// <summary>
    /// Static so that hook_restartGame can call it too. It dereferences cantina.getWaitress(), so
    /// the cantina must already exist.
    /// </summary>
    public static void stopGameLogic() {
        gameClock.stop();
        gameState = GAME_STATE_UNINITIALIZED;
        Viewport.resetAnims();

        cantina.getWaitress().resetStartTick();
        OperatorHighscore.notifyGameEnd();
    }

    public sealed override void hook_restartGame() {
        stopGameLogic();
        // Tutorial restarts straight away after the stop. Other modes are only stopped here.
        if (GameModes.isTutorial()) {
            Tutorial.startTutorial();
        }
    }

    public sealed override void hook_enterLevelResultScreenTutorial() {
        // no results in tutorial
    }

    public sealed override void hook_tickLevelResultScreenTutorial() {
        Viewport.tickScrollerText();
    }

    public sealed override void hook_enterLevelResultScreenEndlessShift() {
        // Loads string 125 into the shared buffer, fills tag 0 with the cantina's level score, and
        // scrolls the result in. hook_tickLevelResultScreenEndlessShift then keeps the scroller
        // moving.
        StringPrimitives.initStringBufferStrId(STRING_ENDLESS_SHIFT_RESULTS_SCORE_PREFIX);
        StringPrimitives.expandTagInt(StringPrimitives.sb, NUMBER_STRING_TAG_INDEX, cantina.getLevelScore());
        Viewport.setScrollerText(StringPrimitives.sb.ToString(), Viewport.SCROLLER_TEXT_TYPE_SCROLL_IN, 0);
    }

    public sealed override void hook_tickLevelResultScreenEndlessShift() {
        Viewport.tickScrollerText();
    }

    public sealed override void hook_enterLevelResultScreenCareer() {
        // Shows the same string filled with the cantina's level score, not
        // GameModes.careerModeTotalScore.
        StringPrimitives.initStringBufferStrId(STRING_ENDLESS_SHIFT_RESULTS_SCORE_PREFIX);
        StringPrimitives.expandTagInt(StringPrimitives.sb, NUMBER_STRING_TAG_INDEX, cantina.getLevelScore());
        Viewport.setScrollerText(StringPrimitives.sb.ToString(), Viewport.SCROLLER_TEXT_TYPE_SCROLL_IN, 0);
    }

    public sealed override void hook_tickLevelResultScreenCareer() {
        Viewport.tickScrollerText();
    }

    public sealed override void hook_enterMenu() {
        playMenuMusic();
        if (needToResetHighscore) {
            GameScoring.resetHighScore();
        }
    }

    public bool hook_wasHighScoreAchieved() {
        return cantina.wasHighScoreAchieved();
    }

    public bool hook_needsExitConfirmation() {
        return false;
    }

    public sealed override void hook_enterAboutScreen() {
        UITextBox.selectedAboutView = 0;
        hook_playMenuSelectSoundEffect();
    }

    public sealed override bool hook_isRestartAvailableInPauseMenu() {
        return !GameModes.isTutorial();
    }

    public sealed override bool hook_wasLevelCompleted() {
        return cantina.isLevelCompleted();
    }

    public void hook_restartLevel() {
    }

    public sealed override bool hook_isIngameHelpAvailable() {
        return true;
    }

    public sealed override void hook_tickHelpMenu() {
        UITextBox.selectedHelpChapter = StateMachineSupport.getListComponent().getSelectedItem();
    }

    public bool hook_isIngameExitAvailable() {
        return !DemoModeBase.isDemoModeEnabled();
    }

    /// <summary>
    /// Career mode reports the running career total. Every other mode reports the current level
    /// score.
    /// </summary>
    public int getScore() {
        if (!GameModes.isCareerMode()) {
            return cantina.getLevelScore();
        }
        return GameModes.careerModeTotalScore;
    }

    /// <summary>
    /// Static and set only in hook_tickMainMenu, so the update dialog is triggered at most once
    /// while the process runs.
    /// </summary>
    internal static bool mandatoryUpdateDialogShown = false;

    public override void hook_enterAchievements() {
        XnaGame.instance.xnaLive.ReadAchievements();
    }

    public override void hook_enterLeaderboard() {
        XnaGame.instance.xnaLive.ReadLeaderboardEntries(GAME_MODE_CAREER);
    }

    public override void hook_mandatoryUpdateDialogYesChosen() {
        // The trial build opens the marketplace through Guide for player one. The full build opens
        // a MarketplaceDetailTask for applications.
        if (XnaGame.instance.xnaLive.isTrialMode) {
            Guide.ShowMarketplace(Microsoft.Xna.Framework.PlayerIndex.One);
        } else {
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();
            marketplaceDetailTask.ContentType = MarketplaceContentType.Applications;
            marketplaceDetailTask.Show();
        }

    }

    public override void hook_mandatoryUpdateDialogNoChosen() {
    }

    public override void hook_tickMainMenu() {
        bool updateNeeded = XnaGame.instance.xnaLive.updateRequired;
        // The event is raised only on the first menu tick that sees updateRequired while the flag
        // is still false.
        if(!mandatoryUpdateDialogShown) {
            if (updateNeeded) {
                mandatoryUpdateDialogShown = true;
                StateMachineSupport.trigger(StateMachine.STATE_GENERIC_UPDATE_DIALOG);
            }
        }
        
        // Polls Guide.IsTrialMode every 32 ticks: tickNumber 64 checks, 65 skips. The list is
        // invalidated only when the value changes, so its items are rebuilt for the new trial
        // state.
        if (LifetimeSupport.tickNumber % 32 == 0) {
            bool currentTrialMode = Guide.IsTrialMode;

            if (currentTrialMode != XnaGame.instance.xnaLive.isTrialMode) {
                XnaGame.instance.xnaLive.isTrialMode = currentTrialMode;
                StateMachineSupport.getListComponent().invalidate();
            }
        }
    }
}
