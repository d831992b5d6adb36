/*
 * Routes triangle fills, translucent rectangles and ARGB colour changes through the DirectGraphics
 * object that DirectUtils obtains from g. The last colour passed to setARGBColor is kept in the
 * static _argbColor, and fillTriangle reuses it so that the alpha set there survives.
 */
#pragma warning disable 109
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using com.nokia.mid.ui;
internal abstract class NimbusGraphicsPrimitives : NimbusGraphicsPixelDrawing
{
    private static int _argbColor = 0xFF00FF;

	public override sealed void fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3)
	{
		// The current colour is forced opaque unless its RGB matches _argbColor, in which case
		// _argbColor's alpha is used. For example, after setARGBColor(0x80FF0000), a red colour
		// fills as 0x80FF0000 and a blue one as 0xFF0000FF.
		int argb = g.getColor() | unchecked((int)0xFF000000);
		if ((argb & 0xFFFFFF) == (_argbColor & 0xFFFFFF))
		{
			argb = _argbColor;
		}
		
		DirectGraphics DG = DirectUtils.getDirectGraphics(g);
		DG.fillTriangle(x1, y1, x2, y2, x3, y3, argb);
	}
	
	public override sealed void fillTransparentRect(int x, int y, int width, int height, int argb)
	{
        // Store translation to prevent double translation during temp translation.
        int storedTranslateX = getTranslateX();
        int storedTranslateY = getTranslateY();
        // The rectangle is worked out in untranslated coordinates: the translation is removed and
        // added into x and y, and it is restored on both exits.
        translate(-storedTranslateX, -storedTranslateY);
        x += storedTranslateX;
        y += storedTranslateY;

        int left = getClipX();
        int top  = getClipY();
        int scrright = getClipWidth();
        int scrbottom = getClipHeight();
        int right = scrright + left;
        int bottom = scrbottom + top;
        int x1 = x + width;
        int y1 = y + height;
        if ((x >= right) || (y >= bottom) || (x1 <= left) || (y1 <= top))
        {
            translate(storedTranslateX, storedTranslateY); //after transparent rectangle the usual commands should be ok regarding translate.
            return;
        }
        
        if (x < left)   { x = left; }
        if (y < top)    { y = top;  }
        if (x1 > right) { x1 = right; }
        if (y1 > bottom){ y1 = bottom; }
        width = x1 - x;
        height = y1 - y;
		
			// The clipped rectangle is drawn as two triangles sharing a diagonal. The clip is
			// opened to 0, 0, 800, 480 while they draw and is then reset to the saved clip.
			if (width > 0 && height > 0)
			{
                setClip(0, 0, 800, 480);
				DirectGraphics dg = DirectUtils.getDirectGraphics(g);

				dg.fillTriangle(x - 1, y, x + width, y, x + width, y + height, argb);
				dg.fillTriangle(x - 1, y, x + width, y + height, x - 1, y + height, argb);
                setClip(left, top, scrright, scrbottom);
			}
        
        translate(storedTranslateX, storedTranslateY); //after transparent rectangle the usual commands should be ok regarding translate.
    }

	public override sealed void setARGBColor(int argb)
	{
		NimbusGraphicsPrimitives._argbColor = argb;
		DirectUtils.getDirectGraphics(g).setARGBColor(argb);
	}
}
