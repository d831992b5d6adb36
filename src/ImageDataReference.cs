/*
 * Describes a rectangle tied to an image specification, read from a resource stream as five
 * unsigned 16-bit values; the image itself is always fetched through the shared specification.
 */
using System.IO;
using Microsoft.Xna.Framework.Graphics;
using javax.microedition.lcdui;

public class ImageDataReference
{
	private ImageDataReference(ImageSpecification imageSpecification, int x, int y, int width, int height)
	{
		this._imageSpecification = imageSpecification;
		this._x = x;
		this._y = y;
		this._width = width;
		this._height = height;
	}

	internal javax.microedition.lcdui.Image _getImage()
	{
		return this._imageSpecification._getImage();
	}

	internal static ImageDataReference _read(BinaryReader inStream, ImageSpecification[] imageSpecifications)
	{
		// The field order in the stream is fixed: specification index, then x, y, width and
		// height. The index must be valid for the array passed in.
		int specificationIndex = ResourceSupport.readUnsignedShort(inStream);
		int x = ResourceSupport.readUnsignedShort(inStream);
		int y = ResourceSupport.readUnsignedShort(inStream);
		int width = ResourceSupport.readUnsignedShort(inStream);
		int height = ResourceSupport.readUnsignedShort(inStream);
		return new ImageDataReference(imageSpecifications[specificationIndex], x, y, width, height);
	}

	internal readonly ImageSpecification _imageSpecification;

	internal readonly int _x;

	internal readonly int _y;

	internal readonly int _width;

	internal readonly int _height;
}
