/// <summary>
/// Lays out a string containing style, outfit and control characters into
/// lines and paragraphs and draws the result.
/// </summary>
internal class FormattedString
{
   /// <summary>
   /// Chars from here up to 61439 are outfit tags. getOutfitTag adds an outfit number to this
   /// value, so outfit 5 becomes 57349.
   /// </summary>
   internal const int OUTFIT_TAGS_START = 57344;
   /// <summary>
   /// Among chars whose top three bits are all set, this bit is clear for outfit tags and set for
   /// the control range.
   /// </summary>
   private const int NO_OUTFIT_TAGS_MASK = 4096;
   /// <summary>
   /// A char with all four bits of this mask set (61440 and above) is a control char. That range
   /// also holds the single tags and the paragraph and word style chars below.
   /// </summary>
   private const int CONTROL_CHAR_MASK = 61440;
   private const int SINGLE_TAGS_START = 61440;
   /// <summary>
   /// Clears the word style, so the font goes back to the paragraph style's font.
   /// </summary>
   internal const int WORD_STYLE_END = 61440;
   internal const int TAB = 61441;
   /// <summary>
   /// Ends the line and flags the paragraph. The next line may share this line's baseline when both
   /// widths fit together.
   /// </summary>
   internal const int RIGHT_ALIGN = 61442;
   internal const int PAGE_BREAK = 61443;
   /// <summary>
   /// Ends both the line and the paragraph. The next paragraph starts with the default style and no
   /// word style.
   /// </summary>
   internal const int PARAGRAPH_BREAK = 61444;
   internal const int SPEAK_STOP = 61445;
   /// <summary>
   /// HYPHEN_CHAR, SOFT_HYPHEN_CHAR and SOFT_SPACE_CHAR are break points during layout.
   /// </summary>
   internal const int HYPHEN_CHAR = 61446;
   internal const int SOFT_HYPHEN_CHAR = 61447;
   internal const int SOFT_SPACE_CHAR = 61448;
   internal const int NON_BREAKING_SPACE_CHAR = 61449;
   /// <summary>
   /// A char c here selects paragraph style c - 61696, so 61699 selects style 3.
   /// </summary>
   internal const int PARAGRAPH_STYLES_START = 61696;
   /// <summary>
   /// A char c here selects word style c - 61952 until WORD_STYLE_END or a paragraph break.
   /// </summary>
   internal const int WORD_STYLES_START = 61952;
   /// <summary>
   /// Starting capacities of the per-line arrays and the paragraph array; each doubles when it
   /// fills.
   /// </summary>
   internal const int FORMATTED_STRING_INITIAL_LINE_COUNT = 8;
   internal const int FORMATTED_STRING_INITIAL_PARAGRAPH_COUNT = 8;
   internal const int DEFAULT_STYLE = 8;
   /// <summary>
   /// Overloads taking a font id use this style after configuring it in StyleSupport; the others
   /// use DEFAULT_STYLE.
   /// </summary>
   internal const int DYNAMIC_DEFAULT_STYLE = 17;
   internal const int NO_STYLE = -1;
   /// <summary>
   /// Hanging indent bit: every line of a paragraph except its first starts one tab size further
   /// right, both when measuring and when drawing.
   /// </summary>
   private const int ALIGN_HANGING = 128;

   /// <summary>
   /// _areaWidth and _areaHeight drive alignment. An _areaHeight of int.MaxValue is replaced by the
   /// text height after layout.
   /// </summary>
   private int _areaWidth;
   private int _areaHeight;
   /// <summary>
   /// Bottom of the laid-out text. Every _resolveNextLine call sets it, so the final call leaves
   /// the total height.
   /// </summary>
   private int _textHeight;
   private bool _textBoxVerticalAlignment;
   /// <summary>
   /// Per-line arrays indexed by line number. An end index is exclusive and is also the next line's
   /// start. Values are narrowed to short, so text indices and y positions must fit in that range.
   /// </summary>
   private short[] _lineEndIndices;
   private short[] _lineBaselineY;
   private short[] _lineWidths;
   private short[] _lineParagraphs;
   private byte[] _lineInitialStyles;
   /// <summary>
   /// Capacity of the per-line arrays, not the number of lines in use, which is _lineCount.
   /// </summary>
   private int _lineDataSize;
   private string _text;
   private int _lineCount;
   /// <summary>
   /// Paragraph objects are reused across layouts; only the first _paragraphCount belong to the
   /// current text.
   /// </summary>
   private Paragraph[] _paragraphs;
   private int _paragraphDataSize;
   private int _paragraphCount;
   /// <summary>
   /// _paragraphStyle and _wordStyle are the styles in effect at the current measuring position and
   /// change as style chars are read.
   /// </summary>
   private int _paragraphStyle;
   private int _wordStyle;
   private int _defaultStyle;
   /// <summary>
   /// Bottom padding of the paragraph just closed, added to the next paragraph's top padding.
   /// </summary>
   private int _lastBottomPadding;
   /// <summary>
   /// Set by RIGHT_ALIGN or PARAGRAPH_BREAK, so the line ends right after that char.
   /// </summary>
   private bool _lineBreakFound;
   /// <summary>
   /// Distance from the last resolved line's baseline to its bottom. _setText adds it to find where
   /// the next line starts.
   /// </summary>
   private int _currentLineOffsetBelowBaseline;

