/*
 * Carries out MIDP-style Graphics calls with XNA: sprites go through a SpriteBatch, and lines and
 * triangles through a PrimitiveBatch, both taken from XnaGame when an instance is built. Each
 * instance keeps a translation, a clip rectangle written straight to the device scissor, a current
 * colour and a font. Every draw adds the translation to its coordinates. Each drawing call opens
 * and closes its own batch, so output appears in call order and a later setClip, translate or
 * colour change affects only later calls. Vector, rectangle and colour fields are reused as
 * scratch space rather than allocated per call.
 */
using System;
using Microsoft.Phone.Info;
using System.IO.IsolatedStorage;
using com.nokia.mid.impl.isa.io;
using com.nokia.mid.impl.isa.util;
using com.nokia.mid.iap;


namespace javax.microedition.lcdui
{
    /// <summary>
    /// Extends DirectGraphics, so the ARGB triangle and colour calls overridden at the end also go
    /// through this object's batches and translation.
    /// </summary>
    public class Graphics : com.nokia.mid.ui.DirectGraphics
    {
        /// <summary>
        /// Anchor bits. drawRegion only shifts for RIGHT, HCENTER, BOTTOM and VCENTER, so LEFT, TOP
        /// and BASELINE all leave the point at the sprite's top-left.
        /// </summary>
        public const int BASELINE = 1 << 6;
        public const int BOTTOM = 1 << 5;
        public const int DOTTED = 1;
        public const int HCENTER = 1 << 0;
        public const int LEFT = 1 << 2;
        public const int RIGHT = 1 << 3;
        public const int SOLID = 0;
        public const int TOP = 1 << 4;
        public const int VCENTER = 1 << 1;

        /// <summary>
        /// Transform codes. drawRegion turns each one into a rotation, an optional horizontal flip
        /// and a shift of the destination point.
        /// </summary>
        public const int TRANS_NONE = 0x0;
        public const int TRANS_ROT90 = 5;
        public const int TRANS_ROT180 = 3;
        public const int TRANS_ROT270 = 6;
        public const int TRANS_MIRROR = 2;
        public const int TRANS_MIRROR_ROT90 = 7;
        public const int TRANS_MIRROR_ROT180 = 1;
        public const int TRANS_MIRROR_ROT270 = 4;

        /// <summary>
        /// Quarter, half and three-quarter turns in radians, added to the sprite rotation by
        /// drawRegion.
        /// </summary>
        public const float DEG_90_IN_RAD = 1.5707964f;
        public const float DEG_180_IN_RAD = 3.1415927f;
        public const float DEG_270_IN_RAD = 4.712389f;

        private Microsoft.Xna.Framework.Graphics.SpriteBatch _spriteBatch;
        /// <summary>
        /// Passed to every SpriteBatch.Begin so the scissor rectangle set by setClip also clips
        /// sprites. Culling is off, so rotated or flipped quads are never dropped for their
        /// winding.
        /// </summary>
        private Microsoft.Xna.Framework.Graphics.RasterizerState _scissorState = new Microsoft.Xna.Framework.Graphics.RasterizerState() { ScissorTestEnable = true, CullMode = Microsoft.Xna.Framework.Graphics.CullMode.None };
        private int _translateX;
        private int _translateY;
        private Font _font;

        private PrimitiveBatch _primitiveBatch;

        /// <summary>
        /// Scratch values reused on every call; each call overwrites what an earlier one left.
        /// </summary>
        private Microsoft.Xna.Framework.Vector2 _point = new Microsoft.Xna.Framework.Vector2();
        private Microsoft.Xna.Framework.Vector2 _origin = new Microsoft.Xna.Framework.Vector2();
        private Microsoft.Xna.Framework.Vector2 _scale = new Microsoft.Xna.Framework.Vector2();
        private Microsoft.Xna.Framework.Rectangle _rect = new Microsoft.Xna.Framework.Rectangle();
        private Microsoft.Xna.Framework.Rectangle _clip = new Microsoft.Xna.Framework.Rectangle();
        private Microsoft.Xna.Framework.Color _spriteColor = new Microsoft.Xna.Framework.Color(255f, 255f, 255f, 255f);

