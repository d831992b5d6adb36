/// <summary>
/// Runs platform start-up as a state machine that moves one step per call of
/// hook_tickPlatformInitialization. Six fixed states each start one support area, and the rest of
/// the range tracks progress in loading the STARTUP resource group. When the state reaches
/// PLATFORM_INITIALIZATION_STEP_COUNT, the tick marks the platform initialized, refreshes commands,
/// requests a full repaint and fires trigger 80. The class also fills the platform string table
/// from Config, loads splash resources, switches sound on or off, and writes a position number with
/// a suffix string into the end of a char buffer.
/// </summary>
internal abstract class InitializationSupport : ComponentSupport
{
    /// <summary>
    /// The done value. States 0 to 5 are the fixed steps, loading progress maps to states 7 to 22
    /// (7 plus 0 to 15), and completion jumps to 23.
    /// </summary>
    internal const int PLATFORM_INITIALIZATION_STEP_COUNT = 23;
    /// <summary>
    /// Number of progress slots that resource loading is scaled to. At full progress, numerator *
    /// 16 / denominator - 1 gives 15, the highest slot.
    /// </summary>
    private const int PLATFORM_INITIALIZATION_RESOURCE_LOADING_STEPS = 16;

    internal const int _PLATFORM_STRING_RESUME = 0;
    internal const int _PLATFORM_STRING_SELECT = 1;
    internal const int _PLATFORM_STRING_EXIT = 2;
    internal const int _PLATFORM_STRING_PAUSED = 3;
    internal const int _PLATFORM_STRING_LOADING = 4;
    internal const int _PLATFORM_STRING_LANDSCAPE_NOT_SUPPORTED = 5;
    private const int _PLATFORM_STRING_COUNT = 6;

    /// <summary>
    /// Indexed by the _PLATFORM_STRING_* constants 0 to 5 and filled by _initPlatformBasicData;
    /// until that call, every entry is null.
    /// </summary>
    internal static readonly string[]    _platformStrings = new string[ _PLATFORM_STRING_COUNT ];

    /// <summary>
    /// 0 to 5 are the fixed steps, 6 and above are resource loading, and 23 means done.
    /// </summary>
    private static int      _platformInitializationState;

    public sealed override
    void runThread_Initialization()
    {
    }

    public sealed override
    void hook_tickPlatformInitialization()
    {
        if ( _initPlatform() )
        {
            // _platformInitialized is set before the trigger fires, so
            // hook_isPlatformInitializedAndSplashScreensShown and
            // hook_monitorPlatformInitialization can see it from here on.
            LifetimeSupport._platformInitialized = true;
            StateMachineSupport.refreshCommands();
            StateMachineSupport.requestFullRepaint();
            StateMachineSupport.trigger( 80 );
        }
    } // hook_tickPlatformInitialization


    private bool _initPlatform()
    {
        switch ( _platformInitializationState )
        {
            // Each case does one subsystem and moves to the next state, so a call performs at most
            // one of these steps, in this fixed order.
            case  0: _initLanguageSupport                   (); _platformInitializationState =  1; break;
            case  1: OutfitSupport          ._initOutfitSupport    (); _platformInitializationState =  2; break;
            case  2: FontSupport            ._initFontSupport      (); _platformInitializationState =  3; break;
            case  3: _initComponentSupport                  (); _platformInitializationState =  4; break;
            case  4: _initSoundSupport                      (); _platformInitializationState =  5; break;
            case  5: StringSupport          ._initStringSupport    (); _platformInitializationState =  6; break;
            default:
                if ( ResourceSupport.tickLoadingWithAdditionalOutfits ( DatabaseSupport.readResourceGroupFromDatabase( CResourceGroups.STARTUP ), null, false ) )
                {
                    _platformInitializationState = PLATFORM_INITIALIZATION_STEP_COUNT;
                }
                else
                {
                    int numerator   = ResourceSupport._progressCurrentStep;
                    int denominator = ResourceSupport._progressStepCount;
                    // Guards the division when no step count is known yet; the state then becomes
                    // 7 + max(0, 0 - 1) = 7.
                    if ( denominator == 0 )
                    {
                        numerator   = 0;
                        denominator = 1;
                    }
                    // Multiplying before dividing keeps integer precision. Example: 5 of 10 steps
                    // gives 5 * 16 / 10 - 1 = 7, so the state is 14; max keeps early progress from
                    // dropping below 7.
                    _platformInitializationState = 7 + ( MathFunctions.max( 0, numerator * PLATFORM_INITIALIZATION_RESOURCE_LOADING_STEPS / denominator - 1 ) );
                }
                break;
        }
        return  _platformInitializationState == PLATFORM_INITIALIZATION_STEP_COUNT;
    } // _initPlatform


