/// <summary>
/// Angle arithmetic on a 512-unit full turn: sums wrap with a mask, differences fold into about
/// plus or minus a half turn, and fixed-point factors convert to and from 360 units, so 512 becomes
/// 360 but 360 converts back to 511 through truncation.
/// </summary>
abstract class AngleFunctions : MathFunctions
{
	internal static int addAngles(int angle1, int angle2)
	{
		return AngleFunctions.normalizeAngle(angle1 + angle2);
	}

	internal static int subtractAngles(int angle1, int angle2)
	{
		int difference = angle1 - angle2;
		// With inputs in 0..511, 10 - 500 = -490 becomes 22, the short way round.
		if (difference > 256)
		{
			difference = difference - 512;
		}
		else if (difference < -256)
		{
			difference = 512 + difference;
		}
		return difference;
	}

	internal static int quantizeAngle(int angle, int sectorCount)
	{
		int sectorSize = 2048 / sectorCount;
		return ((angle << 2) + (sectorSize >> 1)) / sectorSize * sectorSize >> 2;
	}

	internal static int normalizeAngle(int angle)
	{
		return angle & 511;
	}

	internal static int convert512to360(int angle)
	{
		return (int)((long)angle * 2880L >> MathFunctions.DECIMAL_SHIFT);
	}

	internal static int convert360to512(int angle)
	{
		return (int)((long)angle * 5825L >> MathFunctions.DECIMAL_SHIFT);
	}
}
