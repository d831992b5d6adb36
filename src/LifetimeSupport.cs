/*
 * Drives the application's life cycle through a static super-state. It is NOT_STARTED at first,
 * SUSPENDED during start-up, RUNNING once _startAppImpl runs, and SUSPENDED again when a pause
 * arrives. Start, destroy, pause, hide, show, tick and paint all take NimbusRoot.NIMBUS_LOCK,
 * while the *Impl helpers and _resumeFromSuspendedState do not lock themselves. Within this class,
 * _startAppImpl and _pauseAppImpl alone move between RUNNING and SUSPENDED; each resets input and
 * starts or stops the state machine and the main loop. A paint draws the frame, a curtain over it
 * while suspended, the check results, and an on-screen keypad opened by a timed pointer sequence
 * in the top-left corner.
 */
using javax.microedition.lcdui;

using Font  = javax.microedition.lcdui.Font;


internal abstract class LifetimeSupport : CustomSplashSupport
{
    /// <summary>
    /// Start-up moves straight from NOT_STARTED to SUSPENDED, so the SUSPENDED check in
    /// _startAppImpl passes and switches the app to RUNNING.
    /// </summary>
    internal const int APPLICATION_SUPER_STATE_NOT_STARTED      = 0;
    internal const int APPLICATION_SUPER_STATE_RUNNING          = 1;
    internal const int APPLICATION_SUPER_STATE_SUSPENDED        = 2;

    private static int _hideNotifyCount = 0;

    internal static bool   firstShowNotify = true;

    private static long _lastVmStopCheckTime;
    private static long _lastHideNotifyCallTime;
    private static long _lastSuspendTime;
    internal static int    tickNumber;

    /// <summary>
    /// Either of the two ignore flags makes _pauseAppImpl return at once, so no pause, hide or
    /// VM-stop call suspends the app while one is set.
    /// </summary>
    private static bool   _ignorePauseEvents;
    private static bool   _systemIgnorePauseEvents;
    /// <summary>
    /// When set, _showNotify resumes before it repaints. Without it, the repaint happens while
    /// still suspended, so the curtain shows first.
    /// </summary>
    private static bool   _ignorePauseCurtain;

    /// <summary>
    /// Volatile, so a read from any thread sees the latest write.
    /// </summary>
    internal static volatile int  _applicationSuperState = APPLICATION_SUPER_STATE_NOT_STARTED;
    internal static          bool pauseSounds = true;

    /// <summary>
    /// Set by InitializationSupport when its steps finish; _nimbusDestroyApp checks it to skip
    /// stopping sounds before initialization.
    /// </summary>
    internal static volatile bool _platformInitialized              = false;

    /// <summary>
    /// Progress 0 to 4 through the keypad-opening pointer sequence, and the global time of its last
    /// step.
    /// </summary>
    private static int      _pointerCheatState;
    private static int      _pointerCheatTime;