    internal static int getPlatformInitializationState()
    {
        return  _platformInitializationState;
    } // getPlatformInitializationState


    internal static void _initPlatformBasicData()
    {
        // These labels come from Config rather than StringSupport, whose _initStringSupport runs
        // only later, inside _initPlatform.
        _platformStrings[ _PLATFORM_STRING_RESUME          ] = Config.RESUME_BUTTON_LABEL;
        _platformStrings[ _PLATFORM_STRING_SELECT          ] = Config.SELECT_BUTTON_LABEL;
        _platformStrings[ _PLATFORM_STRING_EXIT            ] = Config.EXIT_BUTTON_LABEL;
        _platformStrings[ _PLATFORM_STRING_PAUSED          ] = Config.PAUSE_LABEL;
        _platformStrings[ _PLATFORM_STRING_LOADING         ] = Config.LOADING_LABEL;
        _platformStrings[ _PLATFORM_STRING_LANDSCAPE_NOT_SUPPORTED ] = Config.LANDSCAPE_NOT_SUPPORTED_LABEL;

        FontSupport  ._initDefaultSystemFont();
        StyleSupport ._initStyleSupport();
    } // _initPlatformBasicData


    public void hook_monitorPlatformInitialization()
    {
        // Waits until initialization is done and the current state has lasted at least 200 time
        // units, then fires trigger 80, the same trigger hook_tickPlatformInitialization fires.
        if ( LifetimeSupport._platformInitialized && StateMachineSupport.getCurrentStateTimePassed() >= 200 )
        {
            StateMachineSupport.trigger( 80 );
        }
    } // hook_monitorPlatformInitialization


    public sealed override
    void hook_loadSplashResources()
    {
        // Ticks the loading of the SPLASH group and fires trigger 77 once it reports complete.
        if ( ResourceSupport.tickLoadingWithAdditionalOutfits( DatabaseSupport.readResourceGroupFromDatabase( CResourceGroups.SPLASH ), null ) )
        {
            StateMachineSupport.trigger( 77 );
        }
    } // hook_loadSplashResources


    public
    void hook_setSoundsEnabled()
    {
        SoundSupport.setSoundOn( true );
    } // hook_setSoundsEnabled


    public
    void hook_setSoundsDisabled()
    {
        SoundSupport.setSoundOn( false );
    } // hook_setSoundsDisabled


    public virtual
    string getTextForState_SoundSelection()
    {
        return StringSupport.getString( 232 );
    } // getTextForState_SoundSelection


    /// <summary>
    /// Writes position into the tail of positionChars and returns how many characters it used; the
    /// caller reads that many from the end.
    /// </summary>
    internal static
    int updatePosition( char[] positionChars, int position )
    {
        // True for zero and positive values; only negative values get the '-' below.
        bool addHyphen = ( position >= 0 );
        position = MathFunctions.abs( position );
        // Only the last digit picks the suffix: 1, 2 and 3 map to strings 239 to 241, and any
        // other digit to 242. So 11 takes the same suffix as 1, and 20 the same as 4.
        int digit = position % 10;
        int stringId;
        switch ( digit )
        {
            case 1:   stringId = 239; break;
            case 2:   stringId = 240; break;
            case 3:   stringId = 241; break;
            default:  stringId = 242; break;
        }
        string suffix = StringSupport.getString( stringId );
        int cursor = suffix.Length;
        int posLen = 0;
        int index = positionChars.Length - 1;
        // Copies the suffix backwards from the buffer's end, which leaves it in reading order in
        // the last suffix.Length slots.
        for ( ; posLen < cursor; ++posLen )
        {
            positionChars[ index ] = suffix[ cursor - posLen - 1 ];
            --index;
        }
        // A do-while, so 0 still writes one '0'. Example: 23 writes '3' and then '2', giving "23"
        // plus the suffix and a count of suffix length + 2.
        do
        {
            positionChars[ index ] = (char)( '0' + digit );
            --index;
            position /= 10;
            digit = position % 10;
            ++posLen;
        }
        while ( position != 0 );

        if ( !addHyphen )
        {
            positionChars[ index ] = '-';
            ++posLen;
        }
        // The text starts at positionChars.Length - posLen. The buffer must hold the suffix, the
        // digits and any sign, or the index drops below 0 and the write throws.
        return  posLen;
    } // updatePosition
} // InitializationSupport