   /// <summary>
   /// Shared by the static helpers. Each static call lays its string out into this instance and
   /// replaces the previous layout.
   /// </summary>
   private static FormattedString _instance = new FormattedString();

   /// <summary>
   /// A height of int.MaxValue leaves layout unbounded, and _setText then sets the area height to
   /// the text height.
   /// </summary>
   internal FormattedString(int width, string str)
      : this(width, int.MaxValue, str, FORMATTED_STRING_INITIAL_LINE_COUNT, FORMATTED_STRING_INITIAL_PARAGRAPH_COUNT)
   {
   }

   internal FormattedString(int width, int height, string str)
      : this(width, height, str, FORMATTED_STRING_INITIAL_LINE_COUNT, FORMATTED_STRING_INITIAL_PARAGRAPH_COUNT)
   {
   }

   /// <summary>
   /// Sets up the dynamic default style in StyleSupport from the given font before laying out.
   /// </summary>
   internal FormattedString(int width, int height, int defaultFont, string str)
   {
      _lineDataSize = FORMATTED_STRING_INITIAL_LINE_COUNT;
      _paragraphDataSize = FORMATTED_STRING_INITIAL_PARAGRAPH_COUNT;
      _areaWidth = width;
      _areaHeight = height;
      _defaultStyle = DYNAMIC_DEFAULT_STYLE;
      StyleSupport._setDynamicDefaultStyle(defaultFont, 80);
      _setText(width, height, str, FORMATTED_STRING_INITIAL_LINE_COUNT);
   }

   /// <summary>
   /// The two estimates set the starting capacities, and the arrays double later if the text needs
   /// more lines or paragraphs.
   /// </summary>
   internal FormattedString(int width, int height, string str, int lineCountEstimate, int paragraphCountEstimate)
   {
      int previousLineDataSize = _lineDataSize;
      _lineDataSize = lineCountEstimate;
      _paragraphDataSize = paragraphCountEstimate;
      _areaWidth = width;
      _areaHeight = height;
      _defaultStyle = DEFAULT_STYLE;
      _setText(width, height, str, previousLineDataSize);
   }

   /// <summary>
   /// Builds the shared instance without text; its arrays are allocated on the first _setText.
   /// </summary>
   private FormattedString()
   {
      _lineDataSize = FORMATTED_STRING_INITIAL_LINE_COUNT;
      _paragraphDataSize = FORMATTED_STRING_INITIAL_PARAGRAPH_COUNT;
      _defaultStyle = DEFAULT_STYLE;
   }

   public string getText()
   {
      return _text;
   }

   /// <summary>
   /// Passing the current capacity as the hint keeps the existing arrays, unless none exist yet.
   /// </summary>
   public void setText(int width, int height, string str)
   {
      _areaWidth = width;
      _areaHeight = height;
      _setText(width, height, str, _lineDataSize);
   }

   public int getAreaWidth()
   {
      return _areaWidth;
   }

   public int getAreaHeight()
   {
      return _areaHeight;
   }

   public int getTextHeight()
   {
      return _textHeight;
   }

   public int getLineCount()
   {
      return _lineCount;
   }

   public int getLineStart(int line)
   {
      if (line != 0)
      {
         return _lineEndIndices[line - 1];
      }
      return 0;
   }

   public int getLineLength(int line, int lineStart)
   {
      return _lineEndIndices[line] - lineStart;
   }

   public int getLineWidth(int line)
   {
      return _lineWidths[line];
   }

