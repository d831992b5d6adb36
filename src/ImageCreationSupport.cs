/*
 * Converts packed palette-indexed pixel data into ARGB ints, then applies a flip/rotate
 * manipulation in place through OutfitSupport._applyImageManipulation. _writeRGB expects
 * targetPixels to hold at least width * height entries, and the palette to cover every index the
 * bit depth can produce. It returns whether the manipulation swapped the image's width and height.
 */
#pragma warning disable 109
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
/// Specific impl for supporting the creation of images.
internal abstract class ImageCreationSupport : GraphicsPrimitiveImplementations
{
	/// Converts the sourcePixels to ARGB pixels per the manipulation rule given.
	private static bool _writeRGB(byte[] sourcePixels, int[] targetPixels, int originalWidth, int originalHeight, int[] palette, int bitDepth, int manipulation)
	{
		int pixelCount = originalWidth * originalHeight;

        int row_bytes;
        int row_bits;

        int x, y, pos, val;

        switch (bitDepth) 
		{
			// For 1, 2 and 4 bits, each row is padded to a whole byte. row_bytes is the row length
			// in pixel slots, rounded up to a multiple of the pixels per byte; pos is the slot
			// index, and pixels are read from the most significant bits first. With 1 bit and
			// width 10, each row takes 16 slots (2 bytes), so pixel 10, the first pixel of row 1,
			// is bit 7 of byte 2.
			case 1:
				{
                    // Calculate bytes per line.
                    row_bits = originalWidth % 8;
                    if (row_bits != 0) 
					{
                        row_bytes = originalWidth + (8 - originalWidth % 8);
                    } 
					else
					{
                        row_bytes = originalWidth;
                    }

					// Handle pixels...
                    for (int i = 0; i < pixelCount; ++i)
                    {
                        pos = (i / originalWidth) * row_bytes + (i % originalWidth);
                        x = pos / 8;
                        y = pos % 8;
                        val = (sourcePixels[x] >> (7 - y)) & 0x1;
                        targetPixels[i] = palette[val];
                    }
                }
                break;
                
			case 2:
				{
                    // Calculate bytes per line.
                    row_bits = originalWidth % 4;
                    if (row_bits != 0) 
					{
                        row_bytes = originalWidth + (4 - originalWidth % 4);
                    } 
					else
					{
                        row_bytes = originalWidth;
                    }

                    for (int i = 0; i < pixelCount; ++i) 
                    {
                        pos = (i / originalWidth) * row_bytes + (i % originalWidth);
                        x = pos / 4;
                        y = pos % 4;
                        val = ((sourcePixels[x] >> ((3 - y) * 2)) & 0x03);
                        targetPixels[i] = palette[val];
                    }
                }
                break;
                
			case 4:
				{
                    // Calculate bytes per line.
                    row_bits = originalWidth % 2;
                    if (row_bits != 0) 
					{
                        row_bytes = originalWidth + (2 - originalWidth % 2);
                    } 
					else
					{
                        row_bytes = originalWidth;
                    }

                    for (int i = 0; i < pixelCount; ++i) 
					{
                        pos = (i / originalWidth) * row_bytes + (i % originalWidth);
                        x = pos / 2;
                        y = pos % 2;
                        val = ((sourcePixels[x] >> ((1 - y) * 4)) & 0x0F);
                        targetPixels[i] = palette[val];
                    }
                }
                break;
                
			// At 8 bits each pixel is one byte, with no row padding.
			case 8:
                for (int i = 0; i < pixelCount; ++i)
                {
                    targetPixels[i] = palette[(sourcePixels[i] & 0xFF)]; 
                }
                break;
                
			// At 16 bits each index is read from two bytes, high byte first, with no row padding.
			case 16:
                for (int i = 0; i < pixelCount; ++i)
                {
                    int val2 = ((sourcePixels[i << 1] & 0xFF) << 8) | (sourcePixels[(i << 1) + 1] & 0xFF);
                    targetPixels[i] = palette[val2];
                }
                break;
				
			// Depth 3, like any depth not listed, leaves targetPixels as they are before the
			// manipulation step.
			case 3:
				break;
        }

		// Manipulations with 1 or 3 in the low two bits swap the dimensions, so the source is
		// described as height by width.
		int manipMod = manipulation & 0x3;
		bool flipX = manipMod == 1 || manipMod == 3;
		int srcWidth = flipX ? originalHeight : originalWidth;
		int srcHeight = flipX ? originalWidth : originalHeight;

		// Apply flip and rotate.
		OutfitSupport._applyImageManipulation(targetPixels, originalWidth, originalHeight, srcWidth, srcHeight, manipulation);
		
		return flipX;
	}

	private static readonly int[] _argbBuffer = new int[0];
}
