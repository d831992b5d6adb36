/// <summary>
/// Keeps one browser request at a time in static fields and answers the state machine's browser
/// hooks from them. enterBrowser stores the theme, URL and message texts and returns a session id.
/// The hook_tryOpen methods pass the stored URL to BrowserSupport.openBrowser and keep the status
/// it returns, and the text getters choose a message from that status. hook_enableBrowser and
/// hook_disableBrowser turn LifetimeSupport's ignoring of pause events on and off around the
/// browser step.
/// </summary>
internal abstract class Browser : UIScreens
{
    internal const bool IS_BROWSER_USED = true;

    internal static int browserSessionId;
    internal static int browserTheme;
    internal static string browserUrl;
    internal static string browserNoBrowserMsg;
    internal static string browserOpenLaterMsg;
    internal static string browserOpenConfirmMsg;
    internal static string browserAfterExitMsg;
    internal static string browserExitConfirmMsg;
    internal static int browserStatus;

    public sealed override bool hook_canOpenBrowser()
    {
        return canOpenBrowser();
    }
    public static bool canOpenBrowser()
    {
        return IS_BROWSER_USED;
    }
    public static bool mustCloseApplicationBeforeLaunchingBrowser()
    {
        return false;
    }
    public sealed override bool hook_canOpenBrowserWithoutExitingApplication()
    {
        return canOpenBrowser() && !mustCloseApplicationBeforeLaunchingBrowser();
    }

    internal static int enterBrowser(int theme, string url, string noBrowserMsg,
                                                                                      string openLaterMsg, string afterExitMsg, string exitConfirmMsg)
    {
        // The global time at entry serves as the session id, so two entries at the same global
        // time share an id.
        browserSessionId = StateMachineSupport.getGlobalTime();
        browserTheme = theme;
        browserUrl = url;
        browserNoBrowserMsg = noBrowserMsg;
        browserOpenLaterMsg = openLaterMsg;
        // Unlike the other texts, the open-confirm text is not a parameter; it is read from the
        // string table on every entry.
        browserOpenConfirmMsg =
            StringSupport.getString(-1);
        browserAfterExitMsg = afterExitMsg;
        browserExitConfirmMsg = exitConfirmMsg;

        return browserSessionId;
    }

    /// <summary>
    /// True only for the id returned by the latest enterBrowser call, because each new call
    /// overwrites the stored id.
    /// </summary>
    internal static bool wasLastBrowserSessionId(int sessionId)
    {
        return browserSessionId == sessionId;
    }

    public sealed override void hook_enableBrowser()
    {
        LifetimeSupport.setIgnorePauseEvents(true);
    }

    public sealed override void hook_tryOpenBrowser()
    {
        tryOpenBrowser(browserUrl);
    }

    public sealed override void hook_tryOpenBrowserBeforeExit()
    {
        tryOpenBrowser(browserUrl);
        Outro.skipOutro();
    }

    private static void tryOpenBrowser(string url)
    {
        // A status of 1 is what isBrowserOpeningLater reports as opening later; any other value
        // falls through to the after-exit text.
        browserStatus = BrowserSupport.openBrowser(url);
    }

    public sealed override void hook_disableBrowser()
    {
        LifetimeSupport.setIgnorePauseEvents(false);
    }

    public sealed override bool hook_isBrowserOpeningLater()
    {
        return isBrowserOpeningLater();
    }

    public sealed override bool hook_showMessageAfterExit()
    {
        return browserAfterExitMsg != null;
    }

    private static bool isBrowserOpeningLater()
    {
        return browserStatus == 1;
    }

    public static int getBrowserTheme()
    {
        return browserTheme;
    }

    public static string getBrowserTitle()
    {
        return null;
    }

    public sealed override string getTextForState_OpenBrowserConfirm()
    {
        return browserOpenConfirmMsg;
    }

    public sealed override string getTextForState_ExitToOpenBrowserConfirm()
    {
        return browserExitConfirmMsg;
    }

    /// <summary>
    /// Because IS_BROWSER_USED is true, the no-browser text is never chosen. Status 1 picks the
    /// open-later text, and any other status picks the after-exit text, which can be null, as
    /// hook_showMessageAfterExit checks.
    /// </summary>
    public sealed override string getTextForState_BrowserMessage()
    {
        if (canOpenBrowser())
        {
            if (isBrowserOpeningLater())
            {
                return browserOpenLaterMsg;
            }
            return browserAfterExitMsg;
        }
        return browserNoBrowserMsg;
    }
}