   public int getLineBaselineY(int line)
   {
      return _lineBaselineY[line];
   }

   /// <summary>
   /// Style of the paragraph that was open when the line started.
   /// </summary>
   public int getLineParagraphStyle(int line)
   {
      return _paragraphs[_lineParagraphs[line]].style;
   }

   /// <summary>
   /// Lays out and draws str in one call on the shared instance, using the dynamic default style
   /// built from defaultFont and defaultAlignment.
   /// </summary>
   public static void drawMultiLineString(NimbusGraphics g, int x, int y, int w, int h, int defaultFont, string str, int defaultAlignment)
   {
      _instance._areaWidth = w;
      _instance._areaHeight = h;
      _instance._defaultStyle = DYNAMIC_DEFAULT_STYLE;
      StyleSupport._setDynamicDefaultStyle(defaultFont, defaultAlignment);
      _instance._setText(w, h, str, _instance._lineDataSize);
      _instance._drawLines(g, x, y, 0, _instance._lineCount, int.MaxValue, int.MaxValue);
   }

   public static void drawMultiLineString(NimbusGraphics g, int x, int y, int w, int h, string str)
   {
      _instance._areaWidth = w;
      _instance._areaHeight = h;
      _instance._defaultStyle = DEFAULT_STYLE;
      _instance._setText(w, h, str, _instance._lineDataSize);
      _instance._drawLines(g, x, y, 0, _instance._lineCount, int.MaxValue, int.MaxValue);
   }

   /// <summary>
   /// Measures by laying out into the shared instance; the result is the bottom of the last line.
   /// </summary>
   public static int getTextHeight(int w, int h, string str)
   {
      _instance._areaWidth = w;
      _instance._areaHeight = h;
      _instance._defaultStyle = DEFAULT_STYLE;
      _instance._setText(w, h, str, _instance._lineDataSize);
      return _instance.getTextHeight();
   }

   public static int getTextHeight(int w, int h, int defaultFont, string str)
   {
      _instance._areaWidth = w;
      _instance._areaHeight = h;
      _instance._defaultStyle = DYNAMIC_DEFAULT_STYLE;
      StyleSupport._setDynamicDefaultStyle(defaultFont, 80);
      _instance._setText(w, h, str, _instance._lineDataSize);
      return _instance.getTextHeight();
   }

   /// <summary>
   /// Outfits up to 4095 stay inside the outfit tag range.
   /// </summary>
   public static char getOutfitTag(int outfit)
   {
      return (char)(OUTFIT_TAGS_START + outfit);
   }

   public void drawString(NimbusGraphics g, int x, int y)
   {
      _drawLines(g, x, y, 0, _lineCount, int.MaxValue, int.MaxValue);
   }

   public void drawString(NimbusGraphics g, int x, int y, int firstLine, int lineCount)
   {
      _drawLines(g, x, y, firstLine, lineCount, int.MaxValue, int.MaxValue);
   }

   /// <summary>
   /// Resets FontSupport's speak callback state before a draw that has an active position.
   /// </summary>
   public void drawString(NimbusGraphics g, int x, int y, int firstLine, int lineCount, int activeLine, int activeLineChar)
   {
      FontSupport._resetSpeakCallbackProcessing();
      _drawLines(g, x, y, firstLine, lineCount, activeLine, activeLineChar);
   }

   internal void _setTextBoxVerticalAlignment(bool flag)
   {
      _textBoxVerticalAlignment = flag;
   }

