/// <summary>
/// Font whose drawing and measuring are handed off to NimbusRoot.Instance by font id, while this
/// class keeps only the metrics: glyph height, margins, baseline offset, spacing and layer count.
/// _processChar draws a character when asked and advances the CharacterIterator.
/// </summary>
internal sealed class CustomFontData : FontData
{
    private int glyphHeight;
    private int spacing;
    private int marginTop;
    private int marginBottom;
    private int baselineOffset;
    private int layers;

    private CustomFontData(int id, int glyphHeight, int charSpacing, int marginTop, int marginBottom, int baselineOffset, int layers)
        : base(id)
    {
        this.glyphHeight = glyphHeight;
        spacing = charSpacing;
        this.marginTop = marginTop;
        this.marginBottom = marginBottom;
        this.baselineOffset = baselineOffset;
        this.layers = layers;
    }

    internal sealed override int getLayerCount()
    {
        return layers;
    }

    /// <summary>
    /// Custom fonts are never offered to the font tester; their test string just says not
    /// checkable.
    /// </summary>
    internal sealed override bool _isAvailableForFontTester()
    {
        return false;
    }

    internal sealed override int getHeight()
    {
        return glyphHeight + marginTop + marginBottom;
    }

    internal sealed override int getMarginTop()
    {
        return marginTop;
    }

    internal sealed override int getMarginBottom()
    {
        return marginBottom;
    }

    internal sealed override int getBaselineOffset()
    {
        return baselineOffset;
    }

    internal sealed override int getCharSpacing()
    {
        return spacing;
    }

    /// <summary>
    /// Drawing is passed the font id, character and layer; y is the iterator's y with no baseline
    /// adjustment, and spaces are drawn too.
    /// </summary>
    internal override void _processChar(NimbusGraphics g, int c, CharacterIterator ci, bool draw, bool updateIterator, int layer)
    {
        int x = ci.appendableX;
        int y = ci.y;
        switch (c)
        {
            case 32:
                if (draw)
                {
                    NimbusRoot.Instance.drawChar_CustomFont(g, getId(), c, x, y, layer);
                }
                // Spaces advance by their width only, so totalX and appendableX stay equal.
                if (updateIterator)
                {
                    int w = ci.totalX + charWidth(c);
                    ci.totalX = w;
                    ci.appendableX = ci.totalX;
                }
                break;

            default:
                if (draw)
                {
                    NimbusRoot.Instance.drawChar_CustomFont(g, getId(), c, x, y, layer);
                }
                // totalX stops at the character's right edge and appendableX adds the spacing for
                // the next one.
                if (updateIterator)
                {
                    int newX = ci.appendableX + charWidth(c);
                    ci.totalX = newX;
                    ci.appendableX = newX + spacing;
                }
                break;
        }
    }

    internal sealed override int charWidth(int c)
    {
        return NimbusRoot.Instance.charWidth_CustomFont(getId(), c);
    }

    internal sealed override string _getFontCheckerTestString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("Custom Font ");
        sb.Append(getId());
        sb.Append(": ");
        sb.Append("not checkable");
        return sb.ToString();
    }

    /// <summary>
    /// The value passed as totalHeight becomes the glyph height, to which getHeight adds both
    /// margins.
    /// </summary>
    internal static CustomFontData createCustomFont(int id, int totalHeight, int charSpacing, int marginTop, int marginBottom, int baselineOffset, int layers)
    {
        return new CustomFontData(id, totalHeight, charSpacing, marginTop, marginBottom, baselineOffset, layers);
    }
}