        private Microsoft.Xna.Framework.Vector2 _vertex_0 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Vector2 _vertex_1 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Vector2 _vertex_2 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Vector2 _vertex_3 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Vector2 _vertex_4 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Vector2 _vertex_5 = new Microsoft.Xna.Framework.Vector2(0, 0);
        private Microsoft.Xna.Framework.Color _primitiveColor = new Microsoft.Xna.Framework.Color(255f, 255f, 255f, 255f);

        private Microsoft.Xna.Framework.Color _color1 = new Microsoft.Xna.Framework.Color(255f, 255f, 255f, 255f);
        private Microsoft.Xna.Framework.Color _color2 = new Microsoft.Xna.Framework.Color(255f, 255f, 255f, 255f);
        private Microsoft.Xna.Framework.Color _color3 = new Microsoft.Xna.Framework.Color(255f, 255f, 255f, 255f);

        

        public Graphics()
        {
            // Both batches come from XnaGame, so every Graphics instance draws through the same
            // two batches and the same device.
            _spriteBatch = XnaGame.spriteBatch;
            _primitiveBatch = XnaGame.primitiveBatch;
        }

        public virtual void drawArc(int x, int y, int width, int height, int startAngle, int arcAngle) {}
        /// <summary>
        /// Draws with the bitmap font that stands for the current font in the current colour,
        /// through the canvas graphics bound to this device graphics. x is the glyph's left edge
        /// and y its baseline, the only anchor its caller uses.
        /// </summary>
        public virtual void drawChar(int character, int x, int y, int anchor)
        {
            // The iterator starts at index 0 with the pen at x, y. The anchor argument is not
            // read.
            CharacterIterator ci = new CharacterIterator();
            ci.initialize(0, x, y);
            _font._bitmapFont(getColor())._processChar(NimbusRoot.appCanvas._graphics, character, ci, true, false, 0);
        }

        public virtual void drawImage(Image img, int x, int y, int anchor)
        {
            // Draws the whole image untransformed, so anchor is the only placement option.
            drawRegion(img, 0, 0, img.getWidth(), img.getHeight(), TRANS_NONE, x, y, anchor);
        }

        public virtual void drawLine(int x1, int y1, int x2, int y2)
        {
            // Uses whatever colour setColor or setARGBColor last stored, and sends each line as
            // its own LineList batch.
            var color = _primitiveColor;
            _vertex_0.X = x1 + _translateX;
            _vertex_0.Y = y1 + _translateY;
            _vertex_1.X = x2 + _translateX;
            _vertex_1.Y = y2 + _translateY;
            _primitiveBatch.Begin( Microsoft.Xna.Framework.Graphics.PrimitiveType.LineList );
            _primitiveBatch.AddVertex(_vertex_0, color);
            _primitiveBatch.AddVertex(_vertex_1, color);
            _primitiveBatch.End();
        }

        public virtual void drawRect(int x, int y, int width, int height) {}
        
        public virtual void drawRegion(Image src, int x_src, int y_src, int width, int height, int transform, int x_dest, int y_dest, int anchor)
        {
            // Fills the long form with neutral values: destination size equal to source size, no
            // offset, scale 4096 meaning 1.0, rotation 0 and alpha 255.
            drawRegion(src, x_src, y_src, width, height, transform, x_dest, y_dest, width, height, 0, 0, anchor, 4096, 4096, 0, 255);
        }
        