   /// <summary>
   /// Lays out str from scratch: it resets styles and paragraphs, then resolves line after line
   /// until _resolveNextLine returns -1. Null or empty text yields zero lines and a height of 0.
   /// </summary>
   private void _setText(int width, int height, string str, int lineCountHint)
   {
      _paragraphStyle = _defaultStyle;
      _wordStyle = NO_STYLE;
      _paragraphCount = 0;
      _lastBottomPadding = 0;
      int maxLines = _lineDataSize;
      // The arrays are reallocated when their capacity differs from the hint or when they don't
      // exist yet; otherwise the old ones are reused.
      if (maxLines != lineCountHint || _lineEndIndices == null)
      {
         _allocateLineDataStructures(maxLines);
      }
      _text = str;
      int length = str == null ? 0 : str.Length;
      int startIndex = 0;
      int nextIndex = -1;
      int heightUsed = 0;
      int line = 0;
      // Empty text opens no paragraph. Its single _resolveNextLine call returns -1 before any
      // paragraph is read.
      if (length > 0)
      {
         if (_paragraphs == null)
         {
            _paragraphs = new Paragraph[_paragraphDataSize];
         }
         _initNextParagraphObject();
      }
      // The font is carried from line to line, so a word style still active at a line's end
      // applies to the next line.
      int currentFont = StyleSupport.getFontId(_paragraphStyle);
      do
      {
         // Doubles the arrays when the loop reaches the last slot. nextIndex is -1 only on the
         // first pass.
         if (line == maxLines - 1 && nextIndex >= 0)
         {
            maxLines = _enlargeLineDataStructures(maxLines);
         }
         nextIndex = _resolveNextLine(width, height, heightUsed, line, startIndex, length, currentFont);
         currentFont = _getCurrentFont();
         if (nextIndex >= 0)
         {
            startIndex = nextIndex;
            // The next line starts at this line's bottom, which is its baseline plus the distance
            // below the baseline.
            heightUsed = _lineBaselineY[line] + _currentLineOffsetBelowBaseline;
            line++;
         }
      } while (nextIndex >= 0);
      _lineCount = line;
      if (_areaHeight == int.MaxValue)
      {
         _areaHeight = _textHeight;
      }
   }

   private void _allocateLineDataStructures(int maxCount)
   {
      _lineEndIndices = new short[maxCount];
      _lineBaselineY = new short[maxCount];
      _lineWidths = new short[maxCount];
      _lineParagraphs = new short[maxCount];
      _lineInitialStyles = new byte[maxCount];
   }

   /// <summary>
   /// Doubles the capacity, for example from 8 to 16, and copies the existing entries of all five
   /// arrays.
   /// </summary>
   private int _enlargeLineDataStructures(int oldMaxCount)
   {
      int newMaxCount = oldMaxCount << 1;
      short[] endIndices = new short[newMaxCount];
      System.Array.Copy(_lineEndIndices, 0, endIndices, 0, oldMaxCount);
      _lineEndIndices = endIndices;
      short[] baselines = new short[newMaxCount];
      System.Array.Copy(_lineBaselineY, 0, baselines, 0, oldMaxCount);
      _lineBaselineY = baselines;
      short[] widths = new short[newMaxCount];
      System.Array.Copy(_lineWidths, 0, widths, 0, oldMaxCount);
      _lineWidths = widths;
      short[] paragraphs = new short[newMaxCount];
      System.Array.Copy(_lineParagraphs, 0, paragraphs, 0, oldMaxCount);
      _lineParagraphs = paragraphs;
      byte[] initialStyles = new byte[newMaxCount];
      System.Array.Copy(_lineInitialStyles, 0, initialStyles, 0, oldMaxCount);
      _lineInitialStyles = initialStyles;
      _lineDataSize = newMaxCount;
      return newMaxCount;
   }

