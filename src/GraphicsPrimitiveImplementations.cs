/*
 * Rasterises ellipses, arcs, rounded rectangles and triangles in software on top of setPixel,
 * drawHorizontalLine, drawVerticalLine, fillRect, fillTriangle and g.drawLine. _arc walks an
 * ellipse with a midpoint algorithm and passes each step to _arcSymmetry. That method either plots
 * four mirrored points or, when filling, widens per-row spans in _edgeLeft/_edgeRight, which _arc
 * then draws as horizontal lines. Partial arcs and polygonal ellipses are built from chords or
 * centre-anchored triangles, and _arcSegmentCount sets how many. Callers must set the static
 * _arcTransX/_arcTransY before calling _arc; rounded rectangles use them to push corner quadrants
 * apart, and other callers zero them.
 */
#pragma warning disable 109
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
internal abstract class GraphicsPrimitiveImplementations : GraphicsFunctions
{
    /// <summary>
    /// Added to every right-hand x that _arcSymmetry produces, pushing the right quadrants this far
    /// from the left ones; being static, it is shared by all instances.
    /// </summary>
    private static int _arcTransX;
	/// <summary>
	/// Vertical counterpart of _arcTransX: it moves the lower quadrants of outlines down, and in a
	/// fill it moves the rows below the centre down when they are drawn.
	/// </summary>
	private static int _arcTransY;
	
	/// <summary>
	/// Leftmost and rightmost x reached on each row during a filled _arc, indexed by y.
	/// </summary>
	private int[] _edgeLeft;
	private int[] _edgeRight;
	private int[] _clipLeft;
	private int[] _clipRight;
	
	
	/// <summary>
	/// Mirrors one step (x, y) of the walk about the centre (cx, cy). When filling, it only widens
	/// rows cy - y and cy + y to cover cx - x .. cx + x + _arcTransX, and skips rows outside the
	/// buffer. Otherwise it plots four points: clip mode 0 clips all four, mode 1 clips the upper
	/// pair and mode 2 the lower pair, and the inverted modes 1 and 2 also plot the other pair
	/// unclipped.
	/// </summary>
	private void _arcSymmetry(int cx, int cy, int x, int y, bool fill, bool clip, int clipMode, bool invert)
	{
		if (fill)
		{
			// We have to fill 2 horizontal lines, 1 from the top half
			// of the ellipse, and 1 from the bottom half.

			// Top half.
			int yTop = cy - y;

			// Bottom half.
			int yBottom = cy + y;

			// Lower rows are stored without _arcTransY; _arc adds that offset when it draws rows
			// below the centre.
			int x2 = cx + x + _arcTransX;
			int x1 = cx - x;

			if ((yTop >= 0) && (yTop < _edgeLeft.Length))
			{
				// Spans only grow: a row that _arc reset to MaxValue/MinValue takes its first
				// point, and later points widen it.
				if (_edgeLeft[yTop] > x1)
				{
					_edgeLeft[yTop] = x1;
				}
		
				if (_edgeRight[yTop] < x2)
				{
					_edgeRight[yTop] = x2;
				}
			}
			
			if ((yBottom >= 0) && (yBottom < _edgeLeft.Length))
			{
				if (_edgeLeft[yBottom] > x1)
				{
					_edgeLeft[yBottom] = x1;
				}

				if (_edgeRight[yBottom] < x2)
				{
					_edgeRight[yBottom] = x2;
				}
			}
		}
		else
		{
			if (clip)
			{
				switch (clipMode)
				{
					case 0:
						_arcClippedPixel(cx - x, cy - y, invert);
						_arcClippedPixel(cx - x, cy + y + _arcTransY, invert);
						_arcClippedPixel(cx + x + _arcTransX, cy - y, invert);
						_arcClippedPixel(cx + x + _arcTransX, cy + y + _arcTransY, invert);
						break;

					case 1:
						_arcClippedPixel(cx - x, cy - y, invert);
						_arcClippedPixel(cx + x + _arcTransX, cy - y, invert);
						if (invert)
						{
							setPixel(cx - x, cy + y + _arcTransY);
							setPixel(cx + x + _arcTransX, cy + y + _arcTransY);
						}
						break;

					case 2:
						_arcClippedPixel(cx - x, cy + y + _arcTransY, invert);
						_arcClippedPixel(cx + x + _arcTransX, cy + y + _arcTransY, invert);
						if (invert)
						{
							setPixel(cx - x, cy - y);
							setPixel(cx + x + _arcTransX, cy - y);
						}
						break;
				}
			}
			else
			{
		        // Draw the four pixels in each quadtrant.
        		setPixel(cx - x, cy - y);
        		setPixel(cx - x, cy + y + _arcTransY);
        		setPixel(cx + x + _arcTransX, cy - y);
        		setPixel(cx + x + _arcTransX, cy + y + _arcTransY);
			}
		}
	}
	
