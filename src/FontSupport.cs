/*
 * Draws and measures strings that mix ordinary characters with embedded control characters. These
 * control characters switch the word style or font, insert outfits, add tab stops or mark soft
 * hyphens. The entry points (_drawString, the _drawSubstring overloads, _handleSpeakCallbacks and
 * the width methods) all go through the private recursive _processSubstring. The public-facing
 * overload first shifts x and y for the alignment bits. The recursive overload then walks the
 * characters with one shared CharacterIterator and hands each one to _processCharacter or its
 * speak-effect variant. Fonts are loaded by _initFontSupport and _initDefaultSystemFont. The
 * current font, its layer count, the last processed index and the speak style and timer all sit in
 * static fields, so every call shares them.
 */
using System;

abstract class FontSupport : KeySupport, IFontSupport
{
	// Fonts
	private static readonly string _FONTS_RESOURCE_NAME_PREFIX = "/fnt";
	/// <summary>
	/// One iterator is reused by every pass. The layer look-ahead in _processSubstring saves its
	/// fields and restores them afterwards, so the main pass resumes where it was.
	/// </summary>
	private static readonly CharacterIterator _charIterator = new CharacterIterator();
	/// <summary>
	/// Eight font slots indexed by font id. Slots 6 and 7 hold the dark and light system fonts
	/// chosen by _getPlatformFont.
	/// </summary>
	private static readonly FontData[] _fonts = new FontData[8];

	/// <summary>
	/// Stays at -1 while no font check runs. _checkFonts steps it from 0 to 5 and then back to -1.
	/// </summary>
	internal static int    _fontToCheck = -1;
	/// <summary>
	/// Scroll step for the font check screen, turned into pixels in _paintFontCheckResults.
	/// </summary>
	internal static int    _fontCheckYOffset;
	internal static bool   _ignoreFontDrawing;
	internal static FormattedString _fontCheckString;

	private static FontData _currentFont;
	private static int      _currentFontLayerCount;
	/// <summary>
	/// Index where the last layer pass stopped. The look-ahead runs again only once the main pass
	/// moves past it, so each run of upper layers is drawn once; -1 forces a look-ahead at the next
	/// character.
	/// </summary>
	private static int      _lastProcessedIdx = -1;
	/// <summary>
	/// Grows by 30 for each character processed with speak callbacks and is passed to paintSpeakFX
	/// as the effect time.
	/// </summary>
	private static int      _speakCallbackTimer;
	/// <summary>
	/// Style whose speak effect applies to the characters now being processed, or -1 when there is
	/// none.
	/// </summary>
	private static int      _speakCallbackStyle;

	public abstract int charWidth_CustomFont(int font, int c);
	public abstract FontData create_CustomFont(int font);
	public abstract void drawChar_CustomFont(NimbusGraphics g, int font, int c, int x, int y, int layer);

	// font rendering methods

	internal static int _drawString(NimbusGraphics g, int font, String str, int x, int y, int alignment)
	{
		// A null string draws nothing and reports a width of 0.
		if (str == null)
			return 0;

		// A style of -1 means no style context, so style switches fall back to the font argument.
		// A rowWidth of -1 lets alignment measure the row itself.
		return _processSubstring(g, font, -1, -1, str, 0, -1,  str.Length, x, y, alignment, -1, false);
	}