        public virtual void drawRGB(int[] rgbData, int offset, int scanlength, int x, int y, int width, int height, bool processAlpha) {}
        public virtual void drawRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight) {}
        public virtual void fillArc(int x, int y, int width, int height, int startAngle, int arcAngle) {}
        public virtual void fillRect(int x, int y, int width, int height)
        {
            x += _translateX;
            y += _translateY;
            var color = _primitiveColor;
            // Two triangles cover the rectangle: (x, y+h), (x+w, y), (x+w, y+h) and (x, y), (x+w,
            // y), (x, y+h). For fillRect(0, 0, 10, 4) they meet along the diagonal from (10, 0) to
            // (0, 4).
            _vertex_0.X = x; _vertex_0.Y = y + height;
            _vertex_1.X = x + width; _vertex_1.Y = y;
            _vertex_2.X = x + width; _vertex_2.Y = y + height;
            _vertex_3.X = x; _vertex_3.Y = y;
            _vertex_4.X = x + width; _vertex_4.Y = y;
            _vertex_5.X = x; _vertex_5.Y = y + height;
            _primitiveBatch.Begin(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList);
            _primitiveBatch.AddVertex(_vertex_0, color);
            _primitiveBatch.AddVertex(_vertex_1, color);
            _primitiveBatch.AddVertex(_vertex_2, color);
            _primitiveBatch.AddVertex(_vertex_3, color);
            _primitiveBatch.AddVertex(_vertex_4, color);
            _primitiveBatch.AddVertex(_vertex_5, color);
            _primitiveBatch.End();
        }
        
