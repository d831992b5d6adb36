/*
 * Describes one animated graphic read from a binary resource. It holds a tile size, alignment
 * flags, a per-frame duration and a frame list, or a callback index that hands drawing to
 * CustomOutfitSupport. _read parses the header fields in a fixed order and builds each frame
 * through OutfitFrame._read. Drawing first turns a box into an anchor point using the alignment
 * bits, then picks the frame for the given timer and passes it to NimbusGraphics._drawFrame.
 */
using System.IO;

public class Outfit
{
    internal readonly int _width;
    internal readonly int _height;
    internal readonly int _alignment;
    internal readonly int _frameDuration;
    internal readonly int _callbackIndex;
    internal readonly int _frameCount;
    internal readonly OutfitFrame[] _frames;

    private Outfit(int width, int height, int alignment, int frameDuration, int callBackIndex, OutfitFrame[] frames)
    {
        this._width = width;
        this._height = height;
        this._alignment = alignment;
        this._frameDuration = frameDuration;
        this._callbackIndex = callBackIndex;
        this._frameCount = frames.Length;
        this._frames = frames;
    }

    internal int getTileWidth()
    {
        return _width;
    }

    internal int getTileHeight()
    {
        return _height;
    }

    internal int getAlignment()
    {
        return _alignment;
    }

    internal int getFrameDuration()
    {
        return _frameDuration;
    }

    /// <summary>
    /// Gives the length of one full cycle; for example, 4 frames of 100 give 400. The result is 0
    /// when frames are stepped by count instead of by duration.
    /// </summary>
    internal int getTotalDuration()
    {
        return _frameDuration * _frameCount;
    }

    internal int getFrameCount()
    {
        return _frameCount;
    }

    internal bool isCustom()
    {
        return _callbackIndex > 0;
    }

    internal bool isCurrentlyLoaded() {
        if (isCustom()) {
            return true;
        }
        // Only the image slot of the first frame is tested; a non-null entry counts as loaded.
        return (OutfitSupport._images[_frames[0]._imageDataReference._imageSpecification._id] != null);
    }

    internal void _draw(NimbusGraphics g, int x, int y, int w, int h, int timer)
    {
        // Moves the point to the edge or center of the w by h box named by the alignment; for
        // example, HCENTER with w 40 adds 20 to x. The same alignment then goes to _drawFrame,
        // which places the frame about that point.
        if ((_alignment & NimbusGraphics.RIGHT) > 0)
        {
            x += w;
        }
        else if ((_alignment & NimbusGraphics.HCENTER) > 0)
        {
            x += w >> 1;
        }
        if ((_alignment & NimbusGraphics.BOTTOM) > 0)
        {
            y += h;
        }
        else if ((_alignment & NimbusGraphics.VCENTER) > 0)
        {
            y += h >> 1;
        }
        _draw(g, x, y, timer);
    }

    internal void _draw(NimbusGraphics g, int x, int y, int timer)
    {
        if (isCustom())
        {
            CustomOutfitSupport._drawCustomOutfit(_callbackIndex, g, x, y, _width, _height, timer);
        }
        else
        {
            int frameIndex;
            // With a zero duration the timer is used as a frame counter, so timer 5 with 4 frames
            // shows frame 1. Otherwise timer 250 with duration 100 and 4 frames gives 250 / 100 =
            // 2, then 2 % 4 = frame 2.
            if (_frameDuration == 0)
            {
                if (timer < _frameCount)
                {
                    frameIndex = timer;
                }
                else
                {
                    frameIndex = timer % _frameCount;
                }
            }
            else
            {
                frameIndex = (timer / _frameDuration) % _frameCount;
            }
            g._drawFrame(_frames[frameIndex], x, y, _width, _height, _alignment);
        }
    }

    internal static Outfit _read(BinaryReader inStream, ImageDataReference[] imageDataReferences)
    {
        // Six unsigned 16-bit fields come first in exactly this order, and frameCount sets how
        // many OutfitFrame records follow them.
        int width = ResourceSupport.readUnsignedShort(inStream);
        int height = ResourceSupport.readUnsignedShort(inStream);
        int alignment = ResourceSupport.readUnsignedShort(inStream);
        int frameDuration = ResourceSupport.readUnsignedShort(inStream);
        int callBackIndex = ResourceSupport.readUnsignedShort(inStream);
        int frameCount = ResourceSupport.readUnsignedShort(inStream);

        OutfitFrame[] frames = new OutfitFrame[frameCount];
        
        for (int i = 0; i < frameCount; i++)
        {
            frames[i] = OutfitFrame._read(inStream, imageDataReferences);
        }
        
        return new Outfit(width, height, alignment, frameDuration, callBackIndex, frames);
    }
}
