/*
 * Keeps a stack of drawing states (rotation, horizontal and vertical scale, alpha) for transformed
 * frame drawing, and forwards lighting, gradient and strip calls to g unchanged.
 * enterOpenGLOutfitState pushes a copy of the current state, and exitOpenGLOutfitState pops it,
 * placing the popped node on a free list that _getNewDrawingState reuses before allocating. Every
 * get, set and add call, as well as _drawTransformedFrame, acts on the top state, so a state must
 * be entered first and each enter should be matched by an exit.
 */
#pragma warning disable 109
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
// Graphics support for OpenGL type canvases.
internal abstract class NimbusOpenGLGraphics : NimbusGraphicsPrimitives
{
	/// <summary>
	/// Top of the state stack, linked downwards through _prev; it is null when no state is entered,
	/// which is what isOpenGLStateEnabled reports.
	/// </summary>
	private NimbusOpenGLOutfitDrawingState _currentState = null;
	/// <summary>
	/// Head of the list of popped states, linked through the same _prev field.
	/// </summary>
	private NimbusOpenGLOutfitDrawingState _freeState = null;
	
	// External support.
	internal bool isOpenGLStateEnabled()
	{
		return _currentState != null;
	}
	
	internal void enterOpenGLOutfitState()
	{
		// The new state starts as a copy of the enclosing one, so changes made at a nested level
		// are discarded when that level exits.
		NimbusOpenGLOutfitDrawingState state = _getNewDrawingState();

		// Copy current state.
		state._copyState(_currentState);

		state._prev = _currentState;
		_currentState = state;
	}

	internal void exitOpenGLOutfitState()
	{
		DebugSupport.ASSERT(_currentState != null, "exitOpenGLOutfitState called with no current state, first call enterOpenGLOutfitState");
		// The popped node's _prev is reused as its free-list link, so the previous state must be
		// read before it is overwritten.
		NimbusOpenGLOutfitDrawingState prev = _currentState._prev;

		// Shift current state to free state.
		_currentState._prev = _freeState;
		_freeState = _currentState;

		// Restore previous state.
		_currentState = prev;
	}

	internal void setOpenGLOutfitRotate(int r)
	{
		DebugSupport.ASSERT(_currentState != null, "setOpenGLOutfitRotate called with no current state, first call enterOpenGLOutfitState");
		_currentState.rotate = r;
	}

	internal void addOpenGLOutfitRotate(int r)
	{
		DebugSupport.ASSERT(_currentState != null, "addOpenGLOutfitRotate called with no current state, first call enterOpenGLOutfitState");
		// The add methods change the value inherited from the enclosing level by a relative
		// amount, while the set methods replace it.
		_currentState.rotate += r;
	}

	internal int getOpenGLOutfitRotate()
	{
		DebugSupport.ASSERT(_currentState != null, "getOpenGLOutfitRotate called with no current state, first call enterOpenGLOutfitState");
		return _currentState.rotate;
	}
	
	internal void setOpenGLOutfitScaleHorizontal(int sx)
	{
		DebugSupport.ASSERT(_currentState != null, "setOpenGLOutfitScaleHorizontal called with no current state, first call enterOpenGLOutfitState");
		_currentState.sx = sx;
	}
	
	internal void addOpenGLOutfitScaleHorizontal(int sx)
	{
		DebugSupport.ASSERT(_currentState != null, "addOpenGLOutfitScaleHorizontal called with no current state, first call enterOpenGLOutfitState");
		_currentState.sx += sx;
	}
	
	internal int getOpenGLOutfitScaleHorizontal()
	{
		DebugSupport.ASSERT(_currentState != null, "getOpenGLOutfitScaleHorizontal called with no current state, first call enterOpenGLOutfitState");
		return _currentState.sx;
	}

	internal void setOpenGLOutfitScaleVertical(int sy)
	{
		DebugSupport.ASSERT(_currentState != null, "setOpenGLOutfitScaleVertical called with no current state, first call enterOpenGLOutfitState");
		_currentState.sy = sy;
	}
	
