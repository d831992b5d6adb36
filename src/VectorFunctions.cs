/// <summary>
/// Packs a 2D vector into a long, with X in the upper 32 bits and Y in the lower 32, and builds
/// arithmetic, angle, polygon and line helpers on it. Results are repacked so that a negative Y
/// never spills into X. Fixed-point scaling comes from FixedPointFunctions, while vectorI and
/// getLineIntersectionPointI shift components left by 12.
/// </summary>
internal abstract class VectorFunctions : FixedPointFunctions
{
	internal const int X_SHIFT = 32;
	internal const long Y_MASK = 0xFFFFFFFF;
	/// <summary>
	/// Holds 4096 in both halves, as vectorI(1, 1) does.
	/// </summary>
	internal const long IDENTITY_VECTOR = 0x00100000001000L;
	
	internal static long vectorI(int x, int y)
	{
		// x << 12 and y << 12 run in 32-bit int before widening, so both inputs must fit in 20
		// signed bits.
		return ((long)(x << 12)<<X_SHIFT) | (y<<12 & Y_MASK);
	}
	
	internal static long vector(int x, int y)
	{
		// The mask keeps only y's low 32 bits: vector(1, -1) is 0x1FFFFFFFF, and Y() reads -1
		// back.
		return ((long)x<<X_SHIFT)|(y & Y_MASK);
	}	

	internal static long polarToVector(int angle, int length)
	{
		return VectorFunctions.vector(MathFunctions.cos(angle,length), -MathFunctions.sin(angle, length));
	}	
		
	internal static int X(long vect)
	{
		return (int)(vect>>X_SHIFT);
	}
	
	internal static int Y(long vect)
	{
		return (int)(vect);
	}
	
	internal static long Add(long v1, long v2)
	{
		return ((long)((X(v1)) + (X(v2)))<<X_SHIFT) | (((int)v1 + (int)v2) & Y_MASK);
	}
	
	internal static long subtract(long v1, long v2)
	{
		return ((long)((X(v1)) - (X(v2)))<<X_SHIFT) | (((int)v1 - (int)v2) & Y_MASK);
	}
	
	internal static long multiplyI(long v, int i)
	{
		return ((long)((X(v))*(i))<<X_SHIFT) | (((int)v * i) & Y_MASK);
	}
	
	internal static long multiplyF(long v, int fp)
	{
		return VectorFunctions.vector(FixedPointFunctions.multiply(X(v), fp), FixedPointFunctions.multiply(Y(v), fp));
	}
	
	internal static long divideI(long v, int i)
	{
		return ((long)((X(v))/(i))<<X_SHIFT) | (((int)v / i) & Y_MASK);
	}
	
	internal static long divideF(long v, int fp)
	{
		return VectorFunctions.vector(FixedPointFunctions.divide(X(v), fp), FixedPointFunctions.divide(Y(v), fp));
	}
	
	internal static long inverse(long v)
	{
		// ~v + 1 negates the whole long, which borrows one from X whenever Y is nonzero; adding 1
		// << 32 in that case restores X, so vector(2, 3) yields (-2, -3).
		return (~v + (((int)(0xFFFFFFFF & v)) == 0 ? 0 : ((long)1<<X_SHIFT))) + 1;
	}

	internal static int dotProduct(long v, long w)
	{
		return FixedPointFunctions.multiply(X(v), X(w)) + FixedPointFunctions.multiply(Y(v), Y(w));
	}
	
	internal static bool isShorterThan(long v, int len)
	{
		// we can avoid doing a square root by squaring both sides of the equation
		// but we can't shift right because we have negatives!
		long x = X(v);
		long y = Y(v);
		// Comparing squared lengths in long avoids a square root and overflow; (3, 4) against 5
		// gives 25 < 25, which is false.
		return ((x*x) + (y*y)) < ((long)len*(long)len);
	}
	
	internal static int getCardinalDirectionForVector(long v)
	{
		return DirectionFunctions.getCardinalDirectionBasedOnDeltas(X(v), Y(v));
	}

	internal static int getDirectionForVector(long v)
	{
		return DirectionFunctions.getDirectionBasedOnDeltas(X(v), Y(v));
	}
	
