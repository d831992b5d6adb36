/*
 * Tracks up to eight touch pointers for the frame loop. _setPointer records raw events under
 * POINTER_LOCK, setting press and release flags and appending positions to a per-pointer ring
 * buffer. Once per frame, _updatePointerState turns those flags into the visible states PRESSED,
 * DOWN, RELEASED and NONE, drops finished pointers and caches pointer 0's position in px and py.
 * Query methods read the state without locking, and every coordinate they return includes the
 * accumulated translation _tx and _ty.
 */
using System;


internal abstract class PointerSupport : ThreadSupport
{
    /// <summary>
    /// State values as seen by callers after _updatePointerState; PRESSED and RELEASED each last
    /// one update.
    /// </summary>
    internal const int POINTER_NONE = 0;
    internal const int POINTER_PRESSED = 1;
    internal const int POINTER_DOWN = 2;
    internal const int POINTER_RELEASED = 4;

    private const int MAX_POINTER_COUNT = 8;
    private const int MAX_POINTER_DATA_SIZE = 256;
    /// <summary>
    /// Eight metadata slots plus 124 x,y pairs fill each 256-int record exactly (8 + 2 * 124 =
    /// 256).
    /// </summary>
    private const int MAX_POINTER_HISTORY_SIZE = 124;

    private const int POINTER_DATA_STATE = 0;
    private const int POINTER_DATA_ID = 1;
    private const int POINTER_DATA_PRESS = 2;
    private const int POINTER_DATA_RELEASE = 3;
    private const int POINTER_DATA_HISTORY_SIZE = 4;
    private const int POINTER_DATA_HISTORY_POS = 5;
    private const int POINTER_DATA_DOWN_X = 6;
    private const int POINTER_DATA_DOWN_Y = 7;
    /// <summary>
    /// History pairs start here: entry n lives at FIRST_X + 2n and FIRST_Y + 2n.
    /// </summary>
    private const int POINTER_DATA_FIRST_X = 8;
    private const int POINTER_DATA_FIRST_Y = 9;

    /// <summary>
    /// Latest position of pointer 0, translation included; refreshed by _updatePointerState and
    /// shifted by _updatePointerTranslation.
    /// </summary>
    internal static int px;
    internal static int py;

    /// <summary>
    /// Only the first _pointerCount records are live; records are swapped between slots rather than
    /// copied.
    /// </summary>
    private static int[][] _pointerData = new int[][] {
		new int[MAX_POINTER_DATA_SIZE], new int[MAX_POINTER_DATA_SIZE],
		new int[MAX_POINTER_DATA_SIZE], new int[MAX_POINTER_DATA_SIZE],
		new int[MAX_POINTER_DATA_SIZE], new int[MAX_POINTER_DATA_SIZE],
		new int[MAX_POINTER_DATA_SIZE], new int[MAX_POINTER_DATA_SIZE]
	}; // max count and size is defined in variables MAX_POINTER_COUNT and MAX_POINTER_DATA_SIZE

    private static int _pointerCount = 0;
    /// <summary>
    /// Offset added to every stored coordinate on read, so stored positions stay in raw input
    /// space.
    /// </summary>
    private static int _tx = 0;
    private static int _ty = 0;
    /// <summary>
    /// Serializes _setPointer, _updatePointerState and _updatePointerTranslation.
    /// </summary>
    private static Object POINTER_LOCK = new Object();

    internal static void resetPointerInput()
    {
        // Zeroing the count discards all pointers at once; a later press starts a fresh record.
        _pointerCount = 0;

        PointerActionsSupport._resetPointerActions();
    }

    internal static bool isPointerDown()
    {
        // All single-pointer queries look only at slot 0; with no pointers, isPointerUp is true
        // and the others are false.
        if (_pointerCount == 0)
        {
            return false;
        }
        int pointerState = _pointerData[0][POINTER_DATA_STATE];
        return (pointerState == POINTER_PRESSED || pointerState == POINTER_DOWN);
    }

    internal static bool isPointerUp()
    {
        if (_pointerCount == 0)
        {
            return true;
        }
        int pointerState = _pointerData[0][POINTER_DATA_STATE];
        return (pointerState == POINTER_RELEASED || pointerState == POINTER_NONE);
    }

