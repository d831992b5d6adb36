/// <summary>
/// Holds one drawing region: an area, a clip rectangle, an accumulated translation and a separate
/// element translation, plus a bit-mask marker and a link to a previous boundary that lets
/// boundaries form a chain. _duplicate takes an instance from LayoutStack._getFreeGraphicBoundary
/// and copies the geometry into it, and _reset zeroes every field and drops the link. _clipRect
/// narrows the clip to its overlap with a given rectangle. Relative coordinates become absolute by
/// adding the area origin and the accumulated translation.
/// </summary>
internal class GraphicBoundary
{
    /// <summary>
    /// Area origin and size; the origin is what _convertRelXToAbsX and _convertRelYToAbsY add to
    /// relative coordinates.
    /// </summary>
    private int         areaX;
    private int         areaY;

    private int         areaWidth;
    private int         areaHeight;

    /// <summary>
    /// Clip rectangle. _setClip keeps its width and height non-negative, and _clipRect only narrows
    /// it.
    /// </summary>
    private int         clipX;
    private int         clipY;

    private int         clipWidth;
    private int         clipHeight;

    /// <summary>
    /// Stored by _setArea and copied by _duplicate; unlike translateX/Y, it is replaced rather than
    /// accumulated.
    /// </summary>
    private int         elementTranslateX;
    private int         elementTranslateY;

    /// <summary>
    /// Running offset: _translate adds to it, and only _reset sets it back to 0.
    /// </summary>
    private int         translateX;
    private int         translateY;

    /// <summary>
    /// Ids OR-ed together by _mark; zero means unmarked.
    /// </summary>
    private int         _marker;

    /// <summary>
    /// Link to the previous boundary. _duplicate copies neither this link nor the marker, so a copy
    /// keeps whatever values its instance from LayoutStack already had.
    /// </summary>
    private GraphicBoundary _prevBoundary;



    internal GraphicBoundary()
    {
    } // GraphicBoundary


    internal virtual
    int getAreaX()
    {
        return  areaX;
    } // getAreaX


    internal virtual
    int getAreaY()
    {
        return  areaY;
    } // getAreaY


    internal virtual
    int getAreaWidth()
    {
        return  areaWidth;
    } // getAreaWidth


    internal virtual
    int getAreaHeight()
    {
        return  areaHeight;
    } // getAreaHeight


    internal virtual
    int getClipX()
    {
        return  clipX;
    } // getClipX


    internal virtual
    int getClipY()
    {
        return  clipY;
    } // getClipY


    internal virtual
    int getClipWidth()
    {
        return  clipWidth;
    } // getClipWidth


    internal virtual
    int getClipHeight()
    {
        return  clipHeight;
    } // getClipHeight


    internal virtual
    int getTranslateX()
    {
        return  translateX;
    } // getTranslateX


    internal virtual
    int getTranslateY()
    {
        return  translateY;
    } // getTranslateY


    internal virtual
    int getElementTranslateX()
    {
        return  elementTranslateX;
    } // getElementTranslateX


    internal virtual
    int getElementTranslateY()
    {
        return  elementTranslateY;
    } // getElementTranslateY


    /// <summary>
    /// Sets the area and the element translation, but leaves the clip and the accumulated
    /// translation as they are. _setAreaAndClip is the call that also moves the clip.
    /// </summary>
    internal virtual
    void _setArea( int x, int y, int w, int h, int tx, int ty )
    {
        areaX               = x;
        areaY               = y;
        areaWidth           = w;
        areaHeight          = h;
        elementTranslateX   = tx;
        elementTranslateY   = ty;
    } // setArea


    internal virtual
    void _setPrev( GraphicBoundary b )
    {
        _prevBoundary = b;
    } // setPrev


    /// <summary>
    /// Accumulates: two calls with (5, 0) leave translateX 10 higher than before.
    /// </summary>
    internal virtual
    void _translate( int x, int y )
    {
        translateX  += x;
        translateY  += y;
    } // translate


    internal virtual
    void _setClip( int x, int y, int w, int h )
    {
        clipX       = x;
        clipY       = y;
        // Negative sizes are raised to 0, e.g. w = -3 stores clipWidth 0.
        clipWidth   = MathFunctions.max( 0, w );
        clipHeight  = MathFunctions.max( 0, h );
    } // setClip


