using javax.microedition.lcdui;
using Microsoft.Xna.Framework.Graphics;

	/// <summary>
	/// System font data class for storing information related to
	/// system font characteristics - used when rendering charaters to
	/// the screen when a bitmap font isn't available.
	/// </summary>
	internal sealed class SystemFontData : FontData
	{

		/// <summary>
		/// System font character mapping.
		/// </summary>
		private Font _font;

		/// <summary>
		/// System font text rendering color
		/// </summary>
		private int _color;

		/// <summary>
		/// Initializes a new system font data object.
		/// </summary>
		/// <param name="id">resource id</param> 
		/// <param name="font">system font to use</param> 
		/// <param name="color">text rendering color</param> 
		private SystemFontData(int id, Font font, int color): base(id)
		{
			_color = color;
			_font = font;
		}

		/// <summary>
		/// Indicates layer count for this font
		/// </summary>
		/// <returns>layer count</returns>
		internal sealed override int getLayerCount()
		{
			return 1;
		}

		/// <summary>
		/// Indicates whether this font data is available for the font tester tool.
		/// </summary>
		/// <returns>true if available for the tool, false otherwise</returns>
		internal sealed override bool _isAvailableForFontTester()
		{
			return false;
		}

		/// <summary>
		/// Gets top margin for system font
		/// </summary>
		/// <returns>top margin in pixels</returns>
		internal sealed override int getMarginTop()
		{
			return 0;
		}

		/// <summary>
		/// Gets bottom margin for system font
		/// </summary>
		/// <returns>bottom margin in pixels</returns>
		internal sealed override int getMarginBottom()
		{
			return 0;
		}

		/// <summary>
		/// Gets character spacing for system fonts
		/// </summary>
		/// <returns>space in pixels</returns>
		internal sealed override int getCharSpacing()
		{
			return 0;
		}

		/// <summary>
		/// Gets height for system fonts
		/// </summary>
		/// <returns>height in pixels</returns>
		internal sealed override int getHeight()
		{
			return _font.getHeight();
		}

		/// <summary>
		/// Gets baseline offset
		/// </summary>
		/// <returns> offset in pixels</returns>
		internal sealed override int getBaselineOffset()
		{
			return _font.getBaselinePosition();
		}

		/// <summary>
		/// Creates the font checker test string for this font
		/// </summary>
		/// <returns>string describing the font as not checkable</returns>
		internal sealed override string _getFontCheckerTestString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("System Font ");
			sb.Append(getId());
			sb.Append(": ");
			sb.Append("not checkable");
			return sb.ToString();
		}

    /// <summary>
    /// Calculates width in pixels a given char will take when
    /// rendered to the screen.
    /// </summary>
    /// <param name="c">char</param>
    /// <returns> width in pixels</returns>
		internal sealed override int charWidth(int c)
		{
			return _font.charWidth(c);
		}

		/// <summary>
		/// Draws the character specified using the given character iterator
		/// object for character placement operations. Iteration requests can be
		/// made seperate of drawing, allowing for build-time calculations as well.
		/// </summary>
		/// <param name="g">canvas to draw on</param>
		/// <param name="c">character</param>
		/// <param name="ci">character iterator object</param>
		/// <param name="draw">boolean which indicates whether character rendering is requested</param> 
		/// <param name="updateIterator">boolean which indicates whether iterator update is required</param>
		/// <param name="layer">Character drawing layer</param>
		internal override void _processChar(NimbusGraphics g, int c, CharacterIterator ci, bool draw, bool updateIterator, int layer)
		{
			// Drawing and iterator update are independent, so text can be measured without drawing
			// or drawn without advancing.
			if (draw)
			{
				Graphics cg = g._getMidpGraphics();
				cg.setFont(this._font);
				cg.setColor(this._color);
				// The y position is treated as the baseline and x as the left edge of the glyph.
				cg.drawChar(c, ci.appendableX, ci.y, Graphics.BASELINE | Graphics.LEFT);
			}

			//Update iterator if necessary
			if (updateIterator)
			{
				// The pen advances by the font's own char width with no spacing; for example,
				// totalX 10 and a 7 pixel wide char give 17, which also becomes the next
				// appendableX.
				ci.totalX = ci.totalX + charWidth(c);
				ci.appendableX = ci.totalX;
			}
		}

		/// <summary>
		/// Creates a new system font data.
		/// </summary>
		/// <param name="id">resource id</param>
		/// <param name="font">system font to use</param>
		/// <param name="color">text rendering color</param>
		/// <returns>A new system font data</returns>
		internal static FontData _createSystemFont(int id, Font font, int color)
		{
			return new SystemFontData(id, font, color);
		}

	}
