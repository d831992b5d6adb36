/// <summary>
/// Fixed-point helpers with 12 fraction bits, so 4096 stands for 1.0. Products and quotients widen
/// to long before shifting back, and the inverse sines search MathFunctions' quarter-wave table.
/// </summary>
abstract class FixedPointFunctions : DirectionFunctions
{
	internal static int fixedToInt(int fp)
	{
		return fp >> 12;
	}

	internal static int intToFixed(int value)
	{
		return value << 12;
	}

	internal static int multiply(int fp1, int fp2)
	{
		return (int)((long)fp1 * (long)fp2 >> 12);
	}

	internal static int divide(int fp1, int fp2)
	{
		// Shifting before dividing keeps the fraction: (8192 << 12) / 4096 = 8192, so 2.0 / 1.0
		// gives 2.0.
		return (int)(((long)fp1 << 12) / (long)fp2);
	}

	internal static int fraction(int i, int j)
	{
		return FixedPointFunctions.intToFixed(i) / j;
	}

	internal static int sqrtF(int fp)
	{
		// The extra shift makes the integer root come out in fixed point: 16384 (4.0) becomes
		// 2^26, whose root 8192 is 2.0.
		long remainder = (long)fp << 12;
		long root = 0L;
		long bit;
		for (bit = 4398046511104L; bit != 0L; bit >>= 2)
		{
			long trial = root + bit;
			root >>= 1;
			if (trial <= remainder)
			{
				remainder -= trial;
				root += bit;
			}
		}
		return (int)root;
	}

	internal static int asin(int fp)
	{
		// Shifting by 4 moves the 12-bit fraction onto the table's 16-bit scale. The binary search
		// over indices 0..128 then yields an angle within a quarter of the 512-unit turn.
		fp <<= 4;
		bool negative = false;
		if (fp < 0)
		{
			negative = true;
			fp = -fp;
		}
		int low = 0;
		int high = 128;
		int middle = low + high >> 1;
		do
		{
			int sine = MathFunctions._sin[middle];
			int difference = MathFunctions.abs(sine - fp);
			if (difference < 1)
			{
				break;
			}
			if (sine > fp)
			{
				high = middle - 1;
			}
			else
			{
				low = middle + 1;
			}
			middle = low + high >> 1;
		}
		while (low < high);
		if (!negative)
		{
			return middle;
		}
		return -middle;
	}

	internal static int acos(int fp)
	{
		return 128 - FixedPointFunctions.asin(fp);
	}

	internal static int atan(int fp)
	{
		return -((65519 * (fp * (fp * fp >> 12) >> 12) >> 12) - (327664 * fp >> 12)) >> 12;
	}

	internal static bool isInRange(int x1, int y1, int x2, int y2, int range)
	{
		long deltaX = (long)(x1 - x2);
		long deltaY = (long)(y1 - y2);
		long rangeLong = (long)range;
		return deltaX * deltaX + deltaY * deltaY <= rangeLong * rangeLong;
	}

	internal const int FP = 4096;

	private const int _ATAN_TOLERANCE = 572;

	private const int _TAN_DECIMAL_PART = 16;

	private static int[] _tan;
}
