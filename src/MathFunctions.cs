/// <summary>
/// Integer math base providing sign, absolute value, clamping and square roots. It also holds a
/// sine table with 16 fraction bits covering a quarter turn of the 512-unit circle, from which sin
/// and cos of any angle are mirrored.
/// </summary>
abstract class MathFunctions : StreamFunctions
{
	static MathFunctions()
	{
		long sine = 0L;
		long cosine = 16777216L;
		long oneMinusCosStep = 1263L;
		long sinStep = 205882L;
		for (int i = 0; i < 128; i++)
		{
			long previousCosine = cosine;
			// Each pass rotates the (cosine, sine) vector, held with 24 fraction bits, by one
			// fixed step. The sine is stored shifted down by 8 into _sin[i + 1], which leaves
			// _sin[0] at 0.
			cosine -= (oneMinusCosStep * cosine >> 24) + (sinStep * sine >> 24);
			sine += (sinStep * previousCosine >> 24) - (oneMinusCosStep * sine >> 24);
			MathFunctions._sin[i + 1] = (int)(sine >> 8);
		}
	}

	internal static int sign(int a)
	{
		if (a == 0)
		{
			return 0;
		}
		if (a >= 0)
		{
			return 1;
		}
		return -1;
	}

	internal static int abs(int a)
	{
		if (a >= 0)
		{
			return a;
		}
		return -a;
	}

	internal static int max(int a, int b)
	{
		if (a <= b)
		{
			return b;
		}
		return a;
	}

	internal static int min(int a, int b)
	{
		if (a >= b)
		{
			return b;
		}
		return a;
	}

	internal static int limitBetween(int value, int min, int max)
	{
		if (value < min)
		{
			return min;
		}
		if (value > max)
		{
			return max;
		}
		return value;
	}

	internal static int sqrtI(int r)
	{
		int trial = 0;
		int bit = 0;
		int root = 0;
		for (bit = 268435456; bit != 0; bit >>= 2)
		{
			trial = root + bit;
			root >>= 1;
			if (trial <= r)
			{
				r -= trial;
				root += bit;
			}
		}
		return root;
	}

	internal static int sqrtL(long a)
	{
		long remainder = 0L;
		long root = 0L;
		long trial = 0L;
		// Reads a two bits at a time from the top, taking 32 passes for all 64 bits, and returns
		// the floor of the root, so 10 gives 3.
		for (int i = 0; i < 32; i++)
		{
			root <<= 1;
			remainder = (remainder << 2) + ((a >> 62) & 3L);
			a <<= 2;
			trial = (root << 1) + 1L;
			if (trial <= remainder)
			{
				remainder -= trial;
				root += 1L;
			}
		}
		return (int)root;
	}

	internal static int cos(int angle)
	{
		return MathFunctions.sin(angle + 128);
	}

	internal static int cos(int angle, int multiplier)
	{
		return MathFunctions.sin(angle + 128, multiplier);
	}

	internal static int sin(int angle)
	{
		angle &= 511;
		int quadrant = angle >> 7;
		// Quadrants mirror indices 0..128: angle 200 reads _sin[56], and angle 300 gives
		// -_sin[44].
		switch (quadrant)
		{
		case 0:
			return MathFunctions._sin[angle];
		case 1:
			return MathFunctions._sin[256 - angle];
		case 2:
			return -MathFunctions._sin[angle - 256];
		case 3:
			return -MathFunctions._sin[512 - angle];
		default:
			return 0;
		}
	}

	internal static int sin(int angle, int multiplier)
	{
		angle &= 511;
		int quadrant = angle >> 7;
		long value = 0L;
		switch (quadrant)
		{
		case 0:
			value = (long)MathFunctions._sin[angle];
			break;
		case 1:
			value = (long)MathFunctions._sin[256 - angle];
			break;
		case 2:
			value = -(long)MathFunctions._sin[angle - 256];
			break;
		case 3:
			value = -(long)MathFunctions._sin[512 - angle];
			break;
		}
		// The product is formed in long and divided by 65536, so sin(128, 100) comes out at about
		// 100.
		return (int)(value * (long)multiplier >> MathFunctions.SIN_DECIMAL_PART);
	}

	internal const int DECIMAL_SHIFT = 12;

	protected const int SIN_DECIMAL_PART = 16;

	protected const int ASIN_TOLERANCE = 1;

	protected static readonly int[] _sin = new int[129];
}