    public override
    void pauseApp()
    {
        // Tick and paint hold this same lock for their whole bodies, so a pause cannot land
        // halfway through either.
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            _pauseAppImpl();
        }
    } // pauseApp


    private static
    bool _isVmStopDetectionEnabled( long now )
    {
        return true;
    } // _isVmStopDetectionEnabled


    public override
    void runThread_VmStopDetection()
    {
    } // runThread_VmStopDetection


    internal static
    void _detectVmHalt()
    {
    } // _detectVmHalt


    internal static
    void _tick()
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            // Counts the tick, then runs buffered commands before audio commands.
            ++tickNumber;
            NimbusRoot.Instance._performBufferedCommands();
            SoundSupport         ._tickAudioCommands ();
        }
    } // _tick


    internal static
    void _showNotify()
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            if ( _ignorePauseCurtain )
            {
                _resumeFromSuspendedState();
            } // if

            // If the app is still suspended here, this repaint draws the curtain, because
            // _paintAppCanvas draws it whenever the super-state is SUSPENDED.
            NimbusRoot.appCanvas._repaintGraphics();

            // If the flag path has already resumed, _startAppImpl changes nothing on this second
            // call, as the state is no longer SUSPENDED, but applicationResumed is still called
            // again.
            _resumeFromSuspendedState();
        }
    } // _showNotify


    internal static
    void _hideNotify()
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            // Hiding is handled as a pause and is held back by the same ignore flags.
            _pauseAppImpl();
        }
    } // _hideNotify


    internal static
    void _resumeFromSuspendedState()
    {
        // false marks a resume, so _startAppImpl repaints at once.
        _startAppImpl( false );
        NimbusRoot.Instance.applicationResumed();
    } // _resumeFromSuspendedState


    internal static
    void _flashDummyCanvas()
    {
    } // _flashDummyCanvas


    internal static
    void _paintAppCanvas( NimbusGraphics g, int w, int h )
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            // The open keypad lies over the frame, so it takes a press on its keys before the
            // frame's own elements can (the game's world acts on press); it is painted again on top.
            if ( _pointerCheatState == 4 )
                _paintPointerDebugEntryScreen( g );
            NimbusRoot.Instance._paintFrame( g, w, h );

            // While suspended (painting the frame can suspend the app too) the curtain is drawn
            // over that same frame.
            if ( isApplicationSuspended() )
            {
                NimbusRoot.Instance._prePaint( g );
                _paintApplicationSuspendedCurtain( g );
                NimbusRoot.Instance._postPaint();
            }

            FontSupport  ._paintFontCheckResults  ( g, w, h );
            StringSupport._paintStringCheckResults( g, w, h );
            // Runs on every paint: it advances the opening sequence, draws the open keypad on top,
            // or restarts the sequence on a stray press.
            _paintPointerDebugEntryScreen( g );
        }
    } // _paintAppCanvas


    /// <summary>
    /// Points LayoutSupport.graphics at g for the whole call and restores the saved value at the
    /// end; there is no early return in between.
    /// </summary>
    private static
    void _paintPointerDebugEntryScreen( NimbusGraphics g )
    {
        NimbusGraphics layoutSupportGraphics = LayoutSupport.graphics;
        LayoutSupport.graphics = g;

        // The opening sequence, all inside the top-left 100 by 60 area: a press (0 to 1), a
        // release at least 3000 after it (1 to 2), a press within 1000 (2 to 3), and a release
        // within 1000 (3 to 4, keypad open). Each step stamps _pointerCheatTime.
        if ( ( ( _pointerCheatState == 0 && PointerSupport.isPointerPressed() ) ||
               ( _pointerCheatState == 1 && PointerSupport.isPointerReleased() && StateMachineSupport.getGlobalTime() >= _pointerCheatTime + 3000 ) ||
               ( _pointerCheatState == 2 && PointerSupport.isPointerPressed  () && StateMachineSupport.getGlobalTime() <= _pointerCheatTime + 1000 ) ||
               ( _pointerCheatState == 3 && PointerSupport.isPointerReleased () && StateMachineSupport.getGlobalTime() <= _pointerCheatTime + 1000 ) ) &&
             PointerSupport.px < 100 && PointerSupport.py < 60 )
        {
            ++_pointerCheatState;
            _pointerCheatTime = StateMachineSupport.getGlobalTime();
        }
        else if ( _pointerCheatState == 4 )
        {
            // Opens a 600 by 360 panel at (100, 60) with a faint dark fill; the keys are laid out
            // inside it.
            g.enterElement( 100, 60, 600, 360 );
            g.setARGBColor( 0x11000000 );
            g.fillRect( 0, 0, g.getElementWidth(), g.getElementHeight() );
            // Three columns (i) by five rows (j), with k = j * 3 + i numbering keys row by row. 0
            // to 8 give '1' to '9', 9 gives '*', 10 '0', 11 '#' and 13 'ok'; 12 and 14 are
            // skipped. Example: i 1 and j 2 give k 7, the key '8'.
            for ( int i = 0 ; i <= 2 ; ++i )
            {
                for ( int j = 0; j <= 4; j++ )
                {
                    int k      = j * 3 + i;
                    char keyChar;
                    if ( k < 9 )
                    {
                        keyChar = (char)( 0x31 + k );
                    }
                    else if ( k == 9 )
                    {
                        keyChar = '*';
                    }
                    else if ( k == 10 )
                    {
                        keyChar = '0';
                    }
                    else if ( k == 11 )
                    {
                        keyChar = '#';
                    }
                    else if ( k == 13 )
                    {
                        keyChar = ' ';
                    }
                    else
                    {
                        continue;
                    }
                    // Each cell is a quarter of the panel wide and a sixth high; columns start at
                    // 1/16 and step by 5/16 of the width, rows start at 1/36 and step by 7/36 of
                    // the height, added to the current translation. For a 600 by 360 panel, column
                    // 1 starts 37 + 187 = 224 in, and row 2 starts 10 + 140 = 150 down.
                    g.enterElement( g.getTranslateX() + g.getElementWidth() / 16 + i * ( g.getElementWidth() * 5 / 16 ), g.getTranslateY() + g.getElementHeight() / 36 + j * ( g.getElementHeight() * 7 / 36 ), g.getElementWidth() / 4, g.getElementHeight() / 6 );
                    string keyLabel;
                    if ( k == 13 )
                    {
                        keyLabel = "ok";
                    }
                    else
                    {
                        keyLabel = "" + keyChar;
                    }
                    // A press inside the cell gives it a darker fill. Keys below 12 are sent as
                    // key presses and the pointer input is reset; 'ok' closes the keypad by
                    // setting the sequence back to 0, without resetting pointer input.
                    if ( PointerSupport.isPointerPressed() && g.isInsideElement( PointerSupport.px, PointerSupport.py ) )
                    {
                        g.setARGBColor( unchecked( (int)0x88000000 ) );
                        g.fillRect( 0, 0, g.getElementWidth(), g.getElementHeight() );

                        if ( k < 12 )
                        {
                            KeySupport._keyPressed( keyChar );
                            PointerSupport.resetPointerInput();
                        }
                        else if ( k == 13 )
                        {
                            _pointerCheatState = 0;
                            _pointerCheatTime = 0;
                        }
                        StateMachineSupport.requestFullRepaint();
                    }
                    else
                    {
                        g.setARGBColor( 0x77ffffff );
                        g.fillRect( 0, 0, g.getElementWidth(), g.getElementHeight() );

                        g.drawStringInElement( FontSupport._getPlatformFont( true ), keyLabel, Graphics.HCENTER | Graphics.VCENTER  );
                    }
                    g.exitElement();
                }
            }
            g.exitElement();
        } // if 4
        else if ( PointerSupport.isPointerPressed() )
        {
            _pointerCheatState = 0;
            _pointerCheatTime = 0;
        }
        LayoutSupport.graphics = layoutSupportGraphics;
    } // _paintPointerDebugEntryScreen


    private static
    void _paintApplicationSuspendedCurtain( NimbusGraphics g )
    {
        // Paints through the root with paintBackground true; g is not passed on.
        NimbusRoot.Instance.paintSuspendedCurtain( true );
    } // _paintApplicationSuspendedCurtain


    internal static
    bool isApplicationSuspended()
    {
        return  _applicationSuperState == APPLICATION_SUPER_STATE_SUSPENDED;
    } // isApplicationSuspended


    internal static
    void _startAppImpl( bool firstStart )
    {
        // Input is cleared on every call, even when the state is not SUSPENDED and nothing else
        // happens.
        KeySupport   .resetAllActions();
        KeySupport   .resetAllKeys();
        PointerSupport.resetPointerInput();
        if ( _applicationSuperState == APPLICATION_SUPER_STATE_SUSPENDED )
        {
            _applicationSuperState = APPLICATION_SUPER_STATE_RUNNING;
            StateMachineSupport._startStateMachine();
            NimbusRoot. Instance._startMainLoop   ();
            StateMachineSupport.requestFullRepaint();

            // The first start does not force a repaint here, while a resume repaints at once.
            if ( !firstStart )
            {
                NimbusRoot.appCanvas._repaintGraphics();
            }
        }
    } // _startAppImpl


    internal static
    void setIgnorePauseEvents( bool state )
    {
        _ignorePauseEvents = state;
    } // setIgnorePauseEvents


    internal static
    void _setSystemPauseEventIgnoreState( bool state )
    {
        _systemIgnorePauseEvents = state;
    } // _setSystemPauseEventIgnoreState


    internal static
    void setIgnorePauseCurtain( bool state )
    {
        _ignorePauseCurtain = state;
    } // setIgnorePauseCurtain


    internal static
    void _pauseAppImpl()
    {
        if ( _systemIgnorePauseEvents || _ignorePauseEvents )
        {
            return;
        }

        // Only RUNNING pauses, so a second pause or hide while suspended, or one before start,
        // changes nothing.
        if ( _applicationSuperState == APPLICATION_SUPER_STATE_RUNNING )
        {
            _applicationSuperState = APPLICATION_SUPER_STATE_SUSPENDED;

            KeySupport.resetAllActions();
            KeySupport.resetAllKeys();
            PointerSupport.resetPointerInput();

            // The repaint request comes first, then the state machine and main loop stop, commands
            // update and the root is told; the final repaint runs with the state already
            // SUSPENDED, so it draws the curtain.
            StateMachineSupport.requestFullRepaint();
            StateMachineSupport   ._pauseStateMachine();
            NimbusRoot.Instance._pauseMainLoop();
            NimbusRoot.Instance._commandsChanged();
            NimbusRoot.Instance.applicationPaused();
            NimbusRoot.appCanvas._repaintGraphics();
        } // if
    } // _pauseAppImpl


    internal static
    void _vmStopDetected()
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            _pauseAppImpl();
        }
    } // _vmStopDetected


    protected virtual
    void _nimbusDestroyApp( bool unconditional )
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            // The state machine and main loop stop even if initialization never finished; only
            // stopping sounds is skipped then.
            StateMachineSupport._stopStateMachine();
            _stopMainLoop();

            if ( !_platformInitialized )
            {
                return;
            } // we destroy app before we have a chance to initialize it...
            SoundSupport._stopAllSoundsInstantly();
        }
    } // destroyApp


    protected virtual
    void _nimbusStartApp()
    {
        lock ( NimbusRoot.NIMBUS_LOCK )
        {
            // Runs only once. A later startApp finds RUNNING or SUSPENDED and does nothing, and in
            // this class only _showNotify leads to _resumeFromSuspendedState.
            if ( _applicationSuperState == APPLICATION_SUPER_STATE_NOT_STARTED )
            {
                _applicationSuperState = APPLICATION_SUPER_STATE_SUSPENDED;

                // The cast to Main throws if the running instance is not a Main.
                NimbusRoot.  _initializeRoot               ( (Main) this );
                InitializationSupport._initPlatformBasicData   ();
                _initializeMainControl     ();
                DatabaseSupport._initializeDatabase();
                _initializeCommandSupport  ();
                StateMachineSupport._initializeStateMachine();
                NimbusRoot.Instance.initializeAtPlatformStartup();
                NimbusRoot.appCanvas._makeCurrent( NimbusRoot.display );

                // true skips the immediate repaint that a resume would make.
                _startAppImpl( true );
            } // if - app startUp
        } // lock - NimbusApp
    } // startApp
} // LifetimeSupport