   /// <summary>
   /// Measures chars from startIndex until the width is exceeded or a control char ends the line,
   /// then backs up to the last break point. It stores the line's end, baseline, width, paragraph
   /// and starting style. Returns the next line's start, or -1 when the text is used up or
   /// heightUsed already exceeds height.
   /// </summary>
   private int _resolveNextLine(int width, int height, int heightUsed, int line, int startIndex, int length, int currentFont)
   {
      _textHeight = heightUsed;
      if (length - startIndex <= 0 || heightUsed > height)
      {
         return -1;
      }
      // A line belongs to the paragraph that is open at its start, even when the line closes that
      // paragraph.
      _lineParagraphs[line] = (short)(_paragraphCount - 1);
      string text = _text;
      int lastBreakIndex = -1;
      int lastBreakWidth = -1;
      _lineBreakFound = false;
      int index = startIndex;
      int verticalPadding = _resolveLineVerticalPadding(startIndex);
      // A leading paragraph style char takes effect before the line's font and metrics are read.
      if (index < length)
      {
         char firstChar = text[index];
         if (_isParagraphStyleChar(firstChar))
         {
            _paragraphStyle = firstChar - PARAGRAPH_STYLES_START;
         }
      }
      int paragraphFontId = StyleSupport.getFontId(_paragraphStyle);
      FontData paragraphFont = FontSupport.getFont(paragraphFontId);
      bool firstLineOfParagraph = _isFirstLineOfParagraph(index);
      FontData font = firstLineOfParagraph ? paragraphFont : FontSupport.getFont(currentFont);
      // Baseline and line height come from the paragraph font, even when a word style picks
      // another font for the glyphs.
      int baselineOffset = paragraphFont.getMarginTop() + paragraphFont.getBaselineOffset();
      int lineHeight = paragraphFont.getHeight();
      _currentLineOffsetBelowBaseline = lineHeight - baselineOffset;
      // Style in effect at the line start. _drawLine uses it to begin drawing in the right font.
      _lineInitialStyles[line] = (byte)(_wordStyle == NO_STYLE ? _paragraphStyle : _wordStyle);
      int lineWidth = _getCurrentLeftPadding();
      if ((StyleSupport.getAlignment(_paragraphStyle) & ALIGN_HANGING) != 0 && !firstLineOfParagraph)
      {
         int tabSize = StyleSupport.getTabSize(_paragraphStyle);
         lineWidth += tabSize;
      }
      // Breaks are tested against the width minus the right padding; the left padding is already
      // counted in lineWidth.
      width -= _getCurrentRightPadding();
      int lineSpacing = _getCurrentLineSpacing();
      CharacterIterator iterator = new CharacterIterator();
      iterator.initialize(index, lineWidth, 0);
      while (!_lineBreakFound && index < length)
      {
         char c = text[index];
         // Measures only and draws nothing. Afterwards the iterator's totalX is the width through
         // this char.
         FontSupport._processCharacter(null, c, iterator, false, font, _paragraphStyle, false, false, 0);
         if (c < OUTFIT_TAGS_START)
         {
            if (iterator.totalX > width)
            {
               break;
            }
            // A space is a break point. The width stored with it excludes the space, because
            // lineWidth has not yet counted this char.
            if (c == ' ')
            {
               lastBreakIndex = index;
               lastBreakWidth = lineWidth;
            }
         }
         else if (_isHyphenationChar(c) && index > 0 && iterator.totalX <= width)
         {
            // A hyphenation char is a break point only after a visible char. The break falls after
            // it, and the stored width includes the hyphen glyph, except for a soft space.
            char previous = text[index - 1];
            if (previous != ' ' && !_isControlChar(previous))
            {
               lastBreakIndex = index;
               lastBreakWidth = c == SOFT_SPACE_CHAR ? lineWidth : iterator.totalX;
            }
         }
         else if (_isControlChar(c))
         {
            // Passes the bottom of this line so a paragraph break can close the paragraph there.
            // The font is refreshed in case the word style changed.
            _processControlChar(c, line, heightUsed + lineHeight + verticalPadding + lineSpacing);
            font = FontSupport.getFont(_getCurrentFont());
         }
         else if (_isOutfitChar(c) && iterator.totalX > width)
         {
            // An outfit that overflows the width ends the line before the outfit.
            break;
         }
         index++;
         lineWidth = iterator.totalX;
         iterator.idx = index;
      }
      // When measuring stopped on overflow inside the text, a run of spaces is skipped so the next
      // line does not start with them; otherwise the line falls back to the last break point. The
      // space loop stops at the last char, so index stays below length.
      if (!_lineBreakFound && index > 0 && index < length)
      {
         char c = text[index];
         if (c == ' ')
         {
            while (c == ' ' && index < length - 1)
            {
               index++;
               c = text[index];
            }
         }
         else if (lastBreakIndex > -1)
         {
            // The next line starts after the break char, and the width reverts to the width stored
            // with that break.
            index = lastBreakIndex + 1;
            lineWidth = lastBreakWidth;
         }
      }
      // A line always takes at least one char, so layout advances even when a glyph is wider
      // than the line.
      if (index == startIndex && index < length)
      {
         index++;
         lineWidth = iterator.totalX;
      }
      _lineEndIndices[line] = (short)index;
      int baselineY = heightUsed + baselineOffset + verticalPadding + lineSpacing;
      // A line that follows a RIGHT_ALIGN char shares the previous baseline when both widths fit
      // together. Its paragraph shrinks and the next paragraph moves up by the saved distance,
      // e.g. baselines 20 and 40 remove 20. Later lines move up as well, because _setText measures
      // from this baseline.
      if (line > 0 && text[startIndex - 1] == RIGHT_ALIGN && getLineWidth(line - 1) + lineWidth < width)
      {
         int previousBaselineY = _lineBaselineY[line - 1];
         int paragraphIndex = _lineParagraphs[line];
         Paragraph paragraph = _paragraphs[paragraphIndex];
         paragraph.height -= (short)(baselineY - previousBaselineY);
         if (paragraphIndex < _paragraphCount - 1)
         {
            paragraph = _paragraphs[paragraphIndex + 1];
            paragraph.y -= (short)(baselineY - previousBaselineY);
         }
         _lineBaselineY[line] = (short)previousBaselineY;
      }
      else
      {
         _lineBaselineY[line] = (short)baselineY;
      }
      _lineWidths[line] = (short)lineWidth;
      return index;
   }

