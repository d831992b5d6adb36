/// <summary>
/// Names the junction ids as integer constants. NONE and FIELD_FIRST_CASE are both 0, and the named
/// junctions fill the unbroken run 89 to 155, counted by COUNT. Each is a C# const, so code
/// compiled against this class carries the number itself rather than a reference to the field.
/// </summary>
internal sealed class CJunctions
{
    internal const int NONE = 0;
    /// <summary>
    /// Equals NONE, so it is 0 and not 89, the lowest named junction; the ids 1 to 88 have no name
    /// here.
    /// </summary>
    internal const int FIELD_FIRST_CASE = NONE;

    /// <summary>
    /// Named ids rise by one from here, at 89, to SPLASH_SCREENS_LEFT at 155. COUNT below matches
    /// that run, so adding or removing a junction needs COUNT changed with it.
    /// </summary>
    internal const int ENTER_BROWSER = 89;
    internal const int PREPARE_OPEN_BROWSER = 90;
    internal const int TRY_OPEN_BROWSER = 91;
    internal const int EXIT_BROWSER = 92;
    internal const int ENTER_GAME2 = 93;
    internal const int CHECK_NEW_CUSTOMER_TYPES = 94;
    internal const int DEMO_ENTER_GAME = 95;
    internal const int GAME_MODE_SELECTED = 96;
    internal const int CHECK_EXISTING_CAREER = 97;
    internal const int START_NEW_CAREER = 98;
    internal const int CONTINUE_EXISTING_CAREER = 99;
    internal const int ENTER_PROLOGUE = 100;
    internal const int ENTER_STORY = 101;
    internal const int CHECK_STORY = 102;
    internal const int STORY_EXIT = 103;
    internal const int ENTER_EPILOGUE = 104;
    internal const int ENTER_UPGRADE_MENU = 105;
    internal const int UPGRADE_INFO_SELECTED = 106;
    internal const int AFTER_CAREER_LOCAL_HIGH_SCORE = 107;
    internal const int AFTER_SCORE_UPLOAD_OPERATOR_INTEGRATION = 108;
    internal const int TO_LEVEL_RESULT_SCREEN = 109;
    internal const int CHECK_IF_WAS_LAST_DAY = 110;
    internal const int CHECK_NEXT_DAY_TYPE = 111;
    internal const int CHECK_NEXT_DAY_TYPE2 = 112;
    internal const int START_STORY_DAY = 113;
    internal const int START_UPGRADE_DAY = 114;
    internal const int START_NORMAL_DAY = 115;
    internal const int ENTER_LOAD_LEVEL_INTRO = 116;
    internal const int ENTER_LOAD_LEVEL_INTRO2 = 117;
    internal const int JUMP_TO_CAREER_DAY_SELECTED = 118;
    internal const int DONT_START_TUTORIAL = 119;
    internal const int CHECK_IF_DEMO_EXPIRED = 120;
    internal const int ENTER_LOAD_MENU = 121;
    internal const int QUIT_GAME = 122;
    internal const int RETURN_FROM_BROWSER = 123;
    internal const int FROM_LEVEL_RESULT_SCREEN_TUTORIAL = 124;
    internal const int START_ENDLESS_SHIFT = 125;
    internal const int START_TUTORIAL = 126;
    internal const int ENTER_GAME = 127;
    internal const int EXIT_LOAD_MENU_RESOURCES = 128;
    internal const int EXIT_INITIALIZE_OPERATOR_INTEGRATION = 129;
    internal const int EXIT_VALIDATE_DISK_SPACE = 130;
    internal const int IS_LANGUAGE_CHANGE_NEEDED = 131;
    internal const int PREPARE_CHECK_CAREER_LOCAL_HIGHSCORE = 132;
    internal const int CHECK_HIGHSCORE = 133;
    internal const int ENTER_INITIALIZE_OPERATOR_INTEGRATION = 134;
    internal const int SCORE_UPLOAD_OPERATOR_INTEGRATION = 135;
    internal const int SCORE_UPLOAD_OPERATOR_INTEGRATION_ENDLESS_SHIFT = 136;
    internal const int CHECK_OPTIONS_SAVE_REQUIRED = 137;
    internal const int ENTER_VALIDATE_DISK_SPACE = 138;
    internal const int AFTER_LOAD_MENU = 139;
    internal const int START_GAME = 140;
    internal const int QUIT_TO_MENU = 141;
    internal const int AFTER_QUIT = 142;
    internal const int PLAY_SELECTED = 143;
    internal const int AFTER_TUTORIAL_MESSAGE = 144;
    internal const int EXIT_INITIAL_LOAD = 145;
    internal const int EXIT_LEGALS = 146;
    internal const int EXIT_LANGUAGE_SELECTION = 147;
    internal const int EXIT_SOUND_SELECTION = 148;
    internal const int EXIT_SPLASH_SCREENS = 149;
    internal const int ENTER_INITIAL_LOAD = 150;
    internal const int ENTER_LANGUAGE_SELECTION = 151;
    internal const int ENTER_LEGALS = 152;
    internal const int ENTER_SOUND_SELECTION = 153;
    internal const int ENTER_SPLASH_SCREENS = 154;
    internal const int SPLASH_SCREENS_LEFT = 155;

    /// <summary>
    /// Counts the named ids 89 through 155: 155 - 89 + 1 = 67. NONE is not included.
    /// </summary>
    internal const int COUNT = 67;
} // CJunctions
