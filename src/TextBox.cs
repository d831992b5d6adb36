using System;

/// <summary>
/// Text component laid out with FormattedString. A page box shows one page of lines at a time and
/// turns pages; a pixel box scrolls the whole text by drag, arrows and keys; a speak box pages like
/// a page box and reveals each page char by char.
/// </summary>
internal class TextBox : Scrollable
{
	private const int TYPE_PAGE  = 0;
	private const int TYPE_PIXEL = 1;
	private const int TYPE_SPEAK = 2;

	private const float KEY_SCROLL_SPEED = 0.5f;
	private const int SCROLL_DURATION = 400;
	/// <summary>
	/// Milliseconds per revealed char in a speak box.
	/// </summary>
	private const int SPEAK_CHAR_TIME = 30;

	private readonly int _type;
	private int _moreCommand;

	private string _text;
	private FormattedString _formattedString;
	private bool _layoutValid;
	private int _lineCount;
	private int _totalPixels;

	/// <summary>
	/// First line of each page; _pageStarts[_pageCount] is the line count.
	/// </summary>
	private int[] _pageStarts = new int[8];
	private int _pageCount;
	private int _page;
	private int _speakStartTime;

	internal TextBox(int type)
	{
		_type = type;
	}

	internal void _initTextBox(long element, long forwardElement, long backwardElement, int moreCommand)
	{
		_initScrollable(element, forwardElement, backwardElement);
		_moreCommand = moreCommand;
		_layoutValid = false;
	}

	/// <summary>
	/// Null clears the box. The box starts again at its first page or the top of the text.
	/// </summary>
	public void setText(string text)
	{
		_text = text;
		_layoutValid = false;
		_page = 0;
		_speakStartTime = StateMachineSupport.getGlobalTime();
		_initScrollable(_element, _forwardElement, _backwardElement);
	}

	/// <summary>
	/// Fetches the text of the current state again, like List.invalidate refills the list.
	/// </summary>
	public void invalidate()
	{
		ComponentSupport._setUpTextBoxForCurrentState();
	}

	public void nextPage()
	{
		if (_type == TYPE_PIXEL)
		{
			scrollPixels(getHeight(), SCROLL_DURATION);
		}
		else if (canScrollForward())
		{
			_setPage(_page + 1);
		}
	}

	public void previousPage()
	{
		if (_type == TYPE_PIXEL)
		{
			scrollPixels(-getHeight(), SCROLL_DURATION);
		}
		else if (canScrollBackward())
		{
			_setPage(_page - 1);
		}
	}

	public sealed override int getVisiblePixels()
	{
		if (_type == TYPE_PIXEL)
		{
			// As in List, overscroll past either end shrinks the visible span.
			if (getScrollOffset() < 0)
			{
				return getHeight() + getScrollOffset();
			}
			else if (getScrollOffset() > getTotalPixels() - getHeight())
			{
				return getHeight() - (getScrollOffset() - (getTotalPixels() - getHeight()));
			}
			return getHeight();
		}
		return MathFunctions.min(getHeight(), getTotalPixels() - getPositionPixels());
	}

	public sealed override int getTotalPixels()
	{
		_layout();
		return _totalPixels;
	}

	public sealed override int getPositionPixels()
	{
		if (_type == TYPE_PIXEL)
		{
			return MathFunctions.max(0, getScrollOffset());
		}
		_layout();
		return _getLineTop(_pageStarts[_page]);
	}

	public override bool canScrollForward()
	{
		if (_type == TYPE_PIXEL)
		{
			return getScrollOffset() < getTotalPixels() - getHeight();
		}
		_layout();
		return _page < _pageCount - 1;
	}

	public override bool canScrollBackward()
	{
		if (_type == TYPE_PIXEL)
		{
			return getScrollOffset() > 0;
		}
		return _page > 0;
	}

	protected override void _notifyPixelScroll(int direction)
	{
	}

	/// <summary>
	/// The "more" command while there is more text to show, else none.
	/// </summary>
	public sealed override int _getPrimaryCommand()
	{
		if (canScrollForward())
		{
			return _moreCommand;
		}
		return -128;
	}

	internal void _tick()
	{
		if (_type == TYPE_PIXEL)
		{
			int dir = DirectionFunctions.getDeltaY(ControlSupport.getControl(0));
			if (dir != 0)
			{
				acceleratePixelScroll(dir * KEY_SCROLL_SPEED);
			}
		}
		else
		{
			UITextBox.tickHorizontalTextBox(this);
		}
	}

	public void paint(NimbusGraphics g, int xOffset, int yOffset)
	{
		_layout();

		if (_type == TYPE_PIXEL)
		{
			// Touch input goes to the drag scroll first, as in List.
			if (getTotalPixels() > getHeight())
			{
				g.enterElement(_element, xOffset, yOffset);
				_handleDragScroll(g);
				g.exitElement();
			}
			handlePixelScroll();
		}

		g.enterElement(_element, xOffset, yOffset);
		if (_lineCount > 0)
		{
			if (_type == TYPE_PIXEL)
			{
				_formattedString.drawString(g, 0, _getVerticalOffset(getTotalPixels()) - getScrollOffset());
			}
			else
			{
				_paintPage(g);
			}
		}
		g.exitElement();

		_paintArrows(g, xOffset, yOffset);
	}