	internal static int _drawSubstring(NimbusGraphics g, int font,                                             String str, int offset, int len, int x, int y, int alignment)                             { return _processSubstring(g, font,   -1,     -1,            str, offset,  -1, len, x, y, alignment,  -1, false);      }
	internal static int _drawSubstring(NimbusGraphics g, int initialFont,                                      String str, int offset, int len, int x, int y, int alignment, int rowWidth)               { return _processSubstring(g, initialFont, -1, -1, str, offset, -1, len, x, y, alignment, rowWidth, false); }
	internal static int _drawSubstring(NimbusGraphics g, int initialFont, int initialStyle, int paraStyle,     String str, int offset, int len, int x, int y, int alignment, int rowWidth)               { return _processSubstring(g, initialFont, initialStyle, paraStyle, str, offset, - 1, len, x, y, alignment, rowWidth, false); }
	/// <summary>
	/// Runs the same pipeline with draw set to false. Glyphs only advance the iterator, and
	/// paintSpeakFX does the visible output.
	/// </summary>
	internal static int _handleSpeakCallbacks(NimbusGraphics g, int initialFont, int initialStyle, int paraStyle, String str, int offset, int speakOffset, int len, int x, int y, int alignment, int rowWidth) { return _processSubstring(g, initialFont, initialStyle, paraStyle, str, offset, speakOffset, len, x, y, alignment, rowWidth, true); }

	private static int _processSubstring(NimbusGraphics g, int initialFont, int initialStyle, int paraStyle, String str, int offset,
							  int speakOffset, int len, int x, int y, int alignment, int rowWidth, bool speakCallbacks)
	{
		// With a style context, characters before speakOffset are skipped. Only special characters
		// among them still change the font, the speak style and x, and each skipped character
		// shortens len by one.
		if (initialStyle >= 0)
		{
			if (StyleSupport.needsSpeakFXCallback(initialStyle))
				_speakCallbackStyle = initialStyle;
			else
				_speakCallbackStyle = -1;

			while (offset < speakOffset)
			{
				char c = str[offset++];

				if (FormattedString._isSpecialChar(c))
					x += _processSpecialCharacter(g, x, y, c, initialFont, paraStyle, false);
				len--;
			}
		}
		else
			_speakCallbackStyle = -1;

		// Covers both an empty request and a skip that used up the whole range.
		if (len == 0)
			return 0;

		// Inclusive end index, as the recursive pass expects.
		int last_idx = offset + len - 1;

		// Adjust x-position, depending on the alignment.
		if ((alignment & 8) > 0)
		{
			// A caller that already knows the row width passes it in to avoid a second measuring
			// pass.
			if (rowWidth < 0)
				rowWidth = _substringWidth(initialFont, initialStyle, paraStyle, str, offset, len);

			// Bit 8 anchors the text at its right edge, so the start moves left by the full width.
			x -= rowWidth;
		}
		else if ((alignment & 1) > 0)
		{
			if (rowWidth < 0)
				rowWidth = _substringWidth(initialFont, initialStyle, paraStyle, str, offset, len);

			// Bit 1 centres the text. For example, a width of 101 moves x left by 50.
			x -= rowWidth >> 1;
		}

		// Adjust y, depending on the alignment.
		if ((alignment & 50) != 0)
			y += _findRowBaseline(initialFont, str, offset, last_idx, alignment & 50);

		// This is the top-level pass: it processes layers, starts on layer 0 and draws only when
		// no speak callbacks are wanted. Mask 50 above holds the vertical bits 2, 16 and 32 that
		// _findRowBaseline interprets.
		return _processSubstring(!speakCallbacks, speakCallbacks, str, offset, last_idx, x, y, g, initialFont, initialStyle, paraStyle, true, 0);
	}

