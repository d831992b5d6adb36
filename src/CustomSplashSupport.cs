/// <summary>
/// Shows three splash screens in fixed order: index 0 FENRARO, 1 Ixvivio, 2 Game.
/// </summary>
internal abstract class CustomSplashSupport : CustomLegalSupport, ISplashSupport
{
    private const int  _SPLASH_SCREEN_COUNT     = 3;

    /// <summary>
    /// Index 0 to 2 of the splash being shown. It only rises, by one per finished splash, and stops
    /// at 2.
    /// </summary>
    private static int      _splashToShow;
    /// <summary>
    /// Set once the last splash reports done; together with platform initialization it decides
    /// hook_isPlatformInitializedAndSplashScreensShown.
    /// </summary>
    private static bool     _splashScreensShown;
    /// <summary>
    /// Global time at which the current splash was loaded; each paint passes the splash the time
    /// elapsed since then.
    /// </summary>
    private static int      _splashStartTime;


    public override abstract void loadSplash_Game       ();
    public override abstract void loadSplash_FENRARO        ();
    public override abstract void loadSplash_Ixvivio ();
    public override abstract bool paintSplash_Game      ( int relativeTime );
    public override abstract bool paintSplash_FENRARO       ( int relativeTime );
    public override abstract bool paintSplash_Ixvivio( int relativeTime );
    public override abstract void paintState_SplashScreensShown();
    public override abstract void unloadSplash_Game     ();
    public override abstract void unloadSplash_FENRARO      ();
    public override abstract void unloadSplash_Ixvivio();


    public sealed override
    bool hook_isSplashScreensToShow()
    {
        // Sealed, so subclasses cannot turn the splash screens off.
        return  true;
    } // hook_isSplashScreensToShow


    private
    void splashScreenShown()
    {
        // With 3 screens, only indices 0 and 1 advance. The current splash is unloaded before the
        // index moves, so the unload switch picks the old screen and the load switch the new one.
        if ( _splashToShow < _SPLASH_SCREEN_COUNT - 1 )
        {
            hook_unloadSplashScreen();
            _splashToShow += 1;
            StateMachineSupport.requestFullRepaint();
            hook_loadSplashScreen();
        }
        else if ( !_splashScreensShown )
        {
            // Reached when index 2 reports done. The flag makes repeated done reports from later
            // paints refresh commands and repaint only once.
            _splashScreensShown = true;
            StateMachineSupport.refreshCommands();
            StateMachineSupport.requestFullRepaint();
        }
    } // splashScreenShown


    public sealed override
    bool hook_isPlatformInitializedAndSplashScreensShown()
    {
        // Both must hold. Platform initialization sets _platformInitialized on its own, so either
        // may finish first.
        return  LifetimeSupport._platformInitialized && _splashScreensShown;
    } // hook_isPlatformInitializedAndSplashScreensShown


    public sealed override
    void paintState_SplashScreen()
    {
        // Stays false for an index outside 0 to 2, so nothing advances then.
        bool doneShowing = false;
        switch ( _splashToShow )
        {
            case 0:
                // Each painter gets the time elapsed since hook_loadSplashScreen stamped
                // _splashStartTime, and returns true when its screen is done.
                doneShowing = ( paintSplash_FENRARO       ( StateMachineSupport.getGlobalTime() - _splashStartTime ) );
                break;
            case 1:
                doneShowing = ( paintSplash_Ixvivio( StateMachineSupport.getGlobalTime() - _splashStartTime ) );
                break;
            case 2:
                doneShowing = ( paintSplash_Game      ( StateMachineSupport.getGlobalTime() - _splashStartTime ) );
                break;
        }
        if ( doneShowing )
        {
            // Called from inside paint, so the switch to the next splash happens in the same paint
            // pass that saw the current one finish.
            splashScreenShown();
        }
    } // paintState_SplashScreen


    public sealed override
    void hook_loadSplashScreen()
    {
        switch ( _splashToShow )
        {
            case 0:
                loadSplash_FENRARO       ();
                break;
            case 1:
                loadSplash_Ixvivio();
                break;
            case 2:
                loadSplash_Game      ();
                break;
        }
        // Stamped after the load call, so time spent loading is not counted against the new
        // splash's display time.
        _splashStartTime = StateMachineSupport.getGlobalTime();
    } // hook_loadSplashScreen


    public sealed override
    void hook_unloadSplashScreen()
    {
        // Switches on the current index, which is why splashScreenShown unloads before it
        // increments.
        switch ( _splashToShow )
        {
            case 0:
                unloadSplash_FENRARO       ();
                break;
            case 1:
                unloadSplash_Ixvivio();
                break;
            case 2:
                unloadSplash_Game      ();
                break;
        }
    } // hook_unloadSplashScreen
} // CustomSplashSupport
