/// <summary>
/// Assigns every outfit name a fixed integer id, laid out in consecutive blocks whose starts are
/// named by ACHIEVEMENTS_TABLE, BASIC_TABLE, FONTS, GAME_TABLE, MENU_TABLE and STORY_TABLE. Each of
/// those equals the id of its block's first entry. The blocks cover achievements 0–15, basic 16–25,
/// fonts 26–37, game 38–116, menu 117–161 and story 162–195 with no gaps, and OUTFIT_COUNT gives
/// the 196 ids they fill. Names set to -1 have no id in this set. Because the values are plain
/// constants, inserting or removing an entry means renumbering everything after it and keeping
/// every block start and the count in step.
/// </summary>
internal sealed class COutfits {

	/// <summary>
	/// ACHIEVEMENTS_TABLE and ACHIEVEMENTS_LOCKED are both 0, since a block-start constant always
	/// shares its value with the block's first entry; the two names give the same id, so either can
	/// be used to index the first achievement outfit.
	/// </summary>
	internal const System.Int32 ACHIEVEMENTS_TABLE = 0;
	internal const System.Int32 ACHIEVEMENTS_LOCKED = 0;
	/// <summary>
	/// ACHIEVEMENTS_1 through ACHIEVEMENTS_15 take ids equal to their suffix, so with LOCKED at 0
	/// the block holds 16 ids and an achievement n maps to id n directly, e.g. ACHIEVEMENTS_7 is 7.
	/// </summary>
	internal const System.Int32 ACHIEVEMENTS_1 = 1;
	internal const System.Int32 ACHIEVEMENTS_2 = 2;
	internal const System.Int32 ACHIEVEMENTS_3 = 3;
	internal const System.Int32 ACHIEVEMENTS_4 = 4;
	internal const System.Int32 ACHIEVEMENTS_5 = 5;
	internal const System.Int32 ACHIEVEMENTS_6 = 6;
	internal const System.Int32 ACHIEVEMENTS_7 = 7;
	internal const System.Int32 ACHIEVEMENTS_8 = 8;
	internal const System.Int32 ACHIEVEMENTS_9 = 9;
	internal const System.Int32 ACHIEVEMENTS_10 = 10;
	internal const System.Int32 ACHIEVEMENTS_11 = 11;
	internal const System.Int32 ACHIEVEMENTS_12 = 12;
	internal const System.Int32 ACHIEVEMENTS_13 = 13;
	internal const System.Int32 ACHIEVEMENTS_14 = 14;
	internal const System.Int32 ACHIEVEMENTS_15 = 15;
	/// <summary>
	/// BASIC_TABLE is 16, one past ACHIEVEMENTS_15, and the basic block it opens runs from ARROW_UP
	/// at 16 to BTN_SKIP at 25, ten ids.
	/// </summary>
	internal const System.Int32 BASIC_TABLE = 16;
	internal const System.Int32 ARROW_UP = 16;
	internal const System.Int32 ARROW_DOWN = 17;
	internal const System.Int32 ARROW_LEFT = 18;
	internal const System.Int32 ARROW_RIGHT = 19;
	internal const System.Int32 ARROW_SMALL_UPDOWN = 20;
	internal const System.Int32 ARROW_DOWN_HE = 21;
	internal const System.Int32 ARROW_UP_HE = 22;
	internal const System.Int32 LETTER_SEL_HE = 23;
	internal const System.Int32 BTN_RESUME = 24;
	internal const System.Int32 BTN_SKIP = 25;
	/// <summary>
	/// FONTS opens the font block at 26, where entries come in pairs: the ACCENTS id is always even
	/// and its plain partner follows at +1, e.g. MEDIUM_FONT_ACCENTS 26 then MEDIUM_FONT 27, up to
	/// SMALL_FONT_BLUE at 37.
	/// </summary>
	internal const System.Int32 FONTS = 26;
	internal const System.Int32 MEDIUM_FONT_ACCENTS = 26;
	internal const System.Int32 MEDIUM_FONT = 27;
	internal const System.Int32 MEDIUM_FONT_YELLOW_ACCENTS = 28;
	internal const System.Int32 MEDIUM_FONT_YELLOW = 29;
	internal const System.Int32 SMALL_FONT_DARK_ACCENTS = 30;
	internal const System.Int32 SMALL_FONT_DARK = 31;
	internal const System.Int32 SMALL_FONT_LIGHT_ACCENTS = 32;
	internal const System.Int32 SMALL_FONT_LIGHT = 33;
	internal const System.Int32 SMALL_HEADER_FONT_LIGHT_ACCENTS = 34;
	internal const System.Int32 SMALL_HEADER_FONT_LIGHT = 35;
	internal const System.Int32 SMALL_FONT_BLUE_ACCENTS = 36;
	internal const System.Int32 SMALL_FONT_BLUE = 37;
	/// <summary>
	/// GAME_TABLE is 38, one past SMALL_FONT_BLUE, and its block is the largest, ending at
	/// UPGRADE_ICON_CANTINA_BAND 116 for 79 ids.
	/// </summary>
	internal const System.Int32 GAME_TABLE = 38;
	internal const System.Int32 CANTINA_BARTENDER_FRONT = 38;
	internal const System.Int32 CANTINA_BARTENDER_BACK = 39;
	internal const System.Int32 CANTINA_BARTENDER_MIDDLE = 40;
	internal const System.Int32 CANTINA_BEVERAGE_DISPENSER = 41;
	internal const System.Int32 CANTINA_BOTTOM = 42;
	internal const System.Int32 CANTINA_CEILING = 43;
	internal const System.Int32 CANTINA_COUNTER_BACK = 44;
	internal const System.Int32 CANTINA_COUNTER_FRONT = 45;
	internal const System.Int32 CANTINA_ENTRANCE_STAIRWAY = 46;
	internal const System.Int32 CANTINA_ENTRANCE = 47;
	internal const System.Int32 CANTINA_HALL = 48;
	internal const System.Int32 CANTINA_HALL_ADD_LEFT = 49;
	internal const System.Int32 CANTINA_HALL_ADD_RIGHT = 50;
	internal const System.Int32 CANTINA_BLOCKING_PLANT = 51;
	internal const System.Int32 CANTINA_SINK = 52;
	internal const System.Int32 CANTINA_TABLE = 53;
	/// <summary>
	/// A character and its shadow take adjacent ids, 54 and 55 here, as WUNDA and WUNDA_SHADOW do
	/// at 62 and 63.
	/// </summary>
	internal const System.Int32 CHARACTER_NIA = 54;
	internal const System.Int32 CHARACTER_NIA_SHADOW = 55;
	internal const System.Int32 CUSTOMER_JAWA = 56;
	internal const System.Int32 CUSTOMER_BOUNTYHUNTER = 57;
	internal const System.Int32 CUSTOMER_GAMORREAN = 58;
	internal const System.Int32 CUSTOMER_STORMTROOPER = 59;
	internal const System.Int32 CUSTOMER_FARMER = 60;
	internal const System.Int32 CUSTOMER_SMUGGLER = 61;
	internal const System.Int32 WUNDA = 62;
	internal const System.Int32 WUNDA_SHADOW = 63;
	internal const System.Int32 MOOD_INDICATOR = 64;
	internal const System.Int32 MUGS = 65;
	internal const System.Int32 MUGS_NO_SHADOW = 66;
	internal const System.Int32 NIA_DUSTCLOUDS = 67;
	internal const System.Int32 SCORE_SIGN = 68;
	internal const System.Int32 SCORE_BAR = 69;
	internal const System.Int32 SPEECHBALLOONS_SIGNS_ORDERS = 70;
	internal const System.Int32 SPEECHBALLOONS_SIGNS = 71;
	internal const System.Int32 SPEECHBALLOONS = 72;
	internal const System.Int32 SPICE_BUTTON = 73;
	internal const System.Int32 PAUSE_BUTTON = 74;
	internal const System.Int32 SPICE_EFFECT = 75;
	internal const System.Int32 SPICE_MUG_EFFECT = 76;
	/// <summary>
	/// The upgrade outfits (77–87) and the upgrade icons (106–116) follow different orders and
	/// counts, so no fixed offset maps one onto the other: UPGRADE_LIGHTS and UPGRADE_LIGHTS2 are
	/// 80 and 81 while UPGRADE_ICON_LIGHTS is the single id 108.
	/// </summary>
	internal const System.Int32 UPGRADE_AIRCONDITIONING = 77;
	internal const System.Int32 UPGRADE_GAMBLE_MACHINE = 78;
	internal const System.Int32 UPGRADE_HOLOCHESS_TABLE = 79;
	internal const System.Int32 UPGRADE_LIGHTS = 80;
	internal const System.Int32 UPGRADE_LIGHTS2 = 81;
	internal const System.Int32 UPGRADE_PLANTS = 82;
	internal const System.Int32 UPGRADE_PLANTS2 = 83;
	internal const System.Int32 UPGRADE_WATERCOOLER = 84;
	internal const System.Int32 UPGRADE_BAND = 85;
	internal const System.Int32 UPGRADE_DROID1 = 86;
	internal const System.Int32 UPGRADE_DROID2 = 87;
	internal const System.Int32 DAYCIRCLE_CITY_DAY = 88;
	internal const System.Int32 DAYCIRCLE_CITY_NIGHT = 89;
	internal const System.Int32 DAYCIRCLE_STARS_TILE = 90;
	internal const System.Int32 DAYCIRCLE_STARS = 91;
	internal const System.Int32 DAYCIRCLE_MIDDAYSUNS = 92;
	internal const System.Int32 DAYCIRCLE_GROUNDTILE_NIGHT = 93;
	internal const System.Int32 DAYCIRCLE_GROUNDTILE_DAY = 94;
	internal const System.Int32 HEART_PULSE_BREAK = 95;
	internal const System.Int32 DUST_CLOUDS = 96;
	/// <summary>
	/// The intro ids follow a different order from the CUSTOMER_ ids, so the distance between
	/// matching names varies: CUSTOMER_JAWA 56 to INTROJAWA 98 is +42, while CUSTOMER_FARMER 60 to
	/// INTROFARMER 97 is +37.
	/// </summary>
	internal const System.Int32 INTROFARMER = 97;
	internal const System.Int32 INTROJAWA = 98;
	internal const System.Int32 INTROBOUNTYHUNTER = 99;
	internal const System.Int32 INTROSMUGGLER = 100;
	internal const System.Int32 INTROGAMORREAN = 101;
	internal const System.Int32 INTROSTORMTROOPER = 102;
	internal const System.Int32 INTROWUNDA = 103;
	internal const System.Int32 ENDLESS_SHIFT = 104;
	internal const System.Int32 NIA_ARROW = 105;
	internal const System.Int32 UPGRADE_ICON_POTTED_PLANTS = 106;
	internal const System.Int32 UPGRADE_ICON_AIR_CONDITIONING = 107;
	internal const System.Int32 UPGRADE_ICON_LIGHTS = 108;
	internal const System.Int32 UPGRADE_ICON_HOLOCHESS_TABLES = 109;
	internal const System.Int32 UPGRADE_ICON_WATER_COOLER = 110;
	internal const System.Int32 UPGRADE_ICON_LUGJACK_MACHINE = 111;
	internal const System.Int32 UPGRADE_ICON_BEVERAGE_DISPENSER_1 = 112;
	internal const System.Int32 UPGRADE_ICON_BEVERAGE_DISPENSER_2 = 113;
	internal const System.Int32 UPGRADE_ICON_WAITER_SKILLS_1 = 114;
	internal const System.Int32 UPGRADE_ICON_WAITER_SKILLS_2 = 115;
	internal const System.Int32 UPGRADE_ICON_CANTINA_BAND = 116;
	/// <summary>
	/// MENU_TABLE is 117, one past UPGRADE_ICON_CANTINA_BAND, and equals BUBBLES_ALL; the menu
	/// block ends at BTNH_RETRY 161, 45 ids.
	/// </summary>
	internal const System.Int32 MENU_TABLE = 117;
	internal const System.Int32 BUBBLES_ALL = 117;
	internal const System.Int32 LOADING_BAR_BACKGROUND = 118;
	internal const System.Int32 LOADING_BAR_FILL = 119;
	internal const System.Int32 LOADING_BAR_OUTLINE = 120;
	internal const System.Int32 LOADING_BAR_BACKGROUND_ENDS = 121;
	internal const System.Int32 LOADING_BAR_BACKGROUND_MIDDLE = 122;
	internal const System.Int32 LOADING_BAR_FILL_ENDS = 123;
	internal const System.Int32 LOADING_BAR_FILL_MIDDLE = 124;
	internal const System.Int32 LOADING_BAR_OUTLINE_ENDS = 125;
	internal const System.Int32 LOADING_BAR_OUTLINE_MIDDLE = 126;
	internal const System.Int32 SOFTKEY_BACKGROUND = 127;
	internal const System.Int32 HIGH_END_CHARACTERS = 128;
	internal const System.Int32 CAST_CHARACTERS = 129;
	internal const System.Int32 ORANGE_BOX = 130;
	internal const System.Int32 BLUE_BOX = 131;
	internal const System.Int32 HEADER_LOGO_ENG = 132;
	internal const System.Int32 HEADER_PLAY_ENG = 133;
	internal const System.Int32 HEADER_OPTIONS_ENG = 134;
	internal const System.Int32 HEADER_HELP_ENG = 135;
	internal const System.Int32 HEADER_LOADING_ENG = 136;
	internal const System.Int32 HEADER_MEET_THE_CAST_ENG = 137;
	internal const System.Int32 HEADER_ABOUT_ENG = 138;
	internal const System.Int32 HEADER_HIGHSCORES_ENG = 139;
	internal const System.Int32 HEADER_PAUSE_ENG = 140;
	internal const System.Int32 HEADER_EMPTY = 141;
	internal const System.Int32 HEADER_UNIVERSAL = 142;
	internal const System.Int32 HEADER_TITLEBOX = 143;
	internal const System.Int32 HEADER_NEW_HIGH_SCORE_ENG = 144;
	/// <summary>
	/// BTN_BOXES n has id 144 + n, e.g. BTN_BOXES5 is 149.
	/// </summary>
	internal const System.Int32 BTN_BOXES1 = 145;
	internal const System.Int32 BTN_BOXES2 = 146;
	internal const System.Int32 BTN_BOXES3 = 147;
	internal const System.Int32 BTN_BOXES4 = 148;
	internal const System.Int32 BTN_BOXES5 = 149;
	internal const System.Int32 BTN_BOXES6 = 150;
	internal const System.Int32 BTN_BOXES7 = 151;
	internal const System.Int32 BTN_BOXES8 = 152;
	internal const System.Int32 BTNH_BACK = 153;
	internal const System.Int32 BTNH_LEFT = 154;
	internal const System.Int32 BTNH_RIGHT = 155;
	internal const System.Int32 BTNH_EXIT = 156;
	internal const System.Int32 BTNH_OK = 157;
	internal const System.Int32 BTNH_RESUME = 158;
	internal const System.Int32 BTNH_SKIP = 159;
	internal const System.Int32 BTNH_MENU = 160;
	internal const System.Int32 BTNH_RETRY = 161;
	/// <summary>
	/// STORY_TABLE is 162, one past BTNH_RETRY, and equals CUTSCENE1_1; the story block ends at
	/// GAME_END_FIREWORK 195, 34 ids.
	/// </summary>
	internal const System.Int32 STORY_TABLE = 162;
	internal const System.Int32 CUTSCENE1_1 = 162;
	internal const System.Int32 CUTSCENE1_2 = 163;
	internal const System.Int32 CUTSCENE1_3 = 164;
	internal const System.Int32 CUTSCENE1_4 = 165;
	internal const System.Int32 CUTSCENE1_5 = 166;
	internal const System.Int32 CUTSCENE1_6 = 167;
	internal const System.Int32 CUTSCENE1_7 = 168;
	internal const System.Int32 CUTSCENE1_8 = 169;
	internal const System.Int32 CUTSCENE2_1 = 170;
	internal const System.Int32 CUTSCENE2_2 = 171;
	internal const System.Int32 CUTSCENE2_3 = 172;
	internal const System.Int32 CUTSCENE2_4 = 173;
	internal const System.Int32 CUTSCENE2_5 = 174;
	internal const System.Int32 CUTSCENE2_6 = 175;
	internal const System.Int32 CUTSCENE2_7 = 176;
	/// <summary>
	/// CUTSCENE3 names begin at suffix 3, yet ids stay consecutive: CUTSCENE2_7 is 176 and
	/// CUTSCENE3_3 is 177, so a cutscene's suffix is not an offset from any fixed base.
	/// </summary>
	internal const System.Int32 CUTSCENE3_3 = 177;
	internal const System.Int32 CUTSCENE3_4 = 178;
	internal const System.Int32 CUTSCENE3_5 = 179;
	internal const System.Int32 CUTSCENE3_6 = 180;
	internal const System.Int32 CUTSCENE3_7 = 181;
	internal const System.Int32 CUTSCENE3_8 = 182;
	internal const System.Int32 CUTSCENE3_9 = 183;
	internal const System.Int32 CUTSCENE3_10 = 184;
	internal const System.Int32 CUTSCENE3_11 = 185;
	internal const System.Int32 CUTSCENE3_12 = 186;
	internal const System.Int32 CUTSCENE3_13 = 187;
	internal const System.Int32 CUTSCENE3_14 = 188;
	internal const System.Int32 CUTSCENE4_1 = 189;
	internal const System.Int32 CUTSCENE4_2 = 190;
	internal const System.Int32 CUTSCENE4_3 = 191;
	internal const System.Int32 CUTSCENE4_4 = 192;
	internal const System.Int32 CUTSCENE4_4_VERTICAL_FILL = 193;
	internal const System.Int32 CUTSCENE4_4_HORIZONTAL_FILL = 194;
	internal const System.Int32 GAME_END_FIREWORK = 195;
	/// <summary>
	/// PLATFORM_RESOURCES is 196, the first value after the story block, and the same number as
	/// OUTFIT_COUNT.
	/// </summary>
	internal const System.Int32 PLATFORM_RESOURCES = 196;
	/// <summary>
	/// From here every name is -1, a value outside the 0–195 range the numbered ids fill; since
	/// they all share it, these names can't be told apart by value.
	/// </summary>
	internal const System.Int32 VIRTUAL_KEYPAD_CHARS = -1;
	internal const System.Int32 ICON_BACK = -1;
	internal const System.Int32 ICON_EXIT = -1;
	internal const System.Int32 ICON_PAUSE = -1;
	internal const System.Int32 GMG_ARROW = -1;
	internal const System.Int32 CANTINA_CORNERS = -1;
	internal const System.Int32 BACKGROUND_PIPES = -1;
	internal const System.Int32 HEADER_BACKGROUND = -1;
	internal const System.Int32 HEADER_BACKGROUND_WIDE = -1;
	internal const System.Int32 LIST_SELECTION_BOX = -1;
	internal const System.Int32 LIST_SELECTION_BOX_DOUBLE = -1;
	internal const System.Int32 LIST_SELECTION_BOX_VERTICAL = -1;
	internal const System.Int32 LIST_SELECTION_BOX_VERTICAL_DOUBLE = -1;
	internal const System.Int32 TEXTBOX_OUTLINE_CORNER = -1;
	internal const System.Int32 TEXTBOX_OUTLINE_RENNEZO = -1;
	internal const System.Int32 TEXTBOX_OUTLINE_TOP_BOTTOM = -1;
	internal const System.Int32 TEXTBOX_OUTLINE_SIDES = -1;
	internal const System.Int32 CHARACTER1 = -1;
	internal const System.Int32 CHARACTER2 = -1;
	internal const System.Int32 CHARACTER3 = -1;
	internal const System.Int32 CHARACTER4 = -1;
	internal const System.Int32 GMG_STAR = -1;
	internal const System.Int32 MEET_THE_CAST_1 = -1;
	internal const System.Int32 MEET_THE_CAST_2 = -1;
	internal const System.Int32 MEET_THE_CAST_3 = -1;
	internal const System.Int32 MEET_THE_CAST_4 = -1;
	internal const System.Int32 MEET_THE_CAST_5 = -1;
	internal const System.Int32 MEET_THE_CAST_6 = -1;
	internal const System.Int32 MEET_THE_CAST_7 = -1;
	internal const System.Int32 MEET_THE_CAST_8 = -1;
	internal const System.Int32 MEET_THE_CAST_9 = -1;
	internal const System.Int32 MEET_THE_CAST_10 = -1;
	internal const System.Int32 MEET_THE_CAST_11 = -1;
	/// <summary>
	/// GALROTRO_TABLE is -1, so that table does not exist in this set, and its UI entries are -1 as
	/// well.
	/// </summary>
	internal const System.Int32 GALROTRO_TABLE = -1;
	internal const System.Int32 GALROTRO_UI_DICE = -1;
	internal const System.Int32 GALROTRO_UI_EARTH = -1;
	internal const System.Int32 GALROTRO_UI_GRADIENT = -1;
	/// <summary>
	/// OUTFIT_COUNT is 196, one past GAME_END_FIREWORK at 195, so it counts ids 0 through 195.
	/// </summary>
	internal const System.Int32 OUTFIT_COUNT = 196;
}
