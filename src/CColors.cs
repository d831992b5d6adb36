/*
 * Named 24-bit 0xRRGGBB colours for splash screens, menus, cantina scenes, story screens and the
 * text field, with several aliases of BLACK and WHITE. The values carry no alpha byte.
 * Graphics.setColor reads only the low 24 bits and forces full opacity, so they suit it.
 * setARGBColor or fillTriangle would instead read the zero top byte as alpha 0 and scale every
 * channel to 0.
 */
using javax.microedition.lcdui;
using com.nokia.mid.iap;
using com.nokia.mid.impl.isa.io;
using com.nokia.mid.impl.isa.util;
using System.IO.IsolatedStorage;


internal sealed class CColors
{
    /// <summary>
    /// Default colour value, written as 0xRRGGBB like every other constant here.
    /// </summary>
    internal const int DEFAULT = 0xFFEE99;
    internal const int BLACK = 0x000000;
    internal const int WHITE = 0xFFFFFF;

    internal const int PLATFORM_BG = 0xFFFFFF;

    internal const int SPLASH_FENRARO = 0x45AAFF;
    internal const int SPLASH_IXVIVIO = 0x45AAFF;
    internal const int SPLASH_LICENSOR = 0xFFFFFF;
    internal const int SPLASH_GAME = 0x45AAFF;

    internal const int MENU_BG_GRADIENT_TOP = 0x5B958E;
    internal const int MENU_BG_GRADIENT_BOTTOM = 0x78B2B8;

    internal const int HIGH_END_MENU_BG = 0x68ACEC;

    internal const int TEXT_BOX_BACKGROUND = 0x93D1B4;
    internal const int TEXT_BOX_OUTLINE = 0xFFFFFF;

    internal const int MESSAGE_BOX_BACKGROUND = 0x306266;
    internal const int SOFTKEY_BACKGROUND = 0x821A09;
    internal const int SELECTED_LIST_ITEM_BACKGROUND = 0x821A09;

    internal const int LOADING_BAR_BACKGROUND = 0x93D1B4;
    internal const int LOADING_BAR_FILL = 0x6D1413;
    internal const int LOADING_BAR_OUTLINE = 0xFFFFFF;

    internal const int SCROLL_BAR = 0xFFFFFF;

    internal const int DEMO_GALROTRO_BACKGROUND = 0xFFFFFF;
    internal const int DEMO_GALROTRO_BOX = 0xE3EDF4;
    internal const int DEMO_GALROTRO_BOX_SHADOW = 0x747373;
    internal const int DEMO_GALROTRO_INFO_TEXT_SHADOW = 0x747373;
    internal const int DEMO_GALROTRO_INFO_TEXT_BACKGROUND = 0xFFFFFF;

    internal const int GMG_BACKGROUND = 0xFFFFFF;

    internal const int GMG_SIMPLE_IMAGE_BACKGROUND = 0x000000;
    internal const int GMG_CATALOGUE_GRADIENT_TOP = 0xFFFFFF;
    internal const int GMG_CATALOGUE_GRADIENT_BOTTOM = 0xC5C5C5;

    /// <summary>
    /// Cantina background palette, running from the darkest fill through browns and beiges to the
    /// light tone, plus two step shades.
    /// </summary>
    internal const int CANTINA_BG_FILL =    0x180D08;
    internal const int CANTINA_BG_DARK_BROWN =  0x33160F;		
    internal const int CANTINA_BG_MILK_CHOCOLATE =  0x6E351F;
    internal const int CANTINA_BG_DIRTY_ROSA =  0XAF663F;
    internal const int CANTINA_BG_DARK_BEIGE =  0XD09B5E;
    internal const int CANTINA_BG_BEIGE =   0XEBD296;
    internal const int CANTINA_BG_LIGHT = 0XFDF3DA;
    internal const int CANTINA_BG_STEP1 =   0x854827;
    internal const int CANTINA_BG_STEP2 = 0x693A20;

    internal const int LEVEL_INTRO_BG_GRADIENT_TOP = 0x88C6FF;
    internal const int LEVEL_INTRO_BG_GRADIENT_BOTTOM = 0xD3E8FF;
    /// <summary>
    /// An array cannot be const, so it is static readonly. It holds four 0xRRGGBB entries, still
    /// with no alpha byte.
    /// </summary>
    internal static readonly int[] FIREWORK_COLORS = new int[]
    {
        0xb6d4ff, 0xff9999, 0xd4ff8b, 0xffa0f5
    };

    internal const int GAME_SUMMARY_BG_GRADIENT_TOP = 0x2E55C7;
    internal const int GAME_SUMMARY_BG_GRADIENT_BOTTOM = 0x6C4AE2;

    internal const int SCORE_BAR_BG = 0x184889;
    internal const int SCORE_BAR_FILL = 0x187078;
    
    /// <summary>
    /// These aliases follow BLACK and WHITE, so changing either base value also changes the scroll
    /// bar, text box border and text field colours.
    /// </summary>
    internal const int STORY_SCROLLBAR_COLOR = BLACK;

    internal const int STORY_TEXTBOX_CONTENT_BG = 0x93D1B4;
    internal const int STORY_TEXTBOX_BORDER_BG = WHITE;

    internal const int STORY_END_SKY_COLOR = 0x4D50D4;

    internal const int TEXTFIELD_ACTIVE_KEY = WHITE;
    /// <summary>
    /// The disabled and pressed key colours share one grey value.
    /// </summary>
    internal const int TEXTFIELD_DISABLED_KEY = 0xAAAAAA;
    internal const int TEXTFIELD_SELECTED_KEY = 0xFF0000;
    internal const int TEXTFIELD_PRESSED_KEY = 0xAAAAAA;
    internal const int TEXTFIELD_CARET = WHITE;
    internal const int TEXTFIELD_CARET_SHADOW = BLACK;
}
