/// <summary>
/// Holds the fixed screen geometry for an 800 by 480 landscape display. Each on-screen element is a
/// group of integer constants giving left edge, top edge, width and height in pixels. Each group
/// also folds its four numbers into one long: X in bits 48 to 63, Y in bits 32 to 47, width in bits
/// 16 to 31 and height in bits 0 to 15. That lets a whole rectangle travel as a single value. Every
/// member is const, so the compiler copies the values into each place that reads them; there is no
/// shared state and no order of calls to keep.
/// </summary>
internal sealed class CLayout {
	//platform
	internal const int PLATFORM_BG_X = 0;
	/// <summary>
	/// Full canvas width. With height 480 this group covers the whole screen, and no X plus width
	/// elsewhere in the class goes past 800, nor any Y plus height past 480.
	/// </summary>
	internal const int PLATFORM_BG_WIDTH = 800;
	internal const int PLATFORM_BG_Y = 0;
	internal const int PLATFORM_BG_HEIGHT = 480;
	/// <summary>
	/// The cast to long must come before the shift. C# keeps only the low five bits of an int shift
	/// count, so without the cast X &lt;&lt; 48 would act as X &lt;&lt; 16 and land on the width
	/// field. Worked: X 0, Y 0, width 800, height 480 gives 800 * 65536 + 480 = 52429280, hex
	/// 0x0000_0000_0320_01E0. Every field must stay within 0 to 65535: a larger value spills into
	/// the next field, and a negative int sign-extends when cast, setting every bit above it.
	/// </summary>
	internal const long PLATFORM_BG = ((long)(CLayout.PLATFORM_BG_X ) << 48 | (long)(CLayout.PLATFORM_BG_Y ) << 32 | (long)(CLayout.PLATFORM_BG_WIDTH ) << 16 | (long)(CLayout.PLATFORM_BG_HEIGHT ));

	internal const int PLATFORM_TOP_SOFTKEY_BAR_X = 0;
	internal const int PLATFORM_TOP_SOFTKEY_BAR_WIDTH = 800;
	internal const int PLATFORM_TOP_SOFTKEY_BAR_Y = 0;
	/// <summary>
	/// Height 52 gives the band y 0 to 52. STORY_TEXTBOX starts at exactly y 52, directly under
	/// this bar.
	/// </summary>
	internal const int PLATFORM_TOP_SOFTKEY_BAR_HEIGHT = 52;
	internal const long PLATFORM_TOP_SOFTKEY_BAR = ((long)(CLayout.PLATFORM_TOP_SOFTKEY_BAR_X ) << 48 | (long)(CLayout.PLATFORM_TOP_SOFTKEY_BAR_Y ) << 32 | (long)(CLayout.PLATFORM_TOP_SOFTKEY_BAR_WIDTH ) << 16 | (long)(CLayout.PLATFORM_TOP_SOFTKEY_BAR_HEIGHT ));

	internal const int PLATFORM_TOP_BUTTONS_X = 8;
	/// <summary>
	/// Inset 8 on both sides: 8 + 784 = 792, leaving 8 pixels before the right edge at 800.
	/// </summary>
	internal const int PLATFORM_TOP_BUTTONS_WIDTH = 784;
	internal const int PLATFORM_TOP_BUTTONS_Y = 6;
	internal const int PLATFORM_TOP_BUTTONS_HEIGHT = 46;
	/// <summary>
	/// Worked: X 8, Y 6, width 784, height 46 pack to hex 0x0008_0006_0310_002E. Reading a field
	/// back means shifting right by its offset and keeping the low 16 bits. For example, (value
	/// &gt;&gt; 32) &amp; 0xFFFF gives 6. Since no X here exceeds 800, bit 63 is never set and
	/// every packed value is positive.
	/// </summary>
	internal const long PLATFORM_TOP_BUTTONS = ((long)(CLayout.PLATFORM_TOP_BUTTONS_X ) << 48 | (long)(CLayout.PLATFORM_TOP_BUTTONS_Y ) << 32 | (long)(CLayout.PLATFORM_TOP_BUTTONS_WIDTH ) << 16 | (long)(CLayout.PLATFORM_TOP_BUTTONS_HEIGHT ));

	internal const int PLATFORM_SOFTKEY_BAR_X = 0;
	internal const int PLATFORM_SOFTKEY_BAR_WIDTH = 800;
	/// <summary>
	/// Y 428 plus height 52 reaches 480, so this bar sits flush with the bottom edge. It mirrors
	/// the 52-pixel top bar at y 0.
	/// </summary>
	internal const int PLATFORM_SOFTKEY_BAR_Y = 428;
	internal const int PLATFORM_SOFTKEY_BAR_HEIGHT = 52;
	internal const long PLATFORM_SOFTKEY_BAR = ((long)(CLayout.PLATFORM_SOFTKEY_BAR_X ) << 48 | (long)(CLayout.PLATFORM_SOFTKEY_BAR_Y ) << 32 | (long)(CLayout.PLATFORM_SOFTKEY_BAR_WIDTH ) << 16 | (long)(CLayout.PLATFORM_SOFTKEY_BAR_HEIGHT ));

	internal const int PLATFORM_BUTTONS_X = 8;
	internal const int PLATFORM_BUTTONS_WIDTH = 784;
	internal const int PLATFORM_BUTTONS_Y = 428;
	/// <summary>
	/// Starts at the bar's top, 428, and ends at 474. That leaves 6 pixels below it, the mirror of
	/// the 6-pixel gap above PLATFORM_TOP_BUTTONS.
	/// </summary>
	internal const int PLATFORM_BUTTONS_HEIGHT = 46;
	internal const long PLATFORM_BUTTONS = ((long)(CLayout.PLATFORM_BUTTONS_X ) << 48 | (long)(CLayout.PLATFORM_BUTTONS_Y ) << 32 | (long)(CLayout.PLATFORM_BUTTONS_WIDTH ) << 16 | (long)(CLayout.PLATFORM_BUTTONS_HEIGHT ));

	internal const int PLATFORM_BUTTON_X = 240;
	/// <summary>
	/// X 240 plus width 552 ends at 792, the same right edge as PLATFORM_BUTTONS, so this single
	/// button is right-aligned within that row.
	/// </summary>
	internal const int PLATFORM_BUTTON_WIDTH = 552;
	internal const int PLATFORM_BUTTON_Y = 428;
	internal const int PLATFORM_BUTTON_HEIGHT = 46;
	internal const long PLATFORM_BUTTON = ((long)(CLayout.PLATFORM_BUTTON_X ) << 48 | (long)(CLayout.PLATFORM_BUTTON_Y ) << 32 | (long)(CLayout.PLATFORM_BUTTON_WIDTH ) << 16 | (long)(CLayout.PLATFORM_BUTTON_HEIGHT ));

	internal const int PLATFORM_BUTTON_LABEL_X = 256;
	/// <summary>
	/// The label box spans 256 to 774 by 438 to 466, inside PLATFORM_BUTTON (240 to 792 by 428 to
	/// 474). It sits 16 pixels in from the button's left, 18 from its right, 10 from its top and 8
	/// from its bottom.
	/// </summary>
	internal const int PLATFORM_BUTTON_LABEL_WIDTH = 518;
	internal const int PLATFORM_BUTTON_LABEL_Y = 438;
	internal const int PLATFORM_BUTTON_LABEL_HEIGHT = 28;
	internal const long PLATFORM_BUTTON_LABEL = ((long)(CLayout.PLATFORM_BUTTON_LABEL_X ) << 48 | (long)(CLayout.PLATFORM_BUTTON_LABEL_Y ) << 32 | (long)(CLayout.PLATFORM_BUTTON_LABEL_WIDTH ) << 16 | (long)(CLayout.PLATFORM_BUTTON_LABEL_HEIGHT ));

	internal const int PLATFORM_LOADING_BAR_X = 70;
	/// <summary>
	/// 70 + 660 = 730 = 800 - 70, so the loading bar is centred horizontally.
	/// </summary>
	internal const int PLATFORM_LOADING_BAR_WIDTH = 660;
	internal const int PLATFORM_LOADING_BAR_Y = 205;
	internal const int PLATFORM_LOADING_BAR_HEIGHT = 26;
	internal const long PLATFORM_LOADING_BAR = ((long)(CLayout.PLATFORM_LOADING_BAR_X ) << 48 | (long)(CLayout.PLATFORM_LOADING_BAR_Y ) << 32 | (long)(CLayout.PLATFORM_LOADING_BAR_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LOADING_BAR_HEIGHT ));

	internal const int PLATFORM_LOADING_BAR_LABEL_X = 70;
	internal const int PLATFORM_LOADING_BAR_LABEL_WIDTH = 660;
	/// <summary>
	/// The label spans y 149 to 193, ending 12 pixels above the loading bar's top at 205. It shares
	/// the bar's X and width, so text and bar line up on both sides.
	/// </summary>
	internal const int PLATFORM_LOADING_BAR_LABEL_Y = 149;
	internal const int PLATFORM_LOADING_BAR_LABEL_HEIGHT = 44;
	internal const long PLATFORM_LOADING_BAR_LABEL = ((long)(CLayout.PLATFORM_LOADING_BAR_LABEL_X ) << 48 | (long)(CLayout.PLATFORM_LOADING_BAR_LABEL_Y ) << 32 | (long)(CLayout.PLATFORM_LOADING_BAR_LABEL_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LOADING_BAR_LABEL_HEIGHT ));

	internal const int PLATFORM_MESSAGE_BOX_X = 202;
	/// <summary>
	/// 202 + 396 = 598 = 800 - 202, so the box is centred horizontally; vertically it covers y 221
	/// to 357.
	/// </summary>
	internal const int PLATFORM_MESSAGE_BOX_WIDTH = 396;
	internal const int PLATFORM_MESSAGE_BOX_Y = 221;
	internal const int PLATFORM_MESSAGE_BOX_HEIGHT = 136;
	internal const long PLATFORM_MESSAGE_BOX = ((long)(CLayout.PLATFORM_MESSAGE_BOX_X ) << 48 | (long)(CLayout.PLATFORM_MESSAGE_BOX_Y ) << 32 | (long)(CLayout.PLATFORM_MESSAGE_BOX_WIDTH ) << 16 | (long)(CLayout.PLATFORM_MESSAGE_BOX_HEIGHT ));

