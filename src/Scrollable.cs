/*
 * Scroll state for a vertical view whose subclass reports the content and visible sizes. A float
 * offset runs from 0 to total minus height. Drag handling turns pointer motion into a target and a
 * velocity, and handlePixelScroll applies that velocity with friction, springs back past either
 * end and plays timed eased scrolls. Arrow handling sets a direction from two pointer-sensitive
 * elements. Each handler reads pointer state and global time when called, so the offset moves only
 * as often as they run.
 */
using System;
using Microsoft.Xna.Framework.Graphics;

abstract class Scrollable
{
	internal const int SCROLL_DIR_FORWARD = 1;

	internal const int SCROLL_DIR_BACKWARD = -1;

	internal const int MAX_PIXEL_SCROLL_SPEED = 16;

	protected int _width;

	protected int _height;

	public long _element;

	protected long _forwardElement;

	protected long _backwardElement;

	protected int _latestScrollTime;

	public int _arrowScrollDirection;

	bool _isDragging;

	/// <summary>
	/// Scroll position in pixels; it may sit outside 0..total-height while dragging or springing
	/// back.
	/// </summary>
	float _offset;

	float _dragTarget;

	float _lastDragDiff;

	float _velocity;

	int _lastPointerY;

	int _dragStartY;

	/// <summary>
	/// float.NegativeInfinity marks that no timed scroll is in progress; see isScrollingPixels.
	/// </summary>
	float _pixelScrollAmount;

	float _pixelScrollStartOffset;

	int _pixelScrollStartTime;

	int _scrollDuration;

	int _lastDragTime;

	public abstract int getVisiblePixels();

	public abstract int getTotalPixels();

	public abstract int getPositionPixels();

	public abstract bool canScrollForward();

	public abstract bool canScrollBackward();

	protected abstract void _notifyPixelScroll(int direction);

	public abstract int _getPrimaryCommand();

	public int getWidth()
	{
		return this._width;
	}

	public int getHeight()
	{
		return this._height;
	}

	internal bool isDragging()
	{
		// A press alone does not count; the pointer must have moved from where the press began.
		return this._isDragging && this._dragStartY != this._lastPointerY;
	}

	internal static int dragAccelerate(int pxDelta, int initialSpeed)
	{
		// Speeds carry 8 fraction bits. The target pxDelta << 8 is approached by 60/256 of the gap
		// when it is slower than the current speed and by 130/256 otherwise, so pxDelta 2 from
		// speed 0 gives 260.
		if (MathFunctions.abs(pxDelta << 8) < MathFunctions.abs(initialSpeed))
		{
			initialSpeed += ((pxDelta << 8) - initialSpeed) * 60 >> 8;
		}
		else
		{
			initialSpeed += ((pxDelta << 8) - initialSpeed) * 130 >> 8;
		}
		return initialSpeed;
	}

	protected void _initScrollable(long element, long forwardElement, long backwardElement)
	{
		this._element = element;
		this._forwardElement = forwardElement;
		this._backwardElement = backwardElement;
		this._width = LayoutSupport.elementWidth(element);
		this._height = LayoutSupport.elementHeight(element);
		this._arrowScrollDirection = 0;
		this._pixelScrollAmount = float.NegativeInfinity;
		this._initDragScrolling();
	}

	protected void _initDragScrolling()
	{
		this._isDragging = false;
		this._velocity = 0f;
		this._offset = 0f;
		this._lastPointerY = 0;
		this._dragTarget = 0f;
		this._lastDragDiff = 0f;
	}

	protected int getScrollOffset()
	{
		return (int)(this._offset + 0.5f);
	}

	protected void setScrollOffset(int scrollOffset)
	{
		this._offset = (float)scrollOffset;
	}

	protected void acceleratePixelScroll(float acceleration)
	{
		this._velocity += acceleration;
	}