        public virtual void fillRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight) {}
        /// <summary>
        /// Clip coordinates are offset by the current translation, like the drawing calls, and
        /// read back relative to it.
        /// </summary>
        public virtual void setClip(int x, int y, int width, int height)
        {
            _clip.X = x + _translateX;
            _clip.Y = y + _translateY;
            _clip.Width = width;
            _clip.Height = height;
            // Written to the device at once, and sprites pick it up through _scissorState. A later
            // translate does not move the clip but changes what getClipX and getClipY report. For
            // example, setClip(10, …) under a translation of 5 stores 15, and after translate(3)
            // getClipX returns 7.
            _spriteBatch.GraphicsDevice.ScissorRectangle = _clip;
        }
        public virtual int getClipX() { return _clip.X - _translateX; }
        public virtual int getClipY() { return _clip.Y - _translateY; }
        public virtual int getClipWidth() { return _clip.Width; }
        public virtual int getClipHeight() { return _clip.Height; }
        public virtual void translate(int x, int y) {
            // Offsets accumulate: translate(5, 0) called twice shifts later drawing by 10.
            _translateX += x;
            _translateY += y;
        }
        public virtual int getTranslateX() { return _translateX; }
        public virtual int getTranslateY() { return _translateY; }
        public virtual void setColor(int rgb) {
            // The top byte of rgb is ignored and alpha is forced to 255, so setColor always yields
            // an opaque colour.
            _primitiveColor.R =  (Byte) ((rgb >> 16) & 0xFF);
            _primitiveColor.G =  (Byte) ((rgb >> 8) & 0xFF);
            _primitiveColor.B =  (Byte) (rgb & 0xFF);
            _primitiveColor.A = (byte) 255;
        }
        public virtual int getColor() {
            var color = _primitiveColor;
            // Packs as 0xAARRGGBB. After setColor(0xFF0000) this returns 0xFFFF0000, a negative
            // int because alpha 255 fills the sign bit.
            return color.R << 16 | color.G << 8 | color.B | color.A << 24;
        }
        public virtual void setFont(Font font) { _font = font; }

        public virtual void drawRegion(Image src, int x_src, int y_src, int width, int height, int transform, int x_dest, int y_dest, int width_dest, int height_dest, int ox, int oy, int anchor, int scale_x, int scale_y, int rotation, int alpha)
        {
            // Alpha also goes into R, G and B, a grey tint in the premultiplied form that
            // BlendState.AlphaBlend expects. With alpha 128 the texture is drawn at about half
            // strength.
            _spriteColor.A = (byte) alpha;
            _spriteColor.R = _spriteColor.G = _spriteColor.B = (byte) alpha;

            var e = Microsoft.Xna.Framework.Graphics.SpriteEffects.None;
            // One unit is 2π/512 radians, with the sign flipped. Rotation 128 gives -π/2 before
            // any transform adds its quarter turns.
            var r = rotation * -0.012271847f; 

            switch (transform)
            {
                case TRANS_ROT90:
                    // Rotation turns about the region's top-left corner, so a quarter turn swings
                    // it to the left of the point; adding its height moves it back. The 180 case
                    // shifts by both width and height, and the 270 case shifts down by width, for
                    // the same reason.
                    x_dest += height;
                    r += DEG_90_IN_RAD;
                    break;

                case TRANS_ROT180:
                    x_dest += width;
                    y_dest += height;
                    r += DEG_180_IN_RAD;
                    break;

                case TRANS_ROT270:
                    y_dest += width;
                    r += DEG_270_IN_RAD;
                    break;

                case TRANS_MIRROR:
                    // A horizontal flip stays inside the region's own box, so the destination
                    // point needs no shift.
                    e = Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally;
                    break;

                case TRANS_MIRROR_ROT90:
                    x_dest += height;
                    e = Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally;
                    r += DEG_90_IN_RAD;
                    break;

                case TRANS_MIRROR_ROT180:
                    x_dest += width;
                    y_dest += height;
                    e = Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally;
                    r += DEG_180_IN_RAD;
                    break;

                case TRANS_MIRROR_ROT270:
                    y_dest += width;
                    e = Microsoft.Xna.Framework.Graphics.SpriteEffects.FlipHorizontally;
                    r += DEG_270_IN_RAD;
                    break;
            }

            float _x, _y;
            // ox and oy shift the sprite on top of the translation. x_dest and y_dest are added
            // only after the anchor shift.
            _x = _translateX + ox;
            _y = _translateY + oy;


            //Some simple anchor point support
            if ((anchor & RIGHT) != 0)
            {
                // Anchor shifts use width_dest and height_dest as passed, not the size after
                // rotation or scaling.
                _x -= width_dest;
            }
            if ((anchor & HCENTER) != 0)
            {
                // Integer division rounds down, so a width_dest of 21 shifts by 10.
                _x -= width_dest / 2;
            }
            if ((anchor & BOTTOM) != 0)
            {
                _y -= height_dest;
            }
            if ((anchor & VCENTER) != 0)
            {
                _y -= height_dest / 2;
            }
           

            _point.X = x_dest + _x; _point.Y = y_dest + _y;
            _rect.X = x_src;        _rect.Y = y_src;
            _rect.Width = width;    _rect.Height = height;
            _origin.X = 0;          _origin.Y = 0;
            // Scale is fixed point with 4096 as 1.0. 0.000244140625 is 1/4096, so a value of 2048
            // draws at half size.
            _scale.X = ( float ) ( scale_x * 0.000244140625);               _scale.Y = (float) (scale_y * 0.000244140625);

            // Immediate mode with one Begin/End per sprite draws each sprite before the next call,
            // which keeps sprites in order with PrimitiveBatch shapes.
            _spriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteSortMode.Immediate, Microsoft.Xna.Framework.Graphics.BlendState.AlphaBlend, null, null, _scissorState);
            _spriteBatch.Draw(src.getXnaTexture2D(), _point, _rect, _spriteColor, r, _origin, _scale, e, 0);
            _spriteBatch.End();
        }

        public virtual void drawLight(int x, int y, int z, int r, int[] shadows, int shadowCount) {}
        public virtual void fillGradientTriangle( int x1,int y1, int x2,int y2, int x3,int y3, int c1, int c2, int c3)
        {
            // Masking after the shift keeps only the alpha byte, even when the sign bit is set.
            // Each colour is then premultiplied: c1 = 0x80FF0000 gives alpha 128 and R = 255 ×
            // 128/255 = 128, so the corner becomes (128, 0, 0, 128). The byte cast drops
            // fractions.
            var alpha = (byte) (((c1 >> 24) & 0xFF));
            var alpha_mal = alpha / 255.0f;
            _color1.R =  (byte) (((c1 >> 16) & 0xFF) * alpha_mal);
            _color1.G =  (byte) (((c1 >> 8) & 0xFF) * alpha_mal);
            _color1.B =  (byte) ((c1 & 0xFF) * alpha_mal);
            _color1.A = alpha;

            alpha = (byte) (((c2 >> 24) & 0xFF));
            alpha_mal = (alpha / 255.0f);
            _color2.R =  (byte) (((c2 >> 16) & 0xFF) * alpha_mal);
            _color2.G =  (byte) (((c2 >> 8) & 0xFF) * alpha_mal);
            _color2.B =  (byte) ((c2 & 0xFF) * alpha_mal);
            _color2.A = alpha;

            alpha = (byte) (((c3 >> 24) & 0xFF));
            alpha_mal = alpha / 255.0f;
            _color3.R =  (byte) (((c3 >> 16) & 0xFF) * alpha_mal);
            _color3.G =  (byte) (((c3 >> 8) & 0xFF) * alpha_mal);
            _color3.B =  (byte) ((c3 & 0xFF) * alpha_mal);
            _color3.A = alpha;

            // Corners take the same translation as other drawing calls. The three corner colours
            // are blended across the triangle as it is drawn.
            _vertex_0.X = x1 + _translateX;
            _vertex_0.Y = y1 + _translateY;
            _vertex_1.X = x2 + _translateX;
            _vertex_1.Y = y2 + _translateY;
            _vertex_2.X = x3 + _translateX;
            _vertex_2.Y = y3 + _translateY;
            _primitiveBatch.Begin( Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList );

            _primitiveBatch.AddVertex(_vertex_0, _color1);
            _primitiveBatch.AddVertex(_vertex_1, _color2);
            _primitiveBatch.AddVertex(_vertex_2, _color3);
            _primitiveBatch.End();
        }
        public virtual void fillVerticalGradient      (int x, int y, int width, int height, int topColor, int bottomColor) {}
        public virtual void fillHorizontalGradient    (int x, int y, int width, int height, int leftColor, int rightColor) {}
        public virtual void drawTriangleStrip         (int[] x, int[] y, int offset, int verticeCount) {}
        public virtual void fillTriangleStrip         (int[] x, int[] y, int offset, int verticeCount) {}
        public virtual void drawLineStrip             (int[] x, int[] y, int offset, int lineCount) {}
        
        public override void fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3, int argbColor)
        {
            // Same premultiplication as fillGradientTriangle, with one colour used for all three
            // corners.
            var alpha = (byte) (((argbColor >> 24) & 0xFF));
            var alpha_mal = (alpha / 255.0f);
            _color1.R =  (byte) (((argbColor >> 16) & 0xFF) * alpha_mal);
            _color1.G =  (byte) (((argbColor >> 8) & 0xFF) * alpha_mal);
            _color1.B =  (byte) ((argbColor & 0xFF) * alpha_mal);
            _color1.A = alpha;

            _vertex_0.X = x1 + _translateX;
            _vertex_0.Y = y1 + _translateY;
            _vertex_1.X = x2 + _translateX;
            _vertex_1.Y = y2 + _translateY;
            _vertex_2.X = x3 + _translateX;
            _vertex_2.Y = y3 + _translateY;

            _primitiveBatch.Begin(Microsoft.Xna.Framework.Graphics.PrimitiveType.TriangleList);
            _primitiveBatch.AddVertex(_vertex_0, _color1);
            _primitiveBatch.AddVertex(_vertex_1, _color1);
            _primitiveBatch.AddVertex(_vertex_2, _color1);
            _primitiveBatch.End();
            
            

        }
        public override void setARGBColor(int argbColor)
        {
            var alpha = (byte) (((argbColor >> 24) & 0xFF));
            var alpha_mal = alpha / 255.0f;
            // Stores premultiplied channels, so after setARGBColor(0x80FF0000) getColor returns
            // 0x80800000 rather than the value passed. drawChar's font lookup sees that changed
            // value too.
            _primitiveColor.R =  (byte) (((argbColor >> 16) & 0xFF) * alpha_mal);
            _primitiveColor.G =  (byte) (((argbColor >> 8) & 0xFF) * alpha_mal);
            _primitiveColor.B =  (byte) ((argbColor & 0xFF) * alpha_mal);
	        _primitiveColor.A = alpha;
        }
    }

    public class Command
    {
        public Command()
        {
        }
    }
}
