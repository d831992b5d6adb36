/*
 * Reads the simple "get more games" settings from a property resource and serves them to menus and
 * painters. initGetMoreGamesSimple runs first: it sets the enabled flag and, when enabled, the
 * label and URL for the current language. gmgSimpleUseImage then decides, in each method that
 * checks it, whether the advert image is loaded, freed and painted, or a platform alert box is
 * painted instead. The toggle methods flip the enabled and image flags at run time.
 */
using com.garnovia.MicroEditionHelper;

internal abstract class GetMoreGamesSimple : GetMoreGamesBase
{
    /// <summary>
    /// UserInterface inherits this 11 and passes it as the first argument of its progress and alert
    /// layout calls, so changing it changes those screens too.
    /// </summary>
    internal const int STATE_EXIT_TO_OPEN_BROWSER_CONFIRM = 11;

    internal static readonly string GMG_SIMPLE_RESOURCE_FILE = "/get-more-games-simple.txt";
    internal static readonly string GMG_SIMPLE_ENABLED_PROPERTY = "GetMoreGamesSimpleEnabled";
    internal static readonly string GMG_SIMPLE_SET_ENABLED_PROPERTY_VALUE = "TRUE";
    internal static readonly string GMG_SIMPLE_MENU_ITEM_PROPERTY_PREFIX = "MenuItem-";
    internal static readonly string GMG_SIMPLE_URL_PROPERTY_PREFIX = "Url-";
    internal static readonly string GMG_ADVERT_RESOURCE = "/gmg-ad.png";

    /// <summary>
    /// Set by the load method and cleared by the unload method; unload does nothing unless it is
    /// set, so a second unload in a row is skipped.
    /// </summary>
    internal static bool gmgSimpleLoaded = false;
    internal static bool gmgSimpleEnabled = false;
    internal static string gmgSimpleMenuItemLabel;
    internal static string gmgSimpleURL;
    internal static bool gmgSimpleUseImage;
    internal static javax.microedition.lcdui.Image simpleAdvert;

    private static int gmgSimpleBrowserSessionId;

    internal static bool isGetMoreGamesSimpleEnabled()
    {
        return gmgSimpleEnabled;
    }

    private static bool useGMGImage()
    {
        return gmgSimpleUseImage;
    }

    /// <summary>
    /// Only menu index 41 counts as this item; every other index gives false.
    /// </summary>
    internal static bool isGetMoreGamesSimpleItem(int index)
    {
        return index == 41;
    }

    internal static string getGMGSimpleMenuItem()
    {
        return gmgSimpleMenuItemLabel;
    }

    internal static void initGetMoreGamesSimple()
    {
        bool gmgSimpleResourceFileLoaded = ResourceLoading.readPropertyFileFromResource(GMG_SIMPLE_RESOURCE_FILE);
        // On a failed read the method reports the failure and returns early, leaving the flags,
        // label and URL as they were.
        if (!gmgSimpleResourceFileLoaded)
        {
            Main.initializationFailed("Get More Games Simple initialization failed!");
            return;
        }

        // Calling Equals on the constant makes the check exact and case-sensitive, and a missing
        // property (null) gives false rather than an exception.
        gmgSimpleEnabled = GMG_SIMPLE_SET_ENABLED_PROPERTY_VALUE
                .Equals(ResourceLoading.getPropertyValue(GMG_SIMPLE_ENABLED_PROPERTY));
        if (gmgSimpleEnabled)
        {
            // Each property key is a prefix plus the language code, e.g. code "en" gives
            // "MenuItem-en" and "Url-en"; the shared builder is read right after each build,
            // before it is reused for the next key.
            string currentLanguageCode = NimbusRoot.Instance.getLanguageCode();
            StringPrimitives.initStringBuffer(GMG_SIMPLE_MENU_ITEM_PROPERTY_PREFIX).Append(currentLanguageCode);
            gmgSimpleMenuItemLabel = ResourceLoading.getPropertyValue(StringPrimitives.sb.ToString());

            StringPrimitives.initStringBuffer(GMG_SIMPLE_URL_PROPERTY_PREFIX).Append(currentLanguageCode);
            gmgSimpleURL = ResourceLoading.getPropertyValue(StringPrimitives.sb.ToString());
            // Image mode starts off after an enabled init; in this class only
            // toggleGMGSimpleUseImage turns it on.
            gmgSimpleUseImage = false;
        }
    }

    /// <summary>
    /// Loads the advert only in image mode, but marks resources loaded in both modes so the unload
    /// method resets the flag either way.
    /// </summary>
    internal static void loadGetMoreGamesSimpleResources()
    {
        if (useGMGImage())
        {
            simpleAdvert = GraphicsSupport.loadImage(GMG_ADVERT_RESOURCE);
        }

        gmgSimpleLoaded = true;
    }

    internal static void unloadGetMoreGamesSimpleResources()
    {
        if (gmgSimpleLoaded)
        {
            if (useGMGImage())
            {
                simpleAdvert = null;
                // After the reference held here is dropped, a collection is forced and pending
                // finalizers are awaited so the image memory is reclaimed at once rather than
                // later.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }

            gmgSimpleLoaded = false;
        }
    }

    internal static void paintGetMoreGamesSimpleAlert()
    {
        if (useGMGImage())
        {
            paintGetMoreGamesSimpleAdvertisement();
        }
        else
        {
            paintGetMoreGamesSimpleMessage();
        }
    }

    internal static void paintGetMoreGamesSimpleBackground()
    {
        if (useGMGImage())
        {
            LayoutSupport.graphics.fillElement(0);
        }
        else
        {
            UIElements.paintMenuBackground();
        }
    }

    internal static void paintGetMoreGamesSimpleAdvertisement()
    {
        // With softkeys on the right the advert sits at the left edge, halfway down the clip;
        // otherwise it is centred horizontally at the offset computed below.
        if (UIPrimitives.softkeysOnRight())
        {
            LayoutSupport.graphics.drawImage(simpleAdvert, 0, LayoutSupport.graphics.getClipHeight() / 2, 6);
        }
        else
        {
            // Clip height minus 82, then halved: a 320-high clip gives (320 - 82) >> 1 = 119.
            int yOffset = LayoutSupport.graphics.getClipHeight();
            yOffset -= 82;
            LayoutSupport.graphics.drawImage(simpleAdvert, LayoutSupport.graphics.getClipWidth() / 2, yOffset >> 1, 3);
        }
    }

    internal static void paintGetMoreGamesSimpleMessage()
    {
        UIElements.paintPlatformAlertBox(6);
    }

    internal static void toggleGMGSimple()
    {
        gmgSimpleEnabled = !gmgSimpleEnabled;
    }

    internal static void toggleGMGSimpleUseImage()
    {
        gmgSimpleUseImage = !gmgSimpleUseImage;
    }
}