	private void _paintPage(NimbusGraphics g)
	{
		int firstLine = _pageStarts[_page];
		int lineCount = _pageStarts[_page + 1] - firstLine;
		// The page is drawn where line 0 would be, so its height is measured from there.
		int pageHeight = _getLineBottom(firstLine + lineCount - 1) - _formattedString.getLineBaselineY(firstLine) + _formattedString.getLineBaselineY(0);
		int y = _getVerticalOffset(pageHeight);
		if (_type == TYPE_SPEAK)
		{
			int chars = (StateMachineSupport.getGlobalTime() - _speakStartTime) / SPEAK_CHAR_TIME;
			for (int line = firstLine; line < firstLine + lineCount; line++)
			{
				int length = _formattedString.getLineLength(line, _formattedString.getLineStart(line));
				if (chars < length)
				{
					_formattedString.drawString(g, 0, y, firstLine, lineCount, line, chars);
					return;
				}
				chars -= length;
			}
		}
		_formattedString.drawString(g, 0, y, firstLine, lineCount);
	}

	/// <summary>
	/// Holding an arrow scrolls a pixel box; pressing one turns a page once.
	/// </summary>
	private void _paintArrows(NimbusGraphics g, int xOffset, int yOffset)
	{
		int previousDirection = _arrowScrollDirection;
		_handleArrowScroll(g, xOffset, yOffset);
		int direction = _arrowScrollDirection;

		if (_type == TYPE_PIXEL)
		{
			if (direction != 0)
			{
				acceleratePixelScroll(direction * KEY_SCROLL_SPEED);
			}
		}
		else if (previousDirection == 0)
		{
			if (direction == SCROLL_DIR_FORWARD)
			{
				nextPage();
			}
			else if (direction == SCROLL_DIR_BACKWARD)
			{
				previousPage();
			}
		}

		g.enterElement(_backwardElement, xOffset, yOffset);
		NimbusRoot.Instance._paintTextBoxBackwardArrow(g, direction == SCROLL_DIR_BACKWARD, !canScrollBackward() && direction != SCROLL_DIR_BACKWARD);
		g.exitElement();

		g.enterElement(_forwardElement, xOffset, yOffset);
		NimbusRoot.Instance._paintTextBoxForwardArrow(g, direction == SCROLL_DIR_FORWARD, !canScrollForward() && direction != SCROLL_DIR_FORWARD);
		g.exitElement();
	}

	private void _setPage(int page)
	{
		_page = page;
		_speakStartTime = StateMachineSupport.getGlobalTime();
		StateMachineSupport.requestFullRepaint();
	}

	/// <summary>
	/// Text shorter than the box is centred when the first paragraph's style asks for it; in text
	/// box mode FormattedString drops that bit and leaves the placement to the box.
	/// </summary>
	private int _getVerticalOffset(int textHeight)
	{
		int space = getHeight() - textHeight;
		if (space > 0 && (StyleSupport.getAlignment(_formattedString.getLineParagraphStyle(0)) & GraphicsFunctions.VCENTER) != 0)
		{
			return space >> 1;
		}
		return 0;
	}

	/// <summary>
	/// Lays the text out at the box width and splits the lines into pages of the box height. A
	/// line taller than the box gets a page of its own.
	/// </summary>
	private void _layout()
	{
		if (_layoutValid)
		{
			return;
		}
		_layoutValid = true;
		_lineCount = 0;
		_totalPixels = 0;
		// A cleared box needs no layout, so it does not touch fonts or styles.
		if (_text != null)
		{
			if (_formattedString == null)
			{
				_formattedString = new FormattedString(getWidth(), int.MaxValue, _text);
			}
			else
			{
				_formattedString.setText(getWidth(), int.MaxValue, _text);
			}
			_formattedString._setTextBoxVerticalAlignment(true);
			_lineCount = _formattedString.getLineCount();
			_totalPixels = _formattedString.getTextHeight();
		}

		int lineCount = _lineCount;
		_pageCount = 0;
		_pageStarts[0] = 0;
		int pageTop = 0;
		for (int line = 0; line < lineCount; line++)
		{
			if (line > _pageStarts[_pageCount] && _getLineBottom(line) - pageTop > getHeight())
			{
				_addPageStart(line);
				pageTop = _getLineTop(line);
			}
		}
		// An empty text still gets one empty page.
		_addPageStart(lineCount);
		if (_page >= _pageCount)
		{
			_page = _pageCount - 1;
		}
	}

	private void _addPageStart(int line)
	{
		_pageCount++;
		if (_pageCount >= _pageStarts.Length)
		{
			int[] starts = new int[_pageStarts.Length << 1];
			Array.Copy(_pageStarts, starts, _pageStarts.Length);
			_pageStarts = starts;
		}
		_pageStarts[_pageCount] = line;
	}

	private int _getLineTop(int line)
	{
		return line == 0 ? 0 : _getLineBottom(line - 1);
	}

	/// <summary>
	/// The baseline plus the part of the paragraph font below it, as FormattedString measures the
	/// start of the next line.
	/// </summary>
	private int _getLineBottom(int line)
	{
		FontData font = FontSupport.getFont(StyleSupport.getFontId(_formattedString.getLineParagraphStyle(line)));
		return _formattedString.getLineBaselineY(line) + font.getHeight() - font.getMarginTop() - font.getBaselineOffset();
	}
}
