/*
 * Steps through outfit images one at a time, using the shared ResourceSupport._nextResourceToLoad
 * cursor. On each call it skips images not marked for loading, loads the next marked one and
 * returns, so work is spread across loader ticks. The metadata, prepare and finish hooks have
 * empty bodies.
 */
using System.IO;

abstract class OutfitLoading : CustomOutfitSupport
{
    internal static void _readAdditionalOutfitMetaData(BinaryReader inStream)
    {
    }

    internal static void _prepareOutfitLoading()
    {
    }

    internal static void _finishOutfitLoading()
    {
    }

    /// <summary>
    /// Returns false right after loading one image and true once the cursor passes _imageCount.
    /// With directives [0,1,0] and the cursor at 0, the first call skips 0, loads 1 and returns
    /// false; the next call skips 2 and returns true.
    /// </summary>
    internal static bool _loadImage()
    {
        while (ResourceSupport._nextResourceToLoad < OutfitSupport._imageCount)
        {
            if (_isImageNeeded(ResourceSupport._nextResourceToLoad))
            {
                _loadImage(ResourceSupport._nextResourceToLoad);
                ResourceSupport._nextResourceToLoad++;
                return false;
            }

            _skipImage(ResourceSupport._nextResourceToLoad);
            ResourceSupport._nextResourceToLoad++;
        }
        return true;
    }

    private static bool _isImageNeeded(int id)
    {
        // Only directive value 1 marks an image as needed.
        return OutfitSupport._imageLoadingDirectives[id] == 1;
    }

    private static void _loadImage(int id)
    {
        int h = OutfitSupport._imageSpecifications[id]._height;
        int w = OutfitSupport._imageSpecifications[id]._width;

        // An image with both dimensions at zero or below is left unloaded; otherwise it is read
        // from /pngimage_<id>.png.
        if (h > 0 || w > 0)
        {
            OutfitSupport._images[id] = javax.microedition.lcdui.Image.createImage("/pngimage_" + id + ".png");
        }
    }

    private static void _skipImage(int id)
    {
    }
}