	internal const int PLATFORM_MESSAGE_ICON_X = 374;
	/// <summary>
	/// The icon spans x 374 to 428, centre 401, and y 145 to 197. It therefore sits above the
	/// message box top at 221, not inside it.
	/// </summary>
	internal const int PLATFORM_MESSAGE_ICON_WIDTH = 54;
	internal const int PLATFORM_MESSAGE_ICON_Y = 145;
	internal const int PLATFORM_MESSAGE_ICON_HEIGHT = 52;
	internal const long PLATFORM_MESSAGE_ICON = ((long)(CLayout.PLATFORM_MESSAGE_ICON_X ) << 48 | (long)(CLayout.PLATFORM_MESSAGE_ICON_Y ) << 32 | (long)(CLayout.PLATFORM_MESSAGE_ICON_WIDTH ) << 16 | (long)(CLayout.PLATFORM_MESSAGE_ICON_HEIGHT ));

	internal const int PLATFORM_MESSAGE_LIST_AREA_X = 202;
	internal const int PLATFORM_MESSAGE_LIST_AREA_WIDTH = 396;
	/// <summary>
	/// Spans y 315 to 407 with the message box's X and width. It begins inside the box, whose
	/// bottom is at 357, and runs 50 pixels below it.
	/// </summary>
	internal const int PLATFORM_MESSAGE_LIST_AREA_Y = 315;
	internal const int PLATFORM_MESSAGE_LIST_AREA_HEIGHT = 92;
	internal const long PLATFORM_MESSAGE_LIST_AREA = ((long)(CLayout.PLATFORM_MESSAGE_LIST_AREA_X ) << 48 | (long)(CLayout.PLATFORM_MESSAGE_LIST_AREA_Y ) << 32 | (long)(CLayout.PLATFORM_MESSAGE_LIST_AREA_WIDTH ) << 16 | (long)(CLayout.PLATFORM_MESSAGE_LIST_AREA_HEIGHT ));

	internal const int PLATFORM_LIST_AREA_X = 42;
	internal const int PLATFORM_LIST_AREA_WIDTH = 716;
	internal const int PLATFORM_LIST_AREA_Y = 101;
	/// <summary>
	/// The list area is x 42 to 758 (centred, since 800 - 42 = 758) and y 101 to 378.
	/// </summary>
	internal const int PLATFORM_LIST_AREA_HEIGHT = 277;
	internal const long PLATFORM_LIST_AREA = ((long)(CLayout.PLATFORM_LIST_AREA_X ) << 48 | (long)(CLayout.PLATFORM_LIST_AREA_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_AREA_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_AREA_HEIGHT ));

	internal const int PLATFORM_LIST_ITEM_X = 42;
	internal const int PLATFORM_LIST_ITEM_WIDTH = 716;
	internal const int PLATFORM_LIST_ITEM_Y = 101;
	/// <summary>
	/// An item is 46 tall from y 101, ending at 147, where PLATFORM_LIST_ITEM_GAP begins. Item plus
	/// 4-pixel gap makes 50 pixels, so rows stacked at that pitch fit five whole items (250 pixels)
	/// in the 277-pixel list area, with 27 left over.
	/// </summary>
	internal const int PLATFORM_LIST_ITEM_HEIGHT = 46;
	internal const long PLATFORM_LIST_ITEM = ((long)(CLayout.PLATFORM_LIST_ITEM_X ) << 48 | (long)(CLayout.PLATFORM_LIST_ITEM_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_ITEM_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_ITEM_HEIGHT ));

	internal const int PLATFORM_LIST_ITEM_LABEL_X = 58;
	/// <summary>
	/// The label is inset 16 from the item's left (42 to 58) and 16 from its right (758 to 742). It
	/// runs y 109 to 137, 8 below the item top and 10 above its bottom.
	/// </summary>
	internal const int PLATFORM_LIST_ITEM_LABEL_WIDTH = 684;
	internal const int PLATFORM_LIST_ITEM_LABEL_Y = 109;
	internal const int PLATFORM_LIST_ITEM_LABEL_HEIGHT = 28;
	internal const long PLATFORM_LIST_ITEM_LABEL = ((long)(CLayout.PLATFORM_LIST_ITEM_LABEL_X ) << 48 | (long)(CLayout.PLATFORM_LIST_ITEM_LABEL_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_ITEM_LABEL_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_ITEM_LABEL_HEIGHT ));

	internal const int PLATFORM_LIST_ITEM_GAP_X = 42;
	internal const int PLATFORM_LIST_ITEM_GAP_WIDTH = 716;
	internal const int PLATFORM_LIST_ITEM_GAP_Y = 147;
	internal const int PLATFORM_LIST_ITEM_GAP_HEIGHT = 4;
	internal const long PLATFORM_LIST_ITEM_GAP = ((long)(CLayout.PLATFORM_LIST_ITEM_GAP_X ) << 48 | (long)(CLayout.PLATFORM_LIST_ITEM_GAP_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_ITEM_GAP_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_ITEM_GAP_HEIGHT ));

	internal const int PLATFORM_LIST_UP_BUTTON_X = 382;
	/// <summary>
	/// The up button spans x 382 to 420, centre 401, the same centre as the message icon. Its y 71
	/// to 97 ends 4 pixels above the list area at 101.
	/// </summary>
	internal const int PLATFORM_LIST_UP_BUTTON_WIDTH = 38;
	internal const int PLATFORM_LIST_UP_BUTTON_Y = 71;
	internal const int PLATFORM_LIST_UP_BUTTON_HEIGHT = 26;
	internal const long PLATFORM_LIST_UP_BUTTON = ((long)(CLayout.PLATFORM_LIST_UP_BUTTON_X ) << 48 | (long)(CLayout.PLATFORM_LIST_UP_BUTTON_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_UP_BUTTON_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_UP_BUTTON_HEIGHT ));

	internal const int PLATFORM_LIST_UP_ARROW_X = 394;
	/// <summary>
	/// The arrow is centred horizontally in the up button: 382 + (38 - 14) / 2 = 394. Vertically it
	/// spans 77 to 85, inside the button's 71 to 97.
	/// </summary>
	internal const int PLATFORM_LIST_UP_ARROW_WIDTH = 14;
	internal const int PLATFORM_LIST_UP_ARROW_Y = 77;
	internal const int PLATFORM_LIST_UP_ARROW_HEIGHT = 8;
	internal const long PLATFORM_LIST_UP_ARROW = ((long)(CLayout.PLATFORM_LIST_UP_ARROW_X ) << 48 | (long)(CLayout.PLATFORM_LIST_UP_ARROW_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_UP_ARROW_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_UP_ARROW_HEIGHT ));

	internal const int PLATFORM_LIST_DOWN_BUTTON_X = 382;
	internal const int PLATFORM_LIST_DOWN_BUTTON_WIDTH = 38;
	/// <summary>
	/// The down button spans y 382 to 408, starting 4 pixels below the list area's bottom at 378,
	/// the same gap the up button leaves above it.
	/// </summary>
	internal const int PLATFORM_LIST_DOWN_BUTTON_Y = 382;
	internal const int PLATFORM_LIST_DOWN_BUTTON_HEIGHT = 26;
	internal const long PLATFORM_LIST_DOWN_BUTTON = ((long)(CLayout.PLATFORM_LIST_DOWN_BUTTON_X ) << 48 | (long)(CLayout.PLATFORM_LIST_DOWN_BUTTON_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_DOWN_BUTTON_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_DOWN_BUTTON_HEIGHT ));

	internal const int PLATFORM_LIST_DOWN_ARROW_X = 394;
	internal const int PLATFORM_LIST_DOWN_ARROW_WIDTH = 14;
	/// <summary>
	/// The down arrow spans y 390 to 398, 8 below its button top. The up arrow sits 6 below its
	/// button top, so the two arrows are not mirror images.
	/// </summary>
	internal const int PLATFORM_LIST_DOWN_ARROW_Y = 390;
	internal const int PLATFORM_LIST_DOWN_ARROW_HEIGHT = 8;
	internal const long PLATFORM_LIST_DOWN_ARROW = ((long)(CLayout.PLATFORM_LIST_DOWN_ARROW_X ) << 48 | (long)(CLayout.PLATFORM_LIST_DOWN_ARROW_Y ) << 32 | (long)(CLayout.PLATFORM_LIST_DOWN_ARROW_WIDTH ) << 16 | (long)(CLayout.PLATFORM_LIST_DOWN_ARROW_HEIGHT ));

	internal const int PLATFORM_MID_BUTTON1_X = 124;
	internal const int PLATFORM_MID_BUTTON1_WIDTH = 556;
	/// <summary>
	/// MID_BUTTON1 at y 428 to 474 shares the bottom button row. MID_BUTTON2, at 378 to 424, sits 4
	/// pixels above it. Both span x 124 to 680, leaving 124 pixels on the left and 120 on the
	/// right.
	/// </summary>
	internal const int PLATFORM_MID_BUTTON1_Y = 428;
	internal const int PLATFORM_MID_BUTTON1_HEIGHT = 46;
	internal const long PLATFORM_MID_BUTTON1 = ((long)(CLayout.PLATFORM_MID_BUTTON1_X ) << 48 | (long)(CLayout.PLATFORM_MID_BUTTON1_Y ) << 32 | (long)(CLayout.PLATFORM_MID_BUTTON1_WIDTH ) << 16 | (long)(CLayout.PLATFORM_MID_BUTTON1_HEIGHT ));

	internal const int PLATFORM_MID_BUTTON2_X = 124;
	internal const int PLATFORM_MID_BUTTON2_WIDTH = 556;
	internal const int PLATFORM_MID_BUTTON2_Y = 378;
	internal const int PLATFORM_MID_BUTTON2_HEIGHT = 46;
	internal const long PLATFORM_MID_BUTTON2 = ((long)(CLayout.PLATFORM_MID_BUTTON2_X ) << 48 | (long)(CLayout.PLATFORM_MID_BUTTON2_Y ) << 32 | (long)(CLayout.PLATFORM_MID_BUTTON2_WIDTH ) << 16 | (long)(CLayout.PLATFORM_MID_BUTTON2_HEIGHT ));


	//Story TextBox
	internal const int STORY_TEXTBOX_X = 42;
	internal const int STORY_TEXTBOX_WIDTH = 716;
	/// <summary>
	/// The story text fills y 52 to 428, exactly the gap between the top bar's bottom and the
	/// bottom bar's top. It uses the list area's x span, 42 to 758.
	/// </summary>
	internal const int STORY_TEXTBOX_Y = 52;
	internal const int STORY_TEXTBOX_HEIGHT = 376;
	internal const long STORY_TEXTBOX = ((long)(CLayout.STORY_TEXTBOX_X ) << 48 | (long)(CLayout.STORY_TEXTBOX_Y ) << 32 | (long)(CLayout.STORY_TEXTBOX_WIDTH ) << 16 | (long)(CLayout.STORY_TEXTBOX_HEIGHT ));


