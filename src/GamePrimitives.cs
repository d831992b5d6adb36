/*
 * Static helpers for the game's state-machine code: soft-key dispatch, control polling, conversion
 * between milliseconds, seconds and 33 ms ticks, random picks, wrap-around arithmetic, bit sets
 * packed into ints, longs, bytes and int arrays, and an angle scale on which 512 units make a full
 * turn. angleToDirection and angleToCardinalDirection split angles into sectors and return
 * direction codes, which DirectionFunctions turns into indexes; getAngleByDir maps an index back
 * to an angle. Apart from triggering commands, resetting controls and writing into arrays the
 * caller owns, the methods keep no state of their own.
 */
using System;

#region StateMachine_js

/// <summary>
/// Every member is static, so subclasses and other code call these helpers without an instance.
/// </summary>
abstract class GamePrimitives : Tutorial
{
	internal static void triggerCommand(Boolean primary)
	{
		// -128 is the one command value for which nothing is triggered.
		int command = primary ? StateMachineSupport.getPrimarySoftKeyCommand() : StateMachineSupport.getSecondarySoftKeyCommand();
		if (command != -128)
		{
			StateMachineSupport.trigger(command);
		}
	}

	internal static int getControlAndReset(int control)
	{
		// The control is cleared only after a nonzero read, so the caller that sees a value
		// consumes it; a zero read skips the reset call.
		int value = ControlSupport.getControl(control);
		if (value != 0)
		{
			ControlSupport.resetControl(control);
		}
		return value;
	}

	internal static int millisToTicks(int millis)
	{
		// Integer division by 33 ms per tick, clamped to at least one tick so that short delays
		// still wait: 100 ms gives 3 ticks and 20 ms gives 1.
		return MathFunctions.max(1, millis / 33);
	}

	internal static int ticksToMillis(int ticks)
	{
		// This is the inverse of millisToTicks without the clamp, so a round trip loses the
		// remainder: 3 ticks give 99 ms.
		return ticks * 33;
	}

	internal static int secondsToTicks(int seconds)
	{
		// Multiplying before dividing keeps precision: 2 s gives 2000 / 33 = 60 ticks.
		return MathFunctions.max(1, seconds * 1000 / 33);
	}

	internal static Boolean getRandomBoolean()
	{
		return SpecialFunctions.getPositiveRandom(2) == 0;
	}

	internal static int getRandomPercentage()
	{
		return SpecialFunctions.getPositiveRandom(100);
	}

	/// <summary>
	/// Adds and wraps once into [min, max]. With min 0, max 3 and val 3, add 1 gives 4, which
	/// becomes 0; from val 0, add -1 gives 3. Only one range width (max - min + 1) is added or
	/// taken away, so the result stays in range only while val + add lies at most one width
	/// outside.
	/// </summary>
	internal static int limitMod(int min, int max, int val, int add)
	{
		val += add;
		if (val > max)
		{
			val -= (max - min + 1);
		}
		else if (val < min)
		{
			val += (max - min + 1);
		}
		return val;
	}

	internal static int minAbs(int a, int b)
	{
		// Returns the argument with the smaller magnitude and b on a tie, so minAbs(-3, 3) gives
		// 3.
		return (MathFunctions.abs(a) >= MathFunctions.abs(b) ? b : a);
	}

	internal static Boolean isBetweenInclusive(int value, int minInclusive, int maxInclusive)
	{
		return minInclusive <= value && value <= maxInclusive;
	}

	// bit operations

	internal static int countBits(long bitmask)
	{
		int n = 0;
		// A single bit walks through all 64 positions; the shift after bit 63 pushes it out, i
		// becomes 0 and the loop ends.
		for (long i = 1L; i != 0L; i <<= 1)
		{
			if ((bitmask & i) != 0L)
			{
				++n;
			}
		}
		return n;
	}

	internal static Boolean checkBit(byte[] array, int index)
	{
		// The index splits into a byte (index >> 3) and a bit within that byte (index & 7), so
		// index 10 tests bit 2 of array[1].
		return (array[index >> 3] & (1 << (index & 7))) != 0;
	}

	internal static Boolean isBitValue(long bitArray, int index, Boolean value)
	{
		// Shifts on a long use only the low six bits of index, so index is meant to be 0..63.
		if (value)
		{
			return (bitArray & (1L << index)) != 0;
		}
		return (bitArray & (1L << index)) == 0;
	}