	internal static long rotateCW(long v, int angle)
	{
		int x = X(v);
		int y = Y(v);
		int xres, yres;
		
		int c = MathFunctions.cos(angle, x);
		int s = MathFunctions.sin(angle, y);
		
		int c2 = MathFunctions.cos(angle, y);
		int s2 = MathFunctions.sin(angle, x);
		
		xres = c-s;
		yres = c2+s2;
		
		return VectorFunctions.vector(xres, yres);
	}

	internal static int angle(long v)
	{
		// Returning early avoids the 0/0 ratio below.
		if (v == 0L) return 0;
		int theta;
	
		int x = X(v);
		int y = Y(v);
		int yAbs = (y < 0)?-y:y;
		
		if (x >= 0)
		{
			int r = divide(x-yAbs, x+yAbs);
			// r = (x - |y|)/(x + |y|) lies in [-1, 1]; the offsets 64 and 192 and the mirror 512 -
			// theta imply 512 units per turn.
			theta = 64 - atan(r);
		}
		else
		{
			// [pi/2, 3pi/2]
			int r = divide(x+yAbs, yAbs-x);
			theta = 192 - atan(r);
		}
	
		if (y < 0)
		{
			// [pi,2pi] move y down into world correct location
			theta = 512 - theta;
		}
		return theta;
	}
	
	internal static bool isInPolygon(int[] xpoints, int[] ypoints, int x, int y)
	{
		int npoints = xpoints.Length;
		
		// ypoints must be at least as long as xpoints.
		if (npoints <= 2)
			return false;
			
		int hits = 0;
	
		int lastx = xpoints[npoints-1];
		int lasty = ypoints[npoints-1];
		int curx, cury;
	
		// Walk the edges of the polygon
		for (int i = 0; i < npoints; lastx = curx, lasty = cury, i++)
		{
			curx = xpoints[i];
			cury = ypoints[i];
			if (cury == lasty)
				continue;
	
			int leftx;
			if (curx < lastx)
			{
				if (x >= lastx)
					continue;
				leftx = curx;
			}
			else
			{
				if (x >= curx)
					continue;
				leftx = lastx;
			}
	
			int offsetX, offsetY;
			if (cury < lasty)
			{
				// The half-open y range counts a vertex shared by two edges only once.
				if (y < cury || y >= lasty)
					continue;
				// An edge lying wholly to the right of the point is a sure crossing of the
				// rightward ray.
				if (x < leftx)
				{
					hits++;
					continue;
				}
				offsetX = x-curx;
				offsetY = y-cury;
			}
			else
			{
				if (y < lasty || y >= cury)
					continue;
				if (x < leftx)
				{
					hits++;
					continue;
				}
				offsetX = x-lastx;
				offsetY = y-lasty;
			}
	
			// Otherwise offsetX is compared with the edge's x at offsetY above its lower end, in
			// fixed point.
			if (offsetX < FixedPointFunctions.multiply(FixedPointFunctions.divide(offsetY,lasty-cury), lastx-curx))
				hits++;
		}

		// An odd number of crossings means the point is inside.
		return ((hits & 1) != 0);
	}
	
	// find if a point is on the passed vecter used for pathfinding
	internal static bool isOnRightSide(long vector, long start, long point, int radius)
	{
		// (midy-basey)/(midx-basex) < (y-basey)/(x-basex)
		int x0 = VectorFunctions.X(point) - VectorFunctions.X(start);
		int y0 = VectorFunctions.Y(point) - VectorFunctions.Y(start);
		int x1 = VectorFunctions.X(vector);
		int y1 = VectorFunctions.Y(vector);
		
		// radius offset
		if (x1 < 0)
		{
			// Shifts the point by radius on both axes, with the signs set by the vector's
			// quadrant.
			y0 += radius;
			if (y1 < 0)
				x0 -= radius;
			else
				x0 += radius;
		}
		else
		{
			y0 -= radius;
			if (y1 < 0)
				x0 -= radius;
			else
				x0 += radius;
		}
		
		// Vertical cases are settled by signs alone to avoid dividing by zero.
		if (x0 == 0)
		{
			if (x1 > 0)
				return y0 > 0;
			if (x1 < 0)
				return y0 < 0;
			return false;
		}

		int pointSlope = FixedPointFunctions.divide(y0, x0);
		
		if (x1 == 0)
			return (y1 < 0) ? (x0 > 0) : (x0 < 0);
		int vectorSlope = FixedPointFunctions.divide(y1, x1);
		// The slope comparison flips when the point and the vector lie on opposite x sides.
		if ((x0 > 0 && x1 > 0) || (x0 < 0 && x1 < 0))
			return pointSlope > vectorSlope;
		return pointSlope < vectorSlope;
	}	
	
