/// <summary>
/// Integer ids 0 to 7 naming the game's lists, and COUNT, which holds their total of eight.
/// </summary>
sealed class CLists
{
	internal const int JUMP_TO_CAREER_DAY_LIST = 0;
	internal const int GAME_MODE_LIST = 1;
	internal const int HELP_LIST = 2;
	internal const int LANGUAGE_LIST = 3;
	internal const int MAIN_MENU_LIST = 4;
	internal const int OPTIONS_LIST = 5;
	internal const int PAUSE_LIST = 6;
	internal const int PLATFORM_LANGUAGE = 7;
	internal const int COUNT = 8;
}
