/*
 * Reads the outfit resource once into tables of image specifications, image data references and
 * outfits, then plans each loading pass by marking images that selected outfits need, releasing
 * images no longer needed and counting the ones still missing. _initOutfitSupport must run first,
 * since the other methods index its tables. _prepareOutfitResourceLoading fills the per-image
 * directives that loading consumes, and _loadNextImage drops them and closes the shared resource
 * stream once _loadImage reports completion.
 */
using System.IO;

abstract class OutfitSupport : OutfitLoading {
    /// <summary>
    /// The low two bits give 0 to 3 quarter turns; the flip flags sit above them in bits 2 and 3.
    /// </summary>
    internal const int _ROTATION_MASK = 3;
    internal const int _ROTATE_90 = 1;
    internal const int _ROTATE_180 = 2;
    internal const int _ROTATE_270 = 3;
    internal const int _FLIP_X = 4;
    internal const int _FLIP_Y = 8;

    private static readonly string _DEFAULT_OUTFIT_RESOURCE = "/outfits";

    private static Outfit[] _outfits;

    internal static int      _imageCount;
    internal static javax.microedition.lcdui.Image[] _images;
    internal static ImageDataReference[]   _imageDataReferences;
    internal static ImageSpecification[]   _imageSpecifications;

    /// <summary>
    /// One directive per image index, set by _prepareOutfitResourceLoading and set to null once
    /// image loading finishes.
    /// </summary>
    internal static byte[] _imageLoadingDirectives;
    internal const int _IMAGE_LOADING_DIRECTIVE_SKIP   = 0;
    internal const int _IMAGE_LOADING_DIRECTIVE_LOAD   = 1;
    internal const int _IMAGE_LOADING_DIRECTIVE_UNLOAD = 2;

    internal static bool isCurrentlyLoaded(int outfit)
    {
        // Before _initOutfitSupport this reports false instead of failing.
        return _outfits != null && _outfits[outfit].isCurrentlyLoaded();
    }

    internal static void _initOutfitSupport()
    {
        Stream inputStream = ResourceStreamSupport.getResourceStream(_DEFAULT_OUTFIT_RESOURCE);
        BinaryReader dataInputStream = new BinaryReader(inputStream);

        // skip version and compiler flag bits
        ResourceSupport.skipBytes(dataInputStream, 3);

        // read image specifications
        _imageCount = ResourceSupport.readUnsignedShort(dataInputStream);
        // Both arrays are sized by the same unsigned short count, so image slot i pairs with
        // specification i.
        _images = new javax.microedition.lcdui.Image[_imageCount];
        _imageSpecifications = new ImageSpecification[_imageCount];
        for (int i = 0; i < _imageCount; ++i) {
            _imageSpecifications[i] = ImageSpecification._read(i, dataInputStream);
        }

        // read image data references
        int imageDataReferenceCount = ResourceSupport.readUnsignedShort(dataInputStream);
        _imageDataReferences = new ImageDataReference[imageDataReferenceCount];

        for (int i = 0; i < imageDataReferenceCount; ++i) {
            // Tables are read in stream order: each reference reader gets the finished
            // specification table, as each outfit reader later gets the reference table.
            _imageDataReferences[i] = ImageDataReference._read(dataInputStream, _imageSpecifications);
        }

        // read outfits
        imageDataReferenceCount = ResourceSupport.readUnsignedShort(dataInputStream);
        _outfits = new Outfit[imageDataReferenceCount];
        for (int i = 0; i < imageDataReferenceCount; ++i) {
            _outfits[i] = Outfit._read(dataInputStream, _imageDataReferences);
        }

        // read additional outfit meta data
        _readAdditionalOutfitMetaData(dataInputStream);

        dataInputStream.Close();
        inputStream.Close();
    }