	/// <summary>
	/// Applies one control character and returns how far x must advance. Style switches return 0,
	/// outfits return their width and tabs return the gap to the next stop.
	/// </summary>
	private static int _processSpecialCharacter(NimbusGraphics g, int x, int y, char c, int initialFont, int paraStyle, bool draw)
	{
		if (FormattedString._isWordStyleChar(c))
		{
			// A word-style character switches the current font to that style's font and sets or
			// clears the speak effect for it.
			int style = c - FormattedString.WORD_STYLES_START;
			int fontId = StyleSupport.getFontId(style);
			_currentFont = _fonts[fontId];
			_currentFontLayerCount = _currentFont.getLayerCount();

			if (StyleSupport.needsSpeakFXCallback(style))
				_speakCallbackStyle = style;
			else
				_speakCallbackStyle = -1;
		}
		else
		{
			// The end of a word style returns to the paragraph style's font, or to the initial
			// font when there is no paragraph style. The speak style is only updated when a
			// paragraph style exists.
			if (c == FormattedString.WORD_STYLE_END)
			{
				// Paragraph switches
				int fontId = paraStyle >= 0 ? StyleSupport.getFontId(paraStyle) : initialFont;
				_currentFont = _fonts[fontId];
				_currentFontLayerCount = _currentFont.getLayerCount();

				if (paraStyle >= 0)
				{
					if (StyleSupport.needsSpeakFXCallback(paraStyle))
						_speakCallbackStyle = paraStyle;
					else
						_speakCallbackStyle = -1;
				}
			}
			else
			{
				if (FormattedString._isOutfitChar(c))
				{
					int charOutfit = c - FormattedString.OUTFIT_TAGS_START;

					// Outfits are drawn only when asked, but their width always advances x, so
					// measuring matches drawing.
					if (draw)
						g.drawOutfit(charOutfit, x, y);

					return OutfitSupport.getOutfit(charOutfit)._width;
				}
				else
				{
					if (c == FormattedString.TAB)
					{
						int tabSize = StyleSupport.getTabSize(paraStyle);
						// Advances to the next multiple of the tab size, always by at least one
						// stop. With a size of 24, x of 30 goes to 48 (advance 18) and x of 48
						// goes to 72 (advance 24). A paragraph style below 0 uses a size of 24.
						int tabOffset = (x / tabSize + 1) * tabSize;
						return (tabOffset - x);
					}
				}
			}
		}

		// Any other special character takes no space.
		return 0;
	}

	internal static int stringWidth(int initialFont, String str)
	{
		return substringWidth(initialFont, str, 0, str.Length);
	}

	internal static int substringWidth(int initialFont, String str, int offset, int len)
	{
		if (len == 0)
			return 0;

		// This is a measure-only pass with no graphics, no style context and no layer look-ahead.
		// It starts at x 0, so the returned advance is the width.
		return _processSubstring(false, false, str, offset, offset + len - 1, 0, 0, null, initialFont, -1, -1, false, 0);
	}

	internal static int _substringWidth(int initialFont, int initialStyle, int paraStyle, String str, int offset, int len)
	{
		if (len == 0)
			return 0;

		// Same as substringWidth, but style switches and tabs use the given styles. Alignment
		// relies on this so that measured and drawn widths agree.
		return _processSubstring(false, false, str, offset, offset + len - 1, 0, 0, null, initialFont, initialStyle, paraStyle, false, 0);
	}

	internal static int charWidth(int font, int c)
	{
		return _fonts[font].charWidth(c);
	}

	internal static int getFontHeight(int font)
	{
		return _fonts[font].getHeight();
	}

	internal static FontData getFont(int font)
	{
		return _fonts[font];
	}

	internal static String toUpperCase(String str)
	{
		return str.ToUpper();
	}

	internal static String toLowerCase(String str)
	{
		return str.ToLower();
	}

	internal static int _getPlatformFont(bool dark)
	{
		// Slot 6 is used for dark and slot 7 otherwise, matching the black and white fonts made in
		// _initDefaultSystemFont.
		return 6 + (dark ? 0 : 1);
	}

	internal static void _resetSpeakCallbackProcessing()
	{
		_speakCallbackTimer = 0;
		_speakCallbackStyle = -1;
	}