    internal static bool isPointerPressed()
    {
        if (_pointerCount == 0)
        {
            return false;
        }
        return _pointerData[0][POINTER_DATA_STATE] == POINTER_PRESSED;
    }

    internal static bool isPointerReleased()
    {
        if (_pointerCount == 0)
        {
            return false;
        }
        return _pointerData[0][POINTER_DATA_STATE] == POINTER_RELEASED;
    }

    internal static void _updatePointerState()
    {
        lock (POINTER_LOCK)
        {
            // Update pointer states and remove pointers with state POINTER_NONE.

            for (int src = 0, dst = 0; src < _pointerCount; )
            {
                int[] pointerData = _pointerData[dst];
                int state = pointerData[POINTER_DATA_STATE];

                // The press flag wins over release, so a press and a release arriving between two
                // updates show as PRESSED, then RELEASED, then NONE on three successive updates.
                if (state != POINTER_PRESSED && pointerData[POINTER_DATA_PRESS] == 1)
                {
                    pointerData[POINTER_DATA_PRESS] = 0;
                    state = POINTER_PRESSED;
                }
                else if (state == POINTER_RELEASED)
                {
                    state = POINTER_NONE;
                }
                else if (pointerData[POINTER_DATA_RELEASE] == 1)
                {
                    pointerData[POINTER_DATA_RELEASE] = 0;
                    state = POINTER_RELEASED;
                }
                else if (state != POINTER_NONE)
                {
                    state = POINTER_DOWN;
                }

                // Repaint is requested while a pointer is active or has just become inactive.
                if (state != POINTER_NONE || pointerData[POINTER_DATA_STATE] != POINTER_NONE)
                {
                    StateMachineSupport.requestFullRepaint();
                }

                pointerData[POINTER_DATA_STATE] = state;
                // The processed record is swapped into position src, and src advances only when
                // the record survives, so live records are packed at the front in their original
                // order. For example, with A live, B finished and C live, the result is A, C and a
                // count of 2.
                _pointerData[dst++] = _pointerData[src];
                _pointerData[src] = pointerData;

                if (state == POINTER_NONE)
                {
                    --_pointerCount;
                }
                else
                {
                    ++src;
                }
            }

            if (_pointerCount != 0)
            {
                // px and py take pointer 0's newest history entry.
                px = getPointerX(0);
                py = getPointerY(0);
            }
        }
    }

    internal static void _updatePointerTranslation(int dx, int dy)
    {
        lock (POINTER_LOCK)
        {
            // px and py shift immediately, and _tx and _ty make later reads of stored positions
            // shift by the same amount.
            px += dx;
            py += dy;
            _tx += dx;
            _ty += dy;
        }
    }

    internal static void _setPointer(int x, int y, int state)
    {
        // Events without an id are treated as pointer id 0.
        _setPointer(x, y, state, 0);
    }

    internal static int getPointerCount()
    {
        return _pointerCount;
    }