	internal void addOpenGLOutfitScaleVertical(int sy)
	{
		DebugSupport.ASSERT(_currentState != null, "addOpenGLOutfitScaleVertical called with no current state, first call enterOpenGLOutfitState");
		_currentState.sy += sy;
	}

	internal int getOpenGLOutfitScaleVertical()
	{
		DebugSupport.ASSERT(_currentState != null, "getOpenGLOutfitScaleVertical called with no current state, first call enterOpenGLOutfitState");
		return _currentState.sy;
	}
	
	internal void setOpenGLOutfitAlpha(int alpha)
	{
		DebugSupport.ASSERT(_currentState != null, "setOpenGLOutfitAlpha called with no current state, first call enterOpenGLOutfitState");
		_currentState.alpha = alpha;
	}
    
	internal void addOpenGLOutfitAlpha(int alpha)
	{
		DebugSupport.ASSERT(_currentState != null, "addOpenGLOutfitAlpha called with no current state, first call enterOpenGLOutfitState");
		_currentState.alpha += alpha;
	} 
    
	internal int getOpenGLOutfitAlpha()
	{
		DebugSupport.ASSERT(_currentState != null, "getOpenGLOutfitAlpha called with no current state, first call enterOpenGLOutfitState");
		return _currentState.alpha;
	}
	
	internal void _drawTransformedFrame(OutfitFrame frame, int x, int y, int w, int h, int alignment)
	{
		// Width / height might be flipped if we should swap them.
		int t;
		// Swapped frames have their target width and height exchanged. The region is then drawn
		// with the frame's manipulations and offsets and the top state's scale, rotation and
		// alpha; _currentState is read here without an assertion, so a state must already be
		// entered.
		if(frame._swapXY)
		{
			t = w;
			w = h;
			h = t;
		}

		ImageDataReference iDataRef = frame._imageDataReference;

		// Draw our region....
		g.drawRegion(iDataRef._getImage(), iDataRef._x, iDataRef._y, iDataRef._width, iDataRef._height,
		frame._runTimeManipulations, x, y, w, h, frame._xOffset, frame._yOffset, alignment,
		_currentState.sx, _currentState.sy,
		_currentState.rotate, _currentState.alpha);
	}

	internal void drawLight(int x, int y, int z, int r, int[] shadows, int shadowCount)
	{
		g.drawLight(x, y, z, r, shadows, shadowCount);
	}

    internal void fillGradientTriangle(int x1, int y1, int x2, int y2, int x3, int y3, int c1, int c2, int c3)
	{
		g.fillGradientTriangle(x1, y1, x2, y2, x3, y3, c1, c2, c3);
	}

	internal void fillVerticalGradient(int x, int y, int width, int height, int topColor, int bottomColor)
	{
		g.fillVerticalGradient(x, y, width, height, topColor, bottomColor);
	}

	internal void fillHorizontalGradient(int x, int y, int width, int height, int leftColor, int rightColor)
	{
		g.fillHorizontalGradient(x, y, width, height, leftColor, rightColor);
	}

	public virtual void drawTriangleStrip(int[] x, int[] y, int offset, int verticeCount)
	{
		g.drawTriangleStrip(x, y, offset, verticeCount);
	}

	public virtual void fillTriangleStrip(int[] x, int[] y, int offset, int verticeCount)
	{
		g.fillTriangleStrip(x, y, offset, verticeCount);
	}

	public virtual void drawLineStrip(int[] x, int[] y, int offset, int lineCount)
	{
		g.drawLineStrip(x, y, offset, lineCount);
	}
	// Internal impl functions.

	private NimbusOpenGLOutfitDrawingState _getNewDrawingState()
	{
		// A freed state is reused when one exists; its _prev is cleared so that it no longer links
		// into the free list.
		if (_freeState == null)
		{
			return new NimbusOpenGLOutfitDrawingState();
		}

		NimbusOpenGLOutfitDrawingState state = _freeState;
		_freeState = state._prev;
		state._prev = null;

		return state;
	}
}