	protected void _handleDragScroll(NimbusGraphics g)
	{
		// Content shorter than the view cannot scroll, so pointer input is ignored.
		if (this.getTotalPixels() < this.getHeight())
		{
			return;
		}
		if (!this.isDragging())
		{
			if (g.isInsideElement(PointerSupport.px, PointerSupport.py))
			{
				if (PointerSupport.isPointerPressed())
				{
					this._dragStartY = PointerSupport.py;
					this._dragTarget = this._offset;
					this._velocity = 0f;
				}
				else if (PointerSupport.isPointerDown() && MathFunctions.abs(PointerSupport.py - this._dragStartY) > 5)
				{
					this._isDragging = true;
				}
			}
		}
		else if (PointerSupport.isPointerDown() && !PointerSupport.isPointerPressed())
		{
			float pointerDelta = (float)(this._lastPointerY - PointerSupport.py);
			this._dragTarget += pointerDelta;
			// Velocity is a smoothed step: 40% of the gap to the target plus 60% of the last step,
			// halved. A gap of 10 with a last step of 5 gives 3.5.
			this._lastDragDiff = ((this._dragTarget - this._offset) * 0.4f + this._lastDragDiff * 0.6f) / 2f;
			this._velocity = this._lastDragDiff;
			if (pointerDelta != 0f)
			{
				this._lastDragTime = StateMachineSupport.getGlobalTime();
			}
		}
		else if (PointerSupport.isPointerReleased())
		{
			if (this._offset > 0f && this._offset < (float)(this.getTotalPixels() - this.getHeight()))
			{
				int now = StateMachineSupport.getGlobalTime();
				// If no time has passed since the last movement, 33 is added so the division below
				// never uses zero or a negative span.
				if (now <= this._lastDragTime)
				{
					now += 33;
				}
				this._velocity = ((this._dragTarget - this._offset) * 0.4f + this._lastDragDiff * 0.6f) / 2f;
				// The release speed is divided by the time since the pointer last moved, then
				// multiplied by 66, so 3.5 after 33 units becomes 7.
				this._velocity = this._velocity / (float)(now - this._lastDragTime) * 66f;
			}
			else
			{
				// Releasing at or past an end drops momentum, so the spring-back in
				// handlePixelScroll takes over.
				this._velocity = 0f;
			}
			this._isDragging = false;
		}
		this._lastPointerY = PointerSupport.py;
	}

	protected bool isScrollingPixels()
	{
		return this._pixelScrollAmount != float.NegativeInfinity;
	}

	protected void scrollPixels(int pixels, int duration)
	{
		// Only the forward end is clamped here: with total 1000, height 200, offset 700 and 200
		// pixels, the amount becomes 100.
		if (this._offset + (float)this.getHeight() + (float)pixels > (float)this.getTotalPixels())
		{
			this._pixelScrollAmount = (float)this.getTotalPixels() - (float)this.getHeight() - this._offset;
		}
		else
		{
			this._pixelScrollAmount = (float)pixels;
		}
		this._pixelScrollStartOffset = this._offset;
		this._velocity = 0f;
		this._pixelScrollStartTime = StateMachineSupport.getGlobalTime();
		this._scrollDuration = duration;
	}

