/*
 * Adds image loading and frame drawing on top of GraphicsLayout. _drawFrame turns an aligned
 * position into a top-left one and draws one image region through g.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone;

using javax.microedition.lcdui;



internal abstract class GraphicsSupport : GraphicsLayout
{
    internal static Image loadImage(string resourceFile)
    {
        return Image.createImage(resourceFile);
    }

    internal void _drawFrame(OutfitFrame frame, int x, int y, int w, int h, int alignment)
    {
        // When OpenGL state is enabled, the transformed path does all of the drawing.
        if (this.isOpenGLStateEnabled())
        {
            _drawTransformedFrame(frame, x, y, w, h, alignment);
            return;
        }

        x += frame._xOffset;
        y += frame._yOffset;

        // When _swapXY is set, h serves as the horizontal extent and w as the vertical one for
        // alignment.
        if (frame._swapXY)
        {
            if ((alignment & RIGHT) > 0)
                x -= h;
            else if ((alignment & HCENTER) > 0)
                x -= h >> 1;

            if ((alignment & BOTTOM) > 0)
                y -= w;
            else if ((alignment & VCENTER) > 0)
                y -= w >> 1;
        }
        else
        {
            if ((alignment & RIGHT) > 0)
                x -= w;
            else if ((alignment & HCENTER) > 0)
                x -= w >> 1;

            if ((alignment & BOTTOM) > 0)
                y -= h;
            else if ((alignment & VCENTER) > 0)
                y -= h >> 1;
        }

        ImageDataReference ri = frame._imageDataReference;
        if (ri._width == 0 || ri._height == 0)
            return;

        // Zero-sized regions have already returned. Anchor 20 is TOP | LEFT, which matches the
        // already adjusted top-left position.
        g.drawRegion(ri._getImage(), ri._x, ri._y, ri._width, ri._height, frame._runTimeManipulations, x, y, 20);
    }
}
