/**
 * Utility class for determining pointer moves and release actions. The resolvePointerActions
 * method contains the logic of highlighting or selecting objects.
 */
 
internal abstract class PointerActionsSupport : PointerSupport
{
    internal const int POINTERACTION_NONE    = 0;
    internal const int POINTERACTION_HIGHLIGHT = 1;
    internal const int POINTERACTION_ACT    = 2;
    
    private const int _POINTER_ACTION_INTERVAL = 500;
    private const int _POINTER_RELEASE_BUFFER  = 10;

    // used to mark which element is allowed to access the pointer actions done
    private static long _pointerLocker = 0;

    // used to mark which element is allowed to access the pointer actions done
    private static long _pointerLockElement = 0;

    // used to mark which element the actions are done for
    private static long _pointerActionLockElement = 0;

    // when true -> report actions when pointer released
    private static bool _pointerActOnRelease = false;

    // when true -> report actions when pointer down
    private static bool _pointerActOnDown = false;

    // used to determine time to act when down action
    private static int _pointerActTime = 0;

    /// <summary>
    /// Clears every lock and timer, so no element keeps ownership of the pointer after an input
    /// reset.
    /// </summary>
    internal static void _resetPointerActions()
    {
        _pointerLocker = 0;
        _pointerLockElement = 0;
        _pointerActionLockElement = 0;
        _pointerActOnRelease = false;
        _pointerActOnDown = false;
        _pointerActTime = 0;
    }

    internal static int resolvePointerActions(long pointerLockElement, long element, bool highlightAlways, bool actOnPress, bool actRepeatedlyWhenDown, bool actOnRelease)
    {
        return resolvePointerActions(pointerLockElement, element, highlightAlways, actOnPress, actRepeatedlyWhenDown, actOnRelease, false, 0, true);
    }

    /// <summary>
    /// Returns a bit mask of HIGHLIGHT and ACT for the element whose area is being painted. Press
    /// ownership goes to pointerLockElement, and later actions only count for that same owner.
    /// </summary>
    internal static int resolvePointerActions(long pointerLockElement, long element, bool highlightAlways, bool actOnPress, bool actRepeatedlyWhenDown, bool actOnRelease, bool forceSelection, int pointerBuffer, bool usePointerReleaseBuffer)
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        int actions = POINTERACTION_NONE;
        bool pointerReleased = isPointerReleased();
        bool pointerDown = isPointerDown();

        // While the owner keeps the pointer, its hit area grows by 10 px so that slight drift does
        // not cancel the action. When the pointer is fully up, ownership is dropped.
        if (usePointerReleaseBuffer)
        {
            if (pointerDown || pointerReleased)
            {
                if (_pointerLockElement == pointerLockElement)
                {
                    pointerBuffer += _POINTER_RELEASE_BUFFER;
                }
            }
            else
            {
                _pointerLockElement = 0;
            }
        }

        // Without forceSelection, all elements compare as 0, so only pointerLockElement tells
        // owners apart.
        if (!forceSelection) 
        {
            element = 0;
        }

        if (graphics.isInsideElement(px, py, pointerBuffer))
        {
            if (isPointerPressed())
            {
                // pointer pressed, start action
                _pointerActOnRelease = actOnRelease;
                _pointerActOnDown = actRepeatedlyWhenDown;
                _pointerLockElement = pointerLockElement;
                if (forceSelection) {
                    _pointerLocker = element;
                }
                _pointerActionLockElement = element;
                _pointerActTime = 0;
                actions |= POINTERACTION_HIGHLIGHT;
                if (actOnPress)
                {
                    actions |= POINTERACTION_ACT;
                }
            }
            else if (_pointerLockElement == pointerLockElement)
            {
                // called when locked, and pointer stuffs happens
                if (pointerDown)
                {
                    if (highlightAlways || actRepeatedlyWhenDown || actOnRelease)
                    {
                        actions |= POINTERACTION_HIGHLIGHT;
                    }

                    // Once the finger leaves the element it pressed, the action lock is cleared,
                    // so returning or releasing there no longer acts.
                    if (element != _pointerActionLockElement)
                    {
                        _pointerActionLockElement = 0;
                    }

                    if (_pointerActOnDown && (element == _pointerActionLockElement))
                    {
                        actions |= POINTERACTION_ACT; // this can happen repeatedly
                    }

                    if (_pointerActOnDown)
                    {
                        StateMachineSupport.requestFullRepaint();
                    }
                }
                else if (pointerReleased && (element == _pointerActionLockElement))
                {
                    if (highlightAlways || actOnRelease)
                    {
                        actions |= POINTERACTION_HIGHLIGHT;
                    }

                    if (_pointerActOnRelease) // this can only happen once
                    {
                        actions |= POINTERACTION_ACT;
                    }
                }
            }
        }

        // An ACT is never reported for an element other than the one locked on press.
        if (element != _pointerActionLockElement)
        {
            actions &= ~POINTERACTION_ACT;
        }

        // delay between repetitive actions and request repaint
        if ((actions & POINTERACTION_ACT) != 0)
        {
            if (_pointerActOnDown)
            {
                // detect repetetive actions
                if (StateMachineSupport.getGlobalTime() - _pointerActTime <= _POINTER_ACTION_INTERVAL)
                {
                    actions &= ~POINTERACTION_ACT;
                }
                else
                {
                    _pointerActTime = StateMachineSupport.getGlobalTime();
                }
            }
            StateMachineSupport.requestFullRepaint();
        }

        return actions;
    }
}