   private bool _isHyphenationChar(char c)
   {
      return c == HYPHEN_CHAR || c == SOFT_HYPHEN_CHAR || c == SOFT_SPACE_CHAR;
   }

   internal static bool _isSpecialChar(char c)
   {
      // True for outfit tags and control chars, except HYPHEN_CHAR and NON_BREAKING_SPACE_CHAR.
      return c >= OUTFIT_TAGS_START && c != HYPHEN_CHAR && c != NON_BREAKING_SPACE_CHAR;
   }

   internal static bool _isControlChar(char c)
   {
      return (c & CONTROL_CHAR_MASK) == CONTROL_CHAR_MASK;
   }

   internal static bool _isParagraphStyleChar(char c)
   {
      // A bit test, not a range check: any char with all the bits of 61696 set matches.
      return (c & PARAGRAPH_STYLES_START) == PARAGRAPH_STYLES_START;
   }

   internal static bool _isWordStyleChar(char c)
   {
      return (c & WORD_STYLES_START) == WORD_STYLES_START;
   }

   internal static bool _isOutfitChar(char c)
   {
      // Matches 57344 to 61439, where the top three bits are set and bit 4096 is clear.
      return (c & OUTFIT_TAGS_START) == OUTFIT_TAGS_START && (c & NO_OUTFIT_TAGS_MASK) == 0;
   }

   internal static FormattedString _getInstance()
   {
      return _instance;
   }

   /// <summary>
   /// Lines before activeLine draw normally. The active line draws its first activeLineChar chars
   /// normally, then draws the rest from the drawn width with speak callbacks. Later lines go
   /// through speak callbacks only. With activeLine at int.MaxValue every line draws normally.
   /// Background callbacks run before a paragraph's lines and foreground callbacks after them.
   /// </summary>
   private void _drawLines(NimbusGraphics g, int x, int y, int firstLine, int lineCount, int activeLine, int activeLineChar)
   {
      if (lineCount == 0)
      {
         return;
      }
      int areaWidth = getAreaWidth();
      int paragraphIndex = _lineParagraphs[firstLine];
      int endLine = firstLine + lineCount;
      Paragraph paragraph = _paragraphs[paragraphIndex];
      int style = paragraph.style;
      bool alignRightInMiddle = paragraph.alignRightInMiddle;
      y -= getLineBaselineY(firstLine) - getLineBaselineY(0);
      int paragraphY = paragraph.y;
      int paragraphHeight = paragraph.height;
      if (StyleSupport.needsBgPaintCallback(style))
      {
         NimbusRoot.Instance.paintParagraphBackground(g, x, y + paragraphY, areaWidth, paragraphHeight, style);
      }
      // Once drawing passes the active line, paragraphs that follow get no paint callbacks.
      bool paintCallbacks = true;
      for (int line = firstLine; line < endLine; line++)
      {
         int drawnWidth = 0;
         int lineParagraph = _lineParagraphs[line];
         // On a paragraph change, the old paragraph's foreground is painted before switching style
         // and painting the new background.
         if (paragraphIndex != lineParagraph)
         {
            if (paintCallbacks && StyleSupport.needsFgPaintCallback(style))
            {
               NimbusRoot.Instance.paintParagraphForeground(g, x, y + paragraphY, areaWidth, paragraphHeight, style);
            }
            if (line > activeLine)
            {
               paintCallbacks = false;
            }
            paragraphIndex = lineParagraph;
            paragraph = _paragraphs[paragraphIndex];
            style = paragraph.style;
            alignRightInMiddle = paragraph.alignRightInMiddle;
            paragraphY = paragraph.y;
            paragraphHeight = paragraph.height;
            if (paintCallbacks && StyleSupport.needsBgPaintCallback(style))
            {
               NimbusRoot.Instance.paintParagraphBackground(g, x, y + paragraphY, areaWidth, paragraphHeight, style);
            }
         }
         else if (line > activeLine)
         {
            paintCallbacks = false;
         }
         if (line <= activeLine)
         {
            drawnWidth = _drawLine(g, x, y + getLineBaselineY(line), style, alignRightInMiddle, line, line < activeLine ? int.MaxValue : activeLineChar, false);
         }
         if (activeLine < int.MaxValue && line >= activeLine)
         {
            _drawLine(g, x + drawnWidth, y + getLineBaselineY(line), style, alignRightInMiddle, line, line > activeLine ? int.MaxValue : activeLineChar, true);
         }
      }
      // Paints the foreground of the last paragraph drawn.
      if (paintCallbacks && StyleSupport.needsFgPaintCallback(style))
      {
         NimbusRoot.Instance.paintParagraphForeground(g, x, y + paragraphY, areaWidth, paragraphHeight, style);
      }
   }

