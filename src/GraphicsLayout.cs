/*
 * Tracks nested drawing regions over the device Graphics g by keeping a stack of GraphicBoundary
 * entries in LayoutStack, each holding an area, a translation and an absolute clip. saveClip and
 * enterElement mark an entry with an id, restoreClip and exitElement pop back to it, and setClip,
 * clipRect and translate edit the top entry, copying it first when it is marked. After each
 * change, _updateGraphicsObject copies the top entry's clip and origin into g, so drawing calls
 * land in element-relative coordinates. _initElementStack must run first, since every other method
 * reads the stack top.
 */
using javax.microedition.lcdui;


internal abstract class GraphicsLayout : NimbusOpenGLGraphics
{
    internal const int CLIPMODE_CLIP_RECT = 0x0;
    internal const int CLIPMODE_SET_CLIP = 0x1;
    internal const int CLIPMODE_DONT_CHANGE_CLIP = 0x2;
    /// <summary>
    /// Ids for enterElement start at 0x1000 and ids for saveClip start at 1, which keeps the two
    /// ranges apart while fewer than 4095 saveClip calls are open. The root id is int.MinValue,
    /// below both ranges.
    /// </summary>
    private const int _ENTER_ELEMENT_SAVE_ID_START = 0x1000;
    private const int _DEFAULT_CLIP_SAVE_ID_START = 0x1;
    private const int _ROOT_ELEMENT_ID = unchecked((int)0x80000000);

    /// <summary>
    /// Both counters are static, so every instance shares them, and _initElementStack resets them
    /// together.
    /// </summary>
    private static int enterElementCounter = 0;
    private static int saveClipCounter = 0;