	/// <summary>
	/// Returns false to stop the current pass at a special character, which happens only when
	/// abortOnSpecialCharacter is set. Every other character returns true.
	/// </summary>
	internal static bool _processCharacter(NimbusGraphics g, char c, CharacterIterator ci, bool draw, FontData font, int paraStyle, bool isLastCharacter, bool abortOnSpecialCharacter, int layer)
	{
		if (FormattedString._isSpecialChar(c))
		{
			if (c == FormattedString.SOFT_HYPHEN_CHAR)
			{
				// A soft hyphen shows as '-' only when it ends the range. Elsewhere it takes no
				// space.
				if (isLastCharacter)
				{
					// Render the missing x-position hyphen.
					font._processChar(g, '-', ci, draw, true, layer);
					return true;
				}
			}
			else
			{
				// Special characters are measured from totalX. Outfits are drawn only on layer 0,
				// so upper layer passes do not draw them again.
				int xadvance = _processSpecialCharacter(g, ci.totalX, ci.y, c, font.getId(), paraStyle, draw && layer == 0);

				ci.totalX += xadvance;
				// The next glyph starts after the special character's advance.
				ci.appendableX = ci.totalX;
			}

			if (abortOnSpecialCharacter)
				return false;
		}
		else
			font._processChar(g, c, ci, draw, true, layer);

		return true;
	}

	/// <summary>
	/// Differs from _processCharacter by never drawing glyphs. While a speak style is active, it
	/// paints the effect for each character at the glyph's position, shifted up by the font's
	/// baseline offset.
	/// </summary>
	internal static bool _processCharacterWithSpeakCallbacks(NimbusGraphics g, char c, CharacterIterator ci, bool draw, FontData font, int paraStyle, bool isLastCharacter, bool abortOnSpecialCharacter, int layer)
	{
		int x = ci.appendableX;
		int y = ci.y - font.getBaselineOffset();

		_speakCallbackTimer += 30;

		if (FormattedString._isSpecialChar(c))
		{
			// A soft hyphen that ends the row gets a '-' effect only while a speak style is
			// active. Any other special character, including such a hyphen without an effect, goes
			// through _processSpecialCharacter.
			if (isLastCharacter && c == FormattedString.SOFT_HYPHEN_CHAR && _speakCallbackStyle != -1)
			{
				NimbusRoot.Instance.paintSpeakFX(g, x, y - _currentFont.getBaselineOffset(), _speakCallbackStyle, '-', _speakCallbackTimer);

				// Render the missing x-position hyphen.
				font._processChar(g, '-', ci, false, true, layer);
				return true;
			}
			else
			{
				int xadvance = _processSpecialCharacter(g, ci.totalX, ci.y, c, font.getId(), paraStyle, draw && layer == 0);

				ci.totalX += xadvance;
				ci.appendableX = ci.totalX;
			}

			if (abortOnSpecialCharacter)
				return false;
		}
		else
			// SpeakFX in progress.
			if (_speakCallbackStyle != -1)
		{
			// The effect is painted before the character advances, so it uses the glyph's start
			// position.
			NimbusRoot.Instance.paintSpeakFX(g, x, y, _speakCallbackStyle, c, _speakCallbackTimer);
			// Advance at the same time as rendering the character again.
			font._processChar(g, c, ci, false, true, layer);
		}
		else
			font._processChar(g, c, ci, false, true, layer);

		return true;
	}