	/// <summary>
	/// Rows outside _clipLeft are dropped. Normal mode keeps x within the row's limits and inverted
	/// mode keeps x at or beyond either limit, so the limit pixels themselves are drawn in both
	/// modes.
	/// </summary>
	private void _arcClippedPixel(int x, int y, bool invert)
	{
		// Check if within clip bounds.
		if ((y >= 0) && (y < _clipLeft.Length))
		{
			if (invert)
			{
				if ((x <= _clipLeft[y]) ||
					(x >= _clipRight[y]))
				{
					setPixel(x, y);
				}
			}
			else
			{
				if ((x >= _clipLeft[y]) &&
					(x <= _clipRight[y]))
				{
					setPixel(x, y);
				}
			}
		}
	}
	
	/// <summary>
	/// Fills edge with the x of the line from (x1, y1) towards (x2, y2) for height + 1 rows, using
	/// 8 fractional bits. For example, (0, 0) to (10, 4) with height 4 steps by 2560 / 4 = 640 and
	/// writes 0, 2, 5, 7, 10 to rows 0..4. A level line writes only x1 at y1, and rows out of range
	/// are skipped.
	/// </summary>
	private void _clipEdge(int x1, int y1, int x2, int y2, int height, int[] edge)
	{
		int yDist = MathFunctions.abs(y1 - y2);

		if (yDist == 0)
		{
			if ((y1 >= 0) && (y1 < edge.Length))
			{
				edge[y1] = x1;
			}
			
			return;
		}

		x2 = ((x2 - x1) << 8) / yDist;
		x1 <<= 8;
		y2 = y2 < y1 ? -1 : 1;

		int yMax = y1 + (height * y2) + y2;
				
		while (y1 != yMax)
		{
			if ((y1 >= 0) && (y1 < edge.Length))
			{
				edge[y1] = x1 >> 8;
			}

			x1 += x2;
			y1 += y2;
		}
	}
	
