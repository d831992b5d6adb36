using System.Linq;

/// <summary>
/// Superclass for font data.
/// </summary>
abstract class FontData {
	internal const int FONT_TYPE_BITMAP  = 0;
	internal const int FONT_TYPE_CUSTOM  = 1;
	private static CharacterIterator _ci = new CharacterIterator();
	private int _id;
	/// <summary>
	/// Sets the font identifier
	/// </summary>
	/// <param name="id"> the font id </param>
	protected FontData(int id) {
		this._id = id;
	}

	internal abstract bool _isAvailableForFontTester();

	internal abstract int getMarginTop();

	internal abstract int getMarginBottom();

	internal abstract int getBaselineOffset();

	internal abstract int getHeight();

	internal abstract int getCharSpacing();

	/// <summary>
	/// Gets the font identifier
	/// </summary>
	/// <returns>The font id</returns>
	internal int getId() {
		return _id;
	}
	/// <summary>
	/// Gets the height of the glyphs of this font. The value is
	/// calculated by subtracting first the bottom margin and then
	/// the top margin from the total height of the font.
	/// </summary>
	/// <returns>The height of the glyphs</returns>
	internal int GetGlyphHeight() {
		return getHeight() - getMarginBottom() - getMarginTop();
	}
	/// <summary>
	/// Draws a character.
	/// </summary>
	/// <param name="g"> the graphics object to draw on </param>
	/// <param name="x"> left position of the character </param>
	/// <param name="y"> upper position of the character </param>
	/// <param name="c"> the character to draw </param>
	internal void drawChar(NimbusGraphics g, int x, int y, char c) {
		_ci.initialize(0, x, y);
		// Layers are drawn from the highest index down to zero, so layer 0 ends up on top.
		for (int i = getLayerCount() - 1; i >= 0; i--) {
			_processChar(g, c, _ci, true, false, i);
		}
	}

	internal abstract void _processChar(NimbusGraphics g, int c, CharacterIterator ci, bool draw, bool updateIterator, int layer);

	internal abstract int getLayerCount();

	internal abstract int charWidth(int c);

	internal abstract string _getFontCheckerTestString();

	/// <summary>
	/// Reads count font records from the shared resource buffer starting at index and returns the
	/// index after the last one; each bitmap record takes 19 bytes.
	/// </summary>
	internal static int _readFontData(FontData[] fonts, int count, int index) {
		for (int i = 0; i < count; i++) {
			int type = PersistenceBase.readUnsignedByte(ResourceSupport.resourceBuffer, index++);
			// A custom record is its type byte alone; the game's font support creates that font.
			if (type == FONT_TYPE_CUSTOM) {
				fonts[i] = NimbusRoot.Instance.create_CustomFont(i);
			}
			if (type == FONT_TYPE_BITMAP) {
				int marginTop = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int marginBottom = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int baselineOffset = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int height = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int charSpacing = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int characterCacheDataValueLength = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
				index += 2;
				int characterCacheDataValuesIndex = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
				index += 2;
				int leftPadding = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int srcIndex = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
				index += 2;
				bool indexesAreSorted = PersistenceBase.readBoolean(ResourceSupport.resourceBuffer, index);
				index++;
				int red1 = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int green1 = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int red2 = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				int green2 = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index++);
				fonts[i] = BitmapFontData._createBitmapFont(i, marginTop, marginBottom, baselineOffset, height, charSpacing, characterCacheDataValueLength, characterCacheDataValuesIndex, leftPadding, srcIndex, indexesAreSorted, red1, green1, red2, green2);
			}
		}
		return index;
	}
}