    internal virtual
    void _clipRect( int x, int y, int w, int h )
    {
        // With no overlap, the clip collapses to an empty rectangle at the origin. Touching edges,
        // such as x + w equal to clipX, count as overlap and give width 0.
        if ( x + w < clipX || y + h < clipY || x > clipX + clipWidth || y > clipY + clipHeight )
        {
            clipX       = 0;
            clipY       = 0;
            clipWidth   = 0;
            clipHeight  = 0;
            return;
        }

        // The right and bottom edges are computed first, from the old clip origin, before
        // clipX/clipY move; the size becomes edge minus new origin below. Example: clip
        // (0,0,100,50) with rect (20,10,200,20) gives right min(220,100) = 100, bottom min(30,50)
        // = 30, origin (20,10), size 80 by 20.
        clipWidth   = MathFunctions.min( x + w, clipX + clipWidth  );
        clipHeight  = MathFunctions.min( y + h, clipY + clipHeight );

        clipX       = MathFunctions.max( clipX, x );
        clipY       = MathFunctions.max( clipY, y );

        clipWidth  -= clipX;
        clipHeight -= clipY;
    } // clipRect


    internal virtual
    void _mark( int id )
    {
        // OR-ing lets ids accumulate: marking 1 and then 4 gives 5, and _isMarked stays true until
        // _unmark.
        _marker |= id;
    } // mark


    internal virtual
    void _unmark()
    {
        _marker = 0;
    } // _unmark


    internal virtual
    bool _isMarked()
    {
        return _marker != 0;
    } // isMarked


    internal virtual
    int _getMark()
    {
        return _marker;
    } // _getMark


    internal virtual
    GraphicBoundary _prev()
    {
        return _prevBoundary;
    } // prev


    internal virtual
    void _reset()
    {
        areaX               = 0;
        areaY               = 0;
        areaWidth           = 0;
        areaHeight          = 0;

        clipX               = 0;
        clipY               = 0;
        clipWidth           = 0;
        clipHeight          = 0;

        translateX          = 0;
        translateY          = 0;
        elementTranslateX   = 0;
        elementTranslateY   = 0;

        _marker             = 0;

        // Also clears the chain link, so a reset boundary no longer refers to its predecessor.
        _prevBoundary       = null;
    } // reset


    internal virtual
    GraphicBoundary _duplicate()
    {
        // Takes its instance from LayoutStack instead of constructing one.
        GraphicBoundary newBoundary = LayoutStack._getFreeGraphicBoundary();
        newBoundary.areaX               = this.areaX;
        newBoundary.areaY               = this.areaY;
        newBoundary.areaWidth           = this.areaWidth;
        newBoundary.areaHeight          = this.areaHeight;
        newBoundary.clipX               = this.clipX;
        newBoundary.clipY               = this.clipY;
        newBoundary.clipWidth           = this.clipWidth;
        newBoundary.clipHeight          = this.clipHeight;
        newBoundary.translateX          = this.translateX;
        newBoundary.translateY          = this.translateY;
        newBoundary.elementTranslateX   = this.elementTranslateX;
        newBoundary.elementTranslateY   = this.elementTranslateY;
        return  newBoundary;
    } // duplicate


    /// <summary>
    /// Sets the clip equal to the area, e.g. (10, 20, 30, 40) for both; the translations and the
    /// marker are left alone.
    /// </summary>
    internal virtual
    void _setAreaAndClip( int x, int y, int w, int h )
    {
        areaX       = x;
        areaY       = y;
        areaWidth   = w;
        areaHeight  = h;
        clipX       = x;
        clipY       = y;
        clipWidth   = w;
        clipHeight  = h;
    }


    internal
    int _convertRelXToAbsX( int relX )
    {
        // Example: areaX 10, translateX 5 and relX 3 give 18. The element translation is not
        // added.
        return  relX + areaX + translateX;
    } // _convertRelXToAbsX


    internal
    int _convertRelYToAbsY( int relY )
    {
        return  relY + areaY + translateY;
    } // _convertRelYToAbsY

    public override
    string ToString()
    {
        return  null;
    } // ToString
} // GraphicBoundary
