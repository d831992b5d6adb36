/// <summary>
/// Supplies debug logging and state entry points that do nothing, plus level constants and
/// debug-screen naming. The levels 1, 2, 4 and 8 are separate bits, and DEBUG_ALL (15) is their
/// union. isRunningInEmulator returns debugIsEmulator, which starts false and is not assigned
/// anywhere in this class. getDebuggerTitle and getTextForState_Debugger both build their text from
/// selectedDebugScreen plus one, so screen 0 shows as "Debugscreen 1"; the title switch has only a
/// default branch.
/// </summary>
internal abstract class Debug : Root {

    public static void DBGSTATE(System.String name)
    {
    }

    internal static void DBG_FAIL()
    {
    }

    internal static void DBG_FAIL(System.String msg)
    {
    }

    internal static void debug(System.String msg)
    {
        // Debugging not enabled.
    }

    internal static void debug(System.String msg, System.String keyword)
    {
        // Debugging not enabled.
    }

    internal static void debug(System.String msg, int type)
    {
        // Debugging not enabled.
    }

    internal static bool isRunningInEmulator()
    {
        return debugIsEmulator;
    }

    static int getDebugHints()
    {
        return 0;
    }

    internal const int DEBUG_ERROR = 1;
    internal const int DEBUG_WARNING = 2;
    internal const int DEBUG_NOTICE = 4;
    internal const int DEBUG_MESSAGE = 8;
    internal const int DEBUG_NONE = 0;
    internal const int DEBUG_ALL = 15;
    internal const int DEBUG_DEFAULT_LEVEL = 8;
    internal static readonly System.String DEBUG_KEYWORDS = "COMBO";
    internal const int DEBUG_SCREEN_COUNT = 3;

    static bool debugIsEmulator = false;
    private static bool debugCheckEmulator = true;
    internal static int selectedDebugScreen = 0;

    public void hook_tickDebugger()
    {
    }

    public static System.String getDebuggerTitle()
    {
        System.String curTitle;
        switch (selectedDebugScreen)
        {
            default:
                curTitle = "Debugscreen " + (selectedDebugScreen + 1);
                break;
        }

        return curTitle;
    }

    public System.String getTextForState_Debugger()
    {
        System.String res = "TODO: text for debug screen " + (selectedDebugScreen + 1);
        return res;
    }


    internal static void debug_resourceGroups()
    {
    }

    internal static void debug_resourceGroup(int i)
    {
    }
}
