/// <summary>
/// Tracks which raw key codes and game actions are held as bitsets, passes each press through
/// soft-key handling, cheat-code entry and the state machine, and paints an on-screen digit keypad
/// whose touches become the same press and release calls. Press and release handlers run under
/// NimbusRoot.NIMBUS_LOCK. A release that arrives in the same tick as its press is only queued, so
/// the press stays visible until _commitKeyReleases applies the queue. The scroll helpers clear
/// held keys and actions after every move.
/// </summary>
abstract class KeySupport : CommandSupport {
  /// <summary>
  /// Holds -1 while no cheat entry runs; the start key sets it to 0, and each later digit is
  /// shifted in as a 4-bit nibble.
  /// </summary>
  private static int _cheatCode = -1;

    private const int KEY_CODE_ARRAY_SIZE = 64;
    private const int MIN_KEY_CODE = -255;
    private const int MAX_KEY_CODE = 255;
    private const int CHEAT_START_KEY = 42;
    private const int CHEAT_END_KEY = 35;
    private const bool USE_SAME_KEY_FOR_CHEAT_START_AND_END = false;

    /// <summary>
    /// Each set has 512 bits: key code k uses byte (k &amp; 511) &gt;&gt; 3, bit k &amp; 7. Codes
    /// 0..255 take bits 0..255 and -255..-1 wrap to 257..511, so each code in range has its own
    /// bit. This set marks codes currently held.
    /// </summary>
    private static byte[] _keyPresses   = new byte[64];
    /// <summary>
    /// Codes pressed since the last _commitKeyReleases; a release of one of these goes into
    /// _keyReleases instead of clearing the held bit.
    /// </summary>
    private static byte[] _keyPressesOnCurrentTick   = new byte[64];
    private static byte[] _keyReleases  = new byte[64];

    /// <summary>
    /// Keypad labels in row-major order, three per row; _virtualCharCodes holds the matching key
    /// code at the same index, which is the character code of that label.
    /// </summary>
    private static readonly char[] _virtualChars = {
        '1', '2', '3', '4', '5', '6', '7', '8', '9', '*', '0', '#'
    };
    private static readonly int[] _virtualCharCodes = {
        49, 50, 51,
        52, 53, 54,
        55, 56, 57,
        42, 48, 35
    };
    private static bool[] _pressedVirtualButtons = new bool[12];

    internal static bool isBufferedKeyPressed(int keyCode)
    {
        if ((keyCode != 0) && (keyCode >= MIN_KEY_CODE) && (keyCode <= MAX_KEY_CODE))
        {
            int key_shift = (keyCode & 255) >> 3;
            int key_mask = keyCode & 7;
            return ((_keysPressedInKeyEventBuffer[key_shift] & 1 << key_mask) != 0);
        }
        return false;
    }

    internal static void consumeNextKeyEvent()
    {
        DebugSupport.ASSERT(false, "Trying to call consumeNextKeyPress() when Config.USE_KEY_EVENT_BUFFER == false");
    }

    internal static int peekNextKeyEventType()
    {
        DebugSupport.ASSERT(false, "Trying to call peekNextKeyEventType() when Config.USE_KEY_EVENT_BUFFER == false");
        return 0;
    }

    internal static int peekNextKeyCode()
    {
        DebugSupport.ASSERT(false, "Trying to call peekNextKeyCode() when Config.USE_KEY_EVENT_BUFFER == false");
        return 0;
    }

    internal const int KEY_EVENT_BUFFER_SIZE = 0;
      internal const int KEY_EVENT_SIGN_MASK = 32768;
      internal const int KEY_EVENT_TYPE_MASK = 16384;
      internal const int KEY_EVENT_ABS_VALUE_MASK = 16383;

    private static short[] _keyEventBuffer = new short[KEY_EVENT_BUFFER_SIZE];
    private static byte[]  _keysPressedInKeyEventBuffer = null;
    private static int     _keyEventBufferReadIndex = -1;

