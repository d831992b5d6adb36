/// <summary>
/// Ties demo-mode behaviour to the XNA trial flag: isDemoModeEnabled reads isTrialMode, and the
/// main-menu title, expiry and expired-demo hooks go through it, while hook_unlockFullGame reads
/// the flag directly. initDemoMode loads a property file and reports failed initialization through
/// Main if the read returns false; on success it clears demoModeEnabled. The id of a browser
/// session opened from demo mode is kept in demoModeBrowserSessionId, so the class can later tell
/// whether the last session was that one, and leaving the browser resets it to -1.
/// hook_startDemoGame clears demoModeExpired, and hook_demoExpired sets it and stops game logic.
/// </summary>
internal abstract class DemoModeBase : Audio {

    internal static readonly string DEMO_MODE_RESOURCE_FILE = "/demo-mode.txt";
    internal static readonly string DEMO_MODE_ENABLED_PROPERTY = "DemoModeEnabled";
    internal static readonly string DEMO_MODE_SET_ENABLED_PROPERTY_VALUE = "TRUE";
    internal static readonly string DEMO_MODE_URL_VISIBLE_PROPERTY_PREFIX = "UrlVisible";
    internal static readonly string DEMO_MODE_URL_PROPERTY_PREFIX = "Url-";
    internal static readonly string DEMO_MODE_MENU_ITEM_PROPERTY_PREFIX = "MenuItem-";

    internal static bool demoModeEnabled = false;
    internal static string demoModeMenuItem;
    internal static string demoModeUrl;
    internal static bool demoModeExpired = false;
    internal static int demoModeBrowserSessionId = -1;
    internal const int DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS = 300;

    public sealed override void hook_unlockFullGame()
    {
        // Opens the marketplace for player one only while the game runs as a trial; otherwise the
        // call does nothing.
        if (javax.microedition.lcdui.XnaGame.instance.xnaLive.isTrialMode)
        {
          Microsoft.Xna.Framework.GamerServices.Guide.ShowMarketplace(Microsoft.Xna.Framework.PlayerIndex.One);
        }
    }

    internal static void initDemoMode() {
        bool res = ResourceLoading.readPropertyFileFromResource(DEMO_MODE_RESOURCE_FILE);
        if (res) {
            demoModeEnabled = false;
            if (demoModeEnabled)
            {
                // by default display the (country-specific) localized version
                string langCode = ((LanguageSupport)NimbusRoot.Instance).getLanguageCode();
                // in ME sprintf is not available so we take 2 steps
                StringPrimitives.initStringBuffer(DEMO_MODE_MENU_ITEM_PROPERTY_PREFIX).Append(
                    langCode);
                demoModeMenuItem = ResourceLoading.getPropertyValue(StringPrimitives.sb.ToString());

                StringPrimitives.initStringBuffer(DEMO_MODE_URL_PROPERTY_PREFIX).Append(
                    langCode);
                demoModeUrl = ResourceLoading.getPropertyValue(StringPrimitives.sb.ToString());
            }
        } else {
            // A false result from reading the property file is passed to Main.initializationFailed
            // rather than ignored.
            Main.initializationFailed("Demo mode initialization failed!");
        }
    }

    /** Returns whether the passed command is the menu item for the Web page in demo mode */
    internal static bool isDemoModeMenuItem(int cmd) {
        return (cmd == 34);
    }

    internal static string getDemoModeMenuItem() {
        return demoModeMenuItem;
    }

    internal static string getMainMenuTitleForDemoMode() {
        // Returns null outside trial mode, so callers must handle a missing title.
        return (isDemoModeEnabled()) ? DemoModeOperatorBase.getDemoModeMainMenuTitle() : null;
    }

    public void hook_enterBrowserFromDemoMode() {
        string proxy = null;  // no transparent proxy; no need to specify proxy
        // Keeps the id returned by enterBrowser so hook_wasBrowserEnteredFromDemoMode can compare
        // it with the last browser session; the cast narrows the result to int.
        demoModeBrowserSessionId = (int)Browser.enterBrowser(7, demoModeUrl,
            proxy, StringSupport.getString(-1), StringSupport.getString(98),
            StringSupport.getString(99));
    }


    public sealed override bool hook_wasBrowserEnteredFromDemoMode() {
        return Browser.wasLastBrowserSessionId(demoModeBrowserSessionId);
    }

    public sealed override void hook_exitBrowserFromDemoMode() {
        // -1 is the field's starting value and means no demo-mode browser session is open.
        demoModeBrowserSessionId = -1;
    }

    public sealed override bool hook_isDemoModeEnabled() {
        return isDemoModeEnabled();
    }
    
    public static bool isDemoModeEnabled() {
        return javax.microedition.lcdui.XnaGame.instance.xnaLive.isTrialMode;
    }

    public bool hook_isDemoModeOnExit() {
        return DemoModeOperatorBase.hasDemoOnExitScreen();
    }

    public sealed override void hook_startDemoGame() {
        // Selects game mode 0 and clears the expiry flag, so a new demo game starts unexpired.
        GameModes.selectedGameMode = 0;
        demoModeExpired = false;
    }

    public sealed override void hook_demoExpired() {
        if (isDemoModeEnabled()) {
            // Only in trial mode does this mark expiry and stop game logic; outside it the call
            // has no effect.
            demoModeExpired = true;
            Game.stopGameLogic();
        }
    }

    public sealed override bool hook_isDemoModeExpired() {
        // A trial career game counts as expired from day 2 onward: day 1 is expired only if
        // demoModeExpired was set, while day 2 is always expired.
        if ((isDemoModeEnabled())
              && GameModes.isCareerMode()
              && (GameModes.careerModeDay >= 2)) {
            return true;
        }
        if (demoModeExpired)
            return true;
        return false;
    }

    public string getTextForState_DemoIntro()
    {
        return StringSupport.getString(96);
    }

    public string getTextForState_DemoOnExit()
    {
        return StringSupport.getString(97);
    }

    public sealed override string getTextForState_DemoOver()
    {
        return StringSupport.getString(94);
    }
}
