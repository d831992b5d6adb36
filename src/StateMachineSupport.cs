/*
 * Runs a table-driven screen state machine: states, transitions, junctions and commands are read
 * from database tables, and each numeric predicate, operation and paint id is dispatched to an
 * abstract hook reached through NimbusRoot.Instance. Events enter through _triggerNow, which finds
 * the transition row for the current state, checks its predicate, runs its operation and then
 * enters its target. enterState runs the old state's exit work and the new state's entry work,
 * keeps a back chain in _lastState and rebuilds the soft-key command slots. _tickStateMachine and
 * _paintView run every frame and share the per-state timing, paint count and repaint flags.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

#pragma warning disable 219, 162

/// <summary>
/// The machine's data is all static, so every instance shares it; the instance members are the
/// hooks and the custom resource callbacks, and the static code always calls them on
/// NimbusRoot.Instance rather than on the object it runs in.
/// </summary>
abstract class StateMachineSupport : FunctionSupport, IStateMachineHooks, ICustomResourceSupport
{
    /// <summary>
    /// Number of slots in _currentCommands, indexed by command type;
    /// addNonListCommandsForCurrentState only fills types below COMMAND_LISTITEM.
    /// </summary>
    private const  int COMMAND_TYPE_COUNT = 6;
    /// <summary>
    /// Command types as stored in the FIELD_TYPE column of the command table. Each type below
    /// COMMAND_LISTITEM owns one slot in _currentCommands, and a later command of the same type
    /// replaces an earlier one in that slot.
    /// </summary>
    internal const int COMMAND_PRIMARY = 0;
    internal const int COMMAND_SECONDARY = 1;
    internal const int COMMAND_BACK = 2;
    internal const int COMMAND_DELETE = 3;
    internal const int COMMAND_DEFAULT = 4;
    internal const int COMMAND_LISTITEM = 5; // also start of list-item commands
    /// <summary>
    /// These three are list items too: every test that separates slots from rows compares with
    /// COMMAND_LISTITEM using &gt;= or &lt;.
    /// </summary>
    internal const int COMMAND_LISTITEM_HEADING = 6;
    internal const int COMMAND_LISTITEM_DISABLED = 7;
    internal const int COMMAND_LISTITEM_HIDDEN = 8;

    /// <summary>
    /// Component kinds held in the low byte of a state's FIELD_COMPONENT value; enterCurrentState
    /// sets up a text box or list for types 1 and 2, and _tickStateMachine drives resource loading
    /// for type 3. Type 0 gets no built-in component.
    /// </summary>
    internal const int COMPONENT_TYPE_CUSTOM = 0;
    internal const int COMPONENT_TYPE_TEXT_BOX = 1;
    internal const int COMPONENT_TYPE_LIST = 2;
    internal const int COMPONENT_TYPE_LOADER = 3;

    // Used in the database
    private const int TARGET_BACK    = -4;
    private const int TARGET_ACTION  = -3;
    private const int TARGET_SELECT  = -2;
    private const int TARGET_EXIT   = -1;
    /// <summary>
    /// A target is the part of transition data from bit 16 up. Negative values are special targets,
    /// TARGET_NONE means the transition is not taken, values below CStates.COUNT are states and
    /// values from CStates.COUNT up are junction ids offset by CStates.COUNT.
    /// </summary>
    private const int TARGET_NONE    =  0;

    /// <summary>
    /// Predicate ids are the low seven bits of a predicate byte; bit 7 (0x80) inverts the result,
    /// so 0x85 tests the negation of PREDICATE_IS_BROWSER_OPENING_LATER. PREDICATE_NONE always
    /// passes, which is also what an event without a transition row yields.
    /// </summary>
    private const int PREDICATE_NONE                                          =  0;
    private const int PREDICATE_IS_SELECTED_ITEM_TOGGLABLE                    =  1;
    private const int PREDICATE_IS_VOLUME_CONTROL_IN_PAUSE_MENU               =  2;
    private const int PREDICATE_CAN_OPEN_BROWSER                              =  3;
    private const int PREDICATE_CAN_OPEN_BROWSER_WITHOUT_EXITING_APPLICATION  =  4;
    private const int PREDICATE_IS_BROWSER_OPENING_LATER                      =  5;
    private const int PREDICATE_SHOW_MESSAGE_AFTER_EXIT                       =  6;
    private const int PREDICATE_IS_TUTORIAL                                   =  7;
    private const int PREDICATE_HAS_NEW_CUSTOMER_TYPES_TO_INTRODUCE           =  8;
    private const int PREDICATE_HAS_EXISTING_CAREER                           =  9;
    private const int PREDICATE_CAN_SELECT_UPGRADE                            = 10;
    private const int PREDICATE_IS_FIRST_DAY                                  = 11;
    private const int PREDICATE_WAS_LAST_DAY                                  = 12;
    private const int PREDICATE_IS_STORY_DAY                                  = 13;
    private const int PREDICATE_IS_UPGRADE_DAY                                = 14;
    private const int PREDICATE_WAS_LEVEL_COMPLETED                           = 15;
    private const int PREDICATE_SHOULD_SHOW_STORY_SKIP                        = 16;
    private const int PREDICATE_IS_CAREER_IN_BETWEEN_DAYS                     = 17;
    private const int PREDICATE_IS_FIRST_UPGRADE_MENU                         = 18;
    private const int PREDICATE_DID_GET_ALL_UPGRADES                          = 19;
    private const int PREDICATE_IS_CAREER_MODE                                = 20;
    private const int PREDICATE_IS_STORY_INTERLUDE                            = 21;
    private const int PREDICATE_IS_STORY_PROLOGUE                             = 22;
    private const int PREDICATE_IS_STORY_EPILOGUE                             = 23;
    private const int PREDICATE_MORE_STORY_SCREEN_TO_COME                     = 24;
    private const int PREDICATE_IS_STORY_CONTINUE_BUTTON_VISIBLE              = 25;
    private const int PREDICATE_IS_JUMP_TO_CAREER_DAY_CHEAT_USED              = 26;
    private const int PREDICATE_IS_DEMO_MODE_ENABLED                          = 27;
    private const int PREDICATE_WAS_BROWSER_ENTERED_FROM_DEMO_MODE            = 28;
    private const int PREDICATE_IS_DEMO_MODE_EXPIRED                          = 29;
    private const int PREDICATE_IS_LEVEL_STARTED                              = 30;
    private const int PREDICATE_IS_SPICE_USABLE                               = 31;
    private const int PREDICATE_IS_GAME_PAUSEABLE                             = 32;
    private const int PREDICATE_IS_DYNAMIC_LANGUAGE_CHANGE_SUPPORTED          = 33;
    private const int PREDICATE_IS_LANGUAGE_CHANGE_NEEDED                     = 34;
    private const int PREDICATE_IS_ACHIEVEMENTS_AVAILABLE                     = 35;
    private const int PREDICATE_IS_LEADERBOARD_AVAILABLE                      = 36;
    private const int PREDICATE_IS_OPTIONS_SAVE_REQUIRED                      = 37;
    private const int PREDICATE_IS_RESET_IN_OPTIONS_MENU                      = 38;
    private const int PREDICATE_IS_RESTART_AVAILABLE_IN_PAUSE_MENU            = 39;
    private const int PREDICATE_IS_INGAME_HELP_AVAILABLE                      = 40;
    private const int PREDICATE_IS_ENOUGH_SPACE_FOR_SAVING                    = 41;
    private const int PREDICATE_WAS_MENU_LOADED_FIRST_TIME                    = 42;
    private const int PREDICATE_IS_TUTORIAL_AND_NOT_DEMO_MODE                 = 43;
    private const int PREDICATE_WILL_DISPLAY_TUTORIAL_QUERY                   = 44;
    private const int PREDICATE_IS_MESSAGE_TUTORIAL_PHASE                     = 45;
    private const int PREDICATE_IS_LANGUAGE_SELECTION_NEEDED                  = 46;
    private const int PREDICATE_IS_SPLASH_SCREENS_TO_SHOW                     = 47;
    private const int PREDICATE_IS_PLATFORM_INITIALIZED_AND_SPLASH_SCREENS_SHOWN = 48;
    
    // Operations
    private const int OPERATION_NONE                =  0;
    /// <summary>
    /// Operation ids fill one byte of transition data or of a state's FIELD_OPERATIONS value and
    /// are dispatched by performOperation. The value of OPERATION_UNLOAD_SPLASH_SCREEN is also used
    /// as the event type of the state timeout in _tickStateMachine and setTimeoutForCurrentState.
    /// </summary>
    private const int OPERATION_TICK_ABOUT_VIEW     =  1;
    private const int OPERATION_ENTER_ACHIEVEMENTS  =  2;
    private const int OPERATION_TICK_ACHIEVEMENTS   =  3;
    private const int OPERATION_ADJUST_SELECTED_OPTION = 4;
    private const int OPERATION_HANDLE_TOGGLING     =  5;
    private const int OPERATION_TOGGLE_SOUNDS       =  6;
    private const int OPERATION_ENABLE_BROWSER      =  7;
    private const int OPERATION_DISABLE_BROWSER     =  8;
    private const int OPERATION_TRY_OPEN_BROWSER    =  9;
    private const int OPERATION_TRY_OPEN_BROWSER_BEFORE_EXIT = 10;
    private const int OPERATION_PREPARE_INTRODUCED_CUSTOMER_TYPES    = 11;
    private const int OPERATION_NEW_CUSTOMER_TYPE_INTRODUCED         = 12;
    private const int OPERATION_START_NEW_CAREER    = 13;
    private const int OPERATION_END_CAREER          = 14;
    private const int OPERATION_PROLOGUE_ENTER      = 15;
    private const int OPERATION_STORY_ENTER         = 16;
    private const int OPERATION_EPILOGUE_ENTER      = 17;
    private const int OPERATION_NEXT_STORY_SCREEN   = 18;
    private const int OPERATION_SKIP_STORY          = 19;
    private const int OPERATION_UPGRADE_MENU_ENTER  = 20;
    private const int OPERATION_TICK_UPGRADE_MENU   = 21;
    private const int OPERATION_UPGRADE_SELECTED    = 22;
    private const int OPERATION_ENTER_LEVEL_RESULT_SCREEN_CAREER = 23;
    private const int OPERATION_TICK_LEVEL_RESULT_SCREEN_CAREER  = 24;
    private const int OPERATION_SET_CAREER_IN_BETWEEN_DAYS = 25;
    private const int OPERATION_SET_CAREER_NOT_IN_BETWEEN_DAYS = 26;
    private const int OPERATION_START_CAREER_END_ANIMATION = 27;
    private const int OPERATION_STOP_ALL_SOUNDS     = 28;
    private const int OPERATION_TICK_JUMP_TO_CAREER_DAY = 29;
    private const int OPERATION_JUMP_TO_CAREER_DAY  = 30;
    private const int OPERATION_START_DEMO_GAME     = 31;
    private const int OPERATION_DEMO_EXPIRED        = 32;
    private const int OPERATION_EXIT_BROWSER_FROM_DEMO_MODE = 33;
    private const int OPERATION_TICK_GAME_MODE_MENU = 34;
    private const int OPERATION_START_ENDLESS_SHIFT = 35;
    private const int OPERATION_START_TUTORIAL      = 36;
    private const int OPERATION_START_GAME_LOGIC    = 37;
    private const int OPERATION_PAUSE_GAME_LOGIC    = 38;
    private const int OPERATION_RESUME_GAME_LOGIC   = 39;
    private const int OPERATION_STOP_GAME_LOGIC     = 40;
    private const int OPERATION_TICK_GAME           = 41;
    private const int OPERATION_START_LEVEL         = 42;
    private const int OPERATION_USE_SPICE           = 43;
    private const int OPERATION_ENTER_LEVEL_RESULT_SCREEN_ENDLESS_SHIFT = 44;
    private const int OPERATION_TICK_LEVEL_RESULT_SCREEN_ENDLESS_SHIFT  = 45;
    private const int OPERATION_ENTER_LEVEL_RESULT_SCREEN_TUTORIAL = 46;
    private const int OPERATION_TICK_LEVEL_RESULT_SCREEN_TUTORIAL  = 47;
    private const int OPERATION_START_GAME_MUSIC    = 48;
    private const int OPERATION_ENTER_LEVEL_INTRO   = 49;
    private const int OPERATION_ACTIVATE_PRIMARY_SOFTKEY = 50;
    private const int OPERATION_TICK_HELP_MENU      = 51;
    private const int OPERATION_INITIALIZE          = 52;
    private const int OPERATION_INITIALIZATION_FAILED = 53;
    private const int OPERATION_PREPARE_LANGUAGE_MENU = 54;
    private const int OPERATION_SAVE_SELECTED_LANGUAGE = 55;
    private const int OPERATION_LANGUAGE_CHANGED    = 56;
    private const int OPERATION_ENTER_LEADERBOARD   = 57;
    private const int OPERATION_TICK_LEADERBOARD    = 58;
    private const int OPERATION_CHECK_CAREER_HIGH_SCORE = 59;
    private const int OPERATION_TICK_MEET_THE_CAST  = 60;
    private const int OPERATION_ENTER_MENU          = 61;
    private const int OPERATION_ENTER_ABOUT_SCREEN  = 62;
    private const int OPERATION_PLAY_MENU_SELECT_SOUND_EFFECT = 63;
    private const int OPERATION_UNLOCK_FULL_GAME    = 64;
    private const int OPERATION_MANDATORY_UPDATE_DIALOG_YES_CHOSEN = 65;
    private const int OPERATION_MANDATORY_UPDATE_DIALOG_NO_CHOSEN  = 66;
    private const int OPERATION_TICK_MAIN_MENU      = 67;
    private const int OPERATION_TICK_OUTRO          = 68;
    private const int OPERATION_RESTART_GAME        = 69;
    private const int OPERATION_SET_MENU_LOADED_FIRST_TIME = 70;
    private const int OPERATION_APPLICATION_UNLOADED = 71;
    private const int OPERATION_INIT_BEFORE_LOAD_GAME = 72;
    private const int OPERATION_TUTORIAL_MESSAGE_SHOWN = 73;
    private const int OPERATION_PAUSE_GAME_LOGIC_TUTORIAL = 74;
    private const int OPERATION_RESUME_GAME_LOGIC_TUTORIAL = 75;
    private const int OPERATION_SET_TUTORIAL_PROMPT_SHOWN = 76;
    private const int OPERATION_TICK_PLATFORM_INITIALIZATION = 77;
    private const int OPERATION_SELECT_LANGUAGE     = 78;
    private const int OPERATION_TICK_LANGUAGE_SELECTION = 79;
    private const int OPERATION_LOAD_SPLASH_SCREEN  = 80;
    private const int OPERATION_UNLOAD_SPLASH_SCREEN= 81;
    private const int OPERATION_LOAD_SPLASH_RESOURCES = 82;

    /// <summary>
    /// Number of paints a state must receive before _tickStateMachine runs its after-first-paint
    /// operation and thread start; _paintView counts them in _paintsInCurrentState.
    /// </summary>
    private const int _PAINTS_FOR_TICK = 1;
    /// <summary>
    /// Bytes of command bits per state: 9 bytes give 72 bits, and bit j of byte i stands for
    /// command id i * 8 + j, so ids run from 0 to 71.
    /// </summary>
    private const int COMMAND_ARRAY_SIZE = 9;

    /// <summary>
    /// Abstract members supply the game behavior: the bool hooks answer the predicates in
    /// invokePredicate, the void hooks carry out operations, paintState_* draw one state each and
    /// execute_* run from the custom resource loaders. The static dispatchers reach them by
    /// switching on numeric ids.
    /// </summary>
    public abstract void cheat(int cheatId);
    public abstract void hook_activatePrimarySoftkey();
    public abstract void hook_adjustSelectedOption();
    public abstract void hook_applicationUnloaded();
    public abstract bool hook_canOpenBrowser();
    public abstract bool hook_canOpenBrowserWithoutExitingApplication();
    public abstract bool hook_canSelectUpgrade();
    public abstract void hook_checkCareerHighScore();
    public abstract void hook_demoExpired();
    public abstract bool hook_didGetAllUpgrades();
    public abstract void hook_disableBrowser();
    public abstract void hook_enableBrowser();
    public abstract void hook_endCareer();
    public abstract void hook_enterAboutScreen();
    public abstract void hook_enterAchievements();
    public abstract void hook_enterLeaderboard();
    public abstract void hook_enterLevelIntro();
    public abstract void hook_enterLevelResultScreenCareer();
    public abstract void hook_enterLevelResultScreenEndlessShift();
    public abstract void hook_enterLevelResultScreenTutorial();
    public abstract void hook_enterMenu();
    public abstract void hook_epilogueEnter();
    public abstract void hook_exitBrowserFromDemoMode();
    public abstract void hook_handleToggling();
    public abstract bool hook_hasExistingCareer();
    public abstract bool hook_hasNewCustomerTypesToIntroduce();
    public abstract void hook_initBeforeLoadGame();
    public abstract void hook_initializationFailed();
    public abstract void hook_initialize();
    public abstract bool hook_isAchievementsAvailable();
    public abstract bool hook_isBrowserOpeningLater();
    public abstract bool hook_isCareerInBetweenDays();
    public abstract bool hook_isCareerMode();
    public abstract bool hook_isDemoModeEnabled();
    public abstract bool hook_isDemoModeExpired();
    public abstract bool hook_isDynamicLanguageChangeSupported();
    public abstract bool hook_isEnoughSpaceForSaving();
    public abstract bool hook_isFirstDay();
    public abstract bool hook_isFirstUpgradeMenu();
    public abstract bool hook_isGamePauseable();
    public abstract bool hook_isIngameHelpAvailable();
    public abstract bool hook_isJumpToCareerDayCheatUsed();
    public abstract bool hook_isLanguageChangeNeeded();
    public abstract bool hook_isLanguageSelectionNeeded();
    public abstract bool hook_isLeaderboardAvailable();
    public abstract bool hook_isLevelStarted();
    public abstract bool hook_isMessageTutorialPhase();
    public abstract bool hook_isOptionsSaveRequired();
    public abstract bool hook_isPlatformInitializedAndSplashScreensShown();
    public abstract bool hook_isResetInOptionsMenu();
    public abstract bool hook_isRestartAvailableInPauseMenu();
    public abstract bool hook_isSelectedItemTogglable();
    public abstract bool hook_isSpiceUsable();
    public abstract bool hook_isSplashScreensToShow();
    public abstract bool hook_isStoryContinueButtonVisible();
    public abstract bool hook_isStoryDay();
    public abstract bool hook_isStoryEpilogue();
    public abstract bool hook_isStoryInterlude();
    public abstract bool hook_isStoryPrologue();
    public abstract bool hook_isTutorial();
    public abstract bool hook_isTutorialAndNotDemoMode();
    public abstract bool hook_isUpgradeDay();
    public abstract bool hook_isVolumeControlInPauseMenu();
    public abstract void hook_jumpToCareerDay();
    public abstract void hook_languageChanged();
    public abstract void hook_loadSplashResources();
    public abstract void hook_loadSplashScreen();
    public abstract void hook_mandatoryUpdateDialogNoChosen();
    public abstract void hook_mandatoryUpdateDialogYesChosen();
    public abstract bool hook_moreStoryScreenToCome();
    public abstract void hook_newCustomerTypeIntroduced();
    public abstract void hook_nextStoryScreen();
    public abstract void hook_pauseGameLogic();
    public abstract void hook_pauseGameLogicTutorial();
    public abstract void hook_playMenuSelectSoundEffect();
    public abstract void hook_prepareIntroducedCustomerTypes();
    public abstract void hook_prepareLanguageMenu();
    public abstract void hook_prologueEnter();
    public abstract void hook_restartGame();
    public abstract void hook_resumeGameLogic();
    public abstract void hook_resumeGameLogicTutorial();
    public abstract void hook_saveSelectedLanguage();
    public abstract void hook_selectLanguage();
    public abstract void hook_setCareerInBetweenDays();
    public abstract void hook_setCareerNotInBetweenDays();
    public abstract void hook_setMenuLoadedFirstTime();
    public abstract void hook_setTutorialPromptShown();
    public abstract bool hook_shouldShowStorySkip();
    public abstract bool hook_showMessageAfterExit();
    public abstract void hook_skipStory();
    public abstract void hook_startCareerEndAnimation();
    public abstract void hook_startDemoGame();
    public abstract void hook_startEndlessShift();
    public abstract void hook_startGameLogic();
    public abstract void hook_startGameMusic();
    public abstract void hook_startLevel();
    public abstract void hook_startNewCareer();
    public abstract void hook_startTutorial();
    public abstract void hook_stopAllSounds();
    public abstract void hook_stopGameLogic();
    public abstract void hook_storyEnter();
    public abstract void hook_tickAboutView();
    public abstract void hook_tickAchievements();
    public abstract void hook_tickGame();
    public abstract void hook_tickGameModeMenu();
    public abstract void hook_tickHelpMenu();
    public abstract void hook_tickJumpToCareerDay();
    public abstract void hook_tickLanguageSelection();
    public abstract void hook_tickLeaderboard();
    public abstract void hook_tickLevelResultScreenCareer();
    public abstract void hook_tickLevelResultScreenEndlessShift();
    public abstract void hook_tickLevelResultScreenTutorial();
    public abstract void hook_tickMainMenu();
    public abstract void hook_tickMeetTheCast();
    public abstract void hook_tickOutro();
    public abstract void hook_tickPlatformInitialization();
    public abstract void hook_tickUpgradeMenu();
    public abstract void hook_toggleSounds();
    public abstract void hook_tryOpenBrowser();
    public abstract void hook_tryOpenBrowserBeforeExit();
    public abstract void hook_tutorialMessageShown();
    public abstract void hook_unloadSplashScreen();
    public abstract void hook_unlockFullGame();
    public abstract void hook_upgradeMenuEnter();
    public abstract void hook_upgradeSelected();
    public abstract void hook_useSpice();
    public abstract bool hook_wasBrowserEnteredFromDemoMode();
    public abstract bool hook_wasLastDay();
    public abstract bool hook_wasLevelCompleted();
    public abstract bool hook_wasMenuLoadedFirstTime();
    public abstract bool hook_willDisplayTutorialQuery();
    public abstract void paintState_AboutView();
    public abstract void paintState_Achievements();
    public abstract void paintState_BackFromDemoMode();
    public abstract void paintState_BrowserMessage();
    public abstract void paintState_CareerEndAnimation();
    public abstract void paintState_CareerEndStatistics();
    public abstract void paintState_CareerResults();
    public abstract void paintState_ContinueCareerQuery();
    public abstract void paintState_DemoOver();
    public abstract void paintState_DemoOverAndLoadMenu();
    public abstract void paintState_EndlessShiftCashEarned();
    public abstract void paintState_EnterCareerEndAnimation();
    public abstract void paintState_EnterMandatoryUpdate();
    public abstract void paintState_ExitToOpenBrowserConfirm();
    public abstract void paintState_Game();
    public abstract void paintState_GameModeMenu();
    public abstract void paintState_GameSummary();
    public abstract void paintState_HelpMenu();
    public abstract void paintState_HelpView();
    public abstract void paintState_InitialLoad();
    public abstract void paintState_InitialWait();
    public abstract void paintState_InitializationFailed();
    public abstract void paintState_Intro();
    public abstract void paintState_IntroduceCustomerType();
    public abstract void paintState_JumpToCareerDay();
    public abstract void paintState_LanguageMenu();
    public abstract void paintState_LanguageSelection();
    public abstract void paintState_LanguageSwitch();
    public abstract void paintState_Leaderboard();
    public abstract void paintState_LevelIntro();
    public abstract void paintState_LevelResultScreenCareer();
    public abstract void paintState_LevelResultScreenDemo();
    public abstract void paintState_LevelResultScreenEndlessShift();
    public abstract void paintState_LevelResultScreenTutorial();
    public abstract void paintState_LoadAchievements();
    public abstract void paintState_LoadGame();
    public abstract void paintState_LoadLeaderboard();
    public abstract void paintState_LoadLevelIntro();
    public abstract void paintState_LoadLevelIntroFailed();
    public abstract void paintState_LoadMenu();
    public abstract void paintState_LoadResourcesAfterSelectingLanguage();
    public abstract void paintState_LoadSplashScreens();
    public abstract void paintState_LoadStory();
    public abstract void paintState_LoadSummaryResourcesFailed();
    public abstract void paintState_LoadTutorial();
    public abstract void paintState_LocalHighScore();
    public abstract void paintState_MainMenu();
    public abstract void paintState_MandatoryUpdate();
    public abstract void paintState_MeetTheCastView();
    public abstract void paintState_OpenBrowserConfirm();
    public abstract void paintState_OptionsMenu();
    public abstract void paintState_Outro();
    public abstract void paintState_PauseGame();
    public abstract void paintState_PauseMenu();
    public abstract void paintState_QuitConfirm();
    public abstract void paintState_QuitToMainMenu();
    public abstract void paintState_QuitToMenuSaveFailed();
    public abstract void paintState_RemoveSaveQuery();
    public abstract void paintState_ResetGame();
    public abstract void paintState_ResetGameConfirm();
    public abstract void paintState_ResetGameFailed();
    public abstract void paintState_RestartConfirm();
    public abstract void paintState_ResumeGame();
    public abstract void paintState_SaveAndLoadEpilogue();
    public abstract void paintState_SaveAndLoadEpilogueFailed();
    public abstract void paintState_SaveAndLoadPrologue();
    public abstract void paintState_SaveAndLoadPrologueFailed();
    public abstract void paintState_SaveAndLoadSummaryResources();
    public abstract void paintState_SaveOptions();
    public abstract void paintState_SaveOptionsFailed();
    public abstract void paintState_SavingNotPossibleAlert();
    public abstract void paintState_ShowStory();
    public abstract void paintState_SplashScreen();
    public abstract void paintState_SplashScreensShown();
    public abstract void paintState_StartSplashShow();
    public abstract void paintState_StartTutorialQuery();
    public abstract void paintState_StoryFade();
    public abstract void paintState_StoryIntro();
    public abstract void paintState_TutorialMessage();
    public abstract void paintState_UnloadApplication();
    public abstract void paintState_UnloadApplicationAndSaveOptions();
    public abstract void paintState_UpgradeInfo();
    public abstract void paintState_UpgradeMenu();
    public abstract void paintState_UpgradeMenuGotAll();
    public abstract void paintState_UpgradeMenuTutorial();
    public abstract void paintState_VolumeChange();
    public abstract void paintState_VolumeChangeLong();
    public abstract void paintState_VolumeChangePause();
    public abstract void execute_changeLanguage();
    public abstract void execute_initializeDemoMode();
    public abstract void execute_initializeGeneratedResources();
    public abstract void execute_loadOutroSplash();
    public abstract void execute_reset();
    public abstract void execute_restore();
    public abstract void execute_store();

    /// <summary>
    /// Reads the shared _clock; every entry, timeout and paint time in this class is taken from it.
    /// </summary>
    internal static int getGlobalTime() { return _clock.getTime(); }

    internal static int getCurrentStateTimePassed()
    {
        // Time since the state was entered, capped at the state's total duration. Example: entered
        // at 1000 with timeout 3000, at time 4500 this gives min(3500, 2000) = 2000.
        return MathFunctions.min(getGlobalTime() - _entryTime, _timeout - _entryTime);
    }
    internal static int getCurrentStateTimeLeft()
    {
        // int.MaxValue marks a state without timeout and is returned as is rather than used in a
        // subtraction. Otherwise the remainder never drops below 0: with timeout 3000 at time 4500
        // the result is 0.
        if (_timeout == int.MaxValue)
        {
            return _timeout;
        }
        return MathFunctions.max(_timeout - getGlobalTime(), 0);
    }
    internal static int getCurrentStateTimeTotal()
    {
        // Same no-timeout rule; otherwise the full duration, e.g. 3000 - 1000 = 2000.
        if (_timeout == int.MaxValue)
        {
            return _timeout;
        }
        return _timeout - _entryTime;
    }
    internal static int getCurrentState() { return _currentState; }
    internal static Clock getClock() { return _clock; }

    /// <summary>
    /// -128 marks an empty command slot throughout this class. The primary soft key shows the
    /// primary command and falls back to the default command; null means neither slot is filled.
    /// </summary>
    internal static string getPrimarySoftKeyLabel()
    {
        int cmd = _currentCommands[COMMAND_PRIMARY];
        if (cmd == -128)
        {
            cmd = _currentCommands[COMMAND_DEFAULT];
        }
        if (cmd == -128)
        {
            return null;
        }
        return StringSupport.getCommandLabel(cmd);
    }

    /// <summary>
    /// The secondary soft key falls back from the secondary to the back command and gives null when
    /// both slots are empty.
    /// </summary>
    internal static string getSecondarySoftKeyLabel()
    {
        int cmd = _currentCommands[COMMAND_SECONDARY];
        if (cmd == -128)
        {
            cmd = _currentCommands[COMMAND_BACK];
        }
        if (cmd == -128)
        {
            return null;
        }
        return StringSupport.getCommandLabel(cmd);
    }

    /// <summary>
    /// Command the primary soft key fires, with the same fallback as its label; -128 when there is
    /// none.
    /// </summary>
    internal static int getPrimarySoftKeyCommand()
    {
        int cmd = _currentCommands[COMMAND_PRIMARY];
        if (cmd == -128)
        {
            cmd = _currentCommands[COMMAND_DEFAULT];
        }

        return cmd;
    }

    /// <summary>
    /// Secondary counterpart; -128 when neither the secondary nor the back slot is set.
    /// </summary>
    internal static int getSecondarySoftKeyCommand()
    {
        int cmd = _currentCommands[COMMAND_SECONDARY];
        if (cmd == -128)
        {
            cmd = _currentCommands[COMMAND_BACK];
        }
        return cmd;
    }

    /// <summary>
    /// Null when the current state has no list; set by _setList and cleared on every state exit.
    /// </summary>
    internal static List getListComponent()
    {
        return _list;
    }

    internal static int getNoSoftkeysLayout()
    {
        // The top byte, bits 24 to 31, of the state's FIELD_COMPONENT value; the low byte holds
        // the component type and bits 8 to 15 a resource index.
        return (int)((DatabaseSupport.readDatabase(CTables.STATE, getCurrentState(), CStates.FIELD_COMPONENT) >> 24) & 0xFFu);
    }

    /// <summary>
    /// Same byte, read for any given state instead of the current one.
    /// </summary>
    internal static int getNoSoftkeysLayoutForState(int state)
    {
        return (int)((DatabaseSupport.readDatabase(CTables.STATE, state, CStates.FIELD_COMPONENT) >> 24) & 0xFFu);
    }

    /// <summary>
    /// Fires the command in slot cmdType as an event through _triggerNow and returns true even when
    /// no transition consumed it; false only when the slot is empty.
    /// </summary>
    internal static bool performCommand(int cmdType)
    {
        int cmd = _currentCommands[cmdType];
        if (cmd == -128)
        {
            return false;
        }
        _triggerNow(cmd);
        return true;
    }

    internal static void requestFullRepaint()
    {
        // Only sets the internal flag; _paintView copies it into the public flag for the next
        // paint and then clears it.
        _fullRepaintInternal = true;
    }

    /// <summary>
    /// _fullRepaintPublic is set only during _paintView, so outside a paint this is false unless
    /// the application is suspended.
    /// </summary>
    internal static bool isFullRepaint()
    {
        // when in background, there will be no incremental updates when coming to foreground, thus force full repaint and clear all dirty flags
        return _fullRepaintPublic || LifetimeSupport.isApplicationSuspended();
    }

    /// <summary>
    /// Start, pause and stop act on the shared clock that getGlobalTime reads.
    /// </summary>
    internal static void _startStateMachine() { _clock.start(); }
    internal static void _pauseStateMachine() { _clock.pause(); }
    internal static void _stopStateMachine() { _clock.stop(); }

    /// <summary>
    /// Registers the current state's text box; swapComponentCommands and _triggerNow give it
    /// precedence over a list.
    /// </summary>
    internal static void _setTextBox(TextBox tbox) { _textBox = tbox;}

    internal static void _setList(List list)
    {
        _list = list;
        // The arrow scroll direction restarts at 0 on every registration.
        list._arrowScrollDirection = 0;
    }

    /**
     * Enter a new specific state.
     * @param newState the state to enter.
     */
    private static void enterState(int newState, bool back)
    {
        // _lastState links each state on the back chain to the state it was entered from; a 0 link
        // ends the chain.
        int oldState = _currentState;
        if (!back)
        {
            // A state that already has a predecessor is on the chain: the links from oldState back
            // to newState are cleared and newState keeps its own predecessor. Example: A to B to C
            // leaves _lastState[B] = A and _lastState[C] = B; going forward from C to B clears [C]
            // and keeps [B] = A.
            if (_lastState[newState] != 0)
            {
                for (int s = oldState; s != newState && s != 0; )
                {
                    int next = _lastState[s];
                    _lastState[s] = 0;
                    s = next;
                }
            }
            else
            {
                // A state entered for the first time remembers where it came from, which
                // TARGET_BACK later returns to.
                _lastState[newState] = oldState;
            }
        }
        else
        {
            // Going back drops the link of the state being left, so it can later be entered afresh
            // with a new predecessor.
            _lastState[oldState] = 0;
        }

        // While _inTransition is true refreshCommands returns at once, so hooks run during exit
        // and entry cannot rebuild the slots that enterCurrentState fills itself.
        _inTransition = true;
        // Exit work reads the database row of the old state, so it must run before _currentState
        // changes; entry work needs the new value.
        exitCurrentState();
        _currentState = newState;
        enterCurrentState();
        _inTransition = false;

        // The root is told of command changes after every entry, even a re-entry of the same
        // state; a full repaint is requested only when the state actually changed.
        NimbusRoot.Instance._commandsChanged();
        if (oldState != newState)
        {
            _fullRepaintInternal = true;
        }
    }

    /// <summary>
    /// Fires the command in slot command and clears every key state; with an empty slot nothing is
    /// fired and the keys are left as they are.
    /// </summary>
    private static bool commandKeyPressed(int command)
    {
        if (_currentCommands[command] != -128)
        {
            performCommand(command);
            KeySupport.resetAllKeys();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Action 8 goes to the default command and action 0 to the delete command when those slots are
    /// filled; any other action, or one whose slot is empty, becomes event -action, so action 3 is
    /// looked up as event -3 and action 0 falls through as event 0.
    /// </summary>
    internal static bool _sendActionEvent(int action)
    {
        if (action == 8 && commandKeyPressed(COMMAND_DEFAULT))
        {
            return true;
        }
        if (action == 0 && commandKeyPressed(COMMAND_DELETE))
        {
            return true;
        }
        if (_triggerNow(-action))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stores the event for later; only the most recent call before _executeLastTrigger counts.
    /// </summary>
    internal static void trigger(int eventType)
    {
        _lastTrigger = eventType;
    }

    internal static bool _executeLastTrigger()
    {
        // -1 means nothing is pending. The pending value is consumed because _triggerNow resets
        // _lastTrigger before running hooks.
        if (_lastTrigger != -1 && _triggerNow(_lastTrigger))
        {
            return true;
        }
        return false;
    }

    internal static bool _triggerNow(int eventType)
    {
        // Cleared first, so a trigger() call made by the hooks below stays pending for the next
        // _executeLastTrigger instead of being erased.
        _lastTrigger = -1;

        // A text box claims its own primary command: that event turns the page and re-checks the
        // soft keys instead of looking up a transition.
        if (_textBox != null && _textBox._getPrimaryCommand() == eventType)
        {
            // update & scroll dialog
            _textBox.nextPage();
            swapComponentCommands();
            return true;
        }

        int oldState = _currentState;
        // Transition data packs the predicate in bits 0 to 7, the operation in bits 8 to 15 and
        // the target from bit 16 up; the shift is arithmetic, so negative special targets keep
        // their sign. An event without a row gives 0, which passes PREDICATE_NONE, runs no
        // operation and reaches TARGET_NONE, so false is returned.
        int transitionData = getTransitionData(eventType);
        if (!invokePredicate(transitionData & 0xFF))
        {
            // A failing guard means the event is not handled at all: no operation runs and the
            // state stays.
            return false;
        }
        int transitionType = transitionData >> 8 & 0xFF;
        performOperation(transitionType);
        // If the operation itself changed the state, the target is skipped and false is returned.
        // Otherwise the result is enterTarget's, which is false only for TARGET_NONE, so an event
        // with an operation but no target still counts as unhandled.
        return oldState == _currentState && enterTarget(transitionData >> 16);
    }

    /// <summary>
    /// Maps an operation byte to its hook; OPERATION_NONE and any id without a case do nothing.
    /// </summary>
    private static void performOperation(int op)
    {
        switch(op)
        {
            case OPERATION_NONE: break;
            case OPERATION_TICK_ABOUT_VIEW: NimbusRoot.Instance.hook_tickAboutView(); break;
            case OPERATION_ENTER_ACHIEVEMENTS: NimbusRoot.Instance.hook_enterAchievements(); break;
            case OPERATION_TICK_ACHIEVEMENTS: NimbusRoot.Instance.hook_tickAchievements(); break;
            case OPERATION_ADJUST_SELECTED_OPTION: NimbusRoot.Instance.hook_adjustSelectedOption(); break;
            case OPERATION_HANDLE_TOGGLING: NimbusRoot.Instance.hook_handleToggling(); break;
            case OPERATION_TOGGLE_SOUNDS: NimbusRoot.Instance.hook_toggleSounds(); break;
            case OPERATION_ENABLE_BROWSER: NimbusRoot.Instance.hook_enableBrowser(); break;
            case OPERATION_DISABLE_BROWSER: NimbusRoot.Instance.hook_disableBrowser(); break;
            case OPERATION_TRY_OPEN_BROWSER: NimbusRoot.Instance.hook_tryOpenBrowser(); break;
            case OPERATION_TRY_OPEN_BROWSER_BEFORE_EXIT: NimbusRoot.Instance.hook_tryOpenBrowserBeforeExit(); break;
            case OPERATION_PREPARE_INTRODUCED_CUSTOMER_TYPES: NimbusRoot.Instance.hook_prepareIntroducedCustomerTypes(); break;
            case OPERATION_NEW_CUSTOMER_TYPE_INTRODUCED: NimbusRoot.Instance.hook_newCustomerTypeIntroduced(); break;
            case OPERATION_START_NEW_CAREER: NimbusRoot.Instance.hook_startNewCareer(); break;
            case OPERATION_END_CAREER: NimbusRoot.Instance.hook_endCareer(); break;
            case OPERATION_PROLOGUE_ENTER: NimbusRoot.Instance.hook_prologueEnter(); break;
            case OPERATION_STORY_ENTER: NimbusRoot.Instance.hook_storyEnter(); break;
            case OPERATION_EPILOGUE_ENTER: NimbusRoot.Instance.hook_epilogueEnter(); break;
            case OPERATION_NEXT_STORY_SCREEN: NimbusRoot.Instance.hook_nextStoryScreen(); break;
            case OPERATION_SKIP_STORY: NimbusRoot.Instance.hook_skipStory(); break;
            case OPERATION_UPGRADE_MENU_ENTER: NimbusRoot.Instance.hook_upgradeMenuEnter(); break;
            case OPERATION_TICK_UPGRADE_MENU: NimbusRoot.Instance.hook_tickUpgradeMenu(); break;
            case OPERATION_UPGRADE_SELECTED: NimbusRoot.Instance.hook_upgradeSelected(); break;
            case OPERATION_ENTER_LEVEL_RESULT_SCREEN_CAREER: NimbusRoot.Instance.hook_enterLevelResultScreenCareer(); break;
            case OPERATION_TICK_LEVEL_RESULT_SCREEN_CAREER: NimbusRoot.Instance.hook_tickLevelResultScreenCareer(); break;
            case OPERATION_SET_CAREER_IN_BETWEEN_DAYS: NimbusRoot.Instance.hook_setCareerInBetweenDays(); break;
            case OPERATION_SET_CAREER_NOT_IN_BETWEEN_DAYS: NimbusRoot.Instance.hook_setCareerNotInBetweenDays(); break;
            case OPERATION_START_CAREER_END_ANIMATION: NimbusRoot.Instance.hook_startCareerEndAnimation(); break;
            case OPERATION_STOP_ALL_SOUNDS: NimbusRoot.Instance.hook_stopAllSounds(); break;
            case OPERATION_TICK_JUMP_TO_CAREER_DAY: NimbusRoot.Instance.hook_tickJumpToCareerDay(); break;
            case OPERATION_JUMP_TO_CAREER_DAY: NimbusRoot.Instance.hook_jumpToCareerDay(); break;
            case OPERATION_START_DEMO_GAME: NimbusRoot.Instance.hook_startDemoGame(); break;
            case OPERATION_DEMO_EXPIRED: NimbusRoot.Instance.hook_demoExpired(); break;
            case OPERATION_EXIT_BROWSER_FROM_DEMO_MODE: NimbusRoot.Instance.hook_exitBrowserFromDemoMode(); break;
            case OPERATION_TICK_GAME_MODE_MENU: NimbusRoot.Instance.hook_tickGameModeMenu(); break;
            case OPERATION_START_ENDLESS_SHIFT: NimbusRoot.Instance.hook_startEndlessShift(); break;
            case OPERATION_START_TUTORIAL: NimbusRoot.Instance.hook_startTutorial(); break;
            case OPERATION_START_GAME_LOGIC: NimbusRoot.Instance.hook_startGameLogic(); break;
            case OPERATION_PAUSE_GAME_LOGIC: NimbusRoot.Instance.hook_pauseGameLogic(); break;
            case OPERATION_RESUME_GAME_LOGIC: NimbusRoot.Instance.hook_resumeGameLogic(); break;
            case OPERATION_STOP_GAME_LOGIC: NimbusRoot.Instance.hook_stopGameLogic(); break;
            case OPERATION_TICK_GAME: NimbusRoot.Instance.hook_tickGame(); break;
            case OPERATION_START_LEVEL: NimbusRoot.Instance.hook_startLevel(); break;
            case OPERATION_USE_SPICE: NimbusRoot.Instance.hook_useSpice(); break;
            case OPERATION_ENTER_LEVEL_RESULT_SCREEN_ENDLESS_SHIFT: NimbusRoot.Instance.hook_enterLevelResultScreenEndlessShift(); break;
            case OPERATION_TICK_LEVEL_RESULT_SCREEN_ENDLESS_SHIFT: NimbusRoot.Instance.hook_tickLevelResultScreenEndlessShift(); break;
            case OPERATION_ENTER_LEVEL_RESULT_SCREEN_TUTORIAL: NimbusRoot.Instance.hook_enterLevelResultScreenTutorial(); break;
            case OPERATION_TICK_LEVEL_RESULT_SCREEN_TUTORIAL: NimbusRoot.Instance.hook_tickLevelResultScreenTutorial(); break;
            case OPERATION_START_GAME_MUSIC: NimbusRoot.Instance.hook_startGameMusic(); break;
            case OPERATION_ENTER_LEVEL_INTRO: NimbusRoot.Instance.hook_enterLevelIntro(); break;
            case OPERATION_ACTIVATE_PRIMARY_SOFTKEY: NimbusRoot.Instance.hook_activatePrimarySoftkey(); break;
            case OPERATION_TICK_HELP_MENU: NimbusRoot.Instance.hook_tickHelpMenu(); break;
            case OPERATION_INITIALIZE: NimbusRoot.Instance.hook_initialize(); break;
            case OPERATION_INITIALIZATION_FAILED: NimbusRoot.Instance.hook_initializationFailed(); break;
            case OPERATION_PREPARE_LANGUAGE_MENU: NimbusRoot.Instance.hook_prepareLanguageMenu(); break;
            case OPERATION_SAVE_SELECTED_LANGUAGE: NimbusRoot.Instance.hook_saveSelectedLanguage(); break;
            case OPERATION_LANGUAGE_CHANGED: NimbusRoot.Instance.hook_languageChanged(); break;
            case OPERATION_ENTER_LEADERBOARD: NimbusRoot.Instance.hook_enterLeaderboard(); break;
            case OPERATION_TICK_LEADERBOARD: NimbusRoot.Instance.hook_tickLeaderboard(); break;
            case OPERATION_CHECK_CAREER_HIGH_SCORE: NimbusRoot.Instance.hook_checkCareerHighScore(); break;
            case OPERATION_TICK_MEET_THE_CAST: NimbusRoot.Instance.hook_tickMeetTheCast(); break;
            case OPERATION_ENTER_MENU: NimbusRoot.Instance.hook_enterMenu(); break;
            case OPERATION_ENTER_ABOUT_SCREEN: NimbusRoot.Instance.hook_enterAboutScreen(); break;
            case OPERATION_PLAY_MENU_SELECT_SOUND_EFFECT: NimbusRoot.Instance.hook_playMenuSelectSoundEffect(); break;
            case OPERATION_UNLOCK_FULL_GAME: NimbusRoot.Instance.hook_unlockFullGame(); break;
            case OPERATION_MANDATORY_UPDATE_DIALOG_YES_CHOSEN: NimbusRoot.Instance.hook_mandatoryUpdateDialogYesChosen(); break;
            case OPERATION_MANDATORY_UPDATE_DIALOG_NO_CHOSEN: NimbusRoot.Instance.hook_mandatoryUpdateDialogNoChosen(); break;
            case OPERATION_TICK_MAIN_MENU: NimbusRoot.Instance.hook_tickMainMenu(); break;
            case OPERATION_TICK_OUTRO: NimbusRoot.Instance.hook_tickOutro(); break;
            case OPERATION_RESTART_GAME: NimbusRoot.Instance.hook_restartGame(); break;
            case OPERATION_SET_MENU_LOADED_FIRST_TIME: NimbusRoot.Instance.hook_setMenuLoadedFirstTime(); break;
            case OPERATION_APPLICATION_UNLOADED: NimbusRoot.Instance.hook_applicationUnloaded(); break;
            case OPERATION_INIT_BEFORE_LOAD_GAME: NimbusRoot.Instance.hook_initBeforeLoadGame(); break;
            case OPERATION_TUTORIAL_MESSAGE_SHOWN: NimbusRoot.Instance.hook_tutorialMessageShown(); break;
            case OPERATION_PAUSE_GAME_LOGIC_TUTORIAL: NimbusRoot.Instance.hook_pauseGameLogicTutorial(); break;
            case OPERATION_RESUME_GAME_LOGIC_TUTORIAL: NimbusRoot.Instance.hook_resumeGameLogicTutorial(); break;
            case OPERATION_SET_TUTORIAL_PROMPT_SHOWN: NimbusRoot.Instance.hook_setTutorialPromptShown(); break;
            case OPERATION_TICK_PLATFORM_INITIALIZATION: NimbusRoot.Instance.hook_tickPlatformInitialization(); break;
            case OPERATION_SELECT_LANGUAGE: NimbusRoot.Instance.hook_selectLanguage(); break;
            case OPERATION_TICK_LANGUAGE_SELECTION: NimbusRoot.Instance.hook_tickLanguageSelection(); break;
            case OPERATION_LOAD_SPLASH_SCREEN: NimbusRoot.Instance.hook_loadSplashScreen(); break;
            case OPERATION_UNLOAD_SPLASH_SCREEN: NimbusRoot.Instance.hook_unloadSplashScreen(); break;
            case OPERATION_LOAD_SPLASH_RESOURCES: NimbusRoot.Instance.hook_loadSplashResources(); break;
        }
    }

    private static void performThreadStart(int t)
    {
    }

    /// <summary>
    /// Fires the selected row's command as a fresh event, so that command's own transition in the
    /// current state decides what happens; it needs _list to be set.
    /// </summary>
    private static void enterSelect()
    {
        int selectedItem = _list.getSelectedItem();
        int cmd = _list.getCommand(selectedItem);
        _triggerNow(cmd);
    }

    private static bool enterTarget(int target)
    {
        // TARGET_NONE declines the transition; TARGET_ACTION accepts it without leaving the state,
        // for events handled by their operation alone.
        if (target == TARGET_NONE)
        {
            return false;
        }
        if (target == TARGET_ACTION)
        {
            return true;
        }

        if (target == TARGET_SELECT)
        {
            enterSelect();
        }
        else if (target == TARGET_EXIT)
        {
            enterExit();
        }
        else if (target == TARGET_BACK)
        {
            // Goes to the recorded predecessor with back set, which clears the current state's
            // link; when the chain holds no link this enters state 0.
            enterState(_lastState[_currentState], back: true);
        }
        else if (target >= CStates.COUNT)
        {
            // Values from CStates.COUNT up are junctions, not states.
            enterJunction(target);
        }
        else
        {
            enterState(target, back: false);
        }
        // Every target other than TARGET_NONE and TARGET_ACTION ends here and reports the event as
        // handled, even a select whose own event found no transition.
        return true;
    }

    private static void enterExit()
    {
        // No exit operations of the current state run on this path; the state becomes CStates.NONE
        // and all soft-key slots are cleared before the game is asked to exit.
        _currentState = CStates.NONE;
        removeNonListCommandsForCurrentState();
        NimbusMIDlet.exitGame();
    }

    private static void enterJunction(int junction)
    {
        // The junction id minus CStates.COUNT gives the junction row; if COUNT were 90, target 93
        // would read junction row 3.
        int startRow = DatabaseSupport.readDatabase(CTables.JUNCTION, junction - CStates.COUNT, CJunctions.FIELD_FIRST_CASE);
        int row = startRow;
        // Case rows are tried in order and the first whose predicate passes wins; each case uses
        // the transition data layout. The loop has no end test, so every junction's cases must
        // finish with one that passes, for example one with predicate 0.
        while (true)
        {
            int transitionData = DatabaseSupport.readDatabase(CTables.JUNCTION_CASES, row, CJunctionCases.FIELD_CASE);
            if (invokePredicate(transitionData & 0xFF))
            {
                performOperation(transitionData >> 8 & 0xFF);
                // A case may target a state, a special target or another junction; the return
                // value is not used.
                enterTarget(transitionData >> 16);
                break;
            }
            row++;
        }
    }

    /// <summary>
    /// res starts true, so PREDICATE_NONE and any id without a case pass.
    /// </summary>
    private static bool invokePredicate(int pred)
    {
        bool res = true;
        switch (pred & 0x7F)
        {
            case PREDICATE_NONE: break;
            case PREDICATE_IS_SELECTED_ITEM_TOGGLABLE                    : res = NimbusRoot.Instance.hook_isSelectedItemTogglable(); break;
            case PREDICATE_IS_VOLUME_CONTROL_IN_PAUSE_MENU               : res = NimbusRoot.Instance.hook_isVolumeControlInPauseMenu(); break;
            case PREDICATE_CAN_OPEN_BROWSER                              : res = NimbusRoot.Instance.hook_canOpenBrowser(); break;
            case PREDICATE_CAN_OPEN_BROWSER_WITHOUT_EXITING_APPLICATION  : res = NimbusRoot.Instance.hook_canOpenBrowserWithoutExitingApplication(); break;
            case PREDICATE_IS_BROWSER_OPENING_LATER                      : res = NimbusRoot.Instance.hook_isBrowserOpeningLater(); break;
            case PREDICATE_SHOW_MESSAGE_AFTER_EXIT                       : res = NimbusRoot.Instance.hook_showMessageAfterExit(); break;
            case PREDICATE_IS_TUTORIAL                                   : res = NimbusRoot.Instance.hook_isTutorial(); break;
            case PREDICATE_HAS_NEW_CUSTOMER_TYPES_TO_INTRODUCE           : res = NimbusRoot.Instance.hook_hasNewCustomerTypesToIntroduce(); break;
            case PREDICATE_HAS_EXISTING_CAREER                           : res = NimbusRoot.Instance.hook_hasExistingCareer(); break;
            case PREDICATE_CAN_SELECT_UPGRADE                            : res = NimbusRoot.Instance.hook_canSelectUpgrade(); break;
            case PREDICATE_IS_FIRST_DAY                                  : res = NimbusRoot.Instance.hook_isFirstDay(); break;
            case PREDICATE_WAS_LAST_DAY                                  : res = NimbusRoot.Instance.hook_wasLastDay(); break;
            case PREDICATE_IS_STORY_DAY                                  : res = NimbusRoot.Instance.hook_isStoryDay(); break;
            case PREDICATE_IS_UPGRADE_DAY                                : res = NimbusRoot.Instance.hook_isUpgradeDay(); break;
            case PREDICATE_WAS_LEVEL_COMPLETED                           : res = NimbusRoot.Instance.hook_wasLevelCompleted(); break;
            case PREDICATE_SHOULD_SHOW_STORY_SKIP                        : res = NimbusRoot.Instance.hook_shouldShowStorySkip(); break;
            case PREDICATE_IS_CAREER_IN_BETWEEN_DAYS                     : res = NimbusRoot.Instance.hook_isCareerInBetweenDays(); break;
            case PREDICATE_IS_FIRST_UPGRADE_MENU                         : res = NimbusRoot.Instance.hook_isFirstUpgradeMenu(); break;
            case PREDICATE_DID_GET_ALL_UPGRADES                          : res = NimbusRoot.Instance.hook_didGetAllUpgrades(); break;
            case PREDICATE_IS_CAREER_MODE                                : res = NimbusRoot.Instance.hook_isCareerMode(); break;
            case PREDICATE_IS_STORY_INTERLUDE                            : res = NimbusRoot.Instance.hook_isStoryInterlude(); break;
            case PREDICATE_IS_STORY_PROLOGUE                             : res = NimbusRoot.Instance.hook_isStoryPrologue(); break;
            case PREDICATE_IS_STORY_EPILOGUE                             : res = NimbusRoot.Instance.hook_isStoryEpilogue(); break;
            case PREDICATE_MORE_STORY_SCREEN_TO_COME                     : res = NimbusRoot.Instance.hook_moreStoryScreenToCome(); break;
            case PREDICATE_IS_STORY_CONTINUE_BUTTON_VISIBLE              : res = NimbusRoot.Instance.hook_isStoryContinueButtonVisible(); break;
            case PREDICATE_IS_JUMP_TO_CAREER_DAY_CHEAT_USED              : res = NimbusRoot.Instance.hook_isJumpToCareerDayCheatUsed(); break;
            case PREDICATE_IS_DEMO_MODE_ENABLED                          : res = NimbusRoot.Instance.hook_isDemoModeEnabled(); break;
            case PREDICATE_WAS_BROWSER_ENTERED_FROM_DEMO_MODE            : res = NimbusRoot.Instance.hook_wasBrowserEnteredFromDemoMode(); break;
            case PREDICATE_IS_DEMO_MODE_EXPIRED                          : res = NimbusRoot.Instance.hook_isDemoModeExpired(); break;
            case PREDICATE_IS_LEVEL_STARTED                              : res = NimbusRoot.Instance.hook_isLevelStarted(); break;
            case PREDICATE_IS_SPICE_USABLE                               : res = NimbusRoot.Instance.hook_isSpiceUsable(); break;
            case PREDICATE_IS_GAME_PAUSEABLE                             : res = NimbusRoot.Instance.hook_isGamePauseable(); break;
            case PREDICATE_IS_DYNAMIC_LANGUAGE_CHANGE_SUPPORTED          : res = NimbusRoot.Instance.hook_isDynamicLanguageChangeSupported(); break;
            case PREDICATE_IS_LANGUAGE_CHANGE_NEEDED                     : res = NimbusRoot.Instance.hook_isLanguageChangeNeeded(); break;
            case PREDICATE_IS_ACHIEVEMENTS_AVAILABLE                     : res = NimbusRoot.Instance.hook_isAchievementsAvailable(); break;
            case PREDICATE_IS_LEADERBOARD_AVAILABLE                      : res = NimbusRoot.Instance.hook_isLeaderboardAvailable(); break;
            case PREDICATE_IS_OPTIONS_SAVE_REQUIRED                      : res = NimbusRoot.Instance.hook_isOptionsSaveRequired(); break;
            case PREDICATE_IS_RESET_IN_OPTIONS_MENU                      : res = NimbusRoot.Instance.hook_isResetInOptionsMenu(); break;
            case PREDICATE_IS_RESTART_AVAILABLE_IN_PAUSE_MENU            : res = NimbusRoot.Instance.hook_isRestartAvailableInPauseMenu(); break;
            case PREDICATE_IS_INGAME_HELP_AVAILABLE                      : res = NimbusRoot.Instance.hook_isIngameHelpAvailable(); break;
            case PREDICATE_IS_ENOUGH_SPACE_FOR_SAVING                    : res = NimbusRoot.Instance.hook_isEnoughSpaceForSaving(); break;
            case PREDICATE_WAS_MENU_LOADED_FIRST_TIME                    : res = NimbusRoot.Instance.hook_wasMenuLoadedFirstTime(); break;
            case PREDICATE_IS_TUTORIAL_AND_NOT_DEMO_MODE                 : res = NimbusRoot.Instance.hook_isTutorialAndNotDemoMode(); break;
            case PREDICATE_WILL_DISPLAY_TUTORIAL_QUERY                   : res = NimbusRoot.Instance.hook_willDisplayTutorialQuery(); break;
            case PREDICATE_IS_MESSAGE_TUTORIAL_PHASE                     : res = NimbusRoot.Instance.hook_isMessageTutorialPhase(); break;
            case PREDICATE_IS_LANGUAGE_SELECTION_NEEDED                  : res = NimbusRoot.Instance.hook_isLanguageSelectionNeeded(); break;
            case PREDICATE_IS_SPLASH_SCREENS_TO_SHOW                     : res = NimbusRoot.Instance.hook_isSplashScreensToShow(); break;
            case PREDICATE_IS_PLATFORM_INITIALIZED_AND_SPLASH_SCREENS_SHOWN: res = NimbusRoot.Instance.hook_isPlatformInitializedAndSplashScreensShown(); break;
        }
        // Values above 0x7F carry the inversion bit; callers mask with 0xFF, so pred runs from 0
        // to 255. Example: 0x80 is the negation of PREDICATE_NONE and gives false.
        return pred <= 0x7F ? res : !res;
    }

    internal static void _paintView(NimbusGraphics g)
    {
        // A repaint is requested before the flag is copied, so _fullRepaintPublic is true while
        // _paintState runs here.
        requestFullRepaint();
        // _tickStateMachine compares this time, not the current time, with the state timeout, so a
        // timeout fires only after a paint at or past the deadline.
        _lastPaintTime = getGlobalTime();
        _fullRepaintPublic = _fullRepaintInternal;
        _fullRepaintInternal = false;
        // Root pre-paint, state paint and root post-paint run in that order with the public flag
        // set, and the flag is cleared right after.
        NimbusRoot.Instance._prePaint(g);
        _paintState();
        NimbusRoot.Instance._postPaint();
        _fullRepaintPublic = false;
        // Counted per state visit; enterCurrentState resets it to 0.
        _paintsInCurrentState++;
    }
    
    private static void _paintState()
    {
        // A state without a case here paints nothing.
        switch (_currentState)
        {
        case CStates.ABOUT_VIEW: NimbusRoot.Instance.paintState_AboutView(); break;
        case CStates.LOAD_ACHIEVEMENTS: NimbusRoot.Instance.paintState_LoadAchievements(); break;
        case CStates.ACHIEVEMENTS: NimbusRoot.Instance.paintState_Achievements(); break;
        case CStates.OPTIONS_MENU: NimbusRoot.Instance.paintState_OptionsMenu(); break;
        case CStates.VOLUME_CHANGE: NimbusRoot.Instance.paintState_VolumeChange(); break;
        case CStates.VOLUME_CHANGE_LONG: NimbusRoot.Instance.paintState_VolumeChangeLong(); break;
        case CStates.PAUSE_MENU: NimbusRoot.Instance.paintState_PauseMenu(); break;
        case CStates.VOLUME_CHANGE_PAUSE: NimbusRoot.Instance.paintState_VolumeChangePause(); break;
        case CStates.OPEN_BROWSER_CONFIRM: NimbusRoot.Instance.paintState_OpenBrowserConfirm(); break;
        case CStates.BROWSER_MESSAGE: NimbusRoot.Instance.paintState_BrowserMessage(); break;
        case CStates.EXIT_TO_OPEN_BROWSER_CONFIRM: NimbusRoot.Instance.paintState_ExitToOpenBrowserConfirm(); break;
        case CStates.INTRODUCE_CUSTOMER_TYPE: NimbusRoot.Instance.paintState_IntroduceCustomerType(); break;
        case CStates.CONTINUE_CAREER_QUERY: NimbusRoot.Instance.paintState_ContinueCareerQuery(); break;
        case CStates.REMOVE_SAVE_QUERY: NimbusRoot.Instance.paintState_RemoveSaveQuery(); break;
        case CStates.SAVE_AND_LOAD_PROLOGUE: NimbusRoot.Instance.paintState_SaveAndLoadPrologue(); break;
        case CStates.SAVE_AND_LOAD_PROLOGUE_FAILED: NimbusRoot.Instance.paintState_SaveAndLoadPrologueFailed(); break;
        case CStates.LOAD_STORY: NimbusRoot.Instance.paintState_LoadStory(); break;
        case CStates.STORY_INTRO: NimbusRoot.Instance.paintState_StoryIntro(); break;
        case CStates.STORY_FADE: NimbusRoot.Instance.paintState_StoryFade(); break;
        case CStates.SHOW_STORY: NimbusRoot.Instance.paintState_ShowStory(); break;
        case CStates.SAVE_AND_LOAD_EPILOGUE: NimbusRoot.Instance.paintState_SaveAndLoadEpilogue(); break;
        case CStates.SAVE_AND_LOAD_EPILOGUE_FAILED: NimbusRoot.Instance.paintState_SaveAndLoadEpilogueFailed(); break;
        case CStates.UPGRADE_MENU_TUTORIAL: NimbusRoot.Instance.paintState_UpgradeMenuTutorial(); break;
        case CStates.UPGRADE_MENU: NimbusRoot.Instance.paintState_UpgradeMenu(); break;
        case CStates.UPGRADE_INFO: NimbusRoot.Instance.paintState_UpgradeInfo(); break;
        case CStates.UPGRADE_MENU_GOT_ALL: NimbusRoot.Instance.paintState_UpgradeMenuGotAll(); break;
        case CStates.ENTER_CAREER_END_ANIMATION: NimbusRoot.Instance.paintState_EnterCareerEndAnimation(); break;
        case CStates.CAREER_END_ANIMATION: NimbusRoot.Instance.paintState_CareerEndAnimation(); break;
        case CStates.CAREER_END_STATISTICS: NimbusRoot.Instance.paintState_CareerEndStatistics(); break;
        case CStates.CAREER_RESULTS: NimbusRoot.Instance.paintState_CareerResults(); break;
        case CStates.LEVEL_RESULT_SCREEN_CAREER: NimbusRoot.Instance.paintState_LevelResultScreenCareer(); break;
        case CStates.SAVE_AND_LOAD_SUMMARY_RESOURCES: NimbusRoot.Instance.paintState_SaveAndLoadSummaryResources(); break;
        case CStates.LOAD_SUMMARY_RESOURCES_FAILED: NimbusRoot.Instance.paintState_LoadSummaryResourcesFailed(); break;
        case CStates.GAME_SUMMARY: NimbusRoot.Instance.paintState_GameSummary(); break;
        case CStates.LOAD_LEVEL_INTRO: NimbusRoot.Instance.paintState_LoadLevelIntro(); break;
        case CStates.LOAD_LEVEL_INTRO_FAILED: NimbusRoot.Instance.paintState_LoadLevelIntroFailed(); break;
        case CStates.LEVEL_INTRO: NimbusRoot.Instance.paintState_LevelIntro(); break;
        case CStates.JUMP_TO_CAREER_DAY: NimbusRoot.Instance.paintState_JumpToCareerDay(); break;
        case CStates.MAIN_MENU: NimbusRoot.Instance.paintState_MainMenu(); break;
        case CStates.GAME: NimbusRoot.Instance.paintState_Game(); break;
        case CStates.LEVEL_RESULT_SCREEN_DEMO: NimbusRoot.Instance.paintState_LevelResultScreenDemo(); break;
        case CStates.DEMO_OVER_AND_LOAD_MENU: NimbusRoot.Instance.paintState_DemoOverAndLoadMenu(); break;
        case CStates.DEMO_OVER: NimbusRoot.Instance.paintState_DemoOver(); break;
        case CStates.BACK_FROM_DEMO_MODE: NimbusRoot.Instance.paintState_BackFromDemoMode(); break;
        case CStates.GAME_MODE_MENU: NimbusRoot.Instance.paintState_GameModeMenu(); break;
        case CStates.ENDLESS_SHIFT_CASH_EARNED: NimbusRoot.Instance.paintState_EndlessShiftCashEarned(); break;
        case CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT: NimbusRoot.Instance.paintState_LevelResultScreenEndlessShift(); break;
        case CStates.LEVEL_RESULT_SCREEN_TUTORIAL: NimbusRoot.Instance.paintState_LevelResultScreenTutorial(); break;
        case CStates.HELP_MENU: NimbusRoot.Instance.paintState_HelpMenu(); break;
        case CStates.HELP_VIEW: NimbusRoot.Instance.paintState_HelpView(); break;
        case CStates.LOAD_SPLASH_SCREENS: NimbusRoot.Instance.paintState_LoadSplashScreens(); break;
        case CStates.START_SPLASH_SHOW: NimbusRoot.Instance.paintState_StartSplashShow(); break;
        case CStates.SPLASH_SCREEN: NimbusRoot.Instance.paintState_SplashScreen(); break;
        case CStates.SPLASH_SCREENS_SHOWN: NimbusRoot.Instance.paintState_SplashScreensShown(); break;
        case CStates.INTRO: NimbusRoot.Instance.paintState_Intro(); break;
        case CStates.INITIALIZATION_FAILED: NimbusRoot.Instance.paintState_InitializationFailed(); break;
        case CStates.LANGUAGE_MENU: NimbusRoot.Instance.paintState_LanguageMenu(); break;
        case CStates.LANGUAGE_SWITCH: NimbusRoot.Instance.paintState_LanguageSwitch(); break;
        case CStates.LOAD_LEADERBOARD: NimbusRoot.Instance.paintState_LoadLeaderboard(); break;
        case CStates.LEADERBOARD: NimbusRoot.Instance.paintState_Leaderboard(); break;
        case CStates.LOCAL_HIGH_SCORE: NimbusRoot.Instance.paintState_LocalHighScore(); break;
        case CStates.MEET_THE_CAST_VIEW: NimbusRoot.Instance.paintState_MeetTheCastView(); break;
        case CStates.ENTER_MANDATORY_UPDATE: NimbusRoot.Instance.paintState_EnterMandatoryUpdate(); break;
        case CStates.MANDATORY_UPDATE: NimbusRoot.Instance.paintState_MandatoryUpdate(); break;
        case CStates.RESET_GAME_CONFIRM: NimbusRoot.Instance.paintState_ResetGameConfirm(); break;
        case CStates.OUTRO: NimbusRoot.Instance.paintState_Outro(); break;
        case CStates.PAUSE_GAME: NimbusRoot.Instance.paintState_PauseGame(); break;
        case CStates.RESTART_CONFIRM: NimbusRoot.Instance.paintState_RestartConfirm(); break;
        case CStates.QUIT_CONFIRM: NimbusRoot.Instance.paintState_QuitConfirm(); break;
        case CStates.RESUME_GAME: NimbusRoot.Instance.paintState_ResumeGame(); break;
        case CStates.SAVING_NOT_POSSIBLE_ALERT: NimbusRoot.Instance.paintState_SavingNotPossibleAlert(); break;
        case CStates.LOAD_MENU: NimbusRoot.Instance.paintState_LoadMenu(); break;
        case CStates.LOAD_GAME: NimbusRoot.Instance.paintState_LoadGame(); break;
        case CStates.LOAD_TUTORIAL: NimbusRoot.Instance.paintState_LoadTutorial(); break;
        case CStates.UNLOAD_APPLICATION: NimbusRoot.Instance.paintState_UnloadApplication(); break;
        case CStates.UNLOAD_APPLICATION_AND_SAVE_OPTIONS: NimbusRoot.Instance.paintState_UnloadApplicationAndSaveOptions(); break;
        case CStates.SAVE_OPTIONS: NimbusRoot.Instance.paintState_SaveOptions(); break;
        case CStates.SAVE_OPTIONS_FAILED: NimbusRoot.Instance.paintState_SaveOptionsFailed(); break;
        case CStates.QUIT_TO_MAIN_MENU: NimbusRoot.Instance.paintState_QuitToMainMenu(); break;
        case CStates.QUIT_TO_MENU_SAVE_FAILED: NimbusRoot.Instance.paintState_QuitToMenuSaveFailed(); break;
        case CStates.RESET_GAME: NimbusRoot.Instance.paintState_ResetGame(); break;
        case CStates.RESET_GAME_FAILED: NimbusRoot.Instance.paintState_ResetGameFailed(); break;
        case CStates.START_TUTORIAL_QUERY: NimbusRoot.Instance.paintState_StartTutorialQuery(); break;
        case CStates.TUTORIAL_MESSAGE: NimbusRoot.Instance.paintState_TutorialMessage(); break;
        case CStates.INITIAL_WAIT: NimbusRoot.Instance.paintState_InitialWait(); break;
        case CStates.INITIAL_LOAD: NimbusRoot.Instance.paintState_InitialLoad(); break;
        case CStates.LANGUAGE_SELECTION: NimbusRoot.Instance.paintState_LanguageSelection(); break;
        case CStates.LOAD_RESOURCES_AFTER_SELECTING_LANGUAGE: NimbusRoot.Instance.paintState_LoadResourcesAfterSelectingLanguage(); break;
        }
    }

    internal static void _updateStateMachineClock()
    {
        // Advances the shared clock; setTimeoutForCurrentState also updates it so that the entry
        // time is current.
        _clock.update();
    }

    internal static void _tickStateMachine()
    {
        // With no timeout _timeout is int.MaxValue and this never holds. The timeout is sent as
        // the event whose type equals OPERATION_UNLOAD_SPLASH_SCREEN's value, so the state's
        // transition for that event decides what happens.
        if (_lastPaintTime >= _timeout)
        {
            _triggerNow(OPERATION_UNLOAD_SPLASH_SCREEN);
        }

        // FIELD_OPERATIONS packs four operation bytes: bits 0 to 7 run on every tick, 8 to 15 on
        // exit, 16 to 23 on entry and 24 up once, after the first paint or at exit.
        int operations = DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_OPERATIONS);
        performOperation(operations & 0xFF);

        // Once the state has been painted _PAINTS_FOR_TICK times, the after-paint operation and
        // the thread start run once each; their flags are reset on entry.
        if (_paintsInCurrentState >= _PAINTS_FOR_TICK)
        {
            // do something after first paint
            if (!_stateSpecificOperationAlreadyPerformed)
            {
                _stateSpecificOperationAlreadyPerformed = true;
                // If the state is left before this runs, exitCurrentState runs the same operation,
                // so it happens once per visit either way.
                performOperation(operations >> 24);
            }
            // do something after first paint
            if (!_stateSpecificThreadAlreadyStarted)
            {
                _stateSpecificThreadAlreadyStarted = true;
                performThreadStart(DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_OPTIONS) >> 8 & 0xFF);
            }
        }

        // resources
        int componentTypeAndEventCode = DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_COMPONENT);
        // For loader states bits 8 to 15 of FIELD_COMPONENT pick the resource group entry,
        // callbackGroups may replace those groups in four loading states, and the loader is ticked
        // once per machine tick.
        if ((componentTypeAndEventCode & 0xFF) == COMPONENT_TYPE_LOADER)
        {
            int resourcesIndex = componentTypeAndEventCode >> 8 & 0xFF;
            byte[] groups = DatabaseSupport.readResourceGroupFromDatabase(resourcesIndex);
            groups = callbackGroups(groups);
            ResourceSupport.tickLoadingWithAdditionalOutfits(groups, callbackAdditionalOutfits());
        }

        // action components
        if (_textBox != null)
        {
            // The text box ticks before its commands are checked; the list below is checked before
            // it ticks.
            _textBox._tick();
            swapComponentCommands();
        }
        if (_list != null)
        {
            swapComponentCommands();
            _list._tick();
        }
    }

    // don't change type, as executed on low priority background thread
    public virtual bool _loadLowPriorityCustomResource(int id)
    {
        // Runs the execute_* hook for a custom resource id and returns true; any id not listed
        // returns false.
        switch (id)
        {
            case StateMachineHooks.EXECUTE_STORE: NimbusRoot.Instance.execute_store(); break;
            case StateMachineHooks.EXECUTE_RESTORE: NimbusRoot.Instance.execute_restore(); break;
            case StateMachineHooks.EXECUTE_RESET: NimbusRoot.Instance.execute_reset(); break;
            case StateMachineHooks.EXECUTE_LOAD_OUTRO_SPLASH: NimbusRoot.Instance.execute_loadOutroSplash(); break;
            case StateMachineHooks.EXECUTE_INITIALIZE_DEMO_MODE: NimbusRoot.Instance.execute_initializeDemoMode(); break;
            case StateMachineHooks.EXECUTE_INITIALIZE_GENERATED_RESOURCES: NimbusRoot.Instance.execute_initializeGeneratedResources(); break;
            default: return false;
        }
        return true;
    }

    // don't change type, as executed on high priority main thread
    public virtual bool _loadHighPriorityCustomResource(int id)
    {
        // Only the language change runs here; every other id returns false.
        switch (id)
        {
            case StateMachineHooks.EXECUTE_CHANGE_LANGUAGE: NimbusRoot.Instance.execute_changeLanguage(); break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// Unloading a custom resource does nothing.
    /// </summary>
    public virtual void _unloadCustomResource(int id)
    {
    }

    /// <summary>
    /// No additional outfits are requested; null is passed to the loader.
    /// </summary>
    private static int[] callbackAdditionalOutfits()
    {
        return null;
    }

    private static byte[] callbackGroups(byte[] definedGroups)
    {
        // Four loading states let the root adjust the groups read from the database; every other
        // loader state uses them as defined.
        int state = _currentState;
        switch (state)
        {
            case CStates.LOAD_STORY: return NimbusRoot.Instance.loader_groupsForLoadStory(definedGroups);
            case CStates.LOAD_LEVEL_INTRO: return NimbusRoot.Instance.loader_groupsForLoadLevelIntro(definedGroups);
            case CStates.LOAD_MENU: return NimbusRoot.Instance.loader_groupsForLoadMenu(definedGroups);
            case CStates.LOAD_GAME: return NimbusRoot.Instance.loader_groupsForLoadGame(definedGroups);
            default:
                return definedGroups;
        }
    }

    /// <summary>
    /// Keeps the soft keys in step with the active component's own primary command; a text box
    /// takes precedence over a list.
    /// </summary>
    internal static void swapComponentCommands()
    {
        Scrollable input = _textBox;
        if (input == null)
        {
            input = _list;
        }

        // no swapping if input has no buttons
        if (input != null)
        {
            int primaryCommand = input._getPrimaryCommand();
            // Work happens only when the component's primary command differs from the last one
            // seen; entry resets the tracker to -128, so a component with no primary command
            // changes nothing.
            if (_lastComponentPrimaryCommand != primaryCommand)
            {
                // Clears the slots for the types of the current primary and default commands;
                // removeNonListCommand empties the slot of a command's type whatever command sits
                // in it.
                removeNonListCommand(_currentCommands[COMMAND_PRIMARY]);
                removeNonListCommand(_currentCommands[COMMAND_DEFAULT]);

                if (primaryCommand != -128)
                {
                    // scrollable case
                    _lastComponentPrimaryCommand = primaryCommand;
                    // The component's command goes into the slot of its own command type; a
                    // command of type COMMAND_DEFAULT lands in slot 4.
                    _currentCommands[DatabaseSupport.readDatabase(CTables.COMMAND, primaryCommand, CCommands.FIELD_TYPE)] = primaryCommand;
                }
                else
                {
                    // not scrollable case
                    _lastComponentPrimaryCommand = -128;
                    // For a text box the state's own commands are restored through
                    // refreshCommands, which does nothing if they already match; for a list the
                    // cleared slots stay empty.
                    if (input != _list)
                    {
                        refreshCommands();
                    }
                }

                // Slots changed, so the root is notified and a full repaint is requested.
                NimbusRoot.Instance._commandsChanged();

                requestFullRepaint();
            }
        }
    }

    /**
     * Refreshes the non-list commands to correspond to the ones expected in
     * the current state. Note that the list-item commands must be reset
     * individually in the Table component.
     */
    internal static void refreshCommands()
    {
        // enterState sets _inTransition, and enterCurrentState adds the commands itself after its
        // entry operation.
        if (_inTransition)
        {
            return;
        }

        // Slots are rebuilt only when some guard result now differs from what is shown.
        if (!areCommandsChanged())
        {
            return;
        }

        // All slots are cleared before re-adding, so a command whose guard now fails disappears.
        removeNonListCommandsForCurrentState();
        addNonListCommandsForCurrentState();

        NimbusRoot.Instance._commandsChanged();

        requestFullRepaint();
    }

    /**
     * Handles the entry of new a state.
     */
    private static void enterCurrentState()
    { 
        // Per-visit flags and the paint count start fresh, which gates the after-first-paint work
        // in _tickStateMachine.
        _stateSpecificOperationAlreadyPerformed = false;
        _paintsInCurrentState = 0;
        _stateSpecificThreadAlreadyStarted = false;

        // The text box or list is set up first; addNonListCommandsForCurrentState only hands the
        // select command to a list that is already set.
        int componentType = (DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_COMPONENT) & 0xFF);
        if (componentType == COMPONENT_TYPE_TEXT_BOX)
        {
            ComponentSupport._setUpTextBoxForCurrentState();
        }
        else if (componentType == COMPONENT_TYPE_LIST)
        {
            ComponentSupport._setUpListForCurrentState();
        }

        // Entry operation, bits 16 to 23; it runs before commands are added, so the command guards
        // see whatever it changed.
        performOperation(DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_OPERATIONS) >> 16 & 0xFF);

        addNonListCommandsForCurrentState();

        // Makes the next swapComponentCommands compare against no command.
        _lastComponentPrimaryCommand = -128;

        // Entry time and timeout are taken after all entry work, from a freshly updated clock.
        setTimeoutForCurrentState();
    }
    /**
     * Handles exit from current state.
     */
    private static void exitCurrentState()
    {
        // Runs the after-first-paint operation if the state is left before it ran, then the exit
        // operation in bits 8 to 15.
        int operations = DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_OPERATIONS);
        if (!_stateSpecificOperationAlreadyPerformed)
        {
            performOperation(operations >> 24);
            _stateSpecificOperationAlreadyPerformed = true;
        }
        performOperation(operations >> 8 & 0xFF);
        
        // The text is cleared before the references are dropped; the next state's components are
        // set up by enterCurrentState.
        if (_textBox != null)
        {
            _textBox.setText(null);
        }

        _textBox = null;
        _list = null;

        removeNonListCommandsForCurrentState();
        
        // Key press times are reset on every state exit.
        KeySupport.resetKeyPressTimes();
    }

    private static int getTransitionRowIndex(int eventType)
    {
        // Transition rows are keyed by state in the low 16 bits and event type above; state 12
        // with event -3 gives 0xFFFD000C. The table is scanned in order and the first matching row
        // is used; -1 means no row.
        int select = _currentState | eventType << 16;
        int rowCount = DatabaseSupport._getRowCount(CTables.TRANSITION);
        for (int i = 0; i < rowCount; i++)
        {
            if (DatabaseSupport.readDatabase(CTables.TRANSITION, i, CTransitions.FIELD_CONTEXT) == select)
            {
                return i;
            }
        }
        return -1;
    }
    private static int getTransitionData(int eventType)
    {
        int rowIx = getTransitionRowIndex(eventType);
        if (rowIx == -1)
        {
            // No row gives 0: predicate none, operation none, TARGET_NONE.
            return 0;
        }
        return DatabaseSupport.readDatabase(CTables.TRANSITION, rowIx, CTransitions.FIELD_DATA);
    }

    /// <summary>
    /// Clears the slots, fills the command bit table and enters CStates.INITIAL_WAIT. The table
    /// writes are plain assignments, so a second call gives the same table; states not listed keep
    /// all-zero bytes and get no commands. On the first call _currentState is still CStates.NONE,
    /// so the exit work of that state's row runs first.
    /// </summary>
    internal static void _initializeStateMachine()
    {
        removeNonListCommandsForCurrentState();
        // Each assignment sets one byte of a state's command bits: index i holds commands i * 8 to
        // i * 8 + 7.
        byte[][] sc = _stateCommands;
        sc[CStates.ABOUT_VIEW][0] = 0x80;
        sc[CStates.ACHIEVEMENTS][0] = 0x80;
        sc[CStates.OPTIONS_MENU][0] = 0xA0; sc[CStates.OPTIONS_MENU][2] = 0x02; sc[CStates.OPTIONS_MENU][3] = 0x80; sc[CStates.OPTIONS_MENU][5] = 0x40; sc[CStates.OPTIONS_MENU][6] = 0x87;
        sc[CStates.VOLUME_CHANGE][0] = 0xA0; sc[CStates.VOLUME_CHANGE][2] = 0x02; sc[CStates.VOLUME_CHANGE][3] = 0x80; sc[CStates.VOLUME_CHANGE][5] = 0x40; sc[CStates.VOLUME_CHANGE][6] = 0x87;
        sc[CStates.VOLUME_CHANGE_LONG][0] = 0xA0; sc[CStates.VOLUME_CHANGE_LONG][2] = 0x02; sc[CStates.VOLUME_CHANGE_LONG][3] = 0x80; sc[CStates.VOLUME_CHANGE_LONG][5] = 0x40; sc[CStates.VOLUME_CHANGE_LONG][6] = 0x87;
        sc[CStates.PAUSE_MENU][0] = 0x20; sc[CStates.PAUSE_MENU][2] = 0x03; sc[CStates.PAUSE_MENU][3] = 0xC0; sc[CStates.PAUSE_MENU][5] = 0x40; sc[CStates.PAUSE_MENU][6] = 0x08;
        sc[CStates.VOLUME_CHANGE_PAUSE][0] = 0x20; sc[CStates.VOLUME_CHANGE_PAUSE][2] = 0x03; sc[CStates.VOLUME_CHANGE_PAUSE][3] = 0xC0; sc[CStates.VOLUME_CHANGE_PAUSE][5] = 0x40; sc[CStates.VOLUME_CHANGE_PAUSE][6] = 0x08;
        sc[CStates.OPEN_BROWSER_CONFIRM][0] = 0x0C;
        sc[CStates.BROWSER_MESSAGE][0] = 0x01;
        sc[CStates.EXIT_TO_OPEN_BROWSER_CONFIRM][0] = 0x0C;
        sc[CStates.INTRODUCE_CUSTOMER_TYPE][0] = 0x01;
        sc[CStates.CONTINUE_CAREER_QUERY][0] = 0x0C;
        sc[CStates.REMOVE_SAVE_QUERY][0] = 0x0C;
        sc[CStates.SAVE_AND_LOAD_PROLOGUE_FAILED][0] = 0x01;
        sc[CStates.SHOW_STORY][3] = 0x30;
        sc[CStates.SAVE_AND_LOAD_EPILOGUE_FAILED][0] = 0x01;
        sc[CStates.UPGRADE_MENU_TUTORIAL][0] = 0x01;
        sc[CStates.UPGRADE_MENU][2] = 0x04;
        sc[CStates.UPGRADE_INFO][0] = 0xC0;
        sc[CStates.UPGRADE_MENU_GOT_ALL][0] = 0x01;
        sc[CStates.ENTER_CAREER_END_ANIMATION][3] = 0x10;
        sc[CStates.CAREER_END_STATISTICS][0] = 0x01;
        sc[CStates.CAREER_RESULTS][0] = 0x01;
        sc[CStates.LEVEL_RESULT_SCREEN_CAREER][0] = 0x01; sc[CStates.LEVEL_RESULT_SCREEN_CAREER][1] = 0x80; sc[CStates.LEVEL_RESULT_SCREEN_CAREER][3] = 0x01;
        sc[CStates.LOAD_SUMMARY_RESOURCES_FAILED][0] = 0x01;
        sc[CStates.GAME_SUMMARY][0] = 0x01; sc[CStates.GAME_SUMMARY][1] = 0x80;
        sc[CStates.LOAD_LEVEL_INTRO_FAILED][0] = 0x01;
        sc[CStates.LEVEL_INTRO][2] = 0x40;
        sc[CStates.JUMP_TO_CAREER_DAY][0] = 0xA0;
        sc[CStates.MAIN_MENU][0] = 0x20; sc[CStates.MAIN_MENU][4] = 0x98; sc[CStates.MAIN_MENU][5] = 0xB8;
        sc[CStates.GAME][0] = 0x01; sc[CStates.GAME][1] = 0x40; sc[CStates.GAME][3] = 0x02;
        sc[CStates.LEVEL_RESULT_SCREEN_DEMO][0] = 0x01;
        sc[CStates.DEMO_OVER][0] = 0x01;
        sc[CStates.GAME_MODE_MENU][0] = 0xA0;
        sc[CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT][1] = 0x80; sc[CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT][3] = 0x01;
        sc[CStates.LEVEL_RESULT_SCREEN_TUTORIAL][2] = 0x20;
        sc[CStates.HELP_MENU][0] = 0x80; sc[CStates.HELP_MENU][2] = 0x04;
        sc[CStates.HELP_VIEW][0] = 0x80;
        sc[CStates.SPLASH_SCREEN][7] = 0x20;
        sc[CStates.INITIALIZATION_FAILED][0] = 0x01;
        sc[CStates.LANGUAGE_MENU][0] = 0xA0;
        sc[CStates.LEADERBOARD][0] = 0x80;
        sc[CStates.LOCAL_HIGH_SCORE][0] = 0x01;
        sc[CStates.MEET_THE_CAST_VIEW][0] = 0x80;
        sc[CStates.MANDATORY_UPDATE][0] = 0x0C;
        sc[CStates.RESET_GAME_CONFIRM][0] = 0x0C;
        sc[CStates.RESTART_CONFIRM][0] = 0x0C;
        sc[CStates.QUIT_CONFIRM][0] = 0x0C;
        sc[CStates.SAVING_NOT_POSSIBLE_ALERT][0] = 0x01;
        sc[CStates.SAVE_OPTIONS_FAILED][0] = 0x01;
        sc[CStates.QUIT_TO_MENU_SAVE_FAILED][0] = 0x01;
        sc[CStates.RESET_GAME_FAILED][0] = 0x01;
        sc[CStates.START_TUTORIAL_QUERY][0] = 0x0C;
        sc[CStates.TUTORIAL_MESSAGE][0] = 0x01;
        sc[CStates.LANGUAGE_SELECTION][8] = 0x02;
        // Entered as a forward move, so INITIAL_WAIT's back link is set from the state current at
        // this call.
        enterState(
           CStates.INITIAL_WAIT,
           back: false);
    }

    /// <summary>
    /// Fills the soft-key slots from the state's command bits. A command's guard is the predicate
    /// of the current state's transition for that command id, since command ids double as event
    /// types; a command with no transition passes. Example: byte 2 = 0x21 means commands 16 and 21.
    /// </summary>
    private static void addNonListCommandsForCurrentState()
    {
        byte[] cmds = _stateCommands[_currentState];
        for (int i = 0; i < COMMAND_ARRAY_SIZE; i++)
        {
            byte bits = cmds[i];
            // cmd starts at the first id of byte i and is stepped for every bit, set or not, so it
            // always equals i * 8 + j.
            int cmd = i << 3;
            for (int j = 0; j < 8; j++)
            {
                if ((bits & (1 << j)) != 0)
                {
                    int commandType = DatabaseSupport.readDatabase(CTables.COMMAND, cmd, CCommands.FIELD_TYPE);
                    // List-type commands are skipped here and become rows in
                    // resetListItemsForCurrentState. A later id of the same type overwrites an
                    // earlier one in its slot.
                    if (commandType < COMMAND_LISTITEM && invokePredicate(getTransitionData(cmd) & 0xFF))
                    {
                        _currentCommands[commandType] = cmd;

                        if (_list != null)
                        {
                            // Primary and default commands also become the list's select command;
                            // if both are present, the one with the higher id is set last.
                            if (commandType == COMMAND_PRIMARY || commandType == COMMAND_DEFAULT)
                            {
                                _list._setSelectCommand(cmd);
                            }
                        }
                    }
                }
                cmd++;
            }
        }
    }

    /// <summary>
    /// Rebuilds the list rows from the state's command bits while keeping the current selection. A
    /// command whose guard passes is shown as a normal row (style 0). A failing command is still
    /// shown if its commandType is above COMMAND_LISTITEM, with style commandType - 5: 1 heading,
    /// 2 disabled, 3 hidden. A failing plain list item is left out.
    /// </summary>
    internal static void resetListItemsForCurrentState()
    {
        if (_list == null)
        {
            return;
        }

        _list.clearButKeepSelection();

        // itemId numbers only rows that are added, so ids run from 0 without gaps even when
        // failing plain items are skipped.
        int itemId = 0;

        byte[] cmds = _stateCommands[_currentState];
        for (int i = 0; i < COMMAND_ARRAY_SIZE; i++)
        {
            byte bits = cmds[i];
            int cmd = i << 3;
            for (int j = 0; j < 8; j++)
            {
                if ((bits & (1 << j)) != 0)
                {
                    int commandType = DatabaseSupport.readDatabase(CTables.COMMAND, cmd, CCommands.FIELD_TYPE);
                    if (commandType >= COMMAND_LISTITEM)
                    {
                        if (invokePredicate(getTransitionData(cmd) & 0xFF))
                        {
                            _list.addItem(itemId++, 0, cmd, StringSupport.getCommandLabel(cmd));
                        }
                        else if (commandType > COMMAND_LISTITEM)
                        {
                            _list.addItem(itemId++, commandType - COMMAND_LISTITEM, cmd, StringSupport.getCommandLabel(cmd));
                        }
                    }
                }
                cmd++;
            }
        }
    }
    /// <summary>
    /// Clears the slot for cmd's command type, whichever command sits in it; -128 is ignored.
    /// </summary>
    internal static void removeNonListCommand(int cmd)
    {
        if (cmd == -128)
        {
            return;
        }
        int commandType = DatabaseSupport.readDatabase(CTables.COMMAND, cmd, CCommands.FIELD_TYPE);
        _currentCommands[commandType] = -128;
    }

    /// <summary>
    /// True as soon as one command's guard result disagrees with whether it is shown: a passing
    /// guard for a command not shown, or a failing guard for one that is. List-type commands are
    /// checked against the list, so a state with list commands needs its list set.
    /// </summary>
    private static bool areCommandsChanged()
    {
        byte[] cmds = _stateCommands[_currentState];
        for (int i = 0; i < COMMAND_ARRAY_SIZE; i++)
        {
            byte bits = cmds[i];
            int cmd = i << 3;
            for (int j = 0; j < 8; j++)
            {
                if ((bits & (1 << j)) != 0)
                {
                    if (invokePredicate(getTransitionData(cmd) & 0xFF))
                    {
                        if (!isCommandAdded(cmd))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (isCommandAdded(cmd))
                        {
                            return true;
                        }
                    }
                }
                cmd++;
            }
        }
        return false;
    }
    
    /// <summary>
    /// A non-list command counts as added only while it holds its type's slot; a command of the
    /// same type that lost the slot to a later id reads as not added.
    /// </summary>
    private static bool isCommandAdded(int cmd)
    {
        int commandType = DatabaseSupport.readDatabase(CTables.COMMAND, cmd, CCommands.FIELD_TYPE);
        // List-type commands are looked up in the list component, which must exist here.
        if (commandType >= COMMAND_LISTITEM)
        {
            return _list._containsCommand(cmd);
        }

        if (_currentCommands[commandType] == cmd)
        {
            return true;
        }
        return false;
    }

    private static void setTimeoutForCurrentState()
    {
        // The clock is updated first so the entry time is current rather than that of the last
        // tick.
        _clock.update();
        _entryTime = getGlobalTime();
        // The wait applies when the guard of the state's timeout transition passes, which includes
        // a state with no such transition. The wait is FIELD_OPTIONS from bit 16 up: entry 5000
        // with wait 2000 gives timeout 7000; a wait of 0 gives no timeout.
        if (invokePredicate(getTransitionData(OPERATION_UNLOAD_SPLASH_SCREEN) & 0xFF))
        {
            int wait = DatabaseSupport.readDatabase(CTables.STATE, _currentState, CStates.FIELD_OPTIONS) >> 16;
            if (wait > 0)
            {
                _timeout = _entryTime + wait;
                return;
            }
            _timeout = int.MaxValue;
        }
    }

    private static void removeNonListCommandsForCurrentState()
    {
        // Marks every slot empty with -128.
        int c = _currentCommands.Length;
        for (int i = 0; i < c; i++)
        {
            _currentCommands[i] = -128;
        }
    }

    /// <summary>
    /// Command bits per state, indexed by state id, COMMAND_ARRAY_SIZE bytes each; filled by
    /// _initializeStateMachine.
    /// </summary>
    private static byte[][] _stateCommands = new byte[][]{
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
        new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE], new byte[COMMAND_ARRAY_SIZE],
    };
    /// <summary>
    /// One clock shared by all timing in this class.
    /// </summary>
    private static readonly Clock _clock = new Clock(null);
    /// <summary>
    /// Starts at CStates.NONE until _initializeStateMachine enters the first state; enterExit sets
    /// it back.
    /// </summary>
    private static int _currentState = CStates.NONE;
    /// <summary>
    /// -1 means no pending trigger.
    /// </summary>
    private static int _lastTrigger = -1;
    /// <summary>
    /// Active command per command type, -128 when empty; the soft keys, key actions and
    /// performCommand read it.
    /// </summary>
    private static int[] _currentCommands = new int[COMMAND_TYPE_COUNT];
    /// <summary>
    /// Absolute clock time at which the state's timeout event fires; int.MaxValue means none.
    /// </summary>
    private static int _timeout = int.MaxValue;
    /// <summary>
    /// Clock time when the current state's timeout was set, at the end of entry.
    /// </summary>
    private static int _entryTime;
    /// <summary>
    /// Time of the last paint start; timeouts are checked against it.
    /// </summary>
    private static int _lastPaintTime;
    /// <summary>
    /// The internal flag collects repaint requests between paints; the public flag exposes them
    /// only during _paintView.
    /// </summary>
    private static bool _fullRepaintInternal;
    private static bool _fullRepaintPublic;
    /// <summary>
    /// Paints since the current state was entered.
    /// </summary>
    internal static int _paintsInCurrentState;
    /// <summary>
    /// True while enterState runs exit and entry work.
    /// </summary>
    private static bool _inTransition = false;
    private static TextBox _textBox;
    private static List _list;
    /// <summary>
    /// Primary command of the active component when last swapped in; -128 when none.
    /// </summary>
    private static int _lastComponentPrimaryCommand = -128;
    /// <summary>
    /// Back chain: for each state the state it was entered from, 0 when it is not on the chain.
    /// </summary>
    private static int[] _lastState = new int[CStates.COUNT];
    /// <summary>
    /// Whether the after-first-paint operation has run during this visit.
    /// </summary>
    private static bool _stateSpecificOperationAlreadyPerformed;
    /// <summary>
    /// Whether performThreadStart has been called during this visit.
    /// </summary>
    private static bool _stateSpecificThreadAlreadyStarted;
}