	internal static long setBitValue(long bitArray, int index, Boolean toTrue)
	{
		if (toTrue)
		{
			bitArray |= (1L << index);
		}
		else
		{
			bitArray &= ~(1L << index);
		}
		return bitArray;
	}

	/// <summary>
	/// Returns the position of match number n, counting from zero, among bits 0..count-1 that equal
	/// status. It returns -1 when n is at least nCount or when there are fewer matches. With
	/// bitArray 0b1011, status true and n 1, the matches are at 0, 1 and 3, so the result is 1.
	/// </summary>
	internal static int getNthWithStatus(long bitArray, int n, int nCount, int count, Boolean status)
	{
		if (n >= nCount)
		{
			return -1;
		}
		int j = 0;
		for (int i = 0; i < count; ++i)
		{
			// && short-circuits, so ++j runs only on matching bits and j counts matches.
			if (isBitValue(bitArray, i, status) && ++j == n + 1)
			{
				return i;
			}
		}
		return -1;
	}

	internal static int setBit(int bits, int index, Boolean toTrue)
	{
		if (!toTrue)
		{
			// Shifts on an int use only the low five bits of index, so index is meant to be 0..31.
			return bits & (~(1 << index));
		}
		return bits | (1 << index);
	}

	internal static Boolean checkBit(int bits, int index)
	{
		return (bits & (1 << index)) != 0;
	}

	internal static int positive(int v)
	{
		// For v > 0, -v >> 31 is all ones and v passes through; for v <= 0 it is zero. So
		// positive(5) is 5 and positive(-3) is 0, while int.MinValue negates to itself and is
		// returned unchanged.
		return (v & -v >> 31);
	}

	internal static int negative(int v)
	{
		// v >> 31 is all ones only for negative v, so negative(-3) is -3 and negative(5) is 0.
		return (v & v >> 31);
	}

	internal static void setBitToValue(int[] array, int index, Boolean value)
	{
		if (value)
		{
			setBit(array, index);
		}
		else
		{
			unsetBit(array, index);
		}
	}

	internal static void setBit(int[] array, int index)
	{
		// The word index is index >> 5 and the bit is index & 31, so index 37 sets bit 5 of
		// array[1].
		array[index >> 5] |= (1 << (index & 31));
	}

	internal static void unsetBit(int[] array, int index)
	{
		array[index >> 5] &= ~(1 << (index & 31));
	}

	internal static Boolean checkBit(int[] array, int index)
	{
		return (array[index >> 5] & (1 << (index & 31))) != 0;
	}

	internal static void resetBitArray(int[] array)
	{
		int j = array.Length;
		while ((--j) >= 0)
		{
			array[j] = 0;
		}
	}

	internal static int countBitsInArray(int[] array)
	{
		int n = 0;
		int j = array.Length;
		while ((--j) >= 0)
		{
			// Masking with 0xFFFFFFFFL stops a negative word from sign-extending into the upper 32
			// bits, which countBits would also count; a word of -1 counts as 32, not 64.
			n += countBits(array[j] & 0xFFFFFFFFL);
		}
		return n;
	}

	internal static Boolean hasTrueBits(int[] array)
	{
		int j = array.Length;
		while ((--j) >= 0)
		{
			if (array[j] != 0)
			{
				return true;
			}
		}
		return false;
	}

	internal static int smoothTowardsValue(int finalValue, int currentValue, int smooth)
	{
		// Returns a step to add to currentValue, not the new value. The step is smooth/256 of the
		// remaining gap but at least one unit toward the target. With final 100, current 0 and
		// smooth 64 the step is 25; a gap of 2 with the same smooth gives 1 instead of 0. Equal
		// values give 0.
		if (finalValue != currentValue)
		{
			int delta = finalValue - currentValue;
			if (delta < 0)
			{
				// Shifting a negative product right rounds toward negative infinity, and min(…,
				// -1) keeps the step from reaching zero.
				return MathFunctions.min(delta * smooth >> 8, -1);
			}
			return MathFunctions.max(delta * smooth >> 8, 1);
		}
		return 0;
	}

	internal static int easeInAndOut(int t, int duration, int dist)
	{
		// The result is half of dist plus a cosine term whose radius is half of dist; the angle
		// argument runs from 256 at t = 0 to 512 at t = duration.
		return (dist >> 1) + MathFunctions.cos(256 + (t << 8) / duration, dist >> 1);
	}

