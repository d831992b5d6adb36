/// <summary>
/// Names the resource groups as integer ids 1 to 31, with NONE as 0, plus a per-group byte size.
/// STARTUP is the group that platform initialization loads step by step, and SPLASH is the group
/// loaded before the splash screens; both ids are passed to
/// DatabaseSupport.readResourceGroupFromDatabase.
/// </summary>
internal sealed class CResourceGroups
{
    internal const int NONE = 0;
    internal const int ALL = 1;
    internal const int ALWAYS = 2;
    internal const int STARTUP = 3;
    internal const int SPLASH = 4;
    internal const int EXIT = 5;
    internal const int BASIC = 6;
    internal const int MENU = 7;
    internal const int GAME = 8;
    internal const int GET_MORE_GAMES = 9;
    internal const int LOAD_MENU_FIRST_TIME = 10;
    internal const int STORE = 11;
    internal const int RESTORE = 12;
    internal const int RESET = 13;
    internal const int CHANGE_LANGUAGE = 14;
    internal const int LOAD_OUTRO_SPLASH = 15;
    internal const int GMG_SIMPLE = 16;
    internal const int GMG_CATALOGUE = 17;
    internal const int DEMO_MODE = 18;
    internal const int FREE_CONTENT = 19;
    internal const int PROLOGUE = 20;
    internal const int EPILOGUE = 21;
    internal const int STORY = 22;
    internal const int GAME_SUMMARY = 23;
    internal const int UPGRADE_MENU = 24;
    internal const int LEVEL_INTRO = 25;
    internal const int GAME_MUSIC1 = 26;
    internal const int GAME_MUSIC2 = 27;
    internal const int GAME_MUSIC3 = 28;
    internal const int STORY1 = 29;
    internal const int STORY2 = 30;
    internal const int TUTORIAL = 31;
    /// <summary>
    /// Equals TUTORIAL, the highest id: it counts the groups 1 to 31 and leaves NONE out.
    /// </summary>
    internal const int COUNT = 31;

    /// <summary>
    /// Unlike the ids above, this is a size: 4 bytes for each group.
    /// </summary>
    internal const int BYTES_PER_GROUP = 4;
} // CResourceGroups