	/// <summary>
	/// When processLayers is true, this is the layer-0 pass; before each new run it draws upper
	/// layers from the highest down to 1. Each look-ahead is a recursive layer pass that stops at
	/// the next special character, so it never crosses a font switch. Layer 0 is then drawn over
	/// the layers.
	/// </summary>
	private static int _processSubstring(bool draw, bool speakCallbacks, String str, int startIdx, int endIdx, int x, int y, NimbusGraphics g, int initialFont, int initialStyle, int paraStyle, bool processLayers, int layer)
	{
		// Resetting here makes the first character trigger a look-ahead.
		if (processLayers)
			_lastProcessedIdx = -1;

		// Begin rendering.
		_charIterator.initialize(startIdx, x, y);

		// Each pass starts in its initial font. For a layer pass, that is the font current where
		// the look-ahead began.
		_currentFont = _fonts[initialFont];
		_currentFontLayerCount = _currentFont.getLayerCount();

		int x_orig = x;

		while (_charIterator.idx <= endIdx)
		{
			// Process additional layers first.
			if (processLayers && (_currentFontLayerCount > 1 && _lastProcessedIdx < _charIterator.idx))
			{
				// Store our current state.
				FontData initialFEFont = _currentFont;
				int savedIdx = _charIterator.idx;
				int savedAppendableX = _charIterator.appendableX;
				int savedTotalX = _charIterator.totalX;
				int savedY = _charIterator.y;
				int savedSpeakCallbackStyle = _speakCallbackStyle;

				// Layers are drawn from the highest index down to 1, and the main pass then draws
				// layer 0 on top.
				int startingLayerIdx = _currentFont.getLayerCount() - 1;
				for (int loopIdx = startingLayerIdx; loopIdx >= 1; loopIdx--)
				{
					// The width returned by a layer pass is ignored. Only its drawing and the
					// index where it stopped matter.
					_processSubstring(draw, speakCallbacks, str, _charIterator.idx, endIdx, _charIterator.totalX, _charIterator.y, g, _currentFont.getId(), initialStyle, paraStyle, false, loopIdx);
				}

				// Restore after our look-ahead processing.
				_currentFont = initialFEFont;
				_currentFontLayerCount = _currentFont.getLayerCount();

				// Restores the iterator and speak style that the layer passes changed, so layer 0
				// draws from the same point.
				_charIterator.idx = savedIdx;
				_charIterator.appendableX = savedAppendableX;
				_charIterator.totalX = savedTotalX;
				_charIterator.y = savedY;
				_speakCallbackStyle = savedSpeakCallbackStyle;
			}

			char c = str[_charIterator.idx];

			if (speakCallbacks)
			{
				// Only drawing layer passes abort on special characters. The main pass and
				// measuring passes never abort, so they always reach the end.
				if (!_processCharacterWithSpeakCallbacks(g, c, _charIterator, draw, _currentFont, paraStyle, _charIterator.idx == endIdx, (processLayers ? false : draw), layer))
				{
					// Special character that needs rendering (must be rendered at the next x-position).
					_lastProcessedIdx = _charIterator.idx;

					// The look-ahead resumes once the main pass has processed this special
					// character, which may have changed the font.
					return 0;
				}
			}
			else
				if (!_processCharacter(g, c, _charIterator, draw, _currentFont, paraStyle, _charIterator.idx == endIdx, (processLayers ? false : draw), layer))
			{
				// Special character that needs rendering (must be rendered at the next x-position).
				_lastProcessedIdx = _charIterator.idx;

				return 0;
			}

			_charIterator.idx++;
		}

		// A layer pass that reached the end marks the whole rest of the range as done, so no
		// further look-ahead happens.
		if (processLayers)
			_lastProcessedIdx = -1;
		else
			_lastProcessedIdx = _charIterator.idx;

		// Result is the total horizontal advance from the starting x.
		return _charIterator.totalX - x_orig;
	}

