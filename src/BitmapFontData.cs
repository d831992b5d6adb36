/// <summary>
/// Renders and measures text with a bitmap font whose per-character data lives in shared static
/// tables. _loadBitmapFontData first parses glyph, accent, width and accent-offset tables from
/// ResourceSupport.resourceBuffer into static arrays. Each font built through _createBitmapFont
/// then picks one table of each kind by index, so loading must come before creation. Every table
/// splits a character code into a 64-entry block (code &gt;&gt; 6) and a slot (code &amp; 63), with
/// 255 marking an absent entry. _processChar looks up glyph and accent indices, draws them through
/// the font's outfits and advances the CharacterIterator by the character's width plus spacing.
/// </summary>
internal sealed class BitmapFontData : FontData
{
    /// <summary>
    /// Sentinel for a missing table entry; it is also used as the mask that reads a resource byte
    /// as unsigned.
    /// </summary>
    private const int _FONTS_NO_VALUE = 255;
    /// <summary>
    /// Each table block covers 64 consecutive character codes; the shift of 6 (2^6 = 64) picks the
    /// block and the mask of 63 the slot, so code 65 lands in block 1, slot 1.
    /// </summary>
    private const int _FONT_HASH_ARRAY_LENGTH = 64;
    private const int _FONT_HASH_ARRAY_ID_SHIFT = 6;
    private const int _FONT_HASH_ARRAY_OFFSET_MASK = _FONT_HASH_ARRAY_LENGTH - 1;

    internal readonly int _spacing;
    internal readonly int _marginTop;
    internal readonly int _marginBottom;
    internal readonly int _baselineOffset;
    internal readonly int _glyphHeight;
    internal readonly Outfit _fontOutfit;
    internal readonly Outfit _accentOutfit;
    internal readonly int _defaultCharWidth;
    internal readonly int _defaultAccentOffset;
    /// <summary>
    /// Sets the draw order: true draws the glyph first and the accent over it, false draws the
    /// accent first and the glyph over it.
    /// </summary>
    internal readonly bool _drawAccentsOnCharacters;

    /// <summary>
    /// This font's picks from the shared static tables; the accent and accent-offset tables may be
    /// null, which lookups treat as missing.
    /// </summary>
    private readonly byte[][] _fontCharGlyphs;
    private readonly byte[][] _fontCharWidths;
    private readonly byte[][] _fontCharAccents;
    private readonly short[][] _fontCharAccentOffsets;

    /// <summary>
    /// Shared tables filled by _loadBitmapFontData, indexed by table number, then block, then slot.
    /// </summary>
    private static byte[][][] _charGlyphs;
    private static byte[][][] _charWidths;
    private static byte[][][] _charAccents;
    private static short[][][] _charAccentOffsets;

    internal void _init()
    {
    }

    /// <summary>
    /// One layer only, so _processChar ignores its layer argument.
    /// </summary>
    internal sealed override int getLayerCount()
    {
        return 1;
    }

    /// <summary>
    /// _getFontCheckerTestString lists characters only while this returns true.
    /// </summary>
    internal sealed override bool _isAvailableForFontTester()
    {
        return _fontOutfit.isCurrentlyLoaded();
    }

    internal sealed override int getMarginTop()
    {
        return _marginTop;
    }

    internal sealed override int getMarginBottom()
    {
        return _marginBottom;
    }

    internal sealed override int getBaselineOffset()
    {
        return _baselineOffset;
    }

    internal sealed override int getHeight()
    {
        return _glyphHeight + _marginTop + _marginBottom;
    }

    internal sealed override int getCharSpacing()
    {
        return _spacing;
    }

