/// <summary>
/// The stack of GraphicBoundary entries behind enterElement and saveClip, with a free pool that
/// popped entries return to, so drawing does not allocate once the pool has grown.
/// </summary>
internal static class LayoutStack
{
    private static GraphicBoundary _stackTop;
    private static GraphicBoundary _freeTop;

    internal static GraphicBoundary _getStackTop()
    {
        return _stackTop;
    }

    /// <summary>
    /// Pushes a copy of the top and returns it. The copy carries no mark.
    /// </summary>
    internal static GraphicBoundary _duplicateStackTop()
    {
        GraphicBoundary b = _stackTop._duplicate();
        _push(b);
        return b;
    }

    internal static void _push(GraphicBoundary b)
    {
        b._setPrev(_stackTop);
        _stackTop = b;
    }

    /// <summary>
    /// Pops entries into the pool until the top carries markId. With inclusive that entry goes
    /// too. An id that is not on the stack empties it.
    /// </summary>
    internal static void _popTo(int markId, bool inclusive)
    {
        while (_stackTop != null && _stackTop._getMark() != markId)
        {
            _pop();
        }
        if (inclusive && _stackTop != null)
        {
            _pop();
        }
    }

    internal static void _emptyStack()
    {
        while (_stackTop != null)
        {
            _pop();
        }
    }

    private static void _pop()
    {
        GraphicBoundary b = _stackTop;
        _stackTop = b._prev();
        // The pool chains through the same link as the stack.
        b._setPrev(_freeTop);
        _freeTop = b;
    }

    internal static GraphicBoundary _getFreeGraphicBoundary()
    {
        GraphicBoundary b = _freeTop;
        if (b == null)
        {
            b = new GraphicBoundary();
        }
        else
        {
            _freeTop = b._prev();
        }
        b._reset();
        return b;
    }

    internal static GraphicBoundary _getFreeGraphicBoundary(int x, int y, int w, int h)
    {
        GraphicBoundary b = _getFreeGraphicBoundary();
        b._setAreaAndClip(x, y, w, h);
        return b;
    }
}