	/// <summary>
	/// Finds the vertical shift from the anchor line to the row's baseline across every font the
	/// row switches to. It tracks the largest marginTop plus baselineOffset and the largest
	/// remaining height below it. The remaining height is measured against the running maximum, not
	/// each font's own value. Only word-style characters change the font here.
	/// </summary>
	internal static int _findRowBaseline(int font, String str, int startIdx, int endIdx, int measurementPoint)
	{
		// baseline = marginTop + fontHeight - baselineOffset,
		// remove baselineOffset as they are equal for all layers

		// Always start with a style switch.
		bool isStyleSwitch = true;

		// (marginTop + baselineOffset) are equal for all fonts.
		int maxMarginTopBaselineOffset = 0;
		int maxRemainingHeight = 0;

		for (int idx = startIdx; idx <= endIdx; idx++)
		{

			char c = str[idx];

			if (FormattedString._isWordStyleChar(c))
			{
				int styleIdx = c - FormattedString.WORD_STYLES_START;
				int fontIdx = StyleSupport.getFontId(styleIdx);
				font = fontIdx;
				isStyleSwitch = true;
			}

			if (isStyleSwitch)
			{
				isStyleSwitch = false;

				FontData theFont = _fonts[font];

				maxMarginTopBaselineOffset = MathFunctions.max(maxMarginTopBaselineOffset, theFont.getMarginTop() + theFont.getBaselineOffset());
				maxRemainingHeight = MathFunctions.max(maxRemainingHeight, theFont.getHeight() - maxMarginTopBaselineOffset);
			}
		}

		// Bit 16 moves down by the ascent and bit 32 moves up by the descent. Bit 2 centres the
		// row: with an ascent of 20 and a descent of 6, (20 + 6 >> 1) - 6 = 7, because + binds
		// tighter than >>. Any other value gives 0.
		if ((measurementPoint & 16) != 0)
			return maxMarginTopBaselineOffset;
		else
			if ((measurementPoint & 32) != 0)
				return -maxRemainingHeight;
			else
				if ((measurementPoint & 2) != 0)
					return (maxMarginTopBaselineOffset + maxRemainingHeight >> 1) - maxRemainingHeight;

		return 0;
	}

	protected static void _initFontSupport()
	{
		// The resource is read in a fixed order: bitmap fonts from offset 3, one byte for the
		// vector fonts, then the runtime fonts. Each reader returns the index where the next one
		// starts.
		ResourceSupport.loadResourceToResourceBuffer(_FONTS_RESOURCE_NAME_PREFIX);

		int idx = 3;

		// Read bitmap fonts.
		idx = BitmapFontData._loadBitmapFontData(idx);

		// Skip the vector fonts.
		idx++;

		// Read runtime fonts.
		idx = FontData._readFontData(_fonts, 6, idx);
	}

	/// <summary>
	/// Both slots wrap the MIDP font from getFont(0, 0, 0), which is the system face in plain style
	/// and medium size.
	/// </summary>
	internal static void _initDefaultSystemFont()
	{
		// Create the default system font.
		javax.microedition.lcdui.Font original_system_font =
				javax.microedition.lcdui.Font.getFont(0, 0, 0);

		_fonts[6] = SystemFontData._createSystemFont(6, original_system_font, 0);
		// Both system slots get their own slot id and differ only in colour, black for 6 and white for 7.
		_fonts[7] = SystemFontData._createSystemFont(7, original_system_font, 0xffffff);
	}

	internal static void _paintFontCheckResults(NimbusGraphics g, int w, int h)
	{
		if (_fontCheckString != null)
		{
			g.setColor(0x666666);
			g.fillRect(0, 0, w, h);
			// Each step of _fontCheckYOffset scrolls by 240 pixels, half of the 480-pixel height;
			// for example, 2 moves the text up by 480.
			_fontCheckString.drawString(g, 0, -_fontCheckYOffset * 480 / 2);
		}
	}

	/// <summary>
	/// Each call moves to the next font slot and rebuilds an 800 by 480 test string, resetting the
	/// scroll. Slots not available to the tester are shown in the dark platform font. After slot 5,
	/// the check ends and a full repaint is requested.
	/// </summary>
	internal static void _checkFonts()
	{
		_fontToCheck++;

		_fontCheckYOffset = 0;

		if (_fontToCheck >= 6)
		{
			_fontToCheck = -1;
			_fontCheckString = null;
			StateMachineSupport.requestFullRepaint();
		}
		else
			_fontCheckString = new FormattedString(800, 480,
				_fonts[_fontToCheck]._isAvailableForFontTester() ? _fontToCheck : _getPlatformFont(true), _fonts[_fontToCheck]._getFontCheckerTestString());
	}
}
