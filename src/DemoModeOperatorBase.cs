/// <summary>
/// Gives fixed answers to the screen code's demo-mode questions. Resetting from the options menu is
/// allowed and no custom intro, over or on-exit screen exists, so the custom paint methods are
/// empty and UIScreens uses its alert layout. The main-menu title comes from string 93.
/// </summary>
internal abstract class DemoModeOperatorBase : DemoMode
{
    internal static bool isResetInOptionsMenuAllowedByDemoMode()
    {
        return true;
    }

    internal static bool hasCustomDemoIntroScreen()
    {
        return false;
    }

    internal static bool hasCustomDemoOverScreen()
    {
        return false;
    }

    internal static bool hasCustomDemoOnExitScreen()
    {
        return false;
    }

    internal static bool hasDemoOnExitScreen()
    {
        return false;
    }

    internal static void paintCustomDemoIntroScreen()
    {
    }

    internal static void paintCustomDemoOverScreen()
    {
    }

    internal static void paintCustomDemoOnExitScreen()
    {
    }

    internal static string getDemoModeMainMenuTitle()
    {
        return StringSupport.getString(93);
    }
}