	internal static int returnFirstAndMoveOthersForward(int[] array, int size)
	{
		// Moves slots 1..size-1 down by one and returns the old head. The last slot keeps its
		// value, so that value now appears twice. An empty array throws on array[0].
		int ret = array[0];
		for (int i = 1; i < size; ++i)
		{
			array[i - 1] = array[i];
		}
		return ret;
	}

	internal static int getAngleByDir(int dir)
	{
		// Each direction index adds 64 units, starting from 128 at index 0.
		int angle = 128 + (DirectionFunctions.directionToIndex(dir) << 6);
		if (angle < 0)
		{
			angle += 512;
		}
		return angle;
	}

	// Returns index of waitress idle animation matching the angle, otherwise -1, which should mean use normal idle animation.
	internal static int angleToWaitressIdleAnimationIndex(int angle)
	{
		int dir = angleToDirection(angle);
		switch (dir)
		{
			case 1:
			case 3:
			{
				return 0;
			}
			case 2:
			case 4:
			case 6:
			{
				return 1;
			}
			case 8:
			case 12:
			{
				return 2;
			}
			case 9:
			{
				return 3;
			}
		}
		return -1;
	}

	internal static int angleToDirection(int angle)
	{
		// Masking with 511 wraps any angle, negative ones included, into 0..511 before the sector
		// tests.
		angle &= 511;
		if (angle < 0)
		{
			angle += 512;
		}
		// There are eight 64-unit sectors centred on 0, 64, 128 and so on. An angle of exactly 480
		// fails the first test and falls through to the last branch, which returns 6.
		if (angle > 480 || angle < 32)
		{
			return 2;
		}
		if (angle < 96)
		{
			return 3;
		}
		if (angle < 160)
		{
			return 1;
		}
		if (angle < 224)
		{
			return 9;
		}
		if (angle < 288)
		{
			return 8;
		}
		if (angle < 352)
		{
			return 12;
		}
		if (angle < 416)
		{
			return 4;
		}
		return 6;
	}

	internal static int angleToCardinalDirection(int angle)
	{
		angle &= 511;
		if (angle < 0)
		{
			angle += 512;
		}
		// There are four 128-unit sectors centred on 0, 128, 256 and 384. An angle of exactly 448
		// falls through to the final branch.
		if (angle > 448 || angle < 64)
		{
			return 2;
		}
		if (angle < 192)
		{
			return 1;
		}
		if (angle < 320)
		{
			return 8;
		}
		return 4;
	}

	internal static int angleToIndex(int angle)
	{
		return DirectionFunctions.directionToIndex(angleToDirection(angle));
	}

	internal static int angleToCardinalIndex(int angle)
	{
		return DirectionFunctions.cardinalDirectionToIndex(angleToCardinalDirection(angle));
	}

	internal static int getOppositeAngle(int angle)
	{
		// Adds half a turn and wraps, so 400 gives 656 & 511 = 144.
		return angle + 256 & 511;
	}

	internal static long componentsToInt(long v)
	{
		// Converts each fixed-point component to an integer and packs the two back into one long
		// vector.
		return VectorFunctions.vector(FixedPointFunctions.fixedToInt(VectorFunctions.X(v)), FixedPointFunctions.fixedToInt(VectorFunctions.Y(v)));
	}

	internal static int ordinalDirectionToIndex(int dir)
	{
		switch (dir)
		{
			case 3:
			{
				return 0;
			}
			case 6:
			{
				return 1;
			}
			case 12:
			{
				return 2;
			}
			case 9:
			{
				return 3;
			}
		}
		return -1;
	}

	internal static int vectorToOrdinalDir(long v)
	{
		// The quadrant is chosen by sign alone; a zero x or y counts as non-negative, so the zero
		// vector gives 6.
		if (VectorFunctions.Y(v) >= 0)
		{
			if (VectorFunctions.X(v) < 0)
			{
				return 12;
			}
			return 6;
		}
		else
		{
			if (VectorFunctions.X(v) < 0)
			{
				return 9;
			}
			return 3;
		}
	}

	internal static long getScaledOppositeVector(long v, int scale)
	{
		// Negates each component and scales it by scale/256, so scale 256 is a plain reversal and
		// 128 also halves the length.
		return VectorFunctions.vector(-VectorFunctions.X(v) * scale >> 8, -VectorFunctions.Y(v) * scale >> 8);
	}
}

#endregion
