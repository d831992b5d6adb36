/*
 * Opens an external URL through the root object's platformRequest and turns its boolean result
 * into one of the browser-open codes. A URL stored in _exitUrl can be requested again while the
 * application is being destroyed.
 */
using System;


/**
 * Utility class for launching browser external browser.
 */
internal abstract class BrowserSupport : PointerActionsSupport
{
    internal const int BROWSER_OPEN_IMMEDIATELY         = 0;

    internal const int BROWSER_OPEN_AFTER_CLOSING       = 1;

    internal const int BROWSER_OPEN_AND_CLOSE_APP       = 2;

    internal const int BROWSER_OPEN_FAIL                = 3;

    private static String _exitUrl;
    private static volatile string _browserUrl;

    /// <summary>
    /// Returns BROWSER_OPEN_AFTER_CLOSING when platformRequest reports true, otherwise
    /// BROWSER_OPEN_IMMEDIATELY; the other two codes are never returned here.
    /// </summary>
    internal static int openBrowser(String url)
    {
        if (NimbusRoot.Instance.platformRequest(url))
        {
            return BROWSER_OPEN_AFTER_CLOSING;
        }
        else
        {
            return BROWSER_OPEN_IMMEDIATELY;
        }
    }

    internal static void _openBrowserFromDestroyApp()
    {
        // Does nothing until _exitUrl has been set, so it can be called unconditionally on
        // shutdown.
        if (_exitUrl != null)
        {
            NimbusRoot.Instance.platformRequest(_exitUrl);
        }
    }

    private static void _closeAppAndLaunchBrowser(String url)
    {
        _exitUrl = url;
        NimbusMIDlet.exitGame();
        _openBrowserFromDestroyApp();
    }

    public sealed override void runThread_OpenBrowser()
    {
    }
}