    private static bool _shouldOutfitBeLoaded(int i)
    {
        // An outfit is wanted when its row in the outfit resource groups table has a group to
        // load, or when it is listed as an additional outfit.
        return ResourceSupport.hasGroupsToLoad(DatabaseSupport.readDatabase(CTables.OUTFIT_RESOURCE_GROUPS, i, ResourceSupport._FIELD_RESOURCE_GROUPS)) || _shouldBeLoadedAsAdditionalOutfit(i);
    }

    private static bool _shouldBeLoadedAsAdditionalOutfit(int outfitId)
    {
        if (ResourceSupport._additionalOutfitsToLoad != null)
        {
            int length = ResourceSupport._additionalOutfitsToLoad.Length;
            for (int i = length - 1; i >= 0; i--)
            {
                if (ResourceSupport._additionalOutfitsToLoad[i] == outfitId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal static int _prepareOutfitResourceLoading()
    {
        // A fresh array starts every image at SKIP, so only images marked below become LOAD.
        _imageLoadingDirectives     = new byte[_imageCount];
        int imagesToLoad = 0;

        // Outfit ids 0 to 195 are checked; custom outfits are never marked.
        for (int i = 0; i < 196; ++i) {
            Outfit outfitObject = getOutfit(i);
            if (!outfitObject.isCustom() && _shouldOutfitBeLoaded(i))
            {

                // set images to load
                OutfitFrame[] frames = outfitObject._frames;
                OutfitFrame outfitFrame;
                for (int j = frames.Length, k = 0; k < j; k++)
                {
                    outfitFrame = frames[k];
                    int imageId = outfitFrame._imageDataReference._imageSpecification._id;
                    _imageLoadingDirectives[imageId] = _IMAGE_LOADING_DIRECTIVE_LOAD;
                }
            }
        }

        // Loaded and needed becomes SKIP, loaded but unneeded becomes UNLOAD and is released, and
        // needed but missing stays LOAD and is counted. Example: images loaded-needed,
        // loaded-unneeded and missing-needed give SKIP, UNLOAD, LOAD and a return of 1.
        for (int i = 0; i < _imageCount; ++i) {
            if (_images[i] != null) {
                if (_imageLoadingDirectives[i] == _IMAGE_LOADING_DIRECTIVE_LOAD) {
                    _imageLoadingDirectives[i] = _IMAGE_LOADING_DIRECTIVE_SKIP;
                } else {
                    _imageLoadingDirectives[i] = _IMAGE_LOADING_DIRECTIVE_UNLOAD;
                    _images[i] = null;
                }
            } else {
                if (_imageLoadingDirectives[i] == _IMAGE_LOADING_DIRECTIVE_LOAD) {
                    ++imagesToLoad;
                } else {
                    _imageLoadingDirectives[i] = _IMAGE_LOADING_DIRECTIVE_SKIP;
                }
            }
        }

        ResourceSupport._nextResourceToLoad = 0;
        _prepareOutfitLoading();

        return imagesToLoad;
    }

    internal static Outfit getOutfit(int outfit)
    {
        return _outfits[outfit];
    }

    internal static int _getOutfitId(Outfit outfit)
    {
        for (int i = 0; i < _outfits.Length; i++)
        {
            if (_outfits[i] == outfit)
            {
                return i;
            }
        }
        return -1;
    }

    internal static bool _unloadNextResource()
    {
        return false;
    }

    internal static bool _loadNextImage()
    {
        if (_loadImage()) {
            _finishOutfitResourceLoading();
            return true;
        }
        return false;
    }

    private static void _finishOutfitResourceLoading()
    {
        _finishOutfitLoading();
        // With the directives dropped, _prepareOutfitResourceLoading has to run again before
        // another loading pass.
        _imageLoadingDirectives = null;

        // close image stream
        if (ResourceSupport._resourceReader != null) {
            ResourceSupport._resourceReader.Close();
            ResourceSupport._resourceStream.Close();
            ResourceSupport._resourceReader = null;
            ResourceSupport._resourceStream = null;
        }
    }

    internal static void _applyImageManipulation(int[] pixels, int ow, int oh, int w, int h, int manipulation)
    {
    }
}
