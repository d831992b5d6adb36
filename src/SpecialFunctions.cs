using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using javax.microedition.midlet;

internal abstract class SpecialFunctions : VectorFunctions
{
	// return a positive random integer up to but not including max
	internal static int getPositiveRandom(int max)
	{
		// -1 % 10 == -1 so we abs it first
		return (MathFunctions.abs(Clock.nextRandomInt()))%max;
	}

	/// <summary>
	/// Writes value right-aligned as zero-padded digits and drops digits that do not fit. Returns
	/// the count of significant digits, at least 1, so zero gives 1.
	/// </summary>
	internal static int updateCounter(char[] counter, int value)
	{
		int retVal = 0;
		for (int i=counter.Length-1; i>=0; i--)
		{
			if (value > 0) retVal++;
			counter[i] = (char)((int)'0' + (value)%10);
			value /= 10;
		}
		return MathFunctions.max(1, retVal);
	}
	
	internal static int updateCounter(char[] counter, int value, bool useSeparators, int separatorInterval, string separator)
	{
		// The buffer is filled from the end, and the return value is how many trailing chars were
		// written. A do-loop is used so that zero still writes "0".
		bool positive = value >= 0;
		value = MathFunctions.abs(value);
		
		int extra = 0;
		int charsUsed=0;
		int i = counter.Length-1;
		do
		{
			counter[i] = (char)((int)'0' + (value)%10);
			i--;
			
			value /= 10;
			charsUsed++;
			// The value != 0 check keeps a separator from being placed before the leading digit;
			// for example 1234 with interval 3 gives "1,234".
			if (useSeparators && (value != 0) && (charsUsed % separatorInterval==0))
			{
				for (int j=separator.Length-1; j>=0; j--)
				{
					counter[i] = separator[j];
					extra++;
					i--;
				}
			}
		} while (value != 0);
		
		if (!positive)
		{
			counter[i] = '-';
			extra++;
		}
		
		return charsUsed + extra;
	}
	
	// unfortunately we occasionally need to copy binary (due to font widths)
	// take advantage of the caveat that we throw away the top 8-bits of each Unicode character
	// to ensure proper 1-byte copies from the input binary
	internal static byte[] stringToByteArray(string str)
	{
		byte[] buffer = new byte[str.Length];
		for (int i=0; i<str.Length; i++)
		{
			buffer[i] = (byte)(0xFF & str[i]);
		}
		return buffer;
	}
		
	internal static void expandTag(System.Text.StringBuilder template, int tag, string value)
	{
		_expandTag(template, tag, value, '\u0000');
	}
	
	internal static void expandTag(System.Text.StringBuilder template, int tag, char value)
	{
		_expandTag(template, tag, null, value);
	}
	
	private static void _expandTag(System.Text.StringBuilder template, int tag, string value, char charValue)
	{	
		for (int i=0; i<template.Length; i++)
		{
			if (template[i] == '{')
			{
				int insertTag = 0;
				
				// Accepts at most three digits after '{'. The tag ends on the char '0'+77, which
				// is '}', and only when the number equals tag.
				for (int j=i+1; j < i+4 && j < template.Length; j++)
				{
					int digit = (template[j]-'0');
					if (digit>= 0 && digit <10)
						insertTag = (insertTag*10)+digit;
					else if ((digit != 77) || (insertTag != tag))
						break;
					else
					{
						j++;
						template.Remove(i, j-i);
					
						if (value == null)
						{
							template.Insert(i, charValue.ToString());
							break;
						}
						template.Insert(i, value);
						// Skips past the inserted text so it is not scanned again for tags.
						i+=value.Length-1;
						break;
					}
				}
			}
		}
	}
	
	internal static string extractToken(string str, int n, char delimiter)
	{
		// this leaves us with sort of a non-standard strtok implementation...
		// we don't allow tokens to extend past the endl of the string
		// but we do/should allow null tokens
		int i = 0;
		int length = str.Length;
		
		// Returns the nth field, with empty fields counted. A trailing delimiter adds no empty
		// last field, and null is returned when n is out of range.
		while (i <= length-1)
		{
			int j = str.IndexOf(delimiter, i);
			if (j == -1)
				j = length;
			if (n == 0)
				return str.Substring(i,j-i);

			n--;
			i=j+1;
		}
		return null;		
	}
	
	internal static int countBits(int bitmask)
	{
		int count = 0;

		while (bitmask != 0)
		{
		    // Each step clears the lowest set bit, so the loop runs once per set bit.
		    bitmask &= (bitmask-1);
		    count = count+1;
		}
		
		return count;
	}

	internal static int smoothDecceleration(int inputValue, int inputRange, int outputRange)
	{
		// Maps inputValue onto 0 to 179 degrees, wrapping at inputRange.
		int newInput = (180 * (inputValue % inputRange))/inputRange;
		if (newInput < 90)
			return MathFunctions.sin(newInput, outputRange/2);
		return outputRange - MathFunctions.sin(newInput, outputRange/2);
	}

	internal static int smoothAcceleration(int inputValue, int inputRange, int outputRange)
	{
		return (outputRange/2) - MathFunctions.cos((180 * (inputValue % inputRange))/inputRange, outputRange/2);
	}

	internal static string getApplicationProperty(string name)
	{
		string result = NimbusRoot.Instance.getAppProperty(name);
		if (result != null)
			result = StringSupport.convertStringToUnicode(result, Config.CUSTOM_JAD_AND_MANIFEST_PREFIX_FOR_UNICODE_CHARACTER);
		return result;
	}
}
