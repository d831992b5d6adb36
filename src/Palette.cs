/*
 * Holds a palette of 32-bit ARGB colors read from a binary stream, along with a stored flag that
 * tells whether any color is not fully opaque. _read builds an instance from the stream, and _skip
 * moves past one without building it.
 */
using System.IO;

/// <summary>
/// The following methods are used ingame:
/// getARGBs() is used by Image.class
/// </summary>
internal class Palette
{

	private readonly int[] _argb;
	private readonly bool _hasNonOpaqueColorsField;

	private Palette(int[] argb, bool hasNonOpaqueColors)
	{
		_argb = argb;
		_hasNonOpaqueColorsField = hasNonOpaqueColors;
	}

	internal virtual int _getArgbColor(int index)
	{
		return _argb[index];
	}

	public virtual int[] getARGBs()
	{
		return _argb;
	}

	internal virtual bool _hasNonOpaqueColors()
	{
		return _hasNonOpaqueColorsField;
	}

	internal static Palette _read(BinaryReader inStream)
	{
		int numColors = ResourceSupport.readUnsignedShort(inStream);
		bool hasNonOpaqueColors = inStream.ReadBoolean();
		int[] argb = new int[numColors];
		for (int i = 0; i < numColors; ++i)
		{
			argb[i] = inStream.ReadInt32();
		}
		return new Palette(argb, hasNonOpaqueColors);
	}

	internal static void _skip(BinaryReader inStream)
	{
		int numColors = ResourceSupport.readUnsignedShort(inStream);
		// Skips the flag byte plus four bytes per color, e.g. 10 colors skip 1 + 40 = 41 bytes.
		ResourceSupport.skipBytes(inStream, 1 + (numColors << 2));
	}

}
