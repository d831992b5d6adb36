/*
 * Holds an image id and its size, as read from a resource stream. The image itself is looked up in
 * OutfitSupport._images by id on each request.
 */
using System.IO;

using javax.microedition.lcdui;

public class ImageSpecification
{
    internal readonly int _id;
    internal readonly int _width;
    internal readonly int _height;

    internal Image _getImage()
    {
        return OutfitSupport._images[_id];
    }

    private ImageSpecification(int id, int width, int height)
    {
        this._id = id;
        this._width = width;
        this._height = height;
    }

    internal static ImageSpecification _read(int id, BinaryReader inStream)
    {
        // Width is read before height, each as an unsigned 16-bit value.
        int width = ResourceSupport.readUnsignedShort(inStream);
        int height = ResourceSupport.readUnsignedShort(inStream);
        return new ImageSpecification(id, width, height);
    }
}
