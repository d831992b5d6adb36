/// <summary>
/// Current use:
/// Styles are defined in .xml files, e.g.
/// ..\cantina\Extra\Settings\Design\Texts\Gameplay\ingrdnts_info_page.xml
/// <para />
/// DEFAULT:           Default (black background, light text)
/// BR:                Top left corner (light text with dark background)
/// IM_AC:             Image and text in Meet The Cast screens
/// CENTER_HEADER:     Schematic text in Meet The Cast screens 
/// CENTERED_CAST_IMAGE: When Cast image is centered in Meet the Cast screens
/// CENTERED_BIG_IMAGE: When Cast image is centered in Meet the Cast screens (big)
/// CENTERED_IMAGE:    When image in the middle of the page
/// CENTER_BIG:        Also the style with used system font in help?
/// BIG:               Settings panel, story
/// HEADING:           A big small header
/// SMALL_LIGHT:       The small text in story pages
/// MEDIUM:            Very large text in help and settings panel
/// DEFAULTBLINK:      Blinking hint text in Meet the cast screens. Color change in CAST_STYLE_STRINGS
/// </summary>
internal sealed class CStyles
{
	/***** STYLES *****/

	internal const int CENTERED_CAST_IMAGE = 0;
	internal const int DEFAULTBLINK = 1;
	internal const int CENTER_BIG = 2;
	internal const int CENTER_BLUE = 3;
	internal const int BR = 4;
	internal const int MEDIUM = 5;
	internal const int CENTER = 6;
	internal const int CENTERED_BIG_IMAGE = 7;
	internal const int DEFAULT = 8;
	internal const int IM_AC = 9;
	internal const int CENTERED_IMAGE = 10;
	internal const int CENTER_DARK = 11;
	internal const int SMALL_LIGHT = 12;
	internal const int CENTER_HEADER = 13;
	internal const int BIG = 14;
	internal const int SMALL_DARK = 15;
	internal const int HEADING = 16;
	internal const int COUNT = 17;
}
