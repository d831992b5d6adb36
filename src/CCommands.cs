/// <summary>
/// Holds integer command identifiers as compile-time constants: a sentinel, then a contiguous run
/// of ids from 0 to 66, followed by three small field offsets. Because the values are const, they
/// are copied into each place that uses them, so renumbering means rebuilding everything that
/// references them.
/// </summary>
internal sealed class CCommands
{
	/// <summary>
	/// Sentinel kept outside the 0..COUNT-1 range of real ids, so it can never match a command.
	/// </summary>
	internal const int NONE = -128;

	internal const int OK = 0;

	internal const int OK_NO_FIRE = 1;

	internal const int YES = 2;

	internal const int NO_CMD = 3;

	internal const int DELETE_CMD = 4;

	internal const int SELECT = 5;

	internal const int SELECT_UPGRADE = 6;

	internal const int BACK = 7;

	internal const int CLOSE = 8;

	internal const int EXIT = 9;

	internal const int SKIP = 10;

	internal const int SKIP_ON_BACK = 11;

	internal const int DONE_ON_BACK = 12;

	internal const int MORE = 13;

	internal const int PAUSE = 14;

	internal const int MENU = 15;

	internal const int RESUME = 16;

	internal const int TOGGLE = 17;

	internal const int VIEW = 18;

	internal const int GET_IT = 19;

	internal const int PLAY = 20;

	internal const int CONTINUE = 21;

	internal const int START = 22;

	internal const int RESTART = 23;

	internal const int RETRY = 24;

	internal const int USE_SPICE = 25;

	internal const int INFO = 26;

	internal const int NEXT = 27;

	internal const int STORY_CONTINUE = 28;

	internal const int STORY_SKIP = 29;

	internal const int RESTART_LEVEL_LIST_ITEM = 30;

	internal const int SOUNDS_LIST_ITEM = 31;

	internal const int MUSIC_LIST_ITEM = 32;

	internal const int EFFECTS_LIST_ITEM = 33;

	internal const int GET_THE_GAME_LIST_ITEM = 34;

	internal const int PLAY_DEMO_LIST_ITEM = 35;

	internal const int PLAY_MENU_LIST_ITEM = 36;

	internal const int OPTIONS_LIST_ITEM = 37;

	internal const int HIGH_SCORE_LIST_ITEM = 38;

	internal const int MEET_THE_CAST_LIST_ITEM = 39;

	internal const int MORE_GAMES_CATALOGUE_LIST_ITEM = 40;

	internal const int MORE_GAMES_SIMPLE_LIST_ITEM = 41;

	internal const int FREE_CONTENT_LIST_ITEM = 42;

	internal const int ACHIEVEMENTS_LIST_ITEM = 43;

	internal const int LEADERBOARD_LIST_ITEM = 44;

	internal const int UNLOCK_FULL_GAME_LIST_ITEM = 45;

	internal const int HELP_LIST_ITEM = 46;

	internal const int HELP_AND_OPTIONS_LIST_ITEM = 47;

	internal const int ABOUT_LIST_ITEM = 48;

	internal const int LANGUAGE_LIST_ITEM = 49;

	internal const int RESET_GAME_LIST_ITEM = 50;

	internal const int QUIT_TO_MENU_LIST_ITEM = 51;

	internal const int EXIT_GAME_LIST_ITEM = 52;

	internal const int RESUME_GAME_LIST_ITEM = 53;

	internal const int DEBUGGER_LIST_ITEM = 54;

	internal const int JUMP_TO_CAREER_DAY_LIST_ITEM = 55;

	internal const int PLATFORM_YES = 56;

	internal const int PLATFORM_NO = 57;

	internal const int PLATFORM_MORE = 58;

	internal const int PLATFORM_BACK = 59;

	internal const int PLATFORM_ACCEPT = 60;

	internal const int PLATFORM_START = 61;

	internal const int PLATFORM_YES_MENU = 62;

	internal const int PLATFORM_NO_MENU = 63;

	/// <summary>
	/// Shares the value 64 with PLATFORM_RESUME, so ids 64 to 66 are at or above this mark and ids
	/// 0 to 63 are below it.
	/// </summary>
	internal const int _FIRST_INTERNAL_COMMAND = 64;

	internal const int PLATFORM_RESUME = 64;

	internal const int PLATFORM_SELECT = 65;

	internal const int PLATFORM_EXIT = 66;

	/// <summary>
	/// One past the highest id (66) and equal to the number of ids 0..66, so it can serve as an
	/// array length indexed by command id. NONE must not be used as such an index.
	/// </summary>
	internal const int COUNT = 67;

	/// <summary>
	/// A separate zero-based series, not command ids. Their values 0, 1 and 2 coincide with OK,
	/// OK_NO_FIRE and YES, so they must not be mixed with command values.
	/// </summary>
	internal const int FIELD_TYPE = 0;

	internal const int FIELD_STRING_ID = 1;

	internal const int FIELD_STATES = 2;
}