    internal static int getPointerX(int pointerIndex)
    {
        // The newest entry has history index size - 1.
        return getPointerX(pointerIndex, _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE] - 1);
    }

    internal static int getPointerY(int pointerIndex)
    {
        return getPointerY(pointerIndex, _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE] - 1);
    }

    internal static int getPointerDownX(int pointerIndex)
    {
        // Position of the last press, not the current position.
        return _pointerData[pointerIndex][POINTER_DATA_DOWN_X] + _tx;
    }

    internal static int getPointerDownY(int pointerIndex)
    {
        return _pointerData[pointerIndex][POINTER_DATA_DOWN_Y] + _ty;
    }

    internal static int getPointerHistorySize(int pointerIndex)
    {
        return _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE];
    }

    internal static int getPointerX(int pointerIndex, int historyIndex)
    {
        // Index 0 is the oldest entry, at (pos - size) mod 124. With pos 3 and a full buffer of
        // size 124, index 0 maps to slot 3 and index 123 maps to slot 2, the last one written.
        historyIndex = (_pointerData[pointerIndex][POINTER_DATA_HISTORY_POS] - _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE] + historyIndex + MAX_POINTER_HISTORY_SIZE) % MAX_POINTER_HISTORY_SIZE;
        return _pointerData[pointerIndex][POINTER_DATA_FIRST_X + (historyIndex << 1)] + _tx;
    }

    internal static int getPointerY(int pointerIndex, int historyIndex)
    {
        historyIndex = (_pointerData[pointerIndex][POINTER_DATA_HISTORY_POS] - _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE] + historyIndex + MAX_POINTER_HISTORY_SIZE) % MAX_POINTER_HISTORY_SIZE;
        return _pointerData[pointerIndex][POINTER_DATA_FIRST_Y + (historyIndex << 1)] + _ty;
    }

    internal static bool isPointerPressed(int pointerIndex)
    {
        return _pointerData[pointerIndex][POINTER_DATA_STATE] == POINTER_PRESSED;
    }

    internal static bool isPointerReleased(int pointerIndex)
    {
        return _pointerData[pointerIndex][POINTER_DATA_STATE] == POINTER_RELEASED;
    }

    internal static void _setPointer(int x, int y, int state, int id)
    {
        lock (POINTER_LOCK)
        {
            int pointerIndex = -1;

            for (int i = 0; i < _pointerCount; i++)
            {
                if (_pointerData[i][POINTER_DATA_ID] == id)
                {
                    pointerIndex = i;
                    break;
                }
            }

            // Pointer with given id not found.
            if (pointerIndex == -1)
            {
                // Moves or releases for an unknown id are ignored; only a press creates a record.
                if (state != POINTER_PRESSED)
                {
                    return;
                }

                // With all eight slots in use, a new pointer overwrites slot 0.
                if (_pointerCount == MAX_POINTER_COUNT)
                {
                    pointerIndex = 0;
                }
                else
                {
                    pointerIndex = _pointerCount++;
                }

                _pointerData[pointerIndex][POINTER_DATA_STATE] = POINTER_NONE;
                _pointerData[pointerIndex][POINTER_DATA_ID] = id;
                _pointerData[pointerIndex][POINTER_DATA_PRESS] = 0;
                _pointerData[pointerIndex][POINTER_DATA_RELEASE] = 0;
                _pointerData[pointerIndex][POINTER_DATA_HISTORY_SIZE] = 0;
                _pointerData[pointerIndex][POINTER_DATA_HISTORY_POS] = 0;
            }

            int[] pointerData = _pointerData[pointerIndex];

            // While the application is suspended, the state is written directly and the history
            // resets to this single position, bypassing the per-frame flag handling.
            if (LifetimeSupport.isApplicationSuspended())
            {
                px = x;
                py = y;

                pointerData[POINTER_DATA_STATE] = state;

                NimbusRoot.appCanvas._repaintGraphics();
                pointerData[POINTER_DATA_HISTORY_SIZE] = 1;
                pointerData[POINTER_DATA_HISTORY_POS] = 1;
                pointerData[POINTER_DATA_DOWN_X] = x;
                pointerData[POINTER_DATA_DOWN_Y] = y;
                pointerData[POINTER_DATA_FIRST_X] = x;
                pointerData[POINTER_DATA_FIRST_Y] = y;
                pointerData[POINTER_DATA_STATE] = state;
            }
            else
            {
                // Positions reported after a press are not recorded until an update consumes the
                // press flag. A new press at (5,7) stores (5,7) as entry 0, giving pos 1 and size
                // 1.
                if (pointerData[POINTER_DATA_PRESS] == 0)
                {
                    // add history entry
                    int historyPos = pointerData[POINTER_DATA_HISTORY_POS];
                    pointerData[POINTER_DATA_FIRST_X + (historyPos << 1)] = x;
                    pointerData[POINTER_DATA_FIRST_Y + (historyPos << 1)] = y;
                    pointerData[POINTER_DATA_HISTORY_POS] = (historyPos + 1) % MAX_POINTER_HISTORY_SIZE;
                    // The size caps at 124, and after that the oldest entry is overwritten.
                    pointerData[POINTER_DATA_HISTORY_SIZE] = MathFunctions.min(pointerData[POINTER_DATA_HISTORY_SIZE] + 1, MAX_POINTER_HISTORY_SIZE);
                }

                if (state == POINTER_PRESSED)
                {
                    pointerData[POINTER_DATA_PRESS] = 1;
                    pointerData[POINTER_DATA_DOWN_X] = x;
                    pointerData[POINTER_DATA_DOWN_Y] = y;
                }
                else if (state == POINTER_RELEASED)
                {
                    pointerData[POINTER_DATA_RELEASE] = 1;
                }
            }
        }
    }
}