      internal static void resetKeyEventBuffer()
      {
        DebugSupport.ASSERT(false, "Trying to call resetKeyEventBuffer() when Config.USE_KEY_EVENT_BUFFER == false");
    }

    /// <summary>
    /// Bit n is set while game action n counts as held; the two fields below play the roles of
    /// _keyPressesOnCurrentTick and _keyReleases for actions.
    /// </summary>
    private static long _actions;
    private static long _actionsOnCurrentTick;
    private static long _actionReleases;

    // DEBUG STUFF

    internal const int KEY_DEBUG_BUFFER_SIZE = 0;


    internal static int[] _keyDebugEventBuffer = new int[KEY_DEBUG_BUFFER_SIZE];
    internal static int[] _keyDebugCodeBuffer  = new int[KEY_DEBUG_BUFFER_SIZE];
    internal static int   _nextKeyBufferIndex   = 0;

    internal const int KEY_EVENT_NONE    = 0;
    internal const int KEY_EVENT_PRESS   = 1;
    internal const int KEY_EVENT_RELEASE = 2;

        /// <summary>
        /// Clears only the held actions, and resetAllKeys only the held keys; per-tick presses and
        /// queued releases are kept.
        /// </summary>
        internal static void resetAllActions()
        {
            _actions = 0;
        }

        internal static void resetAllKeys()
        {
            for (int i = 64; --i >= 0; ) {
                _keyPresses[i] = 0;
            }
        }

    static int     _lastSoftKeyPress;

    static int _lastKeyPressTime;
    static int _lastKeyReleaseTime;
    static int _lastSoftKeyPressTime;

    internal static int getLastKeyPressTime()
    {
        return _lastKeyPressTime;
    }

    internal static int getLastKeyReleaseTime()
    {
        return _lastKeyReleaseTime;
    }

    internal static void resetKeyPressTimes()
    {
        _lastKeyPressTime   = 0;
        _lastKeyReleaseTime = 0;
    }

    /// <summary>
    /// Returns the last press time, negated when latestActionTime equals it and the key was either
    /// released afterwards or continuousActionDelay has not yet passed. Example: press and
    /// latestActionTime 1000, no release, delay 300: at time 1100 the gap is 100, giving -1000; at
    /// 1400 the gap is 400, giving 1000.
    /// </summary>
    internal static int shouldDoDelayedKeyDrivenAction(int latestActionTime, int continuousActionDelay)
    {
        int time = StateMachineSupport.getGlobalTime();

        int lastKeyPressTime = getLastKeyPressTime();
        int lastKeyReleaseTime = getLastKeyReleaseTime();

        if (latestActionTime == lastKeyPressTime) {
            if (lastKeyPressTime < lastKeyReleaseTime ||
                time - lastKeyPressTime < continuousActionDelay)
            {
                return -lastKeyPressTime;
            }
        }
        return lastKeyPressTime;
    }

    private static int _keyEventBufferWriteIndex = 0;

    internal static bool _isKeyPressed(int keyCode)
    {
        // Codes outside -255..255 read as not pressed. Example: code 50 is byte 6, bit 2; code -1
        // masks to 511, which is byte 63, bit 7.
        if (keyCode >= MIN_KEY_CODE && keyCode <= MAX_KEY_CODE) {
            int key_shift = (keyCode & 511) >> 3;
            int key_mask = keyCode & 7;
            return ((_keyPresses[key_shift] & (1 << key_mask)) != 0);
        }
        return false;
    }

    internal static bool _isActionSet(int action)
    {
        return (_actions & (1L << action)) > 0;
    }

    internal static void _resetAction(int action)
    {
        _actions &= ~(1L << action);
    }

    internal static void _resetKey(int keyCode)
    {
        if (keyCode >= MIN_KEY_CODE && keyCode <= MAX_KEY_CODE) {
            int key_shift = (keyCode & 511) >> 3;
            int key_mask = keyCode & 7;
            _keyPresses[key_shift] &= (byte)~(1 << key_mask);
        }
    }

