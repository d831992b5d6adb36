/*
 * Stores one outfit frame: a reference to image data, x and y offsets, a runtime manipulation byte
 * and an axis swap flag. _read builds a frame from a binary stream and resolves the stored index
 * against a table of image data references that the caller supplies.
 */
using System.IO;

/// <summary>
/// Class for storing references to pixel data and information for rendering outfits
/// </summary>
public class OutfitFrame
   {
      internal readonly ImageDataReference _imageDataReference;
      internal readonly int _xOffset;
      internal readonly int _yOffset;
      internal readonly int _runTimeManipulations;
      internal readonly bool _swapXY;


      private OutfitFrame(ImageDataReference imageDataReference, int xOffset, int yOffset, int runTimeManipulations, bool swapXY)
      {
         _imageDataReference = imageDataReference;
         _xOffset = xOffset;
         _yOffset = yOffset;
         _runTimeManipulations = runTimeManipulations;
         _swapXY = swapXY;
      }


      /// <summary>
      /// Reads a fixed order: three unsigned shorts (reference index, x offset, y offset), then one
      /// byte and one boolean. The stream must be positioned at the start of a frame record.
      /// </summary>
      internal static OutfitFrame _read(BinaryReader inStream, ImageDataReference[] imageDataReferences)
      {
         int imageDataRefIdx = ResourceSupport.readUnsignedShort(inStream);
         int xOffset = ResourceSupport.readUnsignedShort(inStream);
         int yOffset = ResourceSupport.readUnsignedShort(inStream);
         int runtimeManipulations = inStream.ReadByte();
         bool swapXY = inStream.ReadBoolean();
         // An index past the end of the table throws IndexOutOfRangeException.
         return new OutfitFrame(imageDataReferences[imageDataRefIdx], xOffset, yOffset, runtimeManipulations, swapXY);
      }
   }