	// Backgrounds
	internal const int BG_X = 0;
	/// <summary>
	/// These are the same four values as PLATFORM_BG, so BG and PLATFORM_BG pack to the same long,
	/// 52429280. A comparison of packed values cannot tell them apart.
	/// </summary>
	internal const int BG_WIDTH = 800;
	internal const int BG_Y = 0;
	internal const int BG_HEIGHT = 480;
	internal const long BG = ((long)(CLayout.BG_X ) << 48 | (long)(CLayout.BG_Y ) << 32 | (long)(CLayout.BG_WIDTH ) << 16 | (long)(CLayout.BG_HEIGHT ));

	// Headers
	internal const int HEADER_BAR_X = 0;
	internal const int HEADER_BAR_WIDTH = 800;
	internal const int HEADER_BAR_Y = 0;
	/// <summary>
	/// The header bar spans y 0 to 70. HEADER_CONTENT is inset 5 on the left and right and 3 at the
	/// top, but ends at 70, flush with the bar's bottom.
	/// </summary>
	internal const int HEADER_BAR_HEIGHT = 70;
	internal const long HEADER_BAR = ((long)(CLayout.HEADER_BAR_X ) << 48 | (long)(CLayout.HEADER_BAR_Y ) << 32 | (long)(CLayout.HEADER_BAR_WIDTH ) << 16 | (long)(CLayout.HEADER_BAR_HEIGHT ));

	internal const int HEADER_CONTENT_X = 5;
	internal const int HEADER_CONTENT_WIDTH = 790;
	internal const int HEADER_CONTENT_Y = 3;
	internal const int HEADER_CONTENT_HEIGHT = 67;
	internal const long HEADER_CONTENT = ((long)(CLayout.HEADER_CONTENT_X ) << 48 | (long)(CLayout.HEADER_CONTENT_Y ) << 32 | (long)(CLayout.HEADER_CONTENT_WIDTH ) << 16 | (long)(CLayout.HEADER_CONTENT_HEIGHT ));

	// Softkeys
	internal const int TOP_SOFTKEY_BAR_X = 0;
	internal const int TOP_SOFTKEY_BAR_WIDTH = 800;
	internal const int TOP_SOFTKEY_BAR_Y = 0;
	/// <summary>
	/// This top softkey bar is 84 tall, 32 more than PLATFORM_TOP_SOFTKEY_BAR. Its buttons span x
	/// 10 to 790 and y 3 to 75.
	/// </summary>
	internal const int TOP_SOFTKEY_BAR_HEIGHT = 84;
	internal const long TOP_SOFTKEY_BAR = ((long)(CLayout.TOP_SOFTKEY_BAR_X ) << 48 | (long)(CLayout.TOP_SOFTKEY_BAR_Y ) << 32 | (long)(CLayout.TOP_SOFTKEY_BAR_WIDTH ) << 16 | (long)(CLayout.TOP_SOFTKEY_BAR_HEIGHT ));

	internal const int TOP_SOFTKEY_BUTTONS_X = 10;
	internal const int TOP_SOFTKEY_BUTTONS_WIDTH = 780;
	internal const int TOP_SOFTKEY_BUTTONS_Y = 3;
	internal const int TOP_SOFTKEY_BUTTONS_HEIGHT = 72;
	internal const long TOP_SOFTKEY_BUTTONS = ((long)(CLayout.TOP_SOFTKEY_BUTTONS_X ) << 48 | (long)(CLayout.TOP_SOFTKEY_BUTTONS_Y ) << 32 | (long)(CLayout.TOP_SOFTKEY_BUTTONS_WIDTH ) << 16 | (long)(CLayout.TOP_SOFTKEY_BUTTONS_HEIGHT ));