    /// <summary>
    /// Applies queued releases to both held sets, then clears the queues and the per-tick records,
    /// so a release arriving after this call takes effect at once.
    /// </summary>
    internal static void _commitKeyReleases()
    {
        _actions &= ~(_actionReleases);
        _actionReleases = 0;
        _actionsOnCurrentTick = 0;

        for (int i = 64; --i >= 0; ) {
            _keyPresses[i] &= (byte)~(_keyReleases[i]);
            _keyReleases[i] = 0;
            _keyPressesOnCurrentTick[i] = 0;
        }
    }

    /// <summary>
    /// The extra arguments are unused; _keyPressed takes the same lock again, which C# allows for
    /// the thread already holding it.
    /// </summary>
    internal static void _recordableKeyPressed(int keyCode, int vkey, char c, int captureCount, bool toggleVideo)
    {
        lock (NimbusRoot.NIMBUS_LOCK) 
        {
            _keyPressed(keyCode);
        }        
    }

    internal static void _keyPressed(int keyCode)
    {
        lock (NimbusRoot.NIMBUS_LOCK) 
        {
            if (keyCode == 0) {
                return;
            }

            _lastKeyPressTime = StateMachineSupport.getGlobalTime();

            if (keyCode >= MIN_KEY_CODE && keyCode <= MAX_KEY_CODE) {
                int key_shift = (keyCode & 511) >> 3;
                int key_mask = keyCode & 7;
                // Setting the per-tick bit and clearing any queued release means a press, release
                // and press within one tick ends with the key held.
                _keyPressesOnCurrentTick[key_shift] |= (byte)(1 << key_mask);
                _keyPresses[key_shift] |= (byte)(1 << key_mask);
                _keyReleases[key_shift] &= (byte)~(1 << key_mask);
            }

            // A consumed soft key stops here: its raw bit stays set, but no action bit, cheat
            // tracking or state-machine event follows.
            if (NimbusRoot.Instance._handleSoftKey(keyCode)) {
                return;
            }
            int action = _getGameAction(keyCode);
            // Action 8 from the code mapping is discarded; action 8 is set only when control
            // lookup 1 reports a control for this code, overriding any other action.
            if (action == 8) {
                action = 0;
            }
            if (ControlSupport.getControlForKeyCode(1, keyCode) != 0)  // hack!
            {
                action = 8;
            }
            if (action != 0) {
                _actionsOnCurrentTick |= (1L << action);
                _actions              |= (1L << action);
                _actionReleases       &= ~(1L << action);
            }

            //
            // DO CHEAT DETECTION AND STATE MACHINE PROCESSING
            //

            _checkCheat(keyCode);

            // After cheat tracking, the first handler that accepts the key ends processing: the
            // last trigger, then the action event if there is an action, then trigger 82.
            if (StateMachineSupport._executeLastTrigger()) {
                return;
            }

            if (action != 0 && StateMachineSupport._sendActionEvent(action)) {
                return;
            }

            StateMachineSupport._triggerNow(82);
        }
    }

    internal static void _recordableKeyReleased(int keyCode, int vkey, char c)
    {
        lock (NimbusRoot.NIMBUS_LOCK) 
        {
            _keyReleased(keyCode);
        } 
    }

    internal static void _keyReleased(int keyCode)
    {
        lock (NimbusRoot.NIMBUS_LOCK) 
        {
            if (keyCode == 0) {
                return;
            }

            _lastKeyReleaseTime = StateMachineSupport.getGlobalTime();

            if (keyCode >= MIN_KEY_CODE && keyCode <= MAX_KEY_CODE) {
                int key_shift = (keyCode & 511) >> 3;
                int key_mask = keyCode & 7;
                // For a key pressed in this same tick the release is queued, so readers still see
                // it held until _commitKeyReleases; otherwise the bit clears now.
                if ((_keyPressesOnCurrentTick[key_shift] & (1 << key_mask)) != 0) {
                    _keyReleases[key_shift] |= (byte)(1 << key_mask);
                } else {
                    _keyPresses[key_shift] &= (byte)~(1 << key_mask);
                }
            }

            int action = _getGameAction(keyCode);
            if (action == 8) {
                action = 0;
            }
            if (ControlSupport.getControlForKeyCode(1, keyCode) != 0)  // hack!
            {
                action = 8;
            }
            if (action != 0) {
                if ((_actionsOnCurrentTick & (1L << action)) != 0) {
                    _actionReleases |= (1L << action);
                } else {
                    _actions &= ~(1L << action);
                }
            }
        }
    }

