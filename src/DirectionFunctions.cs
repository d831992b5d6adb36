/// <summary>
/// Directions are 4-bit masks: bit 1 means negative y, 2 positive x, 4 positive y and 8 negative x.
/// A diagonal sets one vertical and one horizontal bit, and 0 means no direction. The helpers build
/// masks from deltas, turn or reverse the four single-bit directions, map masks to table indices or
/// to angles on the 512-unit circle, and turn masks back into unit deltas.
/// </summary>
abstract class DirectionFunctions : AngleFunctions
{
	internal static int getDirectionBasedOnDeltas(int deltaX, int deltaY)
	{
		int direction = 0;
		if (deltaX < 0)
		{
			direction |= 8;
		}
		else if (deltaX > 0)
		{
			direction |= 2;
		}
		if (deltaY < 0)
		{
			direction |= 1;
		}
		else if (deltaY > 0)
		{
			direction |= 4;
		}
		return direction;
	}

	internal static int getCardinalDirectionBasedOnDeltas(int deltaX, int deltaY)
	{
		// Ties keep the horizontal bit: (3, -3) gives mask 3, and 3 masked by 10 is 2.
		if (MathFunctions.abs(deltaX) >= MathFunctions.abs(deltaY))
		{
			return DirectionFunctions.getDirectionBasedOnDeltas(deltaX, deltaY) & 10;
		}
		return DirectionFunctions.getDirectionBasedOnDeltas(deltaX, deltaY) & 5;
	}

	internal static int cardinalDirectionToIndex(int dir)
	{
		switch (dir)
		{
		case 1:
			return 0;
		case 2:
			return 1;
		case 4:
			return 2;
		case 8:
			return 3;
		default:
			return -1;
		}
	}

	internal static int directionToIndex(int dir)
	{
		// Indices follow turnRight's order 1, 2, 4, 8, with each diagonal placed between its two
		// neighbours.
		switch (dir)
		{
		case 1:
			return 0;
		case 3:
			return 1;
		case 2:
			return 2;
		case 6:
			return 3;
		case 4:
			return 4;
		case 12:
			return 5;
		case 8:
			return 6;
		case 9:
			return 7;
		default:
			return -1;
		}
	}

	internal static bool isCardinalDirection(int dir)
	{
		return dir == 1 || dir == 2 || dir == 4 || dir == 8;
	}

	internal static int getDeltaX(int dir)
	{
		// Bit 2 gives +1 and bit 8 gives -1, so 6 yields 1 and 0 yields 0.
		return ((dir & 2) >> 1) - ((dir & 8) >> 3);
	}

	internal static int getDeltaY(int dir)
	{
		return ((dir & 4) >> 2) - (dir & 1);
	}

	internal static int getOppositeDirection(int d)
	{
		switch (d)
		{
		case 1:
			return 4;
		case 2:
			return 8;
		case 4:
			return 1;
		case 8:
			return 2;
		default:
			return 0;
		}
	}

	internal static int randomCardinalDirection()
	{
		// The mask keeps the shift in 0..3, so the result is 1, 2, 4 or 8.
		return 1 << (SpecialFunctions.getPositiveRandom(4) & 3);
	}

	internal static int turnLeft(int dir)
	{
		switch (dir)
		{
		case 1:
			return 8;
		case 2:
			return 1;
		case 4:
			return 2;
		case 8:
			return 4;
		default:
			return 0;
		}
	}

	internal static int turnRight(int dir)
	{
		switch (dir)
		{
		case 1:
			return 2;
		case 2:
			return 4;
		case 4:
			return 8;
		case 8:
			return 1;
		default:
			return 0;
		}
	}

	internal static int cardinalDirectionToAngle(int dir)
	{
		switch (dir)
		{
		case 1:
			return 128;
		case 2:
			return 0;
		case 4:
			return 384;
		case 8:
			return 256;
		default:
			return 0;
		}
	}

	internal static int cardinalDirectionToScreenCoordinateAngle(int dir)
	{
		switch (dir)
		{
		case 1:
			return 384;
		case 2:
			return 0;
		case 4:
			return 128;
		case 8:
			return 256;
		default:
			return 0;
		}
	}
}