	protected void handlePixelScroll()
	{
		if (this.getTotalPixels() < this.getHeight())
		{
			return;
		}
		float previousOffset = this._offset;
		if (!this._isDragging && !this.isScrollingPixels())
		{
			// When idle past the start, outward speed below -1.5 is damped to 40%. Otherwise the
			// speed is set to 30% of the distance back, so offset -20 gets velocity 6.
			if (this._offset < 0f)
			{
				if ((double)this._velocity < -1.5)
				{
					this._velocity *= 0.4f;
				}
				else
				{
					this._velocity = -this._offset * 0.3f;
				}
			}
			else if (this._offset > (float)(this.getTotalPixels() - this.getHeight()))
			{
				if ((double)this._velocity > 1.5)
				{
					this._velocity *= 0.4f;
				}
				else
				{
					float overshoot = this._offset - (float)(this.getTotalPixels() - this.getHeight());
					this._velocity = -overshoot * 0.3f;
				}
			}
		}
		if (this._velocity != 0f)
		{
			this._offset += this._velocity;
			// Friction keeps 92% of the speed per call, speeds under 0.2 stop, and offsets within
			// 0.1 of either end snap onto it.
			this._velocity *= 0.92f;
			if (Math.Abs(this._velocity) < 0.2f)
			{
				this._velocity = 0f;
			}
			if (this._offset < 0.1f && this._offset > -0.1f)
			{
				this._offset = 0f;
			}
			float distanceToEnd = this._offset - (float)(this.getTotalPixels() - this.getHeight());
			if (distanceToEnd < 0.1f && distanceToEnd > -0.1f)
			{
				this._offset = (float)(this.getTotalPixels() - this.getHeight());
			}
		}
		if (this.isScrollingPixels())
		{
			float elapsed = (float)(StateMachineSupport.getGlobalTime() - this._pixelScrollStartTime);
			if (elapsed > (float)this._scrollDuration)
			{
				elapsed = (float)this._scrollDuration;
			}
			// The easing (1 - sin(π/2 + tπ)) / 2, with t = elapsed / duration, runs from 0 to 1;
			// at t = 0.5 half the amount has been scrolled.
			this._offset = this._pixelScrollStartOffset + this._pixelScrollAmount * (float)((1.0 - Math.Sin(1.5707963267948966 + (double)(elapsed / (float)this._scrollDuration) * 3.141592653589793)) / 2.0);
			if (elapsed == (float)this._scrollDuration)
			{
				this._pixelScrollAmount = float.NegativeInfinity;
			}
			if (this._offset < 0f)
			{
				this._offset = 0f;
			}
			else if (this._offset > (float)(this.getTotalPixels() - this.getHeight()))
			{
				this._offset = (float)(this.getTotalPixels() - this.getHeight());
			}
		}
		if (this.isDragging())
		{
			if (this._offset < 0f)
			{
				// While dragging, overshoot past either end is cut to a third, which gives a
				// resisting feel.
				this._offset /= 3f;
			}
			else if (this._offset > (float)(this.getTotalPixels() - this.getHeight()))
			{
				this._offset = (float)(this.getTotalPixels() - this.getHeight()) + (this._offset - (float)(this.getTotalPixels() - this.getHeight())) / 3f;
			}
		}
		float offsetChange = this._offset - previousOffset;
		if (offsetChange != 0f)
		{
			this._notifyPixelScroll((!(offsetChange < 0f)) ? 1 : -1);
		}
	}

	protected void _handleArrowScroll(NimbusGraphics g, int xOffset, int yOffset)
	{
		int direction = 0;
		int arrowScrollDirection = this._arrowScrollDirection;
		long element = UIPrimitives.offsetElement(this._backwardElement, xOffset, yOffset);
		g.enterElement(element);
		// Bit 1 of the resolved pointer actions marks the arrow as active. An arrow still works
		// while its scroll is blocked if it was already the current direction.
		if ((PointerActionsSupport.resolvePointerActions(element, element, true, true, false, false) & 1) != 0 && (this.canScrollBackward() || arrowScrollDirection == -1))
		{
			direction = -1;
		}
		g.exitElement();
		element = UIPrimitives.offsetElement(this._forwardElement, xOffset, yOffset);
		g.enterElement(element);
		if ((PointerActionsSupport.resolvePointerActions(element, element, true, true, false, false) & 1) != 0 && (this.canScrollForward() || arrowScrollDirection == 1))
		{
			// The forward arrow is tested last, so it wins when both are active; with neither
			// active, the direction resets to 0.
			direction = 1;
		}
		g.exitElement();
		this._arrowScrollDirection = direction;
	}
}