    private static int _getPrevKeyEventBufferIndex(int i)
    {
        if (i == 0) {
            return -1;
        }
        return i - 1;
    }

    private static void _writeToKeyEventBuffer(int keyCode, bool release) 
    {
        if (_keyEventBufferWriteIndex != _keyEventBufferReadIndex) {
            if (_keyEventBufferReadIndex == -1) {
                _keyEventBufferReadIndex = _keyEventBufferWriteIndex;
            }
            short eventCode = (short) ((keyCode < 0 ? KEY_EVENT_SIGN_MASK : 0) |
                                       (release ? 0 : KEY_EVENT_TYPE_MASK) |
                                       (MathFunctions.abs(keyCode) & KEY_EVENT_ABS_VALUE_MASK));
            _keyEventBuffer[_keyEventBufferWriteIndex++] = eventCode;
            if (_keyEventBufferWriteIndex >= 0) {
                  _keyEventBufferWriteIndex = 0;
            }
        }
    }

    private static int _readKeyCodeFromKeyEventBuffer(int i)
    {
        int keyCode   = _keyEventBuffer[i] & KEY_EVENT_ABS_VALUE_MASK;
        bool release = !((_keyEventBuffer[i] & KEY_EVENT_SIGN_MASK) == 0);
        if (!release) {
            return keyCode;
        }
        else {
            return -keyCode;
        }
    }

    /// <summary>
    /// Adds inc and keeps the result in 0..itemCount-1; with wrap, passing either end jumps to the
    /// other end rather than taking a remainder. Example: 5 items, value 3, inc +3 gives 6, which
    /// becomes 0 with wrap and 4 without. An itemCount of 0 can yield -1.
    /// </summary>
    internal static int _scroll(int value, int itemCount, bool wrap, int inc)
    {
        if (inc != 0) {
            value += inc;
            --itemCount;
            if (value < 0) {
                value = wrap ? itemCount : 0;
            }
            if (value > itemCount) {
                value = wrap ? 0 : itemCount;
            }
            // After a move, held actions and keys are cleared; a zero inc leaves both the value
            // and this state untouched.
            resetAllActions();
            resetAllKeys();
        }
        return value;
    }
    internal static int _scrollUpDown(int value, int itemCount, bool wrap)
    {
        return _scroll(value, itemCount, wrap, DirectionFunctions.getDeltaY(ControlSupport.getControl(0)));
    }

    internal static int _scrollLeftRight(int value, int itemCount, bool wrap)
    {
        return _scroll(value, itemCount, wrap, DirectionFunctions.getDeltaX(ControlSupport.getControl(0)));
    }

    internal static int _getGameAction(int keyCode)
    {

        if (keyCode == 0) {
            return 8;
        }
        if (keyCode == 4) {
            return 13;
        }
        return NimbusRoot.appCanvas.getGameAction(keyCode);
    }

    private static void _triggerCheat()
    {
        // A start key followed directly by the end key leaves 0, which cancels the entry without
        // calling cheat.
        if (_cheatCode == 0) {
            _cheatCode = -1;
            return;
        }
        // Other values go to cheat, and a few also run a check or move
        // FontSupport._fontCheckYOffset by one; the entry resets to -1 afterwards.
        NimbusRoot.Instance.cheat(_cheatCode);

        if (_cheatCode == 2168) {
            NimbusRoot._toggleTestMode();
        } else if (_cheatCode == 1927 && NimbusRoot.Instance.getLanguageCode() != null) {
            StringSupport._checkStrings();
        } else if (_cheatCode == 872) {
            FontSupport._checkFonts();
        } else if (_cheatCode == 13954) {
            FontSupport._fontCheckYOffset++;
        } else if (_cheatCode == 13960) {
            FontSupport._fontCheckYOffset--;
        }
        _cheatCode = -1;
    }

