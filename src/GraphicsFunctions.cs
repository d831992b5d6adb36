/*
 * Holds the device Graphics and, when drawing off screen, the Image behind it, and reports the
 * bound surface's size from that image or from Config. Two static helpers pack and blend 0xRRGGBB
 * colours with no alpha byte. Every drawing, clipping and element call is left abstract for
 * subclasses. Until g is assigned, _isBound is false, but getWidth and getHeight still answer from
 * the image or the screen.
 */
using System;

using javax.microedition.lcdui;


/// <summary>
/// Root of the NimbusGraphics chain. It holds the device Graphics that every layer draws through
/// and declares the NimbusGraphicsInterface calls that the layers above implement.
/// </summary>
internal abstract class GraphicsFunctions : NimbusGraphicsInterface
{
    /// <summary>
    /// Anchor bits, the same values as the Graphics anchors.
    /// </summary>
    internal const int HCENTER = 1 << 0;
    /// <summary>
    /// The anchors are separate bits, so they combine with OR, e.g. HCENTER | BOTTOM = 1 + 32 = 33.
    /// </summary>
    internal const int VCENTER = 1 << 1;
    internal const int RIGHT = 1 << 3;
    internal const int BOTTOM = 1 << 5;

    /// <summary>
    /// The device graphics all drawing ends in. Null until _bind.
    /// </summary>
    protected Graphics g;

    /// <summary>
    /// The off-screen image behind this graphics, or null when it draws to the screen.
    /// </summary>
    protected Image image;

    internal Image _getMidpImage()
    {
        return image;
    }

    /// <summary>
    /// Hands out the raw device Graphics, so anything drawn through it skips the abstract calls
    /// declared below.
    /// </summary>
    internal Graphics _getMidpGraphics()
    {
        return g;
    }

    /// <summary>
    /// Only g is checked; image may be null while bound, which means drawing to the screen.
    /// </summary>
    internal bool _isBound()
    {
        return g != null;
    }

    /// <summary>
    /// Size of the bound surface: the image when drawing off screen, else the screen.
    /// </summary>
    internal int getWidth()
    {
        if (image != null)
        {
            return image.getWidth();
        }
        // Reached for screen drawing and also when nothing is bound yet, since only image is
        // tested.
        return Config.SCREEN_WIDTH;
    }

    internal int getHeight()
    {
        if (image != null)
        {
            return image.getHeight();
        }
        return Config.SCREEN_HEIGHT;
    }

    /// <summary>
    /// Each channel is masked to 8 bits before shifting, so an out-of-range value wraps instead of
    /// spilling into the next channel, e.g. rgb(256, 0, 0) is 0 and rgb(255, 128, 0) is 0xFF8000.
    /// </summary>
    internal static int rgb(int r, int g, int b)
    {
        return ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
    }

    /// <summary>
    /// Mixes the RGB channels of c1 and c2 in the ratio w1 to w2. With both weights 0 the result
    /// is c1.
    /// </summary>
    internal static int blendColors(int c1, int w1, int c2, int w2)
    {
        int w = w1 + w2;
        // The zero check keeps the divisions below from dividing by zero when both weights are 0.
        if (w == 0)
        {
            return c1;
        }
        // Each channel is a weighted mean with truncating integer division, e.g.
        // blendColors(0xFF0000, 1, 0x0000FF, 3): w = 4, red 255*1/4 = 63, blue 255*3/4 = 191,
        // giving 0x3F00BF. Any alpha byte in c1 or c2 is dropped by the masks.
        int r = (((c1 >> 16) & 0xFF) * w1 + ((c2 >> 16) & 0xFF) * w2) / w;
        int gr = (((c1 >> 8) & 0xFF) * w1 + ((c2 >> 8) & 0xFF) * w2) / w;
        int b = ((c1 & 0xFF) * w1 + (c2 & 0xFF) * w2) / w;
        return rgb(r, gr, b);
    }

    public abstract void drawArc(int x, int y, int width, int height, int startAngle, int degrees);
    public abstract void drawEllipse(int x, int y, int width, int height);
    public abstract void drawHorizontalLine(int x1, int y, int x2);
    public abstract void drawImage(Image image, int x, int y, int alignment);
    public abstract void drawImage(NimbusGraphics image, int x, int y, int alignment);
    public abstract void drawLine(int x1, int y1, int x2, int y2);
    public abstract void drawMultiLineString(int x, int y, int w, int h, int defaultFont, String str, int defaultAlignment);
    public abstract void drawOutfit(int outfit, int x, int y);
    public abstract void drawOutfit(int outfit, int x, int y, int timer);
    public abstract void drawOutfit(int outfit, int x, int y, int w, int h, int timer);
    public abstract void drawRect(int x, int y, int w, int h);
    public abstract void drawRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight);
    public abstract int drawString(int font, String str, int x, int y, int alignment);
    public abstract int drawSubstring(int font, String str, int offset, int len, int x, int y, int alignment);
    public abstract void drawVerticalLine(int x, int y1, int y2);
    public abstract void fillArc(int x, int y, int width, int height, int startAngle, int degrees);
    public abstract void fillEllipse(int x, int y, int width, int height);
    public abstract void fillRect(int x, int y, int w, int h);
    public abstract void fillRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight);
    public abstract void setColor(int color);
    public abstract void fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3);
    public abstract void fillTransparentRect(int x, int y, int width, int height, int argb);
    public abstract void setARGBColor(int argb);
    public abstract void drawRGB(int[] rgbData, int offset, int scanlength, int x, int y, int width, int height, bool processAlpha);
    public abstract void setClip(int x, int y, int width, int height);
    public abstract void clipRect(int x, int y, int width, int height);
    public abstract void translate(int x, int y);
    /// <summary>
    /// saveClip and restoreClip form a pair; LayoutStack keeps the saved clips as GraphicBoundary
    /// entries on the same stack that enterElement pushes onto.
    /// </summary>
    public abstract void saveClip();
    public abstract void restoreClip();
    public abstract int getClipX();
    public abstract int getClipY();
    public abstract int getClipWidth();
    public abstract int getClipHeight();
    public abstract int getElementWidth();
    public abstract int getElementHeight();
    public abstract int getElementX();
    public abstract int getElementY();
    public abstract int getTranslateX();
    public abstract int getTranslateY();
    /// <summary>
    /// The enterElement overloads take either a packed long element or an explicit rectangle,
    /// optionally with an offset and a clipMode; enterRelativeElement takes the rectangle form
    /// only.
    /// </summary>
    public abstract void enterElement(long element);
    public abstract void enterElement(long element, int clipMode);
    public abstract void enterElement(long element, int xOffset, int yOffset);
    public abstract void enterElement(long element, int xOffset, int yOffset, int clipMode);
    public abstract void enterElement(int x, int y, int w, int h);
    public abstract void enterElement(int x, int y, int w, int h, int clipMode);
    public abstract void enterRelativeElement(int x, int y, int w, int h);
    public abstract void enterRelativeElement(int x, int y, int w, int h, int clipMode);
    /// <summary>
    /// Leaves the innermost entered element, so each enterElement or enterRelativeElement call
    /// needs a matching exitElement.
    /// </summary>
    public abstract void exitElement();
    public abstract void fillClip(int color);
    public abstract void fillElement(int color);
    public abstract bool isInsideElement(int x, int y);
    public abstract bool isInsideElement(int x, int y, int buffer);
    public abstract int drawStringInElement(int font, String str, int align);
}