	/// <summary>
	/// Midpoint ellipse in the box (x, y, width, height) with half-axes width/2 and height/2;
	/// non-positive sizes and a zero sweep draw nothing. Outlines are plotted step by step, while
	/// fills are gathered into the edge buffers and drawn one line per row afterwards.
	/// </summary>
	private void _arc(int x, int y, int width, int height, int startAngle, int degrees, bool fill, bool roundRect)
	{
		// Negative width or height not drawn.
		if (0 >= width || 0 >= height)
		{
			return;
		}

		if (degrees == 0)
		{
			// Nothing to draw
			return;
		}

		// Limit degrees.
		degrees = MathFunctions.limitBetween(degrees, -360, 360);

		int clipLeft;
		int clipRight;

		if (fill)
		{
			// Init edge buffers.
			if (_edgeLeft == null)
			{
				_edgeLeft = new int[MathFunctions.max(800, 480)];
				_edgeRight = new int[_edgeLeft.Length];
			}

			// Here clipLeft and clipRight hold the last and first row of the box. Resetting that
			// range to MaxValue/MinValue makes any row the walk never reaches fail the left <=
			// right test when drawing. The 800-row buffer is allocated once and then reused.
			clipLeft = MathFunctions.min(y + height, _edgeLeft.Length - 1);
			clipRight = MathFunctions.max(0, y);

			for (int i = clipRight; i <= clipLeft; ++i)
			{
				_edgeLeft[i] = int.MaxValue;
				_edgeRight[i] = int.MinValue;
			}
		}

		//==================================================
		// Draw ellipse.
		//==================================================

		int x2;
		int y2;
		int a2 = (width >> 1) * (width >> 1); // Width radius squared.
		int b2 = (height >> 1) * (height >> 1); // Height radius squared.

		//
		// NOTE: calculating the error incrementally uses constant time
		//       when compared to calculating it per-pixel.
		//
		// Incremental error calculations for ellipse:
		//
		// err = b2 * (x - 1)^2 + a2 * (y - 1/2)^2 - a2 * b2
		//
		// Incrementing x
		// errdx = 2 * b2 * (x + 1) + a2 * (1 - 2 * y)
		//
		// Incrementing y
		// errdy = 2 * a2 * (y - 1) + b2 * (1 - 2 * x)
		//
		x2 = 0;
		// The walk starts at the top, at offset (0, height/2), and stops when y2 reaches 0;
		// _arcSymmetry mirrors each step into the other quadrants.
		y2 = height >> 1;

		// Initial error
		int erri = ((a2) * (1 - height)) + ((b2) << 1);
		int errorY = b2 - (((a2) << 1) * (height - 1));
		int centerX = x + (width >> 1);
		int centerY = y + (height >> 1);
		bool invert = false;
		bool clip = false;
		int clipMode = 0;
		_arcSymmetry(centerX, centerY, x2, y2, fill, clip, clipMode, invert);

		do
		{
			// When erri < 0 the walk steps x only; otherwise, when errorY < 0, it steps x and y
			// together; in any other case it steps y only.
			if (erri < 0)
			{
				// Go horizontal (xi)
				erri += ((b2) << 1) * (((x2) << 1) + 3);
				errorY += ((b2) << 2) * (x2 + 1);
				++x2;
			}
			else if (errorY < 0)
			{
				// Go vertical (yi)
				erri += ((b2) << 1) * (((x2) << 1) + 3) - (((a2) << 2) * (y2 - 1));
				errorY += ((b2) << 2) * (x2 + 1) - (((a2) << 1) * (((y2) << 1) - 3));
				++x2;
				y2--;
			}
			else
			{
				// Go diag (xi + 1, yi - 1)
				erri -= ((a2) << 2) * (y2 - 1);
				errorY -= ((a2) << 1) * (((y2) << 1) - 3);
				y2--;
			}

			// Draw pixels.
			_arcSymmetry(centerX, centerY, x2, y2, fill, clip, clipMode, invert);
		}
		while (y2 > 0);

		//==================================================
		// Handle fill and optional clipping.
		//==================================================

		if (fill)
		{
			// Only each line of the ellipse once by
			// drawing with the edge buffers.
			if (clip)
			{
				int w, z;
				clipLeft = MathFunctions.min(y + height, _edgeLeft.Length - 1);
				clipRight = MathFunctions.max(0, y);

				// Rows run from the first up to, but not including, the last. Normal mode draws
				// each span cut to the clip limits. Inverted mode draws in full the rows on the
				// unclipped side of the centre, and elsewhere draws only the parts at or beyond
				// either limit.
				for (; clipRight < clipLeft; ++clipRight)
				{
					if (!invert)
					{
						// Keep the top half in mode 1 and the bottom half in mode 2.
						if ((clipMode != 1 || clipRight <= centerY) && (clipMode != 2 || clipRight >= centerY))
						{
							w = MathFunctions.max(_edgeLeft[clipRight], _clipLeft[clipRight]);
							z = MathFunctions.min(_edgeRight[clipRight], _clipRight[clipRight]);

							if (w <= z)
							{
								drawHorizontalLine(w, clipRight, z + 1);
							}
						}
					}
					else
					{
						// Masking and inverted mode.
						w = _edgeLeft[clipRight];
						z = _edgeRight[clipRight];

						if (clipMode == 1 && clipRight > centerY)
						{
							// Filling fan into mask, full edge to avoid draw calls.
							drawHorizontalLine(w, clipRight, z + 1);
						}
						else if (clipMode == 2 && clipRight < centerY)
						{
							// Filling fan into mask, full edge to avoid draw calls.
							drawHorizontalLine(w, clipRight, z + 1);
						}
						else if (w <= z)
						{
							if (w <= _clipLeft[clipRight])
							{
								drawHorizontalLine(w, clipRight, MathFunctions.min(z, _clipLeft[clipRight]) + 1);
							}
							
							if (_clipRight[clipRight] <= z)
							{
								drawHorizontalLine(MathFunctions.max(w, _clipRight[clipRight]), clipRight, z + 1);
							}
						}
					}
				}
			}
			else
			{
				// The unclipped fill draws each reached row once, moving rows below the vertical
				// centre down by _arcTransY to match the outline's lower quadrants.
				for (int k1 = MathFunctions.min(y + height, _edgeLeft.Length - 1), l1 = MathFunctions.max(0, y); l1 <= k1; ++l1)
				{
					if (_edgeLeft[l1] <= _edgeRight[l1])
					{
						drawHorizontalLine(_edgeLeft[l1], l1 <= (y + (height >> 1)) ? l1 : (l1 + _arcTransY), _edgeRight[l1]);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Takes a quarter of the larger side, forced odd and at least 5, then scales it by the swept
	/// fraction of 360 using 8 fractional bits, with a minimum of 2. For width 100 and 90 degrees:
	/// 100 &gt;&gt; 2 | 1 = 25, (90 &lt;&lt; 8) / 360 = 64, and 25 * 64 &gt;&gt; 8 = 6 segments.
	/// </summary>
	private int _arcSegmentCount(int width, int height, int startAngle, int degrees)
	{
		// Calculate the number of segments based on the total size of the ellipse.
		int count = MathFunctions.max(5, MathFunctions.max(width, height) >> 2 | 1);

		// Adjust count based on the arc length in degrees.
		if (degrees != 360)
		{
			// Weight count by amount of arc drawn.
			count = MathFunctions.max(2, (count * ((MathFunctions.abs(degrees) << 8) / 360)) >> 8);
		}

		return count;
	}

	protected virtual void _drawEllipse(int x, int y, int width, int height)
	{
		_arcTransX = 0;
		_arcTransY = 0;
		_arc(x, y, width, height, 0, 360, false, false);
	}

	/// <summary>
	/// Draws a polygon ellipse of count + 1 chords, or of triangles fanned from the centre when
	/// filling, starting from and returning to the rightmost point (x + width, centre). t carries
	/// 12 fractional bits, which are removed before each cos/sin call. The constant is divided into
	/// count + 1 steps, and the final call closes the shape.
	/// </summary>
	protected void _drawPrimitiveEllipse(int x, int y, int width, int height, bool fill)
	{
		int count = _arcSegmentCount(width, height, 0, 360);
		int centerX = x + (width >> 1);
		int centerY = y + (height >> 1);
        int tstep = 0x00200000 / (count + 1);
        int t = tstep;
		int lastx = x + width;
        int lasty = y + (height >> 1);

		for (int i = 0; i < count; ++i)
		{
			int x1 = centerX + MathFunctions.cos(t >> 12, width >> 1);
			int y1 = centerY + MathFunctions.sin(t >> 12, height >> 1);
		
			if (fill)
			{
           		fillTriangle(centerX, centerY, lastx, lasty, x1, y1);
			}
			else
			{
				g.drawLine(lastx, lasty, x1, y1);
			}

			lastx = x1;
			lasty = y1;

			t += tstep;
		}
		
		if (fill)
		{
        	fillTriangle(centerX, centerY, lastx, lasty, x + width, y + (height >> 1));
		}
		else
		{
			g.drawLine(lastx, lasty, x + width, y + (height >> 1));
		}
	}
	
	/// <summary>
	/// Width and height become inclusive extents, so a box of 1 or less draws nothing and a box of
	/// 2 becomes a single line.
	/// </summary>
	protected void _ellipse(int x, int y, int width, int height)
	{
		width = width - 1; // 2D buffer width
		height = height - 1;
	
		if (width <= 0 || height <= 0)
		{
			return;
		}
		if (width == 1)
		{
			drawVerticalLine(x, y, y + height);
			return;
		}
		if (height == 1)
		{
			drawHorizontalLine(x, y, x + width);
			return;
		}

        int a = width >> 1;
        int b = height >> 1;
        int xc1 = x + a, xc2 = x + width - a;
        int yc1 = y + b, yc2 = y + height - b;
        
        // A taller-than-wide ellipse swaps its axes so that a is the larger half-axis. The spans
        // then use px as the row offset and py as the half-width, which restores the original
        // orientation.
        bool rev = width < height;
        
        fillRect(x, y + b + (rev ? 1 : 0), width + 1, height - height + 2 - (rev ? 1 : 0));
        
        if (rev) {
            int tmp;
            tmp=width;width=height;height=tmp;
            tmp=a;a=b;b=tmp;
        }
                
        int a2, b2;
        a2 = a*a;
        b2 = b*b;
        if (b2==0) b2=1;
        if (a2==0) a2=1;
        
        int b2x2 = b2 << 1; // 2b^2
        int d1 = b2 << 2; // 4b^2
        int a2x2 = a2 << 1; // 2a^2
        int d2 = a2 << 2; // 4a^2

        // Phase one starts at (a, 0) and steps y0 on every iteration while s = b2 * x0 exceeds d =
        // a2 * y0, which is the steep part of the curve. Phase two then steps x0 down to 0.
        int x0 = a;
        int y0 = 0;
        int s = b2 * x0;
        int d = 0;
        int disc = d1 * (1 - x0);
        int d2a = a2x2 * 3; // 6a^2
        int e = b2x2 * ((x0 - 1) * x0) + b2 + a2x2 * (1 - b2);
         
        // top remembers the last row offset drawn, so a row shared by several steps is drawn only
        // once.
        int px = x0, py = 0, top = 0;
         
        do
        {
            if (e >= 0) // x decreases
            {
                e += disc;
                x0--;
                s -= b2;
                disc += d1;
                py--;
                px--;
            }
            else
            {
                py--;
            }
            
            if (rev)
            {
                if (px != top)
                {
                    drawHorizontalLine(xc1 + py, yc1 - px, xc2 - py);
                    drawHorizontalLine(xc1 + py, yc2 + px, xc2 - py);
                    top = px;
                }
            }
            else if (py != top)
            {
                // Draws mirrored spans from xc1 - px to xc2 + px, one above yc1 and one below yc2;
                // py is negative, so yc1 + py lies above.
                drawHorizontalLine(xc1 - px, yc1 + py, xc2 + px);
                drawHorizontalLine(xc1 - px, yc2 - py, xc2 + px);
                top = py;
            }
            
            e += d2a;
            y0++;
            d += a2;
            d2a += d2;
        }
        while (s > d);
        
        e = a2x2 * (y0 * (y0 + 1)) + b2x2 * (x0 * (x0 - 2) + 1) + a2 * (1 - b2x2);
        disc = b2x2 * (3 - (x0 << 1));
        d2a = d2 * (1 + y0);
        
        do
        {
            if (e <= 0) // y increases
            {
                e += d2a;
                d2a += d2;
                y0++;
                py--;
                px--;
            }
            else
            {
                px--;
            }
            
            if (rev)
            {
                if (px != top)
                {
                    drawHorizontalLine(xc1 + py, yc1 - px, xc2 - py);
                    drawHorizontalLine(xc1 + py, yc2 + px, xc2 - py);
                    top = px;
                }
            }
            else if (py != top)
            {
                drawHorizontalLine(xc1 - px, yc1 + py, xc2 + px);
                drawHorizontalLine(xc1 - px, yc2 - py, xc2 + px);
                top = py;
            }
            
            e += disc;
            disc += d1;
            x0--;
        }
        while (x0 > 0);
    }
	
	/// <summary>
	/// _arc draws an ellipse of the corner size whose right and lower quadrants are pushed out by
	/// _arcTransX/Y, and then four lines join the corners. For width 20 and arcWidth 6, _arcTransX
	/// = 20 - 6 + 0 = 14, so the right point at offset 3 from centre x + 3 lands on x + 20, the
	/// same column as the right edge line.
	/// </summary>
	protected virtual void _drawRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight)
	{
		if (width <= 0 || height <= 0)
		{
			return;
		}

		arcWidth = MathFunctions.min(width, arcWidth);
		arcHeight = MathFunctions.min(height, arcHeight);
		_arcTransX = width - arcWidth + (arcWidth & 0x01);
		_arcTransY = height - arcHeight + (arcHeight & 0x01);

		_arc(x, y, arcWidth, arcHeight, 0, 360, false, true);

		//
		// Draw lines to complete frame.
		//
		drawHorizontalLine(x + (arcWidth >> 1), y, x + width - (arcWidth >> 1) - 1);
		drawHorizontalLine(x + (arcWidth >> 1), y + height, x + width - (arcWidth >> 1) - 1);
		drawVerticalLine(x, y + (arcHeight >> 1) + 1, y + height - (arcHeight >> 1) - 1);
		drawVerticalLine(x + width, y + (arcHeight >> 1) + 1, y + height - (arcHeight >> 1) - 1);
	}

	/// <summary>
	/// Uses the same two-phase span walk as _ellipse, but with the corner half-axes and with
	/// centres xc1..xc2 and yc1..yc2 spaced apart by the straight sides. Each span therefore also
	/// covers the flat middle, and fillRect fills the band between the corners.
	/// </summary>
	protected virtual void _fillRoundRect(int x, int y, int width, int height, int arcWidth, int arcHeight)
	{
		width = width - 1;
		height = height - 1;
	
		if (width <= 0 || height <= 0)
		{
			return;
		}
		if (width == 1)
		{
			drawVerticalLine(x, y, y + height);
			return;
		}
		if (height == 1)
		{
			drawHorizontalLine(x, y, x + width);
			return;
		}

        arcWidth = MathFunctions.min(arcWidth, width);
        arcHeight = MathFunctions.min(arcHeight, height);

        int a = arcWidth >> 1, b = arcHeight >> 1;
        int xc1 = x + a, xc2 = x + width - a;
        int yc1 = y + b, yc2 = y + height - b;
        
        bool rev = arcWidth < arcHeight;
        
        fillRect(x, y + b + (rev ? 1 : 0), width + 1, height - arcHeight + 2 - (rev ? 1 : 0));
        
        if (rev) {
            int tmp;
            tmp=arcWidth;arcWidth=arcHeight;arcHeight=tmp;
            tmp=a;a=b;b=tmp;
        }
        
        int a2, b2;
        
        a2 = a*a;
        b2 = b*b;
        
        if (b2==0) b2=1;
        if (a2==0) a2=1;
        
        int b2x2 = b2 << 1; // 2b^2
        int d1 = b2 << 2; // 4b^2
        int a2x2 = a2 << 1; // 2a^2
        int d2 = a2 << 2; // 4a^2

        int x0 = a;
        int y0 = 0;
        int s = b2 * x0;
        int d = 0;
        int disc = d1 * (1 - x0);
        int d2a = a2x2 * 3; // 6a^2
        int e = b2x2 * ((x0 - 1) * x0) + b2 + a2x2 * (1 - b2);
         
        int px = x0, py = 0, top = 0;
         
        do
        {
            if (e >= 0) // x decreases
            {
                e += disc;
                x0--;
                s -= b2;
                disc += d1;
                py--;
                px--;
            }
            else
            {
                py--;
            }
            
            if (rev)
            {
                if (px != top)
                {
                    drawHorizontalLine(xc1 + py, yc1 - px, xc2 - py);
                    drawHorizontalLine(xc1 + py, yc2 + px, xc2 - py);
                    top = px;
                }
            }
            else if (py != top)
            {
                drawHorizontalLine(xc1 - px, yc1 + py, xc2 + px);
                drawHorizontalLine(xc1 - px, yc2 - py, xc2 + px);
                top = py;
            }
            
            e += d2a;
            y0++;
            d += a2;
            d2a += d2;
        }
        while (s > d);
        
        e = a2x2 * (y0 * (y0 + 1)) + b2x2 * (x0 * (x0 - 2) + 1) + a2 * (1 - b2x2);
        disc = b2x2 * (3 - (x0 << 1));
        d2a = d2 * (1 + y0);
        
        do
        {
            if (e <= 0) // y increases
            {
                e += d2a;
                d2a += d2;
                y0++;
                py--;
                px--;
            }
            else
            {
                px--;
            }
            
            if (rev)
            {
                if (px != top)
                {
                    drawHorizontalLine(xc1 + py, yc1 - px, xc2 - py);
                    drawHorizontalLine(xc1 + py, yc2 + px, xc2 - py);
                    top = px;
                }
            }
            else if (py != top)
            {
                drawHorizontalLine(xc1 - px, yc1 + py, xc2 + px);
                drawHorizontalLine(xc1 - px, yc2 - py, xc2 + px);
                top = py;
            }
            
            e += disc;
            disc += d1;
            x0--;
        }
        while (x0 > 0);
    }

	/// <summary>
	/// Sweeps strictly inside ±360 degrees use the segment approximation; wider sweeps draw a whole
	/// ellipse outline through _arc.
	/// </summary>
	protected virtual void _drawArc(int x, int y, int width, int height, int startAngle, int degrees)
	{
		if (degrees > -360 && degrees < 360)
		{
			_drawPrimitiveArc(x, y, width, height, startAngle, degrees, false);
			return;
		}
		_arcTransX = 0;
		_arcTransY = 0;
		_arc(x, y, width, height, startAngle, degrees, false, false);
	}

	/// <summary>
	/// For a full fill, y is shifted up by the clip top and g is translated down by the same
	/// amount. Pixels therefore land in place, while _arc's rows and its edge-buffer indices count
	/// from the clip top.
	/// </summary>
	protected virtual void _fillArc(int x, int y, int width, int height, int startAngle, int degrees)
	{
		if (degrees > -360 && degrees < 360)
		{
			_drawPrimitiveArc(x, y, width, height, startAngle, degrees, true);
			return;
		}
		_arcTransX = 0;
		_arcTransY = 0;
		int clipY = g.getClipY();
		g.translate(0, clipY);
		_arc(x, y - clipY, width, height, startAngle, degrees, true, false);
		g.translate(0, -clipY);
	}
	
	/// <summary>
	/// Places count + 1 evenly spaced points from startAngle and joins them with chords or centre
	/// triangles; sweeps of ±360 or more become one full turn from 0. A negative sweep steps
	/// backwards. Because y subtracts sin and screen y grows downward, positive angles turn upward.
	/// </summary>
	private void _drawPrimitiveArc(int x, int y, int width, int height, int startAngle, int degrees, bool fill)
	{
		if (degrees == 0)
		{
			return;
		}
		else if (degrees <= -360 || degrees >= 360)
		{
			startAngle = 0;
			degrees = 360;
		}

		int count = _arcSegmentCount(width, height, startAngle, degrees);

		//
		// Draw arc segments.
		//
		if (count == 0)
		{
			return;
		}

		int centerX = x + (width >> 1);
		int centerY = y + (height >> 1);
		
        // Both angles are converted to the 512-unit scale with 12 fractional bits, so the
        // fractional part of the step is kept until the t >> 12 lookups.
        int tstep = ((AngleFunctions.convert360to512(degrees) << 12) / count);
        int t = AngleFunctions.convert360to512(startAngle) << 12;
        int lastX = 0;
        int lastY = 0;
		bool first = false;

		for (int i = 0; i <= count; ++i)
		{
			int x1 = centerX + MathFunctions.cos(t >> 12, width >> 1);
			int y1 = centerY - MathFunctions.sin(t >> 12, height >> 1);

			if (first)
			{
				if (fill)
				{
					fillTriangle(centerX, centerY, lastX, lastY, x1, y1);
				}
				else
				{
					g.drawLine(lastX, lastY, x1, y1);
				}
			}
			else
			{
				first = true;
			}
			
			lastX = x1;
			lastY = y1;
			
			t += tstep;
		}
	}
	
	/// <summary>
	/// Row dy starts at offset + dy * scanlength, and each pixel is drawn through setColor and
	/// setPixel. With processAlpha set, pixels whose top byte is 0 are skipped. The caller's colour
	/// is restored afterwards.
	/// </summary>
	internal void _drawRGB(int[] rgbData, int offset, int scanlength, int x, int y, int width, int height, bool processAlpha)
	{
		int curColor;

		curColor = g.getColor();
		for (int dy = 0; dy < height; dy++)
		{
			int k = offset + (dy * scanlength);
			for (int dx = 0; dx < width; dx++)
			{
				//
				// Skip alpha == 0
				//
				if (processAlpha && (rgbData[k] >> 24) == 0)
				{
					k++;
				}
				else
				{
					g.setColor(rgbData[k++]);
					setPixel(x + dx, y + dy);
				}
			}
		}

		g.setColor(curColor);
	}
	
	internal void setPixel(int x, int y)
	{
		g.drawLine(x, y, x, y);
	}
	
	/// <summary>
	/// Orders the vertices so that y1 &lt;= y2 &lt;= y3, then fills the halves above and below y2
	/// as horizontal lines, clipped vertically to g's clip; a triangle with zero height draws
	/// nothing.
	/// </summary>
	internal void _fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3)
	{
		// Sort points by y.
		int t;

		// Sort point 1 and 3.
		if (y1 > y3)
		{
			t = y1; y1 = y3; y3 = t;
			t = x1; x1 = x3; x3 = t;
		}

		// Sort point 1 and 2.
		if (y1 > y2)
		{
			t = y1; y1 = y2; y2 = t;
			t = x1; x1 = x2; x2 = t;
		}
		else if (y2 > y3)
		{
			t = y2; y2 = y3; y3 = t;
			t = x2; x2 = x3; x3 = t;
		}

		// Height = 0 nothing to draw.
		if (y1 == y3)
		{
			return;
		}

		//
		// x1 is the point which spans the entire triangle.
		// x2 or x3 is the other point to span the triangle,
		// whichever is left most.
		//
		int xn = 0;
		// x values get 16 fractional bits. xn, the long edge's x at y2, is first computed at 8
		// bits, which keeps the product 256 times smaller, and is then shifted up. For (0, 0), (5,
		// 5), (10, 10): xn = 2560 * 5 / 10 = 1280, and 1280 << 8 = 5 << 16, so x = 5; tdx0 is then
		// 0 and the triangle returns as degenerate.
		int x1Shift = x1 << 8;
		int x2Shift = x2 << 16;
		int x3Shift = x3 << 8;

		xn = x1Shift + ((x3Shift - x1Shift) * (y2 - y1) / (y3 - y1));
		x1Shift <<= 8;
		x3Shift <<= 8;

		xn <<= 8;

		// tdx0 is the whole-pixel gap from the middle vertex to the long edge; a gap of under one
		// pixel to the right rounds to 0. If tdx0 is negative the two values swap, so x2Shift
		// always holds the left x at y2.
		int tdx0 = (xn - x2Shift) >> 16;

		// Degenerate.
		if (tdx0 == 0)
		{
			return;
		}

		// Swap left and right (xn) if needed.
		if (0 > tdx0)
		{
			t = x2Shift;
			x2Shift = xn;
			xn = t;
		}

		// Here clipLeft and clipRight hold the clip's top row and the row just past its bottom.
		int clipLeft = g.getClipY();
		int clipRight = clipLeft + g.getClipHeight();

		if (y2 != y1 && y2 >= clipLeft)
		{
			t = y2 - y1;

			int tdx1 = (x2Shift - x1Shift) / t;
			int tdx2 = (xn - x1Shift) / t;
			int cx1 = x1Shift;
			int cx2 = x1Shift;
			
			// If the top half starts above the clip, both edges first advance by the skipped rows
			// (t is negative here).
			if (clipLeft > y1)
			{
				t = y1 - clipLeft;
				cx1 -= tdx1 * t;
				cx2 -= tdx2 * t;
				y1 = clipLeft;
			}

			if (y2 > clipRight)
			{
				y2 = clipRight;
			}
			
			while (y1 < y2)
			{
				drawHorizontalLine(cx1 >> 16, y1, (cx2 >> 16) + 1);
				cx1 += tdx1;
				cx2 += tdx2;
				y1++;
			}
		}

		if (y3 != y2 && clipRight > y2)
		{
			t = y3 - y2;
			int tdx3 = (x3Shift - x2Shift) / t;
			int tdx5 = (x3Shift - xn) / t;

			int cx3 = x2Shift;
			int cx5 = xn;
			if (clipLeft > y2)
			{
				t = y2 - clipLeft;
				cx3 -= tdx3 * t;
				cx5 -= tdx5 * t;
				y2 = clipLeft;
			}

			if (y3 > clipRight)
			{
				y3 = clipRight;
			}
			
			while (y2 < y3)
			{
				drawHorizontalLine(cx3 >> 16, y2, (cx5 >> 16) + 1);
				cx3 += tdx3;
				cx5 += tdx5;
				y2++;
			}
		}
	}
}