    private static void _updateCheatCode(int keyCode)
    {
        // Each digit becomes one hex nibble: start, 1, 2 gives 0, then 1, then 0x12 = 18. Past
        // eight digits the earliest ones shift out of the int.
        _cheatCode <<= 4;
        _cheatCode  |= keyCode - 48;
    }

    private static void _checkCheat(int keyCode) 
    {
        if (keyCode == CHEAT_START_KEY) {
            System.Console.Error.WriteLine("start");
            _cheatCode = 0;
            return;
        }
        if (keyCode == CHEAT_END_KEY) {
            _triggerCheat();
            return;
        }
        if (keyCode >= 48 && keyCode <= 57) {
            _updateCheatCode(keyCode);
        }
    }

    internal static void _paintVirtualKeypad(NimbusGraphics g, int areax, int areay, int width, int height) 
    {
        // Keys take about 7/24 of the width and 7/32 of the height, with equal gaps around them.
        // Example: a 240 by 320 area gives 70 by 70 keys, four 7-pixel horizontal gaps and five
        // 8-pixel vertical gaps.
        int keyWidth = (width * 7 / 3) / 8;
        int keyHeight = (height * 7 / 4) / 8;

        int keySpacingX = (width - (keyWidth * 3)) / 4;
        int keySpacingY = (height - (keyHeight * 4)) / 5;

        int y = areay + keySpacingY;
        int actualId = 0;
        
        for (int r = 0; r < 4; r++) {

            int x = areax + keySpacingX;
            for (int c = 0; c < 3; c++) {

                bool newPress = _pressedVirtualButtons[actualId];
                bool pressed = false;
                // do we have a touch event on this key?
                if (PointerSupport.isPointerPressed() &&
                    PointerSupport.px >= (x) && PointerSupport.px <= (x + keyWidth) &&
                    PointerSupport.py >= (y) && PointerSupport.py <= (y + keyHeight))
                {
                    // Only the first frame of a held touch inside the key sends a press.
                    if (!newPress) {
                        _keyPressed(_virtualCharCodes[actualId]);
                    }
                    pressed = true;
                }
                // Without a touch on it, a key whose code is held in _keyPresses still shows as
                // pressed.
                if (!pressed)
                {
                    pressed = _isKeyPressed(_virtualCharCodes[actualId]);
                }

                // visualization
                g.setColor(0xFFFFFF);
                g.drawRoundRect(x,y,keyWidth,keyHeight,keyWidth/8,keyHeight/8);

                int font = FontSupport._getPlatformFont(true);
                int fontHeight = FontSupport.getFontHeight(font);

                // Pressed keys are filled white with a black label; the others are outlined with a
                // white label.
                if (newPress || pressed)
                {
                    g.fillRoundRect(x,y,keyWidth,keyHeight,keyWidth/8,keyHeight/8);
                }

                g.setColor(!newPress && !pressed ? 0xFFFFFF : 0);

                g.drawString(font, ""+_virtualChars[actualId], x+(keyWidth/2), y+(keyHeight/2)-(fontHeight/2), 17);

                // The release is sent when the pointer lifts inside this key, or anywhere once
                // this key was shown as pressed.
                if (PointerSupport.isPointerReleased() && (newPress ||
                    (PointerSupport.px >= (x) && PointerSupport.px <= (x + keyWidth) &&
                    PointerSupport.py >= (y) && PointerSupport.py <= (y + keyHeight)))) {

                    _keyReleased(_virtualCharCodes[actualId]);
                    _pressedVirtualButtons[actualId] = false;
                } else {
                    // Otherwise the key keeps this paint's state, so a touch held inside it does
                    // not press it again on the next paint.
                    _pressedVirtualButtons[actualId] = pressed;
                }

                x+=keyWidth;
                x+=keySpacingX;
                ++actualId;
            }
            y+=keyHeight;
            y+=keySpacingY;
        }

    }
}
