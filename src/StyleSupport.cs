using System;

// Description:
// This abstract class encapsulates all style related information and styled drawing utility methods.
// Folder: /text/style
internal abstract class StyleSupport : CustomFontSupport
{
	private static readonly String _STYLES_RESOURCE_NAME = "/styles";

	private static byte[] _styleData;
	private static byte[] _styleCallbacks;

	/**
	 * The number of attributes as a power of 2:<br>
	 * 2^3 = 8<br>
	 * Attribute order:<br>
	 * 1) font<br>
	 * 2) alignment<br>
	 * 3) top padding<br>
	 * 4) bottom padding<br>
	 * 5) left padding<br>
	 * 6) right padding<br>
	 * 7) line spacing     
	 * 8) tab size
	 */
	private const int _STYLE_ATTRIBUTE_ALIGNMENT = 1;
	private const int _STYLE_ATTRIBUTE_TOP_PADDING = 2;
	private const int _STYLE_ATTRIBUTE_BOTTOM_PADDING = 3;
	private const int _STYLE_ATTRIBUTE_LEFT_PADDING = 4;
	private const int _STYLE_ATTRIBUTE_RIGHT_PADDING = 5;
	private const int _STYLE_ATTRIBUTE_LINE_SPACING = 6;
	private const int _STYLE_ATTRIBUTE_TAB_SIZE = 7;
	private const int _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT = 3;
	private const int _STYLE_ATTRIBUTE_COUNT = 8;

	// Attribute masks.
	private const int _STYLE_FG_PAINT_CALLBACK_MASK = 1;
	private const int _STYLE_BG_PAINT_CALLBACK_MASK = 2;
	private const int _STYLE_SPEAK_FX_CALLBACK_MASK = 4;

	// Getters.

	internal static int getFontId(int style)
	{
		// Each style uses 8 bytes, so style 3 begins at byte 24; the first byte is the font id.
		return _styleData[style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT] & 0xFF;
	}

	/**
	 * @return Horizontal alignment as Graphics.LEFT, Graphics.RIGHT or Graphics.HCENTER.
	 */
	internal static int getAlignment(int style)
	{
		return (_styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_ALIGNMENT] & 0xFF);
	}

	/**
	 * @return Top padding as a value between 0 and 255.
	 */
	internal static int getTopPadding(int style)
	{
		return (_styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_TOP_PADDING] & 0xFF);
	}

	/**
	 * @return Bottom padding as a value between 0 and 255.
	 */
	internal static int getBottomPadding(int style)
	{
		return (_styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_BOTTOM_PADDING] & 0xFF);
	}

	/**
	 * @return Left padding as a value between 0 and 255.
	 */
	internal static int getLeftPadding(int style)
	{
		return (_styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_LEFT_PADDING] & 0xFF);
	}

	/**
	 * @return Right padding as a value between 0 and 255.
	 */
	internal static int getRightPadding(int style)
	{
		return _styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_RIGHT_PADDING] & 0xFF;
	}

	/**
	 * @return Line spacing as a value between 0 and 255.
	 */
	internal static int getLineSpacing(int style)
	{
		return _styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_LINE_SPACING] & 0xFF;
	}

	/**
	 * @return Tab size as a value between 0 and 255.
	 */
	internal static int getTabSize(int style)
	{
		// A negative style, meaning no paragraph style, uses a default tab size of 24.
		if (style < 0)
			return 24;

		return _styleData[(style << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_TAB_SIZE] & 0xFF;
	}

	internal static bool needsFgPaintCallback(int style)
	{
		// Callback flags take one byte per style, separate from the attribute block.
		return ((_styleCallbacks[style] & _STYLE_FG_PAINT_CALLBACK_MASK) != 0);
	}

	internal static bool needsBgPaintCallback(int style)
	{
		return ((_styleCallbacks[style] & _STYLE_BG_PAINT_CALLBACK_MASK) != 0);
	}

	internal static bool needsSpeakFXCallback(int style)
	{
		return ((_styleCallbacks[style] & _STYLE_SPEAK_FX_CALLBACK_MASK) != 0);
	}

	internal static void _initStyleSupport()
	{
		ResourceSupport.loadResourceToResourceBuffer(_STYLES_RESOURCE_NAME);

		int idx = 3;

		//number of styles, 1 is added since a style is always registered at runtime
		//idx is incremented since it points to the number of styles field
		int styleCount = (ResourceSupport.resourceBuffer[idx++] & 0xFF);

		// One extra slot is kept for the style set at runtime, which is left zeroed here.
		_styleData = new byte[(styleCount + 1) << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT];
		_styleCallbacks = new byte[styleCount + 1];

		for (int i = 0; i < styleCount; i++)
		{
			Array.Copy(ResourceSupport.resourceBuffer, idx, _styleData, i << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT, _STYLE_ATTRIBUTE_COUNT);
			idx += _STYLE_ATTRIBUTE_COUNT;

			// Each style's record is 9 bytes: 8 attributes and then the callback flags byte.
			_styleCallbacks[i] = ResourceSupport.resourceBuffer[idx++];
		}
	}

	internal static void _setDynamicDefaultStyle(int font, int alignment)
	{
		// DYNAMIC_DEFAULT_STYLE (17) is the runtime style slot and must stay below styleCount + 1, or
		// these writes go out of range.
		_styleData[(FormattedString.DYNAMIC_DEFAULT_STYLE << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT)] = (byte)font;
		_styleData[(FormattedString.DYNAMIC_DEFAULT_STYLE << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_ALIGNMENT] = (byte)alignment;

		// Tab size is four space widths, e.g. a 5 pixel space gives 20; it is stored as a byte, so
		// widths above 63 wrap.
		_styleData[(FormattedString.DYNAMIC_DEFAULT_STYLE << _STYLE_ATTRIBUTE_COUNT_BIT_SHIFT) + _STYLE_ATTRIBUTE_TAB_SIZE] = (byte)(FontSupport.getFont(font).charWidth(' ') << 2);
	}
}
