/*
 * Routes drawRGB straight to g's own drawRGB with the same arguments, bypassing the per-pixel
 * _drawRGB of the base class, and seals it against further overrides.
 */
#pragma warning disable 109
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
internal abstract class NimbusGraphicsPixelDrawing : ImageCreationSupport
{
    public override sealed void drawRGB(int[] rgbData, int offset, int scanlength, int x, int y, int width, int height, bool processAlpha)
    {
        g.drawRGB(rgbData, offset, scanlength, x, y, width, height, processAlpha);
    }
}