    internal override void _processChar(NimbusGraphics g, int c, CharacterIterator ci, bool draw, bool updateIterator, int layer)
    {
        // Non-breaking spaces take the plain space path (32) and the hyphen character uses the
        // table entries of code 45.
        if (c == FormattedString.NON_BREAKING_SPACE_CHAR)
        {
            c = 32;
        }
        else if (c == FormattedString.HYPHEN_CHAR)
        {
            c = 45;
        }
        int x;
        int y;
        int fontCharGlyph;
        int accentCharGlyph;
        int accentData;
        int accentXOffset;
        int accentYOffset;

        switch (c)
        {
            // A space is never drawn; it advances by its width and adds no spacing, so totalX and
            // appendableX end equal.
            case 32:
                if (updateIterator)
                {
                    ci.totalX += charWidth(c);
                    ci.appendableX = ci.totalX;
                }
                break;

            default:
                if (draw)
                {
                    x = ci.appendableX;
                    // Glyphs are drawn from their top edge, so the baseline offset is subtracted
                    // from the iterator's baseline y.
                    y = ci.y - _baselineOffset;
                    // _getCharacterData returns 255 for a missing glyph, which selects the fill
                    // branches below.
                    fontCharGlyph = _getCharacterData(_fontCharGlyphs, c);
                    if (_drawAccentsOnCharacters)
                    {
                        if (fontCharGlyph != _FONTS_NO_VALUE)
                        {
                            _fontOutfit._draw(g, x, y, fontCharGlyph);
                        }
                        else
                        {
                            // A missing glyph shows as a filled box of default width whose red
                            // level cycles through 192..255 with the global time, e.g. time 70
                            // gives red 198.
                            g.setColor(GraphicsFunctions.rgb((192 + (StateMachineSupport.getGlobalTime() % _FONT_HASH_ARRAY_LENGTH)), 0, 0));
                            g.fillRect(x, y, _defaultCharWidth, _glyphHeight);
                        }
                    }
                    if (_accentOutfit != null)
                    {
                        accentCharGlyph = _getCharacterData(_fontCharAccents, c);
                        if (accentCharGlyph != _FONTS_NO_VALUE)
                        {
                            // Accent offsets pack x in the high bits and a signed 8-bit y in the
                            // low byte; codes without an entry use _defaultAccentOffset.
                            accentData = _getCharacterData(_fontCharAccentOffsets, c, _defaultAccentOffset);
                            accentXOffset = accentData >> 8;
                            // Sign-extends the low byte: 0x03F0 gives x 3 and y -16, while 0x0205
                            // gives x 2 and y 5.
                            accentYOffset = ((accentData & 128) != 0 ? -256 | (accentData) : _FONTS_NO_VALUE & accentData);
                            _accentOutfit._draw(g, x + accentXOffset, y + accentYOffset, accentCharGlyph);
                        }
                    }
                    if (!_drawAccentsOnCharacters)
                    {
                        if (fontCharGlyph != _FONTS_NO_VALUE)
                        {
                            _fontOutfit._draw(g, x, y, fontCharGlyph);
                        }
                        else
                        {
                            g.setColor(GraphicsFunctions.rgb((192 + (StateMachineSupport.getGlobalTime() % _FONT_HASH_ARRAY_LENGTH)), 0, 0));
                            g.fillRect(x, y, _defaultCharWidth, _glyphHeight);
                        }
                    }
                }
                if (updateIterator)
                {
                    // totalX ends at the glyph's right edge, while appendableX also takes the
                    // spacing before the next character: appendableX 10, width 6, spacing 1 gives
                    // totalX 16 and appendableX 17.
                    ci.totalX = (ci.appendableX += charWidth(c));
                    ci.appendableX += _spacing;
                }
                break;
        }
    }

    internal sealed override int charWidth(int c)
    {
        // Codes without a width entry use _defaultCharWidth.
        return _getCharacterData(_fontCharWidths, c, _defaultCharWidth);
    }

