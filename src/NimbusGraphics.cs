/*
 * Concrete graphics object that forwards shapes and images to the MIDP Graphics g. It hands text
 * to FontSupport and FormattedString, and outfits to OutfitSupport. _bind attaches a Graphics and
 * rebuilds the element stack, and it must run before any drawing.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone;

using javax.microedition.lcdui;



internal sealed class NimbusGraphics : GraphicsSupport
{
    /// <summary>
    /// These flags carry the MIDP anchor values (HCENTER 1, VCENTER 2, LEFT 4, RIGHT 8, TOP 16,
    /// BOTTOM 32, BASELINE 64), so an alignment passes unchanged to g.drawImage.
    /// </summary>
    internal const int TOP = 1 << 4;
    internal const int BOTTOM = 1 << 5;
    internal const int VCENTER = 1 << 1;
    internal const int BASELINE = 1 << 6;
    internal const int LEFT = 1 << 2;
    internal const int RIGHT = 1 << 3;
    internal const int HCENTER = 1 << 0;

    sealed override public void setColor(int color)
    {
        // The ARGB colour receives color as fully opaque, while the device Graphics
        // receives color unchanged.
        this.setARGBColor(color | unchecked((int) 0xff000000));
        g.setColor(color);
    }

    /// <summary>
    /// Rounds each colour channel to the nearest multiple of 0x11 while keeping alpha, which gives
    /// 16 levels per channel. A remainder up to 8 rounds down and one above 8 rounds up: red 0x7A
    /// (122) has remainder 3 and becomes 0x77, and blue 0xC8 (200) has remainder 13 and becomes
    /// 0xCC. Since 0xFF is 15 times 0x11, no channel rounds past 0xFF.
    /// </summary>
    public static int quantizeColor(int color)
    {
        int alpha = color & unchecked((int) 0xff000000);
        int red = color & 0x00ff0000;
        // Each channel stays in its own position: the modulus is 0x11 shifted to that position, so
        // n >> 16 is the plain remainder.
        int n = red % 0x110000;
        if ((n >> 16) <= 8)
        {
            red -= n;
        }
        else
        {
            red += 0x110000 - n;
        }

        int green = color & 0x0000ff00;
        n = green % 0x1100;
        if ((n >> 8) <= 8)
        {
            green -= n;
        }
        else
        {
            green += 0x1100 - n;
        }

        int blue = color & 0x000000ff;
        n = blue % 0x11;
        if (n <= 8)
        {
            blue -= n;
        }
        else
        {
            blue += 0x11 - n;
        }

        return alpha | red | green | blue;
    }

    /// <summary>
    /// Identity follows the wrapped Graphics, since both hashing and equality delegate to g.
    /// </summary>
    public override int GetHashCode()
    {
        return g.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return g.Equals(obj);
    }

    internal static void _validateAlignment(int alignment)
    {
    }

    sealed override public void drawImage(Image image, int x, int y, int alignment)
    {
        g.drawImage(image, x, y, alignment);
    }

    sealed override public void drawImage(NimbusGraphics image, int x, int y, int alignment)
    {
        g.drawImage(image._getMidpImage(), x, y, alignment);
    }

    private static int _getClipcode(int x, int y, int clipx, int clipy, int clipw, int cliph)
    {
        // Builds a Cohen–Sutherland outcode: 8 for left of the clip, 2 for at or past its right
        // edge, 1 for above it, 4 for at or below its bottom, and 0 for inside. For clip
        // 0,0,10,10, the point 12,-1 gives 3.
        int code = 0x0;
        if (clipx > x)
            code |= 0x8;
        if (x >= clipx + clipw)
            code |= 0x2;
        if (clipy > y)
            code |= 0x1;
        if (y >= clipy + cliph)
            code |= 0x4;
        return code;
    }

    sealed override public void drawLine(int x1, int y1, int x2, int y2)
    {
        g.drawLine(x1, y1, x2, y2);
    }

    sealed override public void drawHorizontalLine(int x1, int y, int x2)
    {
        g.drawLine(x1, y, x2, y);
    }

    sealed override public void drawVerticalLine(int x, int y1, int y2)
    {
        g.drawLine(x, y1, x, y2);
    }

    sealed override public void drawRect(int x,
                                         int y,
                                         int w,
                                         int h)
    {
        g.drawRect(x, y, w, h);
    }

    sealed override public void fillRect(int x, int y, int w, int h)
    {
        // Zero or negative sizes draw nothing and never reach g.
        if (w <= 0 || h <= 0)
        {
            return;
        }
        g.fillRect(x, y, w, h);
    }

    sealed override public void drawEllipse(int x, int y, int width, int height)
    {
        // Spanning 360 degrees from angle 0 draws the whole ellipse inside the bounding box.
        g.drawArc(x, y, width, height, 0, 360);
    }

    sealed override public void fillEllipse(int x, int y, int width, int height)
    {
        g.fillArc(x, y, width, height, 0, 360);
    }

    sealed override public void drawArc(int x, int y,
                                        int width, int height,
                                        int startAngle, int degrees)
    {
        g.drawArc(x, y, width, height, startAngle, degrees);
    }

    sealed override public void fillArc(int x, int y,
                                        int width, int height,
                                        int startAngle, int degrees)
    {
        g.fillArc(x, y, width, height, startAngle, degrees);
    }

    sealed override public void drawRoundRect(int x, int y,
                                              int width, int height,
                                              int arcWidth, int arcHeight)
    {
        g.drawRoundRect(x, y, width, height, arcWidth, arcHeight);
    }

    sealed override public void fillRoundRect(int x, int y,
                                              int width, int height,
                                              int arcWidth, int arcHeight)
    {
        g.fillRoundRect(x, y, width, height, arcWidth, arcHeight);
    }

    sealed override public int drawString(int font, string str, int x, int y, int alignment)
    {
        return FontSupport._drawString(this, font, str, x, y, alignment);
    }

    sealed override public int drawSubstring(int font, string str, int offset, int len, int x, int y, int alignment)
    {
        return FontSupport._drawSubstring(this, font, str, offset, len, x, y, alignment);
    }

    sealed override public void drawMultiLineString(int x, int y, int w, int h, int defaultFont, string str, int defaultAlignment)
    {
        FormattedString.drawMultiLineString(this, x, y, w, h, defaultFont, str, defaultAlignment);
    }

    sealed override public void drawOutfit(int outfit, int x, int y)
    {
        OutfitSupport.getOutfit(outfit)._draw(this, x, y, 0);
    }

    sealed override public void drawOutfit(int outfit, int x, int y, int timer)
    {
        OutfitSupport.getOutfit(outfit)._draw(this, x, y, timer);
    }

    sealed override public void drawOutfit(int outfit, int x, int y, int w, int h, int timer)
    {
        OutfitSupport.getOutfit(outfit)._draw(this, x, y, timer);
    }

    internal void _bind(Graphics g)
    {
        // Clears the image reference, adopts the new Graphics and rebuilds the element stack, so
        // no layout state carries over.
        image = null;
        this.g = g;
        _initElementStack();
    }
}