   /// <summary>
   /// Returns what FontSupport returns. Below int.MaxValue, charLimit cuts the line to that many
   /// chars when drawing normally, or sets where speak callbacks begin when speakCallbacks is set.
   /// </summary>
   private int _drawLine(NimbusGraphics g, int x, int y, int paragraphStyle, bool alignRightInMiddle, int line, int charLimit, bool speakCallbacks)
   {
      int lineStart = getLineStart(line);
      int lineLength = getLineLength(line, lineStart);
      int speakLimit = -1;
      if (charLimit < int.MaxValue)
      {
         if (speakCallbacks)
         {
            speakLimit = getLineStart(line) + charLimit;
         }
         else
         {
            lineLength = charLimit;
         }
      }
      int lineWidth = getLineWidth(line);
      int initialStyle = _lineInitialStyles[line] & 255;
      int fontId = StyleSupport.getFontId(initialStyle);
      int alignment = StyleSupport.getAlignment(paragraphStyle);
      // Text box alignment ignores the style's vertical offset. Either way, the bits of 50,
      // including 2 and 32, are cleared and 64 is set before drawing.
      if (_textBoxVerticalAlignment)
      {
         alignment = (alignment & ~50) | 64;
      }
      else
      {
         // Bit 2 shifts down by half the unused height and bit 32 by all of it, so an area of 100
         // with text of 60 gives 20 or 40.
         if ((alignment & 2) != 0)
         {
            y += (_areaHeight - _textHeight) >> 1;
         }
         else if ((alignment & 32) != 0)
         {
            y += _areaHeight - _textHeight;
         }
         alignment = (alignment & ~50) | 64;
      }
      int leftPadding = StyleSupport.getLeftPadding(paragraphStyle);
      // Bit 1 moves x to the middle and bit 8 to the right edge, and FontSupport aligns against
      // that point. Otherwise the line is left-aligned, with an optional hanging indent.
      if ((alignment & 1) != 0)
      {
         x += _areaWidth >> 1;
      }
      else if ((alignment & 8) != 0)
      {
         x += _areaWidth;
      }
      else
      {
         if ((alignment & ALIGN_HANGING) != 0 && !_isFirstLineOfParagraph(lineStart))
         {
            int tabSize = StyleSupport.getTabSize(paragraphStyle);
            x += tabSize;
         }
         // In a paragraph flagged by RIGHT_ALIGN, lines after the first are drawn right-aligned
         // from the right edge.
         if (alignRightInMiddle && !_isFirstLineOfParagraph(lineStart))
         {
            x += _areaWidth;
            alignment |= 8;
         }
         else
         {
            alignment |= 4;
         }
      }
      if (speakCallbacks)
      {
         return FontSupport._handleSpeakCallbacks(g, fontId, initialStyle, paragraphStyle, _text, lineStart, speakLimit, lineLength, x + leftPadding, y, alignment, lineWidth);
      }
      // The line's initial style is passed only for cut lines; other lines pass -1.
      return FontSupport._drawSubstring(g, fontId, charLimit < int.MaxValue ? initialStyle : -1, paragraphStyle, _text, lineStart, lineLength, x + leftPadding, y, alignment, lineWidth);
   }

   private int _getCurrentFont()
   {
      return StyleSupport.getFontId(_wordStyle == NO_STYLE ? _paragraphStyle : _wordStyle);
   }

   private int _getCurrentLeftPadding()
   {
      return StyleSupport.getLeftPadding(_paragraphStyle);
   }

   private int _getCurrentRightPadding()
   {
      return StyleSupport.getRightPadding(_paragraphStyle);
   }