	internal static long projection(long v, long a)
	{
		return multiplyF(a, divide(dotProduct(a,v), dotProduct(a,a)));
	}
	
	internal static bool isClockwiseI(int startX, int startY, int endX, int endY, int pointX, int pointY)
	{
		// basically the same as crossproductZ
		long x0 = endX-startX;
		long y0 = pointY-startY;
		long x1 = pointX-startX;
		long y1 = endY-startY;
		
		// Z of (end - start) x (point - start), with collinear points counting as clockwise: start
		// (0,0), end (1,0) and point (0,-1) give -1, so true.
		return x0*y0-x1*y1 <= 0;
	}

	// since this is a game, we only care about 2d lines so we can set z to 0
	internal static bool isIntersectingLinesI(int line1StartX, int line1StartY, int line1EndX, int line1EndY, int line2StartX, int line2StartY, int line2EndX, int line2EndY)
	{
		bool ccw0 = isClockwiseI(line1StartX, line1StartY, line1EndX, line1EndY,line2StartX,line2StartY);
		bool ccw1 = isClockwiseI(line1StartX, line1StartY, line1EndX, line1EndY,line2EndX,line2EndY);
		// Each segment's endpoints must fall on different sides of the other's line.
		if (ccw0!=ccw1)
		{
			ccw0 = isClockwiseI(line2StartX, line2StartY, line2EndX, line2EndY,line1StartX,line1StartY);
			ccw1 = isClockwiseI(line2StartX, line2StartY, line2EndX, line2EndY,line1EndX,line1EndY);
			return ccw0!=ccw1;
		}
		return false;
	}

	internal static long getLineIntersectionPointI(int line1StartX, int line1StartY, int line1EndX, int line1EndY, int line2StartX, int line2StartY, int line2EndX, int line2EndY)
	{
		int by;
		int ay;
		
		// Slopes keep 8 fraction bits; a vertical line takes its own x and reads y from the other
		// line.
		if (line1EndX-line1StartX!=0)
			by = ((line1EndY-line1StartY)<<8)/(line1EndX-line1StartX);
		else if (line2EndX-line2StartX!=0)
			return VectorFunctions.vector(line1StartX<<12, (line2StartY<<12) + ((((line2EndY-line2StartY)<<8)/(line2EndX-line2StartX)*(line1StartX-line2StartX))<<4));
		else
			by = 0;
		
		if (line2EndX-line2StartX!=0)
			ay = ((line2EndY-line2StartY)<<8)/(line2EndX-line2StartX);
		else if (line1EndX-line1StartX!=0)
			return VectorFunctions.vector(line2StartX<<12, (line1StartY<<12) + ((by*(line2StartX-line1StartX))<<4));
		else
			ay = 0;
		
			
		// Parameters are reused here: line1StartX and line1EndY become the two intercepts, times
		// 256.
		line1StartX = (line1StartY<<8) - by*line1StartX;
		line1EndY = (line2StartY<<8) - ay*line2StartX;

		// Equal slopes, including two vertical lines, make this int division by zero throw
		// DivideByZeroException.
		line1StartY = 1048576/(-by+ay);

		// Lines (0,0)-(2,2) and (0,2)-(2,0): by 256, ay -256, intercepts 0 and 512, reciprocal
		// -2048, result (4096, 4096), which is (1, 1) with 12 fraction bits.
		return VectorFunctions.vector(((-line1EndY + line1StartX)*line1StartY)>>8, ((ay*line1StartX-by*line1EndY)>>8)*line1StartY>>8);
	}
}
