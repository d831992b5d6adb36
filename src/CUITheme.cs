/// <summary>
/// Type of UI for the gamr.
/// MENU:       Basic menu functionality (like a submenu in the game).
///             Back key works as going back to the previous level. All sprites painted.
/// GAME:       A game in progress. Back key works as a basic menu item. All sprites painted.
/// BLANK:      Left soft key returns, no clear at start and sprites not drawn at all.
/// OUTRO:      Like GAME, but left soft key has no functionality, clear at start.
/// DEBUGGER:   Used in debugger. Back key launches exit command.
/// GMG_CATALOGUE: UI for user-initiated non-paid apps, e.g. get more games - catalogue
/// GMG_SIMPLE:    UI for user-initiated non-paid apps, e.g. get more games - simple
/// DEMO:          UI for auto-launched paid apps, e.g. demo version
/// FREE_CONTENT:  UI for user-initiated paid apps, e.g. free content (companion apps, demos)
/// OPERATOR_INTEGRATION: UI fro operator integrations, e.g. free content, unlocked contents
/// SYSTEM:       Used to hide middleware buttons, e.g. loading leaderboard
/// </summary>
internal sealed class CUITheme
{
	internal const int MENU = 0;
	internal const int GAME = 1;
	internal const int BLANK = 2;
	internal const int OUTRO = 3;

	internal const int DEBUGGER = 4;

	internal const int GMG_CATALOGUE = 5;
	internal const int GMG_SIMPLE = 6;
	internal const int DEMO = 7;
	internal const int FREE_CONTENT = 8;
	internal const int OPERATOR_INTEGRATION = 9;
	internal const int SYSTEM = 10;
	internal const int LOADING = 11;
	internal const int STORY = 12;
	/// <summary>
	/// Value 13 is not assigned in this list.
	/// </summary>
	internal const int UPGRADEMENU = 14;
	internal const int GAME_SUMMARY = 15;
	internal const int CAREER_RESULTS = 16;
	internal const int LEVEL_INTRO = 17;
}