    /// <summary>
    /// Lists every code that has a glyph, then, when an accent outfit exists, every code that has
    /// an accent, rebuilding each code as block * 64 + slot.
    /// </summary>
    internal sealed override string _getFontCheckerTestString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Bitmap font ");
        sb.Append(getId());
        sb.Append(": ");
        if (_isAvailableForFontTester())
        {
            int fontArrayLength = _fontCharGlyphs.Length;
            for (int i = 0; i < fontArrayLength; i++)
            {
                if (_fontCharGlyphs[i] != null)
                {
                    for (int glyph = 0; glyph < _FONT_HASH_ARRAY_LENGTH; glyph++)
                    {
                        if (_fontCharGlyphs[i][glyph] != _FONTS_NO_VALUE)
                        {
                            sb.Append((char)((i * _FONT_HASH_ARRAY_LENGTH) + glyph));
                        }
                    }
                }
            }
            if (_accentOutfit != null)
            {
                fontArrayLength = _fontCharAccents.Length;
                for (int i = 0; i < fontArrayLength; i++)
                {
                    if (_fontCharAccents[i] != null)
                    {
                        for (int accent = 0; accent < _FONT_HASH_ARRAY_LENGTH; accent++)
                        {
                            if (_fontCharAccents[i][accent] != _FONTS_NO_VALUE)
                            {
                                sb.Append((char)((i * _FONT_HASH_ARRAY_LENGTH) + accent));
                            }
                        }
                    }
                }
            }
        }
        else
        {
            sb.Append("not loaded");
        }
        return sb.ToString();
    }

    /// <summary>
    /// Table arguments index the static tables, so _loadBitmapFontData must have run; a negative
    /// accentOutfit means no accents are drawn, and -1 for charAccents or charAccentOffsets leaves
    /// that table null so lookups fall back to missing or the default.
    /// </summary>
    private BitmapFontData(int id, int spacing, int marginTop, int marginBottom, int baselineOffset, int glyphHeight, int fontOutfit, int accentOutfit, int defaultCharWidth, int defaultAccentOffset, bool drawAccentsOnCharacters, int charGlyphs, int charWidths, int charAccents, int charAccentOffsets)
        : base(id)
    {
        this._spacing = spacing;
        this._marginTop = marginTop;
        this._marginBottom = marginBottom;
        this._baselineOffset = baselineOffset;
        this._glyphHeight = glyphHeight;
        this._fontOutfit = OutfitSupport.getOutfit(fontOutfit);
        if (accentOutfit >= 0)
        {
            this._accentOutfit = OutfitSupport.getOutfit(accentOutfit);
        }
        else
        {
            this._accentOutfit = null;
        }
        this._defaultCharWidth = defaultCharWidth;
        this._defaultAccentOffset = defaultAccentOffset;
        this._drawAccentsOnCharacters = drawAccentsOnCharacters;
        this._fontCharGlyphs = _charGlyphs[charGlyphs];
        this._fontCharWidths = _charWidths[charWidths];
        if (charAccents == -1)
        {
            this._fontCharAccents = null;
        }
        else
        {
            this._fontCharAccents = _charAccents[charAccents];
        }
        if (charAccentOffsets == -1)
        {
            this._fontCharAccentOffsets = null;
        }
        else
        {
            this._fontCharAccentOffsets = _charAccentOffsets[charAccentOffsets];
        }
    }

    /// <summary>
    /// Returns the stored byte (0..255) for the code, or 255 when the table is null, the block lies
    /// beyond the table or the block is null.
    /// </summary>
    private static int _getCharacterData(byte[][] data, int index)
    {
        int arrayIndex = index >> _FONT_HASH_ARRAY_ID_SHIFT;
        if (data == null || arrayIndex >= data.Length)
        {
            return _FONTS_NO_VALUE;
        }
        byte[] arr = data[arrayIndex];
        if (arr != null)
        {
            return arr[index & _FONT_HASH_ARRAY_OFFSET_MASK];
        }
        return _FONTS_NO_VALUE;
    }

    /// <summary>
    /// Same lookup, but any missing entry, including a stored 255, yields defaultValue.
    /// </summary>
    private static int _getCharacterData(byte[][] data, int index, int defaultValue)
    {
        int arrayIndex = index >> _FONT_HASH_ARRAY_ID_SHIFT;
        if (data == null || arrayIndex >= data.Length)
        {
            return defaultValue;
        }
        byte[] arr = data[arrayIndex];
        if (arr != null)
        {
            int val = arr[index & _FONT_HASH_ARRAY_OFFSET_MASK];
            if (val != _FONTS_NO_VALUE)
            {
                return val;
            }
            return defaultValue;
        }
        return defaultValue;
    }

    /// <summary>
    /// Short-valued variant for accent offsets; a stored 255 also counts as missing.
    /// </summary>
    private static int _getCharacterData(short[][] data, int index, int defaultValue)
    {
        int arrayIndex = index >> _FONT_HASH_ARRAY_ID_SHIFT;
        if (data == null || arrayIndex >= data.Length)
        {
            return defaultValue;
        }
        short[] arr = data[arrayIndex];
        if (arr != null)
        {
            int val = arr[index & _FONT_HASH_ARRAY_OFFSET_MASK];
            if (val != _FONTS_NO_VALUE)
            {
                return val;
            }
            return defaultValue;
        }
        return defaultValue;
    }

    /// <summary>
    /// Parses all four table kinds starting at index and returns the index just past them. The
    /// first count, read unsigned, gives the number of glyph and accent tables, read as interleaved
    /// pairs; the width and accent-offset counts follow, each read with readByte.
    /// </summary>
    internal static int _loadBitmapFontData(int index)
    {
        int count = PersistenceBase.readUnsignedByte(ResourceSupport.resourceBuffer, index);
        index++;
        _charGlyphs = new byte[count][][];
        _charAccents = new byte[count][][];
        for (int i = 0; i < count; i++)
        {
            index = _readCharacterData(_charGlyphs, i, index);
            index = _readCharacterData(_charAccents, i, index);
        }
        count = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index);
        index++;
        _charWidths = new byte[count][][];
        for (int i = 0; i < count; i++)
        {
            index = _readCharacterData(_charWidths, i, index);
        }
        count = PersistenceBase.readByte(ResourceSupport.resourceBuffer, index);
        index++;
        _charAccentOffsets = new short[count][][];
        for (int i = 0; i < count; i++)
        {
            index = _readCharacterData(_charAccentOffsets, i, index);
        }
        return index;
    }

    private static int _readCharacterData(byte[][][] dataStructure, int dataIndex, int index)
    {
        // Layout per table: a 2-byte block count, then per block a length byte and, for a nonzero
        // length, an offset byte and that many entries. A count of zero or less leaves the table
        // null, and a zero-length block stays null, so lookups treat both as missing.
        int arrayCount = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
        index += 2;
        if (arrayCount > 0)
        {
            dataStructure[dataIndex] = new byte[arrayCount][];
            for (int i = 0; i < arrayCount; i++)
            {
                int indexCount = (ResourceSupport.resourceBuffer[index++] & _FONTS_NO_VALUE);
                if (indexCount != 0)
                {
                    int indexOffset = (ResourceSupport.resourceBuffer[index++] & _FONTS_NO_VALUE);
                    // Unlisted slots stay 255; the copied run fills slots offset to offset +
                    // length - 1, e.g. length 3 at offset 1 fills slots 1 to 3, and it must end by
                    // slot 63 or the copy throws.
                    byte[] unicodeIndices = new byte[_FONT_HASH_ARRAY_LENGTH];
                    dataStructure[dataIndex][i] = unicodeIndices;
                    for (int j = 0; j < _FONT_HASH_ARRAY_LENGTH; j++)
                    {
                        unicodeIndices[j] = (byte)_FONTS_NO_VALUE;
                    }
                    System.Array.Copy(ResourceSupport.resourceBuffer, index, unicodeIndices, indexOffset, indexCount);
                    index += indexCount;
                }
            }
        }
        return index;
    }

    private static int _readCharacterData(short[][][] dataStructure, int dataIndex, int index)
    {
        int arrayCount = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
        index += 2;
        if (arrayCount > 0)
        {
            dataStructure[dataIndex] = new short[arrayCount][];
            for (int i = 0; i < arrayCount; i++)
            {
                int indexCount = (ResourceSupport.resourceBuffer[index++] & _FONTS_NO_VALUE);
                if (indexCount != 0)
                {
                    int indexOffset = (ResourceSupport.resourceBuffer[index++] & _FONTS_NO_VALUE);
                    short[] unicodeValues = new short[_FONT_HASH_ARRAY_LENGTH];
                    dataStructure[dataIndex][i] = unicodeValues;
                    for (int j = 0; j < _FONT_HASH_ARRAY_LENGTH; j++)
                    {
                        unicodeValues[j] = (byte)_FONTS_NO_VALUE;
                    }
                    // Same layout as the byte reader, but each entry is two bytes read with
                    // readShort, so the cursor moves by 2 per value.
                    int stop = indexOffset + indexCount - 1;
                    for (int j = indexOffset; j <= stop; j++)
                    {
                        unicodeValues[j] = PersistenceBase.readShort(ResourceSupport.resourceBuffer, index);
                        index += 2;
                    }
                }
            }
        }
        return index;
    }

    internal static FontData _createBitmapFont(int id, int spacing, int marginTop, int marginBottom, int baselineOffset, int glyphHeight, int fontOutfit, int accentOutfit, int defaultCharWidth, int defaultAccentOffset, bool drawAccentsOnCharacters, int charGlyphs, int charWidths, int charAccents, int charAccentOffsets)
    {
        return new BitmapFontData(id, spacing, marginTop, marginBottom, baselineOffset, glyphHeight, fontOutfit, accentOutfit, defaultCharWidth, defaultAccentOffset, drawAccentsOnCharacters, charGlyphs, charWidths, charAccents, charAccentOffsets);
    }
}
