/*
 * Names the program's screen and flow states as compile-time integer constants, so they can serve
 * directly as switch case labels. The non-negative states run without gaps from NONE at 0 to
 * LOAD_RESOURCES_AFTER_SELECTING_LANGUAGE at 88, and COUNT follows them. A second set, numbered
 * from -1 down to -21, sits outside that range. Three FIELD_ constants form a separate small
 * numbering of their own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Phone;

using javax.microedition.lcdui;



internal sealed class CStates
{
    /// <summary>
    /// NONE is 0, the lowest of the contiguous values, so an int field that has not been assigned
    /// yet reads as this state.
    /// </summary>
    internal const int NONE = 0;
    internal const int ABOUT_VIEW = 1;
    internal const int LOAD_ACHIEVEMENTS = 2;
    internal const int ACHIEVEMENTS = 3;
    internal const int OPTIONS_MENU = 4;
    internal const int VOLUME_CHANGE = 5;
    internal const int VOLUME_CHANGE_LONG = 6;
    internal const int PAUSE_MENU = 7;
    internal const int VOLUME_CHANGE_PAUSE = 8;
    internal const int OPEN_BROWSER_CONFIRM = 9;
    internal const int BROWSER_MESSAGE = 10;
    internal const int EXIT_TO_OPEN_BROWSER_CONFIRM = 11;
    internal const int INTRODUCE_CUSTOMER_TYPE = 12;
    internal const int CONTINUE_CAREER_QUERY = 13;
    internal const int REMOVE_SAVE_QUERY = 14;
    /// <summary>
    /// In each of the pairs 15 and 16, 21 and 22, 32 and 33, 35 and 36, 77 and 78, and 81 and 82,
    /// the _FAILED state comes directly after the state it names, one number higher.
    /// </summary>
    internal const int SAVE_AND_LOAD_PROLOGUE = 15;
    internal const int SAVE_AND_LOAD_PROLOGUE_FAILED = 16;
    internal const int LOAD_STORY = 17;
    internal const int STORY_INTRO = 18;
    internal const int STORY_FADE = 19;
    internal const int SHOW_STORY = 20;
    internal const int SAVE_AND_LOAD_EPILOGUE = 21;
    internal const int SAVE_AND_LOAD_EPILOGUE_FAILED = 22;
    internal const int UPGRADE_MENU_TUTORIAL = 23;
    internal const int UPGRADE_MENU = 24;
    internal const int UPGRADE_INFO = 25;
    internal const int UPGRADE_MENU_GOT_ALL = 26;
    internal const int ENTER_CAREER_END_ANIMATION = 27;
    internal const int CAREER_END_ANIMATION = 28;
    internal const int CAREER_END_STATISTICS = 29;
    internal const int CAREER_RESULTS = 30;
    internal const int LEVEL_RESULT_SCREEN_CAREER = 31;
    internal const int SAVE_AND_LOAD_SUMMARY_RESOURCES = 32;
    internal const int LOAD_SUMMARY_RESOURCES_FAILED = 33;
    internal const int GAME_SUMMARY = 34;
    internal const int LOAD_LEVEL_INTRO = 35;
    internal const int LOAD_LEVEL_INTRO_FAILED = 36;
    internal const int LEVEL_INTRO = 37;
    internal const int JUMP_TO_CAREER_DAY = 38;
    internal const int MAIN_MENU = 39;
    internal const int GAME = 40;
    internal const int LEVEL_RESULT_SCREEN_DEMO = 41;
    internal const int DEMO_OVER_AND_LOAD_MENU = 42;
    internal const int DEMO_OVER = 43;
    internal const int BACK_FROM_DEMO_MODE = 44;
    internal const int GAME_MODE_MENU = 45;
    internal const int ENDLESS_SHIFT_CASH_EARNED = 46;
    internal const int LEVEL_RESULT_SCREEN_ENDLESS_SHIFT = 47;
    internal const int LEVEL_RESULT_SCREEN_TUTORIAL = 48;
    internal const int HELP_MENU = 49;
    internal const int HELP_VIEW = 50;
    internal const int LOAD_SPLASH_SCREENS = 51;
    internal const int START_SPLASH_SHOW = 52;
    internal const int SPLASH_SCREEN = 53;
    internal const int SPLASH_SCREENS_SHOWN = 54;
    internal const int INTRO = 55;
    internal const int INITIALIZATION_FAILED = 56;
    internal const int LANGUAGE_MENU = 57;
    internal const int LANGUAGE_SWITCH = 58;
    internal const int LOAD_LEADERBOARD = 59;
    internal const int LEADERBOARD = 60;
    internal const int LOCAL_HIGH_SCORE = 61;
    internal const int MEET_THE_CAST_VIEW = 62;
    internal const int ENTER_MANDATORY_UPDATE = 63;
    internal const int MANDATORY_UPDATE = 64;
    internal const int RESET_GAME_CONFIRM = 65;
    internal const int OUTRO = 66;
    internal const int PAUSE_GAME = 67;
    internal const int RESTART_CONFIRM = 68;
    internal const int QUIT_CONFIRM = 69;
    internal const int RESUME_GAME = 70;
    internal const int SAVING_NOT_POSSIBLE_ALERT = 71;
    internal const int LOAD_MENU = 72;
    internal const int LOAD_GAME = 73;
    internal const int LOAD_TUTORIAL = 74;
    internal const int UNLOAD_APPLICATION = 75;
    internal const int UNLOAD_APPLICATION_AND_SAVE_OPTIONS = 76;
    internal const int SAVE_OPTIONS = 77;
    internal const int SAVE_OPTIONS_FAILED = 78;
    internal const int QUIT_TO_MAIN_MENU = 79;
    internal const int QUIT_TO_MENU_SAVE_FAILED = 80;
    internal const int RESET_GAME = 81;
    internal const int RESET_GAME_FAILED = 82;
    internal const int START_TUTORIAL_QUERY = 83;
    internal const int TUTORIAL_MESSAGE = 84;
    internal const int INITIAL_WAIT = 85;
    internal const int INITIAL_LOAD = 86;
    internal const int LANGUAGE_SELECTION = 87;
    internal const int LOAD_RESOURCES_AFTER_SELECTING_LANGUAGE = 88;
    /// <summary>
    /// COUNT is one past the highest non-negative state, which makes it the number of states from 0
    /// to 88. A state added at the end means raising COUNT so it stays one higher than the last
    /// state.
    /// </summary>
    internal const int COUNT = 89;
    /// <summary>
    /// The negative values run from -1 to -21 with no gaps or repeats. A check of state &gt;= 0
    /// &amp;&amp; state &lt; COUNT excludes every one of them.
    /// </summary>
    internal const int BACK_FROM_GET_MORE_GAMES_CATALOGUE = -1;
    internal const int CAREER_HIGH_SCORE_LIST = -2;
    internal const int DEBUGGER = -3;
    internal const int DEMO_ON_EXIT = -4;
    internal const int ENTER_CAREER_HIGH_SCORE_NAME = -5;
    internal const int ENTER_ENDLESS_SHIFT_HIGH_SCORE_NAME = -6;
    internal const int EXIT_CONFIRM = -7;
    internal const int GET_MORE_GAMES_CATALOGUE = -8;
    internal const int IN_GAME_EXIT_CONFIRM = -9;
    internal const int LEGAL_SCREEN = -10;
    internal const int LOAD_DEMO_ON_EXIT = -11;
    internal const int LOAD_FREE_CONTENT = -12;
    internal const int LOAD_GET_MORE_GAMES_CATALOGUE = -13;
    internal const int LOAD_GET_MORE_GAMES_SIMPLE = -14;
    internal const int LOAD_MENU_FROM_FREE_CONTENT = -15;
    internal const int LOAD_MENU_FROM_GET_MORE_GAMES_SIMPLE = -16;
    internal const int LOAD_UPGRADE_MENU = -17;
    internal const int OPERATOR_INTEGRATION_SCORE_UPLOAD_OK = -18;
    internal const int OPERATOR_INTEGRATION_SCORE_UPLOAD_OK_ENDLESS_SHIFT = -19;
    internal const int OPERATOR_INTEGRATION_WELCOME_SCREEN = -20;
    internal const int SOUND_SELECTION = -21;
    /// <summary>
    /// The FIELD_ values 0 to 2 reuse numbers already taken by NONE, ABOUT_VIEW and
    /// LOAD_ACHIEVEMENTS, so a FIELD_ value cannot be told apart from a state by its number alone.
    /// </summary>
    internal const int FIELD_OPERATIONS = 0;
    internal const int FIELD_OPTIONS = 1;
    internal const int FIELD_COMPONENT = 2;


}