	internal const int BOTTOM_SOFTKEY_BAR_X = 0;
	internal const int BOTTOM_SOFTKEY_BAR_WIDTH = 800;
	/// <summary>
	/// 398 + 82 = 480, so the bar is flush with the screen bottom. Its buttons span y 403 to 475, 5
	/// pixels in at top and bottom.
	/// </summary>
	internal const int BOTTOM_SOFTKEY_BAR_Y = 398;
	internal const int BOTTOM_SOFTKEY_BAR_HEIGHT = 82;
	internal const long BOTTOM_SOFTKEY_BAR = ((long)(CLayout.BOTTOM_SOFTKEY_BAR_X ) << 48 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_Y ) << 32 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_WIDTH ) << 16 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_HEIGHT ));

	internal const int BOTTOM_SOFTKEY_BUTTONS_X = 10;
	internal const int BOTTOM_SOFTKEY_BUTTONS_WIDTH = 780;
	internal const int BOTTOM_SOFTKEY_BUTTONS_Y = 403;
	internal const int BOTTOM_SOFTKEY_BUTTONS_HEIGHT = 72;
	internal const long BOTTOM_SOFTKEY_BUTTONS = ((long)(CLayout.BOTTOM_SOFTKEY_BUTTONS_X ) << 48 | (long)(CLayout.BOTTOM_SOFTKEY_BUTTONS_Y ) << 32 | (long)(CLayout.BOTTOM_SOFTKEY_BUTTONS_WIDTH ) << 16 | (long)(CLayout.BOTTOM_SOFTKEY_BUTTONS_HEIGHT ));

	internal const int SOFTKEY_BUTTON_X = 468;
	/// <summary>
	/// The softkey button spans x 468 to 759. Its label, 491 to 737, is inset 23 on the left and 22
	/// on the right but keeps the same y 403 and height 72, so label and button share one vertical
	/// band.
	/// </summary>
	internal const int SOFTKEY_BUTTON_WIDTH = 291;
	internal const int SOFTKEY_BUTTON_Y = 403;
	internal const int SOFTKEY_BUTTON_HEIGHT = 72;
	internal const long SOFTKEY_BUTTON = ((long)(CLayout.SOFTKEY_BUTTON_X ) << 48 | (long)(CLayout.SOFTKEY_BUTTON_Y ) << 32 | (long)(CLayout.SOFTKEY_BUTTON_WIDTH ) << 16 | (long)(CLayout.SOFTKEY_BUTTON_HEIGHT ));

	internal const int SOFTKEY_BUTTON_LABEL_X = 491;
	internal const int SOFTKEY_BUTTON_LABEL_WIDTH = 246;
	internal const int SOFTKEY_BUTTON_LABEL_Y = 403;
	internal const int SOFTKEY_BUTTON_LABEL_HEIGHT = 72;
	internal const long SOFTKEY_BUTTON_LABEL = ((long)(CLayout.SOFTKEY_BUTTON_LABEL_X ) << 48 | (long)(CLayout.SOFTKEY_BUTTON_LABEL_Y ) << 32 | (long)(CLayout.SOFTKEY_BUTTON_LABEL_WIDTH ) << 16 | (long)(CLayout.SOFTKEY_BUTTON_LABEL_HEIGHT ));

	internal const int SOFTKEY_MID_BUTTON1_X = 263;
	/// <summary>
	/// SOFTKEY_MID_BUTTON1 and SOFTKEY_MID_BUTTON2 carry identical values (x 263 to 554, y 398 to
	/// 470), so their packed longs are equal. They start at the bottom bar's top, 398, not at the
	/// 403 used by the other bottom softkeys.
	/// </summary>
	internal const int SOFTKEY_MID_BUTTON1_WIDTH = 291;
	internal const int SOFTKEY_MID_BUTTON1_Y = 398;
	internal const int SOFTKEY_MID_BUTTON1_HEIGHT = 72;
	internal const long SOFTKEY_MID_BUTTON1 = ((long)(CLayout.SOFTKEY_MID_BUTTON1_X ) << 48 | (long)(CLayout.SOFTKEY_MID_BUTTON1_Y ) << 32 | (long)(CLayout.SOFTKEY_MID_BUTTON1_WIDTH ) << 16 | (long)(CLayout.SOFTKEY_MID_BUTTON1_HEIGHT ));

	internal const int SOFTKEY_MID_BUTTON2_X = 263;
	internal const int SOFTKEY_MID_BUTTON2_WIDTH = 291;
	internal const int SOFTKEY_MID_BUTTON2_Y = 398;
	internal const int SOFTKEY_MID_BUTTON2_HEIGHT = 72;
	internal const long SOFTKEY_MID_BUTTON2 = ((long)(CLayout.SOFTKEY_MID_BUTTON2_X ) << 48 | (long)(CLayout.SOFTKEY_MID_BUTTON2_Y ) << 32 | (long)(CLayout.SOFTKEY_MID_BUTTON2_WIDTH ) << 16 | (long)(CLayout.SOFTKEY_MID_BUTTON2_HEIGHT ));

	// Medium menu
	internal const int MAIN_MENU_X = 393;
	/// <summary>
	/// The medium menu covers x 393 to 799 at full height, one pixel short of the right edge.
	/// MAIN_MENU_ITEMS repeats exactly these values and packs to the same long.
	/// </summary>
	internal const int MAIN_MENU_WIDTH = 406;
	internal const int MAIN_MENU_Y = 0;
	internal const int MAIN_MENU_HEIGHT = 480;
	internal const long MAIN_MENU = ((long)(CLayout.MAIN_MENU_X ) << 48 | (long)(CLayout.MAIN_MENU_Y ) << 32 | (long)(CLayout.MAIN_MENU_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_HEIGHT ));

	internal const int MAIN_MENU_UP_X = 448;
	/// <summary>
	/// The up control spans x 448 to 522 and y 5 to 52. The down control shares that X and width
	/// but is 59 tall, spanning y 350 to 409.
	/// </summary>
	internal const int MAIN_MENU_UP_WIDTH = 74;
	internal const int MAIN_MENU_UP_Y = 5;
	internal const int MAIN_MENU_UP_HEIGHT = 47;
	internal const long MAIN_MENU_UP = ((long)(CLayout.MAIN_MENU_UP_X ) << 48 | (long)(CLayout.MAIN_MENU_UP_Y ) << 32 | (long)(CLayout.MAIN_MENU_UP_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_UP_HEIGHT ));

	internal const int MAIN_MENU_DOWN_X = 448;
	internal const int MAIN_MENU_DOWN_WIDTH = 74;
	internal const int MAIN_MENU_DOWN_Y = 350;
	internal const int MAIN_MENU_DOWN_HEIGHT = 59;
	internal const long MAIN_MENU_DOWN = ((long)(CLayout.MAIN_MENU_DOWN_X ) << 48 | (long)(CLayout.MAIN_MENU_DOWN_Y ) << 32 | (long)(CLayout.MAIN_MENU_DOWN_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_DOWN_HEIGHT ));

	internal const int MAIN_MENU_ITEMS_X = 393;
	internal const int MAIN_MENU_ITEMS_WIDTH = 406;
	internal const int MAIN_MENU_ITEMS_Y = 0;
	internal const int MAIN_MENU_ITEMS_HEIGHT = 480;
	internal const long MAIN_MENU_ITEMS = ((long)(CLayout.MAIN_MENU_ITEMS_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEMS_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEMS_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEMS_HEIGHT ));

	internal const int MAIN_MENU_ITEM_X = 398;
	/// <summary>
	/// A single item spans x 398 to 799 and y 88 to 164. Its button starts further right, at 445,
	/// and is 72 tall, ending at 160, 4 above the item's bottom.
	/// </summary>
	internal const int MAIN_MENU_ITEM_WIDTH = 401;
	internal const int MAIN_MENU_ITEM_Y = 88;
	internal const int MAIN_MENU_ITEM_HEIGHT = 76;
	internal const long MAIN_MENU_ITEM = ((long)(CLayout.MAIN_MENU_ITEM_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_HEIGHT ));

	internal const int MAIN_MENU_ITEM_BUTTON_X = 445;
	internal const int MAIN_MENU_ITEM_BUTTON_WIDTH = 354;
	internal const int MAIN_MENU_ITEM_BUTTON_Y = 88;
	internal const int MAIN_MENU_ITEM_BUTTON_HEIGHT = 72;
	internal const long MAIN_MENU_ITEM_BUTTON = ((long)(CLayout.MAIN_MENU_ITEM_BUTTON_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_HEIGHT ));

	/// <summary>
	/// The content starts at x 321, 72 pixels left of MAIN_MENU_X at 393. It ends at 777, one pixel
	/// past the scroll indicator's left edge at 776. The double-height content uses the same X and
	/// width.
	/// </summary>
	internal const int MAIN_MENU_ITEM_CONTENT_X = 321;
	internal const int MAIN_MENU_ITEM_CONTENT_WIDTH = 456;
	internal const int MAIN_MENU_ITEM_CONTENT_Y = 88;
	internal const int MAIN_MENU_ITEM_CONTENT_HEIGHT = 72;
	internal const long MAIN_MENU_ITEM_CONTENT = ((long)(CLayout.MAIN_MENU_ITEM_CONTENT_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_HEIGHT ));

	internal const int MAIN_MENU_ITEM_DOUBLE_X = 396;
	/// <summary>
	/// The double item spans y 58 to 220 (height 162). Its button and content both run y 60 to 205,
	/// 2 pixels below its top and 15 above its bottom.
	/// </summary>
	internal const int MAIN_MENU_ITEM_DOUBLE_WIDTH = 403;
	internal const int MAIN_MENU_ITEM_DOUBLE_Y = 58;
	internal const int MAIN_MENU_ITEM_DOUBLE_HEIGHT = 162;
	internal const long MAIN_MENU_ITEM_DOUBLE = ((long)(CLayout.MAIN_MENU_ITEM_DOUBLE_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_DOUBLE_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_DOUBLE_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_DOUBLE_HEIGHT ));

	internal const int MAIN_MENU_ITEM_BUTTON_DOUBLE_X = 395;
	internal const int MAIN_MENU_ITEM_BUTTON_DOUBLE_WIDTH = 404;
	internal const int MAIN_MENU_ITEM_BUTTON_DOUBLE_Y = 60;
	internal const int MAIN_MENU_ITEM_BUTTON_DOUBLE_HEIGHT = 145;
	internal const long MAIN_MENU_ITEM_BUTTON_DOUBLE = ((long)(CLayout.MAIN_MENU_ITEM_BUTTON_DOUBLE_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_DOUBLE_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_DOUBLE_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_BUTTON_DOUBLE_HEIGHT ));

	internal const int MAIN_MENU_ITEM_CONTENT_DOUBLE_X = 321;
	internal const int MAIN_MENU_ITEM_CONTENT_DOUBLE_WIDTH = 456;
	internal const int MAIN_MENU_ITEM_CONTENT_DOUBLE_Y = 60;
	internal const int MAIN_MENU_ITEM_CONTENT_DOUBLE_HEIGHT = 145;
	internal const long MAIN_MENU_ITEM_CONTENT_DOUBLE = ((long)(CLayout.MAIN_MENU_ITEM_CONTENT_DOUBLE_X ) << 48 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_DOUBLE_Y ) << 32 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_DOUBLE_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_ITEM_CONTENT_DOUBLE_HEIGHT ));

	/// <summary>
	/// The scroll indicator spans x 776 to 799 and y 58 to 370. Its top equals
	/// MAIN_MENU_ITEM_DOUBLE_Y, and its right edge matches the menu's at 799.
	/// </summary>
	internal const int MAIN_MENU_SCROLL_INDICATOR_X = 776;
	internal const int MAIN_MENU_SCROLL_INDICATOR_WIDTH = 23;
	internal const int MAIN_MENU_SCROLL_INDICATOR_Y = 58;
	internal const int MAIN_MENU_SCROLL_INDICATOR_HEIGHT = 312;
	internal const long MAIN_MENU_SCROLL_INDICATOR = ((long)(CLayout.MAIN_MENU_SCROLL_INDICATOR_X ) << 48 | (long)(CLayout.MAIN_MENU_SCROLL_INDICATOR_Y ) << 32 | (long)(CLayout.MAIN_MENU_SCROLL_INDICATOR_WIDTH ) << 16 | (long)(CLayout.MAIN_MENU_SCROLL_INDICATOR_HEIGHT ));

	// Small menu
	internal const int SMALL_MAIN_MENU_X = 256;
	/// <summary>
	/// The small menu spans x 256 to 797 and y 61 to 429. Its background keeps X, Y and height but
	/// is 17 narrower, ending at 780.
	/// </summary>
	internal const int SMALL_MAIN_MENU_WIDTH = 541;
	internal const int SMALL_MAIN_MENU_Y = 61;
	internal const int SMALL_MAIN_MENU_HEIGHT = 368;
	internal const long SMALL_MAIN_MENU = ((long)(CLayout.SMALL_MAIN_MENU_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_HEIGHT ));

	internal const int SMALL_MAIN_MENU_BG_X = 256;
	internal const int SMALL_MAIN_MENU_BG_WIDTH = 524;
	internal const int SMALL_MAIN_MENU_BG_Y = 61;
	internal const int SMALL_MAIN_MENU_BG_HEIGHT = 368;
	internal const long SMALL_MAIN_MENU_BG = ((long)(CLayout.SMALL_MAIN_MENU_BG_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_BG_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_BG_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_BG_HEIGHT ));

	internal const int SMALL_MAIN_MENU_UP_X = 515;
	internal const int SMALL_MAIN_MENU_UP_WIDTH = 85;
	/// <summary>
	/// The up control (y 73 to 119) and the down control (y 318 to 364) share x 515 to 600. The
	/// items band runs y 128 to 367, so the down control's span lies within that band.
	/// </summary>
	internal const int SMALL_MAIN_MENU_UP_Y = 73;
	internal const int SMALL_MAIN_MENU_UP_HEIGHT = 46;
	internal const long SMALL_MAIN_MENU_UP = ((long)(CLayout.SMALL_MAIN_MENU_UP_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_UP_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_UP_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_UP_HEIGHT ));

	internal const int SMALL_MAIN_MENU_DOWN_X = 515;
	internal const int SMALL_MAIN_MENU_DOWN_WIDTH = 85;
	internal const int SMALL_MAIN_MENU_DOWN_Y = 318;
	internal const int SMALL_MAIN_MENU_DOWN_HEIGHT = 46;
	internal const long SMALL_MAIN_MENU_DOWN = ((long)(CLayout.SMALL_MAIN_MENU_DOWN_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_DOWN_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_DOWN_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_DOWN_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEMS_X = 256;
	internal const int SMALL_MAIN_MENU_ITEMS_WIDTH = 521;
	internal const int SMALL_MAIN_MENU_ITEMS_Y = 128;
	internal const int SMALL_MAIN_MENU_ITEMS_HEIGHT = 239;
	internal const long SMALL_MAIN_MENU_ITEMS = ((long)(CLayout.SMALL_MAIN_MENU_ITEMS_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEMS_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEMS_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEMS_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_X = 331;
	/// <summary>
	/// A small item spans x 331 to 765 and y 213 to 289. Its icon, at x 316 to 372, starts 15 left
	/// of the item; its button runs 390 to 775. Icon and button do not overlap (372 &lt; 390), and
	/// both span y 216 to 284.
	/// </summary>
	internal const int SMALL_MAIN_MENU_ITEM_WIDTH = 434;
	internal const int SMALL_MAIN_MENU_ITEM_Y = 213;
	internal const int SMALL_MAIN_MENU_ITEM_HEIGHT = 76;
	internal const long SMALL_MAIN_MENU_ITEM = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_X = 390;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_WIDTH = 385;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_Y = 216;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_HEIGHT = 68;
	internal const long SMALL_MAIN_MENU_ITEM_BUTTON = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_X = 341;
	/// <summary>
	/// The content spans x 341 to 767 and y 213 to 287, 10 in from the item's left edge and 2 short
	/// of its bottom.
	/// </summary>
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_WIDTH = 426;
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_Y = 213;
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_HEIGHT = 74;
	internal const long SMALL_MAIN_MENU_ITEM_CONTENT = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_ICON_X = 316;
	internal const int SMALL_MAIN_MENU_ITEM_ICON_WIDTH = 56;
	internal const int SMALL_MAIN_MENU_ITEM_ICON_Y = 216;
	internal const int SMALL_MAIN_MENU_ITEM_ICON_HEIGHT = 68;
	internal const long SMALL_MAIN_MENU_ITEM_ICON = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_DOUBLE_X = 341;
	/// <summary>
	/// The double item spans x 341 to 775 and y 181 to 327. The double button, y 191 to 312, lies
	/// inside it, and the double content covers the full 181 to 327.
	/// </summary>
	internal const int SMALL_MAIN_MENU_ITEM_DOUBLE_WIDTH = 434;
	internal const int SMALL_MAIN_MENU_ITEM_DOUBLE_Y = 181;
	internal const int SMALL_MAIN_MENU_ITEM_DOUBLE_HEIGHT = 146;
	internal const long SMALL_MAIN_MENU_ITEM_DOUBLE = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_DOUBLE_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_DOUBLE_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_DOUBLE_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_DOUBLE_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_X = 390;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_WIDTH = 385;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_Y = 191;
	internal const int SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_HEIGHT = 121;
	internal const long SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_BUTTON_DOUBLE_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_X = 341;
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_WIDTH = 426;
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_Y = 181;
	internal const int SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_HEIGHT = 146;
	internal const long SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_CONTENT_DOUBLE_HEIGHT ));

	internal const int SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_X = 316;
	/// <summary>
	/// SMALL_MAIN_MENU_ITEM_ICON_DOUBLE repeats SMALL_MAIN_MENU_ITEM_ICON exactly (316, 216, 56,
	/// 68), so both pack to the same long. The icon stays at y 216 to 284 even for the taller
	/// double item.
	/// </summary>
	internal const int SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_WIDTH = 56;
	internal const int SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_Y = 216;
	internal const int SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_HEIGHT = 68;
	internal const long SMALL_MAIN_MENU_ITEM_ICON_DOUBLE = ((long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_ITEM_ICON_DOUBLE_HEIGHT ));

	internal const int SMALL_MAIN_MENU_SCROLL_INDICATOR_X = 755;
	/// <summary>
	/// The indicator spans x 755 to 775 and y 121 to 317. Its right edge, 775, equals the right
	/// edge of the small item buttons.
	/// </summary>
	internal const int SMALL_MAIN_MENU_SCROLL_INDICATOR_WIDTH = 20;
	internal const int SMALL_MAIN_MENU_SCROLL_INDICATOR_Y = 121;
	internal const int SMALL_MAIN_MENU_SCROLL_INDICATOR_HEIGHT = 196;
	internal const long SMALL_MAIN_MENU_SCROLL_INDICATOR = ((long)(CLayout.SMALL_MAIN_MENU_SCROLL_INDICATOR_X ) << 48 | (long)(CLayout.SMALL_MAIN_MENU_SCROLL_INDICATOR_Y ) << 32 | (long)(CLayout.SMALL_MAIN_MENU_SCROLL_INDICATOR_WIDTH ) << 16 | (long)(CLayout.SMALL_MAIN_MENU_SCROLL_INDICATOR_HEIGHT ));

	// Full list box
	internal const int FULL_LIST_BOX_X = 350;
	/// <summary>
	/// The full list box spans x 350 to 792 over the whole height. Its background is inset to 361
	/// to 780.
	/// </summary>
	internal const int FULL_LIST_BOX_WIDTH = 442;
	internal const int FULL_LIST_BOX_Y = 0;
	internal const int FULL_LIST_BOX_HEIGHT = 480;
	internal const long FULL_LIST_BOX = ((long)(CLayout.FULL_LIST_BOX_X ) << 48 | (long)(CLayout.FULL_LIST_BOX_Y ) << 32 | (long)(CLayout.FULL_LIST_BOX_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_BOX_HEIGHT ));

	internal const int FULL_LIST_BOX_BG_X = 361;
	internal const int FULL_LIST_BOX_BG_WIDTH = 419;
	internal const int FULL_LIST_BOX_BG_Y = 0;
	internal const int FULL_LIST_BOX_BG_HEIGHT = 480;
	internal const long FULL_LIST_BOX_BG = ((long)(CLayout.FULL_LIST_BOX_BG_X ) << 48 | (long)(CLayout.FULL_LIST_BOX_BG_Y ) << 32 | (long)(CLayout.FULL_LIST_BOX_BG_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_BOX_BG_HEIGHT ));

	internal const int FULL_LIST_BOX_UP_X = 543;
	/// <summary>
	/// The up control (y 103 to 149) and the down control (y 330 to 375) share x 543 to 595, centre
	/// 569.
	/// </summary>
	internal const int FULL_LIST_BOX_UP_WIDTH = 52;
	internal const int FULL_LIST_BOX_UP_Y = 103;
	internal const int FULL_LIST_BOX_UP_HEIGHT = 46;
	internal const long FULL_LIST_BOX_UP = ((long)(CLayout.FULL_LIST_BOX_UP_X ) << 48 | (long)(CLayout.FULL_LIST_BOX_UP_Y ) << 32 | (long)(CLayout.FULL_LIST_BOX_UP_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_BOX_UP_HEIGHT ));

	internal const int FULL_LIST_BOX_DOWN_X = 543;
	internal const int FULL_LIST_BOX_DOWN_WIDTH = 52;
	internal const int FULL_LIST_BOX_DOWN_Y = 330;
	internal const int FULL_LIST_BOX_DOWN_HEIGHT = 45;
	internal const long FULL_LIST_BOX_DOWN = ((long)(CLayout.FULL_LIST_BOX_DOWN_X ) << 48 | (long)(CLayout.FULL_LIST_BOX_DOWN_Y ) << 32 | (long)(CLayout.FULL_LIST_BOX_DOWN_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_BOX_DOWN_HEIGHT ));

	internal const int FULL_LIST_ITEMS_X = 350;
	internal const int FULL_LIST_ITEMS_WIDTH = 442;
	/// <summary>
	/// The items band starts at y 100 and runs 380 pixels to reach 480, the bottom of the screen.
	/// </summary>
	internal const int FULL_LIST_ITEMS_Y = 100;
	internal const int FULL_LIST_ITEMS_HEIGHT = 380;
	internal const long FULL_LIST_ITEMS = ((long)(CLayout.FULL_LIST_ITEMS_X ) << 48 | (long)(CLayout.FULL_LIST_ITEMS_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEMS_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEMS_HEIGHT ));

	internal const int FULL_LIST_ITEM_X = 350;
	/// <summary>
	/// A row spans x 350 to 785 and y 188 to 260. The left column (376 to 405) and right column
	/// (730 to 759) are 82 tall from 178, 10 above the row. The content fills 405 to 730, exactly
	/// between them.
	/// </summary>
	internal const int FULL_LIST_ITEM_WIDTH = 435;
	internal const int FULL_LIST_ITEM_Y = 188;
	internal const int FULL_LIST_ITEM_HEIGHT = 72;
	internal const long FULL_LIST_ITEM = ((long)(CLayout.FULL_LIST_ITEM_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_HEIGHT ));

	internal const int FULL_LIST_ITEM_LEFT_X = 376;
	internal const int FULL_LIST_ITEM_LEFT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_LEFT_Y = 178;
	internal const int FULL_LIST_ITEM_LEFT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_LEFT = ((long)(CLayout.FULL_LIST_ITEM_LEFT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_LEFT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_LEFT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_LEFT_HEIGHT ));

	internal const int FULL_LIST_ITEM_ICON_LEFT_X = 376;
	/// <summary>
	/// ICON_LEFT repeats FULL_LIST_ITEM_LEFT, and ICON_RIGHT repeats FULL_LIST_ITEM_RIGHT, value
	/// for value, so each pair packs to the same long.
	/// </summary>
	internal const int FULL_LIST_ITEM_ICON_LEFT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_ICON_LEFT_Y = 178;
	internal const int FULL_LIST_ITEM_ICON_LEFT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_ICON_LEFT = ((long)(CLayout.FULL_LIST_ITEM_ICON_LEFT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_ICON_LEFT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_ICON_LEFT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_ICON_LEFT_HEIGHT ));

	internal const int FULL_LIST_ITEM_RIGHT_X = 730;
	internal const int FULL_LIST_ITEM_RIGHT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_RIGHT_Y = 178;
	internal const int FULL_LIST_ITEM_RIGHT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_RIGHT = ((long)(CLayout.FULL_LIST_ITEM_RIGHT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_RIGHT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_RIGHT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_RIGHT_HEIGHT ));

	internal const int FULL_LIST_ITEM_ICON_RIGHT_X = 730;
	internal const int FULL_LIST_ITEM_ICON_RIGHT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_ICON_RIGHT_Y = 178;
	internal const int FULL_LIST_ITEM_ICON_RIGHT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_ICON_RIGHT = ((long)(CLayout.FULL_LIST_ITEM_ICON_RIGHT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_ICON_RIGHT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_ICON_RIGHT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_ICON_RIGHT_HEIGHT ));

	internal const int FULL_LIST_ITEM_CONTENT_X = 405;
	/// <summary>
	/// Content width 325 = 730 - 405: it starts where the left column ends and stops where the
	/// right column starts.
	/// </summary>
	internal const int FULL_LIST_ITEM_CONTENT_WIDTH = 325;
	internal const int FULL_LIST_ITEM_CONTENT_Y = 188;
	internal const int FULL_LIST_ITEM_CONTENT_HEIGHT = 72;
	internal const long FULL_LIST_ITEM_CONTENT = ((long)(CLayout.FULL_LIST_ITEM_CONTENT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_HEIGHT ));

	internal const int FULL_LIST_ITEM_DOUBLE_X = 370;
	/// <summary>
	/// The double row spans x 370 to 760 and y 148 to 299. Its content, y 150 to 295, keeps the
	/// single row's X and width.
	/// </summary>
	internal const int FULL_LIST_ITEM_DOUBLE_WIDTH = 390;
	internal const int FULL_LIST_ITEM_DOUBLE_Y = 148;
	internal const int FULL_LIST_ITEM_DOUBLE_HEIGHT = 151;
	internal const long FULL_LIST_ITEM_DOUBLE = ((long)(CLayout.FULL_LIST_ITEM_DOUBLE_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_DOUBLE_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_DOUBLE_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_DOUBLE_HEIGHT ));

	internal const int FULL_LIST_ITEM_CONTENT_DOUBLE_X = 405;
	internal const int FULL_LIST_ITEM_CONTENT_DOUBLE_WIDTH = 325;
	internal const int FULL_LIST_ITEM_CONTENT_DOUBLE_Y = 150;
	internal const int FULL_LIST_ITEM_CONTENT_DOUBLE_HEIGHT = 145;
	internal const long FULL_LIST_ITEM_CONTENT_DOUBLE = ((long)(CLayout.FULL_LIST_ITEM_CONTENT_DOUBLE_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_DOUBLE_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_DOUBLE_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_CONTENT_DOUBLE_HEIGHT ));

	internal const int FULL_LIST_ITEM_ICON_DOUBLE_LEFT_X = 376;
	/// <summary>
	/// The double icons copy the single row's position (y 178 to 260) rather than spanning the
	/// double row's 148 to 299, and pack to the same longs as the single icons.
	/// </summary>
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_LEFT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_LEFT_Y = 178;
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_LEFT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_ICON_DOUBLE_LEFT = ((long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_LEFT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_LEFT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_LEFT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_LEFT_HEIGHT ));

	internal const int FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_X = 730;
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_WIDTH = 29;
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_Y = 178;
	internal const int FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_HEIGHT = 82;
	internal const long FULL_LIST_ITEM_ICON_DOUBLE_RIGHT = ((long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_X ) << 48 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_Y ) << 32 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_ITEM_ICON_DOUBLE_RIGHT_HEIGHT ));

	internal const int FULL_LIST_SCROLL_INDICATOR_X = 740;
	/// <summary>
	/// The indicator, x 740 to 749, lies inside the right column's 730 to 759. It spans y 148 to
	/// 330, from the double row's top to the down control's top.
	/// </summary>
	internal const int FULL_LIST_SCROLL_INDICATOR_WIDTH = 9;
	internal const int FULL_LIST_SCROLL_INDICATOR_Y = 148;
	internal const int FULL_LIST_SCROLL_INDICATOR_HEIGHT = 182;
	internal const long FULL_LIST_SCROLL_INDICATOR = ((long)(CLayout.FULL_LIST_SCROLL_INDICATOR_X ) << 48 | (long)(CLayout.FULL_LIST_SCROLL_INDICATOR_Y ) << 32 | (long)(CLayout.FULL_LIST_SCROLL_INDICATOR_WIDTH ) << 16 | (long)(CLayout.FULL_LIST_SCROLL_INDICATOR_HEIGHT ));

	// List box
	internal const int LIST_BOX_X = 90;
	/// <summary>
	/// The list box spans x 90 to 710 (centred, since 800 - 710 = 90) and y 243 to 404. Its
	/// background is inset 15 on each side, to 105 to 695.
	/// </summary>
	internal const int LIST_BOX_WIDTH = 620;
	internal const int LIST_BOX_Y = 243;
	internal const int LIST_BOX_HEIGHT = 161;
	internal const long LIST_BOX = ((long)(CLayout.LIST_BOX_X ) << 48 | (long)(CLayout.LIST_BOX_Y ) << 32 | (long)(CLayout.LIST_BOX_WIDTH ) << 16 | (long)(CLayout.LIST_BOX_HEIGHT ));

	internal const int LIST_BOX_BG_X = 105;
	internal const int LIST_BOX_BG_WIDTH = 590;
	internal const int LIST_BOX_BG_Y = 243;
	internal const int LIST_BOX_BG_HEIGHT = 161;
	internal const long LIST_BOX_BG = ((long)(CLayout.LIST_BOX_BG_X ) << 48 | (long)(CLayout.LIST_BOX_BG_Y ) << 32 | (long)(CLayout.LIST_BOX_BG_WIDTH ) << 16 | (long)(CLayout.LIST_BOX_BG_HEIGHT ));

	internal const int LIST_BOX_UP_X = 358;
	/// <summary>
	/// The up control (y 243 to 290) starts at the box top, and the down control (y 355 to 404)
	/// ends at the box bottom. Both span x 358 to 445.
	/// </summary>
	internal const int LIST_BOX_UP_WIDTH = 87;
	internal const int LIST_BOX_UP_Y = 243;
	internal const int LIST_BOX_UP_HEIGHT = 47;
	internal const long LIST_BOX_UP = ((long)(CLayout.LIST_BOX_UP_X ) << 48 | (long)(CLayout.LIST_BOX_UP_Y ) << 32 | (long)(CLayout.LIST_BOX_UP_WIDTH ) << 16 | (long)(CLayout.LIST_BOX_UP_HEIGHT ));

	internal const int LIST_BOX_DOWN_X = 358;
	internal const int LIST_BOX_DOWN_WIDTH = 87;
	internal const int LIST_BOX_DOWN_Y = 355;
	internal const int LIST_BOX_DOWN_HEIGHT = 49;
	internal const long LIST_BOX_DOWN = ((long)(CLayout.LIST_BOX_DOWN_X ) << 48 | (long)(CLayout.LIST_BOX_DOWN_Y ) << 32 | (long)(CLayout.LIST_BOX_DOWN_WIDTH ) << 16 | (long)(CLayout.LIST_BOX_DOWN_HEIGHT ));

	internal const int LIST_ITEMS_X = 90;
	internal const int LIST_ITEMS_WIDTH = 620;
	/// <summary>
	/// The items band spans y 295 to 350. LIST_SCROLL_INDICATOR uses the same Y and height.
	/// </summary>
	internal const int LIST_ITEMS_Y = 295;
	internal const int LIST_ITEMS_HEIGHT = 55;
	internal const long LIST_ITEMS = ((long)(CLayout.LIST_ITEMS_X ) << 48 | (long)(CLayout.LIST_ITEMS_Y ) << 32 | (long)(CLayout.LIST_ITEMS_WIDTH ) << 16 | (long)(CLayout.LIST_ITEMS_HEIGHT ));

	internal const int LIST_ITEM_LEFT_X = 100;
	/// <summary>
	/// The left column (100 to 149) and right column (653 to 700) both span y 295 to 382. At 87
	/// tall, they extend past the 55-pixel items band.
	/// </summary>
	internal const int LIST_ITEM_LEFT_WIDTH = 49;
	internal const int LIST_ITEM_LEFT_Y = 295;
	internal const int LIST_ITEM_LEFT_HEIGHT = 87;
	internal const long LIST_ITEM_LEFT = ((long)(CLayout.LIST_ITEM_LEFT_X ) << 48 | (long)(CLayout.LIST_ITEM_LEFT_Y ) << 32 | (long)(CLayout.LIST_ITEM_LEFT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_LEFT_HEIGHT ));

	internal const int LIST_ITEM_RIGHT_X = 653;
	internal const int LIST_ITEM_RIGHT_WIDTH = 47;
	internal const int LIST_ITEM_RIGHT_Y = 295;
	internal const int LIST_ITEM_RIGHT_HEIGHT = 87;
	internal const long LIST_ITEM_RIGHT = ((long)(CLayout.LIST_ITEM_RIGHT_X ) << 48 | (long)(CLayout.LIST_ITEM_RIGHT_Y ) << 32 | (long)(CLayout.LIST_ITEM_RIGHT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_RIGHT_HEIGHT ));

	internal const int LIST_ITEM_ICON_LEFT_X = 101;
	/// <summary>
	/// The icons are 56 tall at y 313 to 369, matching LIST_ITEM. The left icon spans 101 to 160
	/// and the right icon 643 to 699.
	/// </summary>
	internal const int LIST_ITEM_ICON_LEFT_WIDTH = 59;
	internal const int LIST_ITEM_ICON_LEFT_Y = 313;
	internal const int LIST_ITEM_ICON_LEFT_HEIGHT = 56;
	internal const long LIST_ITEM_ICON_LEFT = ((long)(CLayout.LIST_ITEM_ICON_LEFT_X ) << 48 | (long)(CLayout.LIST_ITEM_ICON_LEFT_Y ) << 32 | (long)(CLayout.LIST_ITEM_ICON_LEFT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_ICON_LEFT_HEIGHT ));

	internal const int LIST_ITEM_ICON_RIGHT_X = 643;
	internal const int LIST_ITEM_ICON_RIGHT_WIDTH = 56;
	internal const int LIST_ITEM_ICON_RIGHT_Y = 313;
	internal const int LIST_ITEM_ICON_RIGHT_HEIGHT = 56;
	internal const long LIST_ITEM_ICON_RIGHT = ((long)(CLayout.LIST_ITEM_ICON_RIGHT_X ) << 48 | (long)(CLayout.LIST_ITEM_ICON_RIGHT_Y ) << 32 | (long)(CLayout.LIST_ITEM_ICON_RIGHT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_ICON_RIGHT_HEIGHT ));

	internal const int LIST_ITEM_X = 90;
	internal const int LIST_ITEM_WIDTH = 620;
	internal const int LIST_ITEM_Y = 313;
	internal const int LIST_ITEM_HEIGHT = 56;
	internal const long LIST_ITEM = ((long)(CLayout.LIST_ITEM_X ) << 48 | (long)(CLayout.LIST_ITEM_Y ) << 32 | (long)(CLayout.LIST_ITEM_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_HEIGHT ));

	internal const int LIST_ITEM_CONTENT_X = 160;
	/// <summary>
	/// The content, x 160 to 644, starts where the left icon ends. Its right edge at 644 passes the
	/// right icon's left edge, 643, by one pixel.
	/// </summary>
	internal const int LIST_ITEM_CONTENT_WIDTH = 484;
	internal const int LIST_ITEM_CONTENT_Y = 313;
	internal const int LIST_ITEM_CONTENT_HEIGHT = 56;
	internal const long LIST_ITEM_CONTENT = ((long)(CLayout.LIST_ITEM_CONTENT_X ) << 48 | (long)(CLayout.LIST_ITEM_CONTENT_Y ) << 32 | (long)(CLayout.LIST_ITEM_CONTENT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_CONTENT_HEIGHT ));

	internal const int LIST_ITEM_DOUBLE_X = 90;
	/// <summary>
	/// The double item spans y 295 to 385 (90 tall). The double content spans x 158 to 644 and y
	/// 298 to 380, 3 inside the top and 5 inside the bottom.
	/// </summary>
	internal const int LIST_ITEM_DOUBLE_WIDTH = 620;
	internal const int LIST_ITEM_DOUBLE_Y = 295;
	internal const int LIST_ITEM_DOUBLE_HEIGHT = 90;
	internal const long LIST_ITEM_DOUBLE = ((long)(CLayout.LIST_ITEM_DOUBLE_X ) << 48 | (long)(CLayout.LIST_ITEM_DOUBLE_Y ) << 32 | (long)(CLayout.LIST_ITEM_DOUBLE_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_DOUBLE_HEIGHT ));

	internal const int LIST_ITEM_CONTENT_DOUBLE_X = 158;
	internal const int LIST_ITEM_CONTENT_DOUBLE_WIDTH = 486;
	internal const int LIST_ITEM_CONTENT_DOUBLE_Y = 298;
	internal const int LIST_ITEM_CONTENT_DOUBLE_HEIGHT = 82;
	internal const long LIST_ITEM_CONTENT_DOUBLE = ((long)(CLayout.LIST_ITEM_CONTENT_DOUBLE_X ) << 48 | (long)(CLayout.LIST_ITEM_CONTENT_DOUBLE_Y ) << 32 | (long)(CLayout.LIST_ITEM_CONTENT_DOUBLE_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_CONTENT_DOUBLE_HEIGHT ));

	internal const int LIST_ITEM_ICON_DOUBLE_LEFT_X = 100;
	/// <summary>
	/// The double icon rectangles copy LIST_ITEM_LEFT and LIST_ITEM_RIGHT exactly, so each pair
	/// packs to the same long.
	/// </summary>
	internal const int LIST_ITEM_ICON_DOUBLE_LEFT_WIDTH = 49;
	internal const int LIST_ITEM_ICON_DOUBLE_LEFT_Y = 295;
	internal const int LIST_ITEM_ICON_DOUBLE_LEFT_HEIGHT = 87;
	internal const long LIST_ITEM_ICON_DOUBLE_LEFT = ((long)(CLayout.LIST_ITEM_ICON_DOUBLE_LEFT_X ) << 48 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_LEFT_Y ) << 32 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_LEFT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_LEFT_HEIGHT ));

	internal const int LIST_ITEM_ICON_DOUBLE_RIGHT_X = 653;
	internal const int LIST_ITEM_ICON_DOUBLE_RIGHT_WIDTH = 47;
	internal const int LIST_ITEM_ICON_DOUBLE_RIGHT_Y = 295;
	internal const int LIST_ITEM_ICON_DOUBLE_RIGHT_HEIGHT = 87;
	internal const long LIST_ITEM_ICON_DOUBLE_RIGHT = ((long)(CLayout.LIST_ITEM_ICON_DOUBLE_RIGHT_X ) << 48 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_RIGHT_Y ) << 32 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_RIGHT_WIDTH ) << 16 | (long)(CLayout.LIST_ITEM_ICON_DOUBLE_RIGHT_HEIGHT ));

	internal const int LIST_SCROLL_INDICATOR_X = 670;
	/// <summary>
	/// The indicator spans x 670 to 685, inside the right column's 653 to 700.
	/// </summary>
	internal const int LIST_SCROLL_INDICATOR_WIDTH = 15;
	internal const int LIST_SCROLL_INDICATOR_Y = 295;
	internal const int LIST_SCROLL_INDICATOR_HEIGHT = 55;
	internal const long LIST_SCROLL_INDICATOR = ((long)(CLayout.LIST_SCROLL_INDICATOR_X ) << 48 | (long)(CLayout.LIST_SCROLL_INDICATOR_Y ) << 32 | (long)(CLayout.LIST_SCROLL_INDICATOR_WIDTH ) << 16 | (long)(CLayout.LIST_SCROLL_INDICATOR_HEIGHT ));

	// Summary
	internal const int SUMMARY_X = 73;
	/// <summary>
	/// The summary spans x 73 to 729 and y 100 to 230. Its side pieces sit flush with its edges:
	/// left 73 to 105 and right 695 to 729. Both span y 133 to 195, leaving 33 above and 35 below.
	/// </summary>
	internal const int SUMMARY_WIDTH = 656;
	internal const int SUMMARY_Y = 100;
	internal const int SUMMARY_HEIGHT = 130;
	internal const long SUMMARY = ((long)(CLayout.SUMMARY_X ) << 48 | (long)(CLayout.SUMMARY_Y ) << 32 | (long)(CLayout.SUMMARY_WIDTH ) << 16 | (long)(CLayout.SUMMARY_HEIGHT ));

	internal const int SUMMARY_RIGHT_X = 695;
	internal const int SUMMARY_RIGHT_WIDTH = 34;
	internal const int SUMMARY_RIGHT_Y = 133;
	internal const int SUMMARY_RIGHT_HEIGHT = 62;
	internal const long SUMMARY_RIGHT = ((long)(CLayout.SUMMARY_RIGHT_X ) << 48 | (long)(CLayout.SUMMARY_RIGHT_Y ) << 32 | (long)(CLayout.SUMMARY_RIGHT_WIDTH ) << 16 | (long)(CLayout.SUMMARY_RIGHT_HEIGHT ));

	internal const int SUMMARY_LEFT_X = 73;
	internal const int SUMMARY_LEFT_WIDTH = 32;
	internal const int SUMMARY_LEFT_Y = 133;
	internal const int SUMMARY_LEFT_HEIGHT = 62;
	internal const long SUMMARY_LEFT = ((long)(CLayout.SUMMARY_LEFT_X ) << 48 | (long)(CLayout.SUMMARY_LEFT_Y ) << 32 | (long)(CLayout.SUMMARY_LEFT_WIDTH ) << 16 | (long)(CLayout.SUMMARY_LEFT_HEIGHT ));

	internal const int SUMMARY_CONTENT_X = 110;
	/// <summary>
	/// The content, x 110 to 690, leaves 5 pixels to each side piece. Its y 113 to 219 is 13 below
	/// the summary top and 11 above its bottom.
	/// </summary>
	internal const int SUMMARY_CONTENT_WIDTH = 580;
	internal const int SUMMARY_CONTENT_Y = 113;
	internal const int SUMMARY_CONTENT_HEIGHT = 106;
	internal const long SUMMARY_CONTENT = ((long)(CLayout.SUMMARY_CONTENT_X ) << 48 | (long)(CLayout.SUMMARY_CONTENT_Y ) << 32 | (long)(CLayout.SUMMARY_CONTENT_WIDTH ) << 16 | (long)(CLayout.SUMMARY_CONTENT_HEIGHT ));

	internal const int LIST_SUMMARY_BOX_X = 73;
	/// <summary>
	/// The list summary box has the same horizontal span as SUMMARY but is taller, covering y 80 to
	/// 379.
	/// </summary>
	internal const int LIST_SUMMARY_BOX_WIDTH = 656;
	internal const int LIST_SUMMARY_BOX_Y = 80;
	internal const int LIST_SUMMARY_BOX_HEIGHT = 299;
	internal const long LIST_SUMMARY_BOX = ((long)(CLayout.LIST_SUMMARY_BOX_X ) << 48 | (long)(CLayout.LIST_SUMMARY_BOX_Y ) << 32 | (long)(CLayout.LIST_SUMMARY_BOX_WIDTH ) << 16 | (long)(CLayout.LIST_SUMMARY_BOX_HEIGHT ));

	// Text box
	internal const int TEXT_BOX_X = 125;
	/// <summary>
	/// The text box spans x 125 to 677 and y 108 to 424. The up control spans y 115 to 135, the
	/// down control 353 to 374, and the content 178 to 624 by 138 to 397. The content starts 3
	/// below the up control and reaches past the down control's top.
	/// </summary>
	internal const int TEXT_BOX_WIDTH = 552;
	internal const int TEXT_BOX_Y = 108;
	internal const int TEXT_BOX_HEIGHT = 316;
	internal const long TEXT_BOX = ((long)(CLayout.TEXT_BOX_X ) << 48 | (long)(CLayout.TEXT_BOX_Y ) << 32 | (long)(CLayout.TEXT_BOX_WIDTH ) << 16 | (long)(CLayout.TEXT_BOX_HEIGHT ));

	internal const int TEXT_BOX_UP_X = 383;
	internal const int TEXT_BOX_UP_WIDTH = 37;
	internal const int TEXT_BOX_UP_Y = 115;
	internal const int TEXT_BOX_UP_HEIGHT = 20;
	internal const long TEXT_BOX_UP = ((long)(CLayout.TEXT_BOX_UP_X ) << 48 | (long)(CLayout.TEXT_BOX_UP_Y ) << 32 | (long)(CLayout.TEXT_BOX_UP_WIDTH ) << 16 | (long)(CLayout.TEXT_BOX_UP_HEIGHT ));

	internal const int TEXT_BOX_DOWN_X = 383;
	internal const int TEXT_BOX_DOWN_WIDTH = 37;
	internal const int TEXT_BOX_DOWN_Y = 353;
	internal const int TEXT_BOX_DOWN_HEIGHT = 21;
	internal const long TEXT_BOX_DOWN = ((long)(CLayout.TEXT_BOX_DOWN_X ) << 48 | (long)(CLayout.TEXT_BOX_DOWN_Y ) << 32 | (long)(CLayout.TEXT_BOX_DOWN_WIDTH ) << 16 | (long)(CLayout.TEXT_BOX_DOWN_HEIGHT ));

	internal const int TEXT_BOX_CONTENT_X = 178;
	internal const int TEXT_BOX_CONTENT_WIDTH = 446;
	internal const int TEXT_BOX_CONTENT_Y = 138;
	internal const int TEXT_BOX_CONTENT_HEIGHT = 259;
	internal const long TEXT_BOX_CONTENT = ((long)(CLayout.TEXT_BOX_CONTENT_X ) << 48 | (long)(CLayout.TEXT_BOX_CONTENT_Y ) << 32 | (long)(CLayout.TEXT_BOX_CONTENT_WIDTH ) << 16 | (long)(CLayout.TEXT_BOX_CONTENT_HEIGHT ));

	// Section
	internal const int SECTION_UP_X = 383;
	internal const int SECTION_UP_WIDTH = 37;
	/// <summary>
	/// SECTION_UP reuses TEXT_BOX_UP's x 383, width 37 and height 20, moved to y 280 to 300, which
	/// lies within SECTION_CONTENT's y 198 to 370.
	/// </summary>
	internal const int SECTION_UP_Y = 280;
	internal const int SECTION_UP_HEIGHT = 20;
	internal const long SECTION_UP = ((long)(CLayout.SECTION_UP_X ) << 48 | (long)(CLayout.SECTION_UP_Y ) << 32 | (long)(CLayout.SECTION_UP_WIDTH ) << 16 | (long)(CLayout.SECTION_UP_HEIGHT ));

	internal const int SECTION_CONTENT_X = 176;
	/// <summary>
	/// The section content spans x 176 to 624, sharing its right edge with TEXT_BOX_CONTENT. It
	/// starts 3 below the header's bottom at 195.
	/// </summary>
	internal const int SECTION_CONTENT_WIDTH = 448;
	internal const int SECTION_CONTENT_Y = 198;
	internal const int SECTION_CONTENT_HEIGHT = 172;
	internal const long SECTION_CONTENT = ((long)(CLayout.SECTION_CONTENT_X ) << 48 | (long)(CLayout.SECTION_CONTENT_Y ) << 32 | (long)(CLayout.SECTION_CONTENT_WIDTH ) << 16 | (long)(CLayout.SECTION_CONTENT_HEIGHT ));

	internal const int SECTION_PAGE_NUMBER_X = 261;
	/// <summary>
	/// The page number spans x 261 to 539 and y 402 to 446. SECTION_LEFT (170 to 302) and
	/// SECTION_RIGHT (515 to 655) both run y 400 to 480.
	/// </summary>
	internal const int SECTION_PAGE_NUMBER_WIDTH = 278;
	internal const int SECTION_PAGE_NUMBER_Y = 402;
	internal const int SECTION_PAGE_NUMBER_HEIGHT = 44;
	internal const long SECTION_PAGE_NUMBER = ((long)(CLayout.SECTION_PAGE_NUMBER_X ) << 48 | (long)(CLayout.SECTION_PAGE_NUMBER_Y ) << 32 | (long)(CLayout.SECTION_PAGE_NUMBER_WIDTH ) << 16 | (long)(CLayout.SECTION_PAGE_NUMBER_HEIGHT ));

	internal const int SECTION_HEADER_X = 160;
	/// <summary>
	/// The header spans x 160 to 640, centred since 800 - 640 = 160, and y 111 to 195.
	/// </summary>
	internal const int SECTION_HEADER_WIDTH = 480;
	internal const int SECTION_HEADER_Y = 111;
	internal const int SECTION_HEADER_HEIGHT = 84;
	internal const long SECTION_HEADER = ((long)(CLayout.SECTION_HEADER_X ) << 48 | (long)(CLayout.SECTION_HEADER_Y ) << 32 | (long)(CLayout.SECTION_HEADER_WIDTH ) << 16 | (long)(CLayout.SECTION_HEADER_HEIGHT ));

	internal const int SECTION_RIGHT_X = 515;
	internal const int SECTION_RIGHT_WIDTH = 140;
	internal const int SECTION_RIGHT_Y = 400;
	internal const int SECTION_RIGHT_HEIGHT = 80;
	internal const long SECTION_RIGHT = ((long)(CLayout.SECTION_RIGHT_X ) << 48 | (long)(CLayout.SECTION_RIGHT_Y ) << 32 | (long)(CLayout.SECTION_RIGHT_WIDTH ) << 16 | (long)(CLayout.SECTION_RIGHT_HEIGHT ));

	internal const int SECTION_LEFT_X = 170;
	internal const int SECTION_LEFT_WIDTH = 132;
	internal const int SECTION_LEFT_Y = 400;
	internal const int SECTION_LEFT_HEIGHT = 80;
	internal const long SECTION_LEFT = ((long)(CLayout.SECTION_LEFT_X ) << 48 | (long)(CLayout.SECTION_LEFT_Y ) << 32 | (long)(CLayout.SECTION_LEFT_WIDTH ) << 16 | (long)(CLayout.SECTION_LEFT_HEIGHT ));

	// Message box
	internal const int MESSAGE_BOX_BORDER_X = 155;
	internal const int MESSAGE_BOX_BORDER_WIDTH = 494;
	internal const int MESSAGE_BOX_BORDER_Y = 101;
	internal const int MESSAGE_BOX_BORDER_HEIGHT = 282;
	internal const long MESSAGE_BOX_BORDER = ((long)(CLayout.MESSAGE_BOX_BORDER_X ) << 48 | (long)(CLayout.MESSAGE_BOX_BORDER_Y ) << 32 | (long)(CLayout.MESSAGE_BOX_BORDER_WIDTH ) << 16 | (long)(CLayout.MESSAGE_BOX_BORDER_HEIGHT ));

	internal const int MESSAGE_BOX_X = 155;
	/// <summary>
	/// MESSAGE_BOX_BORDER and MESSAGE_BOX have identical values (x 155 to 649, y 101 to 383), so
	/// their packed longs are equal.
	/// </summary>
	internal const int MESSAGE_BOX_WIDTH = 494;
	internal const int MESSAGE_BOX_Y = 101;
	internal const int MESSAGE_BOX_HEIGHT = 282;
	internal const long MESSAGE_BOX = ((long)(CLayout.MESSAGE_BOX_X ) << 48 | (long)(CLayout.MESSAGE_BOX_Y ) << 32 | (long)(CLayout.MESSAGE_BOX_WIDTH ) << 16 | (long)(CLayout.MESSAGE_BOX_HEIGHT ));

	internal const int MESSAGE_BOX_UP_X = 355;
	internal const int MESSAGE_BOX_UP_WIDTH = 94;
	/// <summary>
	/// The up control, y 86 to 127, starts 15 above the box top. The down control, y 348 to 388,
	/// ends 5 below the box bottom. Both span x 355 to 449.
	/// </summary>
	internal const int MESSAGE_BOX_UP_Y = 86;
	internal const int MESSAGE_BOX_UP_HEIGHT = 41;
	internal const long MESSAGE_BOX_UP = ((long)(CLayout.MESSAGE_BOX_UP_X ) << 48 | (long)(CLayout.MESSAGE_BOX_UP_Y ) << 32 | (long)(CLayout.MESSAGE_BOX_UP_WIDTH ) << 16 | (long)(CLayout.MESSAGE_BOX_UP_HEIGHT ));

	internal const int MESSAGE_BOX_DOWN_X = 355;
	internal const int MESSAGE_BOX_DOWN_WIDTH = 94;
	internal const int MESSAGE_BOX_DOWN_Y = 348;
	internal const int MESSAGE_BOX_DOWN_HEIGHT = 40;
	internal const long MESSAGE_BOX_DOWN = ((long)(CLayout.MESSAGE_BOX_DOWN_X ) << 48 | (long)(CLayout.MESSAGE_BOX_DOWN_Y ) << 32 | (long)(CLayout.MESSAGE_BOX_DOWN_WIDTH ) << 16 | (long)(CLayout.MESSAGE_BOX_DOWN_HEIGHT ));

	internal const int MESSAGE_BOX_CONTENT_X = 181;
	/// <summary>
	/// The content spans x 181 to 620 and y 131 to 343. It fits between the up control's bottom at
	/// 127 and the down control's top at 348.
	/// </summary>
	internal const int MESSAGE_BOX_CONTENT_WIDTH = 439;
	internal const int MESSAGE_BOX_CONTENT_Y = 131;
	internal const int MESSAGE_BOX_CONTENT_HEIGHT = 212;
	internal const long MESSAGE_BOX_CONTENT = ((long)(CLayout.MESSAGE_BOX_CONTENT_X ) << 48 | (long)(CLayout.MESSAGE_BOX_CONTENT_Y ) << 32 | (long)(CLayout.MESSAGE_BOX_CONTENT_WIDTH ) << 16 | (long)(CLayout.MESSAGE_BOX_CONTENT_HEIGHT ));

	// Progress bar
	internal const int PROGRESS_BAR_X = 73;
	/// <summary>
	/// The bar spans x 73 to 730 and y 254 to 285. Its label spans 161 to 238 with the same X and
	/// width, ending 16 above the bar.
	/// </summary>
	internal const int PROGRESS_BAR_WIDTH = 657;
	internal const int PROGRESS_BAR_Y = 254;
	internal const int PROGRESS_BAR_HEIGHT = 31;
	internal const long PROGRESS_BAR = ((long)(CLayout.PROGRESS_BAR_X ) << 48 | (long)(CLayout.PROGRESS_BAR_Y ) << 32 | (long)(CLayout.PROGRESS_BAR_WIDTH ) << 16 | (long)(CLayout.PROGRESS_BAR_HEIGHT ));

	internal const int PROGRESS_BAR_LABEL_X = 73;
	internal const int PROGRESS_BAR_LABEL_WIDTH = 657;
	internal const int PROGRESS_BAR_LABEL_Y = 161;
	internal const int PROGRESS_BAR_LABEL_HEIGHT = 77;
	internal const long PROGRESS_BAR_LABEL = ((long)(CLayout.PROGRESS_BAR_LABEL_X ) << 48 | (long)(CLayout.PROGRESS_BAR_LABEL_Y ) << 32 | (long)(CLayout.PROGRESS_BAR_LABEL_WIDTH ) << 16 | (long)(CLayout.PROGRESS_BAR_LABEL_HEIGHT ));

	// Bottom Softkey Bar for Exit Screen
	internal const int BOTTOM_SOFTKEY_BAR_EXIT_X = 0;
	internal const int BOTTOM_SOFTKEY_BAR_EXIT_WIDTH = 800;
	/// <summary>
	/// These are the same values as PLATFORM_SOFTKEY_BAR (0, 428, 800, 52), so both pack to the
	/// same long. This bar is 30 pixels shorter than BOTTOM_SOFTKEY_BAR.
	/// </summary>
	internal const int BOTTOM_SOFTKEY_BAR_EXIT_Y = 428;
	internal const int BOTTOM_SOFTKEY_BAR_EXIT_HEIGHT = 52;
	internal const long BOTTOM_SOFTKEY_BAR_EXIT = ((long)(CLayout.BOTTOM_SOFTKEY_BAR_EXIT_X ) << 48 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_EXIT_Y ) << 32 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_EXIT_WIDTH ) << 16 | (long)(CLayout.BOTTOM_SOFTKEY_BAR_EXIT_HEIGHT ));

	// Exit screen summary
	internal const int EXIT_SUMMARY_X = 44;
	/// <summary>
	/// The exit summary spans x 44 to 756 and y 331 to 411. Its content is inset 10 on every side,
	/// to 54 to 746 by 341 to 401.
	/// </summary>
	internal const int EXIT_SUMMARY_WIDTH = 712;
	internal const int EXIT_SUMMARY_Y = 331;
	internal const int EXIT_SUMMARY_HEIGHT = 80;
	internal const long EXIT_SUMMARY = ((long)(CLayout.EXIT_SUMMARY_X ) << 48 | (long)(CLayout.EXIT_SUMMARY_Y ) << 32 | (long)(CLayout.EXIT_SUMMARY_WIDTH ) << 16 | (long)(CLayout.EXIT_SUMMARY_HEIGHT ));

	internal const int EXIT_SUMMARY_CONTENT_X = 54;
	internal const int EXIT_SUMMARY_CONTENT_WIDTH = 692;
	internal const int EXIT_SUMMARY_CONTENT_Y = 341;
	internal const int EXIT_SUMMARY_CONTENT_HEIGHT = 60;
	internal const long EXIT_SUMMARY_CONTENT = ((long)(CLayout.EXIT_SUMMARY_CONTENT_X ) << 48 | (long)(CLayout.EXIT_SUMMARY_CONTENT_Y ) << 32 | (long)(CLayout.EXIT_SUMMARY_CONTENT_WIDTH ) << 16 | (long)(CLayout.EXIT_SUMMARY_CONTENT_HEIGHT ));

	// Exit screen URL
	internal const int EXIT_URL_X = 50;
	/// <summary>
	/// This line spans x 50 to 752 and y 242 to 284. It sits 8 below the splash's bottom at 234 and
	/// 47 above the exit summary's top at 331.
	/// </summary>
	internal const int EXIT_URL_WIDTH = 702;
	internal const int EXIT_URL_Y = 242;
	internal const int EXIT_URL_HEIGHT = 42;
	internal const long EXIT_URL = ((long)(CLayout.EXIT_URL_X ) << 48 | (long)(CLayout.EXIT_URL_Y ) << 32 | (long)(CLayout.EXIT_URL_WIDTH ) << 16 | (long)(CLayout.EXIT_URL_HEIGHT ));

	// Exit screen splash image
	internal const int EXIT_SPLASH_X = 246;
	/// <summary>
	/// The splash spans x 246 to 566 and y 136 to 234.
	/// </summary>
	internal const int EXIT_SPLASH_WIDTH = 320;
	internal const int EXIT_SPLASH_Y = 136;
	internal const int EXIT_SPLASH_HEIGHT = 98;
	internal const long EXIT_SPLASH = ((long)(CLayout.EXIT_SPLASH_X ) << 48 | (long)(CLayout.EXIT_SPLASH_Y ) << 32 | (long)(CLayout.EXIT_SPLASH_WIDTH ) << 16 | (long)(CLayout.EXIT_SPLASH_HEIGHT ));

	/// <summary>
	/// Every rectangle here fits a canvas 800 wide and 480 tall, wider than it is tall, which
	/// agrees with this flag being true. As a const, its value is compiled into each caller.
	/// </summary>
	internal const bool isLandscape = true;

	//Screen Layout Functions
	internal static void scaleLayout(int w, int h) {}
	
	/// <summary>
	/// The body is empty, so a call changes nothing. Since every member above is const, no call at
	/// run time could alter these values in any case.
	/// </summary>
	public static void switchLayout() {}
}