   private int _getCurrentLineSpacing()
   {
      return StyleSupport.getLineSpacing(_paragraphStyle);
   }

   /// <summary>
   /// Applies one control char while measuring. The paragraph style test runs before the word style
   /// test, and chars that match no case are ignored.
   /// </summary>
   private void _processControlChar(char c, int line, int height)
   {
      if (c == WORD_STYLE_END)
      {
         _wordStyle = NO_STYLE;
         return;
      }
      if (c == RIGHT_ALIGN)
      {
         _lineBreakFound = true;
         Paragraph current = _paragraphs[_paragraphCount - 1];
         current.alignRightInMiddle = true;
         return;
      }
      // Closes the open paragraph at this line's bottom plus its bottom padding, and doubles the
      // array if it is full. It then opens the next paragraph at that y with the default style.
      if (c == PARAGRAPH_BREAK)
      {
         _lineBreakFound = true;
         _lastBottomPadding = StyleSupport.getBottomPadding(_paragraphStyle);
         _paragraphStyle = _defaultStyle;
         _wordStyle = NO_STYLE;
         Paragraph paragraph = _paragraphs[_paragraphCount - 1];
         paragraph.height = (short)(height + _lastBottomPadding - paragraph.y);
         if (_paragraphCount == _paragraphDataSize)
         {
            int newSize = _paragraphDataSize << 1;
            Paragraph[] paragraphs = new Paragraph[newSize];
            System.Array.Copy(_paragraphs, 0, paragraphs, 0, _paragraphDataSize);
            _paragraphs = paragraphs;
            _paragraphDataSize = newSize;
         }
         _initNextParagraphObject();
         paragraph = _paragraphs[_paragraphCount - 1];
         paragraph.y = (short)(height + _lastBottomPadding);
         return;
      }
      if (_isParagraphStyleChar(c))
      {
         _paragraphStyle = c - PARAGRAPH_STYLES_START;
         // Also records the style on the open paragraph, because drawing reads it from there.
         _paragraphs[_paragraphCount - 1].style = (byte)(c - PARAGRAPH_STYLES_START);
         return;
      }
      if (_isWordStyleChar(c))
      {
         _wordStyle = c - WORD_STYLES_START;
      }
   }

   /// <summary>
   /// A line that starts the text or a paragraph gets the top padding of its leading style, or of
   /// DEFAULT_STYLE if it has none, plus the previous paragraph's bottom padding. Other lines get
   /// 0.
   /// </summary>
   internal virtual int _resolveLineVerticalPadding(int startIndex)
   {
      string text = _text;
      int padding = 0;
      if (startIndex == 0 || text[startIndex - 1] == PARAGRAPH_BREAK)
      {
         int style = DEFAULT_STYLE;
         if (text.Length > 0)
         {
            char c = text[startIndex];
            if (_isParagraphStyleChar(c))
            {
               style = c - PARAGRAPH_STYLES_START;
            }
         }
         padding = StyleSupport.getTopPadding(style);
         padding += _lastBottomPadding;
      }
      return padding;
   }

   /// <summary>
   /// True at the start of the text and right after a PARAGRAPH_BREAK char.
   /// </summary>
   private bool _isFirstLineOfParagraph(int lineStart)
   {
      if (lineStart == 0)
      {
         return true;
      }
      return lineStart > 0 && _text[lineStart - 1] == PARAGRAPH_BREAK;
   }

   /// <summary>
   /// Reuses a paragraph object left by an earlier layout when there is one. The caller must make
   /// sure a free slot exists.
   /// </summary>
   private void _initNextParagraphObject()
   {
      if (_paragraphs[_paragraphCount] == null)
      {
         _paragraphs[_paragraphCount] = new Paragraph((byte)_defaultStyle);
      }
      else
      {
         _paragraphs[_paragraphCount].reset((byte)_defaultStyle);
      }
      _paragraphCount++;
   }

   /// <summary>
   /// Layout data for one paragraph: style, RIGHT_ALIGN flag, top y and height, in the same
   /// coordinates as the line baselines.
   /// </summary>
   internal class Paragraph
   {
      internal byte style;
      internal bool alignRightInMiddle;
      internal short y;
      internal short height;

      internal Paragraph(byte defaultStyle)
      {
         style = defaultStyle;
      }

      internal virtual void reset(byte defaultStyle)
      {
         style = defaultStyle;
         alignRightInMiddle = false;
         y = 0;
         height = 0;
      }
   }
}