    /// <summary>
    /// A marked entry is a state that a later restoreClip or exitElement returns to, so it is
    /// duplicated before editing. An unmarked top entry is changed in place.
    /// </summary>
    private GraphicBoundary getEditableGraphicBoundary()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        if (da._isMarked())
        {
            da = LayoutStack._duplicateStackTop();
        }
        return da;
    }

    sealed override public void setClip(int x, int y, int width, int height)
    {
        GraphicBoundary da = getEditableGraphicBoundary();
        // Callers pass coordinates relative to the element origin plus translation, while the
        // boundary stores its clip in absolute screen coordinates, hence the conversion.
        da._setClip(da._convertRelXToAbsX(x), da._convertRelYToAbsY(y), width, height);
        _updateGraphicsObject(da);
    }

    sealed override public void clipRect(int x, int y, int width, int height)
    {
        GraphicBoundary da = getEditableGraphicBoundary();
        da._clipRect(da._convertRelXToAbsX(x), da._convertRelYToAbsY(y), width, height);
        _updateGraphicsObject(da);
    }

    sealed override public void translate(int x, int y)
    {
        GraphicBoundary da = getEditableGraphicBoundary();
        da._translate(x, y);
        _updateGraphicsObject(da);
    }

    sealed override public void saveClip()
    {
        // Ids grow with nesting: the first open saveClip uses 1 and the second uses 2. restoreClip
        // reuses them in reverse order, so the calls must pair up last in, first out.
        _saveClip(_DEFAULT_CLIP_SAVE_ID_START + saveClipCounter);
        saveClipCounter++;
    }

    private void _saveClip(int id)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        // When the top entry already carries a mark, a copy is pushed to take the new id, so the
        // existing mark is kept.
        if (da._isMarked())
        {
            da = LayoutStack._duplicateStackTop();
            da._mark(id);
        }
        else
        {
            da._mark(id);
        }
    }

    sealed override public void restoreClip()
    {
        saveClipCounter--;
        _restoreClip(_DEFAULT_CLIP_SAVE_ID_START + saveClipCounter);
    }

    private void _restoreClip(int id)
    {
        // Pops back to the entry carrying id, then unmarks the new top so later edits go to it in
        // place. If no top entry is returned, g keeps its previous clip.
        LayoutStack._popTo(id, false);
        GraphicBoundary da = LayoutStack._getStackTop();
        if (da != null)
        {
            da._unmark();
            _updateGraphicsObject(da);
        }
    }

    sealed override public int getClipX()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        // Turns the stored absolute clip back into caller coordinates. For example, clip X 50,
        // area X 20 and translation 5 give 25.
        return da.getClipX() - da.getAreaX() - da.getTranslateX();
    }

    sealed override public int getClipY()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getClipY() - da.getAreaY() - da.getTranslateY();
    }

    sealed override public int getClipWidth()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getClipWidth();
    }

    sealed override public int getClipHeight()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getClipHeight();
    }

    sealed override public int getElementWidth()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaWidth();
    }

    sealed override public int getElementX()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaX() + da.getTranslateX();
    }

    sealed override public int getElementY()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaY() + da.getTranslateY();
    }

    sealed override public int getElementHeight()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaHeight();
    }

    /// <summary>
    /// Returns the same value as getElementX: the absolute origin from which drawing coordinates
    /// are measured.
    /// </summary>
    sealed override public int getTranslateX()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaX() + da.getTranslateX();
    }

    sealed override public int getTranslateY()
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        return da.getAreaY() + da.getTranslateY();
    }

    sealed override public void enterElement(long element)
    {
        enterElement(element, 0, 0, 0);
    }

    sealed override public void enterElement(long element, int clipMode)
    {
        enterElement(element, 0, 0, clipMode);
    }

    sealed override public void enterElement(long element, int xOffset, int yOffset)
    {
        enterElement(element, xOffset, yOffset, 0);
    }

    sealed override public void enterElement(long element, int xOffset, int yOffset, int clipMode)
    {
        // Unpacks four 16-bit fields from the long: bits 0 to 15 and 16 to 31 as unsigned sizes,
        // and bits 32 to 47 and 48 to 63 as coordinates. The coordinates pass through short, so
        // values above 0x7FFF come out negative.
        int width = (int) (element & 0xFFFF);
        int height = (int) ((element >> 16) & 0xFFFF);
        int x = (int)((short)(element >> 32));
        int y = (int)((short)(element >> 48));
        _enterElement(y, x, height, width, xOffset, yOffset, clipMode);
    }

    sealed override public void enterElement(int x, int y, int w, int h)
    {
        _enterElement(x, y, w, h, 0, 0, CLIPMODE_CLIP_RECT);
    }

    sealed override public void enterElement(int x, int y, int w, int h, int clipMode)
    {
        _enterElement(x, y, w, h, 0, 0, clipMode);
    }

    sealed override public void enterRelativeElement(int x, int y, int w, int h)
    {
        // Adds the parent's area origin and subtracts the element translation that _enterElement
        // adds back. The new element therefore starts at x plus the parent's area X and current
        // translation.
        GraphicBoundary b = LayoutStack._getStackTop();
        _enterElement(x + b.getAreaX() - b.getElementTranslateX(), y + b.getAreaY() - b.getElementTranslateY(), w, h, 0, 0, CLIPMODE_CLIP_RECT);
    }

    sealed override public void enterRelativeElement(int x, int y, int w, int h, int clipMode)
    {
        GraphicBoundary b = LayoutStack._getStackTop();
        _enterElement(x + b.getAreaX() - b.getElementTranslateX(), y + b.getAreaY() - b.getElementTranslateY(), w, h, 0, 0, clipMode);
    }

    private void _enterElement(int x, int y, int w, int h, int tx, int ty, int clipMode)
    {
        // Marks the current state so exitElement can return to it, then pushes a copy to hold the
        // new element.
        _saveClip(_ENTER_ELEMENT_SAVE_ID_START + enterElementCounter);
        enterElementCounter++;

        GraphicBoundary da = LayoutStack._duplicateStackTop();

        // The offset combines the extra offset with the parent's element translation and current
        // translation. For example, element translation 10, translation 3 and offset 0 give dx 13,
        // so x 5 becomes 18.
        int dx = tx + da.getElementTranslateX() + da.getTranslateX();
        int dy = ty + da.getElementTranslateY() + da.getTranslateY();

        // Translation is zeroed because it is now folded into the area origin. dx is stored as the
        // element translation that children and enterRelativeElement read.
        da._translate(-da.getTranslateX(), -da.getTranslateY());
        x += dx;
        y += dy;
        da._setArea(x, y, w, h, dx, dy);

        // CLIPMODE_CLIP_RECT passes the element bounds to _clipRect and CLIPMODE_SET_CLIP passes
        // them to _setClip. CLIPMODE_DONT_CHANGE_CLIP re-sets the existing clip moved by the extra
        // offset, and any other value leaves the clip alone.
        switch (clipMode)
        {
            case CLIPMODE_CLIP_RECT:
                da._clipRect(x, y, w, h);
                break;

            case CLIPMODE_SET_CLIP:
                da._setClip(x, y, w, h);
                break;

            case CLIPMODE_DONT_CHANGE_CLIP:
                da._setClip(da.getClipX() + tx, da.getClipY() + ty, da.getClipWidth(), da.getClipHeight());
                break;
        }
        _updateGraphicsObject(da);
    }

    sealed override public void exitElement()
    {
        // Decrements before restoring so the id matches the one used by the latest open
        // enterElement. Each call must pair with one earlier enterElement.
        enterElementCounter--;
        _restoreClip(_ENTER_ELEMENT_SAVE_ID_START + enterElementCounter);
    }

    private void _updateGraphicsObject(GraphicBoundary da)
    {
        // g's translation is cleared first so that the clip set below is taken in absolute screen
        // coordinates.
        g.translate(-g.getTranslateX(), -g.getTranslateY());
        int x, y, w, h;
        x = da.getClipX();
        y = da.getClipY();
        w = da.getClipWidth();
        h = da.getClipHeight();
        // A clip lying wholly off screen becomes an empty rectangle; otherwise it is cut to the
        // screen. For example, x -10 with width 50 on a screen 240 wide gives x 0 and width 40.
        if ((x + w < 0) || (y + h < 0) || (x > getWidth()) || (y > getHeight()))
        {
            x = 0;
            y = 0;
            w = 0;
            h = 0;
        }
        else
        {
            w = MathFunctions.min(x + w, getWidth()) - MathFunctions.max(0, x);
            h = MathFunctions.min(y + h, getHeight()) - MathFunctions.max(0, y);
            x = MathFunctions.max(0, x);
            y = MathFunctions.max(0, y);
        }
        g.setClip(x, y, w, h);
        // Moving g's origin to the area origin plus translation lets drawing calls use
        // element-relative coordinates.
        g.translate(da.getAreaX() + da.getTranslateX(), da.getAreaY() + da.getTranslateY());
    }

    sealed override public void fillClip(int color)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        setColor(color);
        // Converts the clip back to local coordinates, so the fill covers exactly the current
        // clip.
        fillRect(da.getClipX() - da.getAreaX() - da.getTranslateX(), da.getClipY() - da.getAreaY() - da.getTranslateY(), da.getClipWidth(), da.getClipHeight());
    }

    sealed override public void fillElement(int color)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        setColor(color);
        // g's origin sits at the area origin plus translation, so the area's top-left corner lies
        // at minus the translation.
        fillRect(-da.getTranslateX(), -da.getTranslateY(), da.getAreaWidth(), da.getAreaHeight());
    }

    sealed override public bool isInsideElement(int x, int y)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        int elementX = da.getAreaX();
        int elementY = da.getAreaY();
        // Compares the raw point against the area without its translation, with all four edges
        // inclusive.
        return x >= elementX && y >= elementY && x <= elementX + da.getAreaWidth() && y <= elementY + da.getAreaHeight();
    }

    sealed override public bool isInsideElement(int x, int y, int buffer)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        // Moves the point into local coordinates first, then widens the area by buffer on every
        // side.
        int _x = x - da.getAreaX() - da.getTranslateX();
        int _y = y - da.getAreaY() - da.getTranslateY();
        return _x + buffer >= 0 && _y + buffer >= 0 && _x - buffer <= da.getAreaWidth() && _y - buffer <= da.getAreaHeight();
    }

    sealed override public int drawStringInElement(int font, string str, int align)
    {
        GraphicBoundary da = LayoutStack._getStackTop();
        int x = 0;
        // Picks an anchor inside the element from the alignment bits, and passes align on so
        // drawString aligns the text to that anchor. For example, HCENTER in an element 100 wide
        // puts x at 50.
        if ((align & HCENTER) != 0)
        {
            x += da.getAreaWidth() >> 1;
        } 
		else if ((align & RIGHT) != 0)
        {
            x += da.getAreaWidth();
        }
        int y = 0;
        if ((align & VCENTER) != 0)
        {
            y += da.getAreaHeight() >> 1;
        } 
		else if ((align & BOTTOM) != 0)
        {
            y += da.getAreaHeight();
        }
        return drawString(font, str, x, y, align);
    }

    internal void _initElementStack()
    {
        // Resets the stack to one full-screen root entry marked with the root id, which no
        // saveClip or enterElement id can match, then zeroes both counters.
        LayoutStack._emptyStack();
        GraphicBoundary da = LayoutStack._getFreeGraphicBoundary(0, 0, getWidth(), getHeight());
        da._mark(_ROOT_ELEMENT_ID);
        LayoutStack._push(da);
        enterElementCounter = 0;
        saveClipCounter = 0;
    }
}
