/// <summary>
/// Holds only const fields, so each value is fixed at compile time and copied into every place that
/// reads it. Changing one means rebuilding all code that uses it. Because the bools are constants,
/// an if on one of them is decided when compiling, and the branch it rules out can never run. The
/// comma-separated strings hold one entry per language, in the order given by SUPPORTED_LANGUAGES.
/// </summary>
internal sealed class Config {
	internal const string AUDIO_RESOURCE_SUFFIX = "";
	/// <summary>
	/// A verbatim string, so the value is the two characters backslash and u, not an escape
	/// sequence.
	/// </summary>
	internal const string CUSTOM_JAD_AND_MANIFEST_PREFIX_FOR_UNICODE_CHARACTER = @"\u";
    internal const int UPGRADE_LIGHTS_FRAME_DURATION = 2;
    /// <summary>
    /// Five sentences in the order of SUPPORTED_LANGUAGES: English, French, Italian, German,
    /// Spanish. Only commas divide the entries. A translation that contained its own comma would
    /// therefore push every later entry one language along.
    /// </summary>
    internal const string LANDSCAPE_NOT_SUPPORTED_LABEL = @"The game is not playable in this mode. Please rotate your display.,Le jeu ne fonctionne pas dans ce mode. Basculer l'affichage S.V.P.,Non è possibile usare il gioco in questa modalità. Ruota lo schermo per continuare.,In diesem Format ist das Spiel nicht spielbar. Bitte das Bildschirmformat wechseln.,No es posible jugar en este modo. Por favor cambia a vista normal.";
    /// <summary>
    /// Agrees with FINAL_BUILD being true. PAINT_PROJECT_STATUS is false, so nothing here says the
    /// status is shown.
    /// </summary>
    internal const string PROJECT_STATUS = "final";
    internal const string DEFAULT_LANGUAGE = "en";
    /// <summary>
    /// Uses the same five-entry order as the other labels, and the Spanish entry is shortened to
    /// Selec. Adding a language means adding an entry to every such label, as well as to
    /// SUPPORTED_LANGUAGES and LANGUAGE_NAMES.
    /// </summary>
    internal const string SELECT_BUTTON_LABEL = "Select,Choisir,Seleziona,Wählen,Selec.";
    /// <summary>
    /// Five entries, with no comma inside any of them, so the split into languages stays aligned.
    /// </summary>
    internal const string PAUSE_LABEL = "Game suspended,Jeu interrompu,Gioco sospeso,Spiel unterbrochen,Partida suspendida";
    /// <summary>
    /// Taken with STORMTROOPERS_IDLE_FRAMEOFFSET of 62, the six idle frames span indices 62 through
    /// 67.
    /// </summary>
    internal const int STORMTROOPERS_IDLE_FRAMECOUNT = 6;
	/// <summary>
	/// One of five layout-size flags: 40K, 80K, 160K, 320K and 640K. Of these, only LAYOUT_320K is
	/// true.
	/// </summary>
	internal const bool LAYOUT_160K = false;
	/// <summary>
	/// Five entries, one per supported language. The French entry has a space before its colon.
	/// USE_PREFIXES_IN_SOFTKEY_LABELS is false.
	/// </summary>
	internal const string SECONDARY_SOFTKEY_PREFIX = "null:,null :,null:,null:,null:";
	internal const bool SPEECHBALLOON_FIX_HACK = false;
	internal const bool LAYOUT_320K = true;
	internal const bool USE_FIX_TABLE_EFFECT = true;
	internal const bool ALWAYS_REQUEST_FULL_REPAINT_IN_SHOW_NOTIFY = false;
	internal const bool SPEECHBALLOON_DONT_CLIP_SCORE_BAR_HACK = true;
	internal const bool RECORD_IDS_DO_NOT_WORK = false;
	internal const bool DRAW_REGION_CANNOT_HANDLE_CENTERING = false;
	internal const bool CLOCK_TIME_JUMPS = false;
	internal const bool DONT_USE_BACK_COMMAND = false;
	internal const bool CAREER_STORY_ALL_TEXTS = true;
	internal const bool GAME_MODE_TUTORIAL = true;
	/// <summary>
	/// Stormtroopers, farmers, jawas and smugglers all use 38 as their happy start, and each has a
	/// happy count of 6. Each happy range is therefore 38 through 43, which ends before the shared
	/// idle start of 62.
	/// </summary>
	internal const int STORMTROOPERS_HAPPY_FRAMEOFFSET = 38;
	internal const bool VODAFONE_DEMO = false;
	/// <summary>
	/// Five entries in the language order of SUPPORTED_LANGUAGES.
	/// </summary>
	internal const string EXIT_BUTTON_LABEL = "Exit,Quitter,Esci,Beenden,Salir";
	internal const int JAWAS_HAPPY_FRAMECOUNT = 6;
	internal const int PLATFORM_SYSTEM_FONT_FACE = 0;
	internal const int BOUNTY_HUNTERS_IDLE_FRAMECOUNT = 12;
	internal const bool QUANTIZE_COLORS = false;
	/// <summary>
	/// The customer ranges sit back to back. Standing covers 0 through 3, ordering starts at 4 and
	/// covers 4 through 7, and walking starts at 8 and covers 8 through 13 with its count of 6.
	/// </summary>
	internal const int CUSTOMERS_STANDING_FRAMEOFFSET = 0;
	internal const bool USE_SEPARATE_IMAGE_FILES = true;
	internal const string RESUME_BUTTON_LABEL = "Continue,Continuer,Continua,Weiter,Continúa";
	internal const bool USE_UPSET_EFFECTS = true;
	/// <summary>
	/// The break sequence covers indices 0 through 12. The fix sequence starts at 13, the first
	/// index after it.
	/// </summary>
	internal const int DUST_CLOUD_ON_TABLE_BREAK_FRAMECOUNT = 13;
	internal const bool HANDLE_TRACKBALL_PRESS_THROUGH_BLACKBERRY_API = false;
	internal const int WUNDA_IDLE_B_FRAMES = 3;
	internal const bool DONT_CALL_SERVICE_REPAINTS_ON_EVERY_TICK = false;
	internal const int WUNDA_IDLE_B_FRAME_DURATION = 4;
	/// <summary>
	/// The gamble machine starts at 0 with 10 frames, and its hilight offset is 10. Every upgrade
	/// whose start frame is 0 or more has a hilight offset equal to start plus count.
	/// </summary>
	internal const int UPGRADE_GAMBLE_MACHINE_ANIM_STARTFRAME = 0;
	internal const bool NO_SOFTKEYS = false;
	internal const int MINIMUM_SCALED_VOLUME = 0;
	internal const bool E90_SPLASH_HACK = false;
	internal const bool DONT_CLOSE_PLAYERS = false;
	/// <summary>
	/// Droid 1 starts at 0 with 16 frames, which matches UPGRADE_DROID1_HILIGHT_OFFSET of 16.
	/// </summary>
	internal const int UPGRADE_DROID1_ANIM_FRAME_COUNT = 16;
	internal const int TEXT_BOX_SPEAK_INCREMENT_DELAY = 30;
	/// <summary>
	/// Paired with DONT_RESUME_SOUNDS_AFTER_SUSPEND, which is also true.
	/// </summary>
	internal const bool DONT_PAUSE_SOUNDS_IN_SUSPEND = true;
	internal const bool USE_SOFTKEY_GRAPHICS = true;
	internal const int GAMORREANS_HIT_FRAMEOFFSET = 38;
	/// <summary>
	/// With SCREEN_HEIGHT of 480, the screen is wider than it is tall. The layout reference of 480
	/// by 640 (LAYOUT_CATEGORY_REFERENCE_WIDTH and _HEIGHT) is taller than it is wide.
	/// </summary>
	internal const int SCREEN_WIDTH = 800;
	internal const int GAMMA_CORRECTION = 256;
	internal const bool PAINT_LOWER_PART_OF_SCREEN = false;
	internal const bool USE_VOLUME_LEVEL = false;
	internal const bool USE_SERVE_DRINK_EFFECTS = true;
	internal const int LOWER_PART_OF_SCREEN_FILL_COLOR = 0;
	internal const bool SUPPORTS_SET_ARGB_COLOR = true;
	internal const bool IGNORE_PAUSE_WITH_WAP = false;
	internal const bool SECONDARY_SCREEN = false;
	internal const int WAIT_BEFORE_SUSPEND_TIMEOUT = 0;
	internal const bool ALTERNATIVE_TOUCH_CONTROLS = true;
	internal const int FONT_MEDIUM_SHADOW_XOFFSET = 3;
	internal const bool USE_GETDEFAULTFONT_TO_GET_DEFAULT_SYSTEM_FONT = false;
	internal const bool USE_AMBIENCE = false;
	internal const bool WHOLE_SCREEN_DRAG_IN_PIXEL_SCROLLING_COMPONENTS = false;
	internal const bool DONT_USE_OK_COMMAND = false;
	internal const bool USE_MENU_MOVE_EFFECT = true;
	internal const int UPGRADE_WAITER_SKILLS1_ANIM_FRAME_COUNT = 0;
	/// <summary>
	/// Every KEYCODE_ constant here is 0 except KEYCODE_BACK, which is 4. Keys left at 0 all share
	/// one value, so a test against one of them also matches the others.
	/// </summary>
	internal const int KEYCODE_RIGHT = 0;
	internal const bool AUTOMATIC_ROTATION = false;
	internal const bool LAYOUT_80K = false;
	internal const int ENDLESS_SHIFT_FRAME_DURATION = 2;
	internal const int BOUNTY_HUNTERS_AIM_FRAMECOUNT = 3;
	/// <summary>
	/// With FIGHT_DIE_FRAMEOFFSET of 38, the 21 frames span 38 through 58. FIGHT_SURVIVE uses the
	/// same count from offset 122, covering 122 through 142.
	/// </summary>
	internal const int BOUNTY_HUNTERS_FIGHT_DIE_FRAMECOUNT = 21;
	internal const bool ONLY_DEFAULT_LIST_ITEMS_SELECTABLE = false;
	/// <summary>
	/// A far larger starting line count than FORMATTED_STRING_INITIAL_LINE_COUNT, which is 8.
	/// </summary>
	internal const int TEXT_BOX_INITIAL_LINE_COUNT = 256;
	internal const bool SET_VOLUME_ON_EVERY_TICK = false;
	internal const bool READUTF_DOES_NOT_WORK = false;
	internal const bool IS_GMG_SIMPLE_ENABLED = false;
	internal const int MAIN_CONTROL_TYPE = 3;
	internal const bool USE_TRIANGLES_FOR_FILL_ARC = false;
	internal const int FARMERS_HAPPY_FRAMECOUNT = 6;
	internal const bool WAIT_BEFORE_SUSPEND = false;
	internal const int UPGRADE_LIGHTS_HILIGHT_OFFSET = 2;
	/// <summary>
	/// RUNTIME_LAYOUT_SCALING and RUNTIME_LAYOUT_LANDSCAPE_SWITCH are both false.
	/// </summary>
	internal const int LAYOUT_CATEGORY_REFERENCE_HEIGHT = 640;
	internal const bool CHECK_STRINGS = true;
	/// <summary>
	/// Starting at DUST_CLOUD_ON_TABLE_FIX_FRAMEOFFSET of 13, the 23 frames span indices 13 through
	/// 35.
	/// </summary>
	internal const int DUST_CLOUD_ON_TABLE_FIX_FRAMECOUNT = 23;
	internal const int SCORE_BAR_FRAME_DURATION = 3;
	internal const bool USE_FIREFIGHT_EFFECT = true;
	internal const int DROID_FIXING_TABLE_FRAMECOUNT = 4;
	internal const bool USE_NEW_CUSTOMIZATION_EFFECT = true;
	internal const bool PAINT_SOFT_KEY_LABELS = true;
	/// <summary>
	/// Equals DUST_CLOUD_ON_TABLE_FIX_NORMAL_TABLE_VISIBLE_AFTER_FRAMEINDEX, which is also 9.
	/// </summary>
	internal const int DUST_CLOUD_ON_TABLE_FIX_START_FRAMECOUNT = 9;
	internal const bool UPGRADE_LAYERS = true;
	internal const int WUNDA_IDLE_A_FRAME_DURATION = 4;
	internal const int BOUNTY_HUNTERS_FIGHT_DIE_FRAMEOFFSET = 38;
	internal const bool FORCE_GC_AFTER_CREATE_IMAGE = false;
	/// <summary>
	/// Equals UPGRADE_GAMBLE_MACHINE_ANIM_STARTFRAME plus its frame count: 0 + 10 = 10.
	/// </summary>
	internal const int UPGRADE_GAMBLE_MACHINE_HILIGHT_OFFSET = 10;
	/// <summary>
	/// Jawas and farmers both start idle at 62. Jawas run six frames, 62 through 67; farmers run
	/// five, 62 through 66.
	/// </summary>
	internal const int JAWAS_IDLE_FRAMEOFFSET = 62;
	internal const int GAMORREANS_IDLE_FRAMECOUNT = 4;
	/// <summary>
	/// Five upgrades use a start frame of -1: watercooler, lights, plants and both waiter skills.
	/// For these the hilight offset does not equal start plus count. For example, this one is -1 +
	/// 0 but its hilight offset is 6.
	/// </summary>
	internal const int UPGRADE_WAITER_SKILLS1_ANIM_STARTFRAME = -1;
    internal const bool USE_LEADERBOARD = true;
    internal const int WUNDA_ANGRY_SCREAM_FRAME_DURATION = 4;
    internal const bool FONT_SMALL_DARK_IS_BLACK = true;
	internal const bool SOFT_KEYS_ON_RIGHT_WHEN_IN_LANDSCAPE_MODE = false;
	internal const bool LANDSCAPE_STORY_IMAGES = true;
	/// <summary>
	/// Easy and angry balloons both use 12 frames in total and 4 for the outside part.
	/// </summary>
	internal const int SPEECHBALLOONS_FRAMES_EASY_OUTSIDE_COUNT = 4;
	internal const bool IGNORE_EVERY_OTHER_HIDE_NOTIFY = false;
	internal const int CUSTOMERS_ORDERING_FRAMECOUNT = 4;
	internal const bool FLASH_DUMMY_CANVAS_AT_STARTUP = false;
	/// <summary>
	/// Holds the same five entries as SECONDARY_SOFTKEY_PREFIX.
	/// </summary>
	internal const string PRIMARY_SOFTKEY_PREFIX = "null:,null :,null:,null:,null:";
	internal const bool FORCE_TO_SCREEN_SIZE_BY_USING_TOP_BLACK_FILL = false;
	internal const int BOUNTY_HUNTERS_IDLE_FRAME_DURATION = 4;
	internal const bool EXECUTE_ONLY_ONE_AUDIO_COMMAND_IN_A_TICK = false;
	internal const bool INCLUDE_ALL_CUSTOMERS = true;
	internal const int STORMTROOPERS_HAPPY_FRAME_DURATION = 2;
	internal const int UPGRADE_WATERCOOLER_ANIM_STARTFRAME = -1;
	internal const string PROJECT_NAME = "dash";
	/// <summary>
	/// Set to true while USE_SERVICE_REPAINTS is false.
	/// </summary>
	internal const bool ALWAYS_FORCE_FULL_REPAINT = true;
	internal const bool USE_MINIMUM_SLEEP_TIME_BETWEEN_TICKS = false;
	internal const bool USE_SERVICE_REPAINTS = false;
	internal const int SMUGGLERS_HAPPY_FRAME_DURATION = 2;
	/// <summary>
	/// The bounty hunter ranges, each start plus count minus one: idle 206–217, execute 254–260,
	/// being executed 282–288, happy 310–315.
	/// </summary>
	internal const int BOUNTY_HUNTERS_BEING_EXECUTED_FRAMEOFFSET = 282;
	internal const bool GMG_STAR_GFX = false;
	/// <summary>
	/// USE_KEY_EVENT_BUFFER is false.
	/// </summary>
	internal const int KEY_EVENT_BUFFER_SIZE = 16;
	internal const bool CHECK_AVAILABLE_SIZE_BEFORE_STORING_PERSISTENT_DATA = true;
	/// <summary>
	/// The position of each code matches the position of its name in LANGUAGE_NAMES and of its text
	/// in each label. DEFAULT_LANGUAGE, en, is the first code.
	/// </summary>
	internal const string SUPPORTED_LANGUAGES = "en,fr,it,de,es";
	internal const int P990_UNDER_FLIP_FILL_COLOR = 0;
    internal const bool USE_PROGRESS_BAR_WHEN_UNLOADING_OUTFITS = false;
    internal const bool USE_ACHIEVEMENTS = true;
    internal const bool REFRESH_SOUND_AFTER_SET_VOLUME_LEVEL = false;
	internal const int FONT_MEDIUM_SHADOW_YOFFSET = 4;
	internal const bool BARTENDER_ANIMS = true;
	internal const int DUST_CLOUD_FRAME_DURATION = 2;
	internal const bool MINIMAL_MENU_CHARACTERS = false;
	internal const bool ENABLE_SYSTEM_GAME_ACTIONS = true;
	internal const bool USE_FULL_EFFECT_VARIATIONS = true;
    internal const bool DOESNT_DRAW_LOWEST_LINE_IN_FILLRECT = false;
    internal const int TUTORIAL_BALLOON_OFFSET = 0;
	internal const bool IS_DEMO_MODE_ENABLED = true;
	internal const int CUSTOMERS_WALKING_FRAMECOUNT = 6;
	internal const int UPGRADE_WATERCOOLER_FRAME_DURATION = 2;
	internal const bool DETECT_VM_HALT_MINUTE_MESSES_UP_THE_CLOCK = false;
	internal const bool USE_HIGH_PRIORITY_RESOURCE_LOADING_THREAD = false;
	internal const bool SCORE_BAR_OUTFIT = true;
	internal const int SMUGGLERS_HAPPY_FRAMEOFFSET = 38;
	internal const int MINIMUM_SOUND_COMMAND_EXECUTION_INTERVAL = 0;
	internal const int UPGRADE_LIGHTS_ANIM_FRAME_COUNT = 1;
    /// <summary>
    /// Five entries in the shared language order.
    /// </summary>
    internal const string LOADING_LABEL = "Loading,Chargement,Caricamento,Laden,Cargando";
    internal const bool POINTER_PRESS_ACTIVATES_NOT_SELECTS = true;
    internal const bool IS_HELP_ENABLED = true;
    /// <summary>
    /// SERVE_COUNT_RESET_TIME_MILLISECONDS sits beside this at 15000, which is 15 seconds.
    /// </summary>
    internal const int SERVE_COUNT_NEEDED_FOR_SPICE = 9;
    internal const bool NEC_PAUSE_FIX = false;
    /// <summary>
    /// NIA_IDLE_FRAMEOFFSET is 72, which is 8 × 9. With NIA_IDLE_FRAME_COUNT of 12, the idle frames
    /// span 72 through 83.
    /// </summary>
    internal const int NIA_FRAMES_PER_DIR = 9;
	internal const bool POINTER_SUPPORT = true;
	internal const bool FIX_P4550_GET_GAME_ACTION = false;
	internal const bool USE_HAPPY_EFFECTS = true;
	internal const bool DRAW_ROUND_RECT_DOES_NOT_WORK = false;
	internal const int FARMERS_IDLE_FRAMEOFFSET = 62;
	internal const bool FIX_PLATFORM_PAUSE_WITH_SOFT_KEY_PREFIXES = false;
	internal const bool LOW_QUALITY_PRIMITIVE_ARCS = false;
	internal const bool LAYOUT_40K = false;
	internal const bool USE_DYNAMIC_SOUND_MANIPULATION = false;
	/// <summary>
	/// A 24-bit RGB grey with each channel 0x66, or 102.
	/// </summary>
	internal const int CHECK_FONTS_BACKGROUND_COLOR = 0x666666;
	internal const bool SAMSUNG_I320_FIX_LAST_SCANLINE = false;
	internal const int GRADIENT_LEVELS = 64;
	internal const bool FINAL_BUILD = true;
	/// <summary>
	/// Starting at SMUGGLERS_IDLE_FRAMEOFFSET of 62, sixteen idle frames span 62 through 77. This
	/// range runs up to GAMORREANS_IDLE_FRAMEOFFSET of 78 without overlapping it.
	/// </summary>
	internal const int SMUGGLERS_IDLE_FRAMECOUNT = 16;
	internal const bool USE_MUSIC = true;
	/// <summary>
	/// Set together with DONT_PAUSE_SOUNDS_IN_SUSPEND.
	/// </summary>
	internal const bool DONT_RESUME_SOUNDS_AFTER_SUSPEND = true;
	internal const int GAMORREANS_HIT_FRAMECOUNT = 4;
	internal const bool PAUSE_APP_IN_SHOWNOTIFY = false;
	/// <summary>
	/// The Wunda offsets are contiguous. IDLE_B starts at 18, which is the number of IDLE_A frames,
	/// and covers 18–20. ORDER_RISE covers 21–23, ORDER_LOWER covers 24–26, ANGRY sits at 27, and
	/// ANGRY_SCREAM covers 28–38.
	/// </summary>
	internal const int WUNDA_IDLE_B_FRAMEOFFSET = 18;
	internal const bool CUSTOMER_SPECIAL_ANIMS = true;
	internal const int FARMERS_HAPPY_FRAMEOFFSET = 38;
	/// <summary>
	/// SIMULTANEOUS_MIDI_PLAYERS is 1, but RESTRICT_SIMULTANEOUS_MIDI_PLAYERS is false.
	/// </summary>
	internal const int SIMULTANEOUS_PLAYERS = 32;
	internal const bool KILL_SOUNDS_ON_RESOURCE_LOADING = true;
	internal const bool DONT_PAINT_SUSPENDED_CURTAIN = true;
	internal const int UPGRADE_WAITER_SKILLS2_FRAME_DURATION = 0;
	internal const bool FILL_RECT_INSIDE_CLIP_AREA_ONLY = false;
	internal const bool VODAFONE = false;
	/// <summary>
	/// With BOUNTY_HUNTERS_HAPPY_FRAMECOUNT of 6, the range is 310 through 315.
	/// </summary>
	internal const int BOUNTY_HUNTERS_HAPPY_FRAMEOFFSET = 310;
	internal const bool USE_FILL_RECT_FOR_STRAIGHT_LINES = false;
	internal const bool RUNTIME_LAYOUT_LANDSCAPE_SWITCH = false;
	internal const bool USE_RELATIVE_RESOURCE_NAMES = false;
	internal const int COMPONENT_SCROLLING_CONTINUOUS_DELAY = 800;
	/// <summary>
	/// With UPGRADE_HOLOCHESS_TABLE_ANIM_STARTFRAME of 3, the 17 frames cover 3 through 19.
	/// UPGRADE_HOLOCHESS_TABLE_HILIGHT_OFFSET is 20, the next index.
	/// UPGRADE_HOLOCHESS_TABLE_BROKEN_FRAME of 2 lies just before the start.
	/// </summary>
	internal const int UPGRADE_HOLOCHESS_TABLE_ANIM_FRAME_COUNT = 17;
	internal const bool DRAW_ELLIPSE_DOES_NOT_WORK = false;
	internal const bool RUNTIME_LAYOUT_SCALING = false;
	internal const bool USE_GAMMA_CORRECTION = false;
	internal const bool PAINT_INTERRUPTS = false;
	internal const int KEYCODE_UP = 0;
	internal const int UPGRADE_HOLOCHESS_TABLE_BROKEN_FRAME = 2;
	internal const bool USE_DISHES_EFFECT = true;
	internal const bool GAME_MODE_ENDLESS_SHIFT = true;
	internal const bool DONT_REPAINT_ANYTHING_IN_PAUSE_APP = false;
	/// <summary>
	/// Of the six platform flags (IPHONE, BLACKBERRY, WINMO, ANDROID, MIDP, BREW), only this one is
	/// true.
	/// </summary>
	internal const bool PLATFORM_IPHONE = true;
	internal const int MINIMUM_TOTAL_RESOURCE_LOAD_TIME = 1000;
	internal const bool CANTINA_FULL_BG_ASSETS = true;
	internal const bool CAN_SET_VOLUME_LEVEL_OF_CURRENT_PLAYER = true;
	internal const int UPGRADE_PLANTS_FRAME_DURATION = 2;
	internal const int ARGB_BUFFER_SIZE = 0;
	internal const bool USE_MINIMUM_SOUND_COMMAND_EXECUTION_INTERVAL = false;
	internal const bool RESET_KEY_PRESS_TIMES_DURING_STATE_TRANSITIONS = true;
	/// <summary>
	/// A 24-bit RGB value with no alpha byte. It equals PLATFORM_LIGHT_SYSTEM_FONT_COLOR, while
	/// BLACK and PLATFORM_DARK_SYSTEM_FONT_COLOR are 0.
	/// </summary>
	internal const int WHITE = 0xffffff;
	internal const int NIA_FRAME_DURATION = 3;
	internal const bool PAINT_AVAILABLE_MEMORY = false;
	internal const bool DRAW_LINE_INSIDE_CLIP_AREA_ONLY = false;
	internal const int APPLET_TIME_LIMIT = -1;
	internal const bool USE_KEY_EVENT_BUFFER = false;
	internal const bool USE_SIMPLE_LOADING_SCREENS = false;
	internal const bool USE_ALPHA_CHANNEL = true;
	internal const bool DEFAULT_TYPE_SOFTKEYS = true;
	internal const bool RELEASE_ALL_KEYS_ON_KEY_PRESS = false;
	internal const bool USE_GC_AFTER_UNLOADING_RESOURCES = false;
	/// <summary>
	/// DETECT_VM_HALT is false.
	/// </summary>
	internal const int DETECT_VM_HALT_TIME = 3000;
	internal const bool USE_CREDIT_DEMAND_FULFILLED_EFFECT = true;
	internal const bool PAUSE_APP_WHEN_SCREEN_SIZE_CHANGED = false;
	internal const int SMS_BY_MEDIATIME_DETECTION_DELAY = 0;
	internal const int VOLUME_LEVEL_MIDI = 100;
	internal const int JAWAS_HAPPY_FRAMEOFFSET = 38;
	internal const bool FORCE_GC_BEFORE_CREATE_IMAGE = false;
    internal const bool HANDLE_KEY_ACTIONS_BEFORE_COMMANDS = false;
	internal const bool LOAD_ALL_RESOURCES_AT_STARTUP = false;
	internal const bool DO_NOT_SYNCHRONIZE_LOADING_THREAD = false;
	internal const bool USE_RESOURCE_CACHE = false;
	internal const bool USE_HIGH_PRIORITY_FOR_CONTROL_THREAD = false;
	internal const bool CUSTOMER_MINIMAL_ANIMS = false;
	internal const int JAWAS_IDLE_FRAME_DURATION = 4;
	internal const bool USE_SELECTION_BAR_IN_LANGUAGE_MENU = true;
	internal const bool USE_PAUSE_NOTIFICATIONS = true;
	internal const int GAMORREANS_IDLE_FRAME_DURATION = 4;
	internal const int UPGRADE_HOLOCHESS_TABLE_FRAME_DURATION = 2;
	internal const int UPGRADE_WAITER_SKILLS1_FRAME_DURATION = 0;
	internal const bool USE_SYRUP_ACTIVE_EFFECT = true;
	internal const int KEYCODE_SOFT3 = 0;
	internal const int UPGRADE_WATERCOOLER_HILIGHT_OFFSET = 0;
	internal const int GAMORREANS_HAPPY_FRAMECOUNT = 6;
	internal const bool USE_FIREWORK_EFFECT = true;
	/// <summary>
	/// This forms a pair with DUST_CLOUD_ON_TABLE_FIX_BROKEN_TABLE_VISIBLE_UNTIL_FRAMEINDEX of 8.
	/// The break sequence uses the same 8 and 9 with the two tables swapped.
	/// </summary>
	internal const int DUST_CLOUD_ON_TABLE_FIX_NORMAL_TABLE_VISIBLE_AFTER_FRAMEINDEX = 9;
	internal const bool USE_MENU_CHARACTERS = true;
	internal const int KEYCODE_SOFT2 = 0;
	internal const bool IS_GMG_ENABLED = false;
	internal const int ROWS_PER_TRIANGLE_SCANLINE = 1;
	internal const bool READ_FULLY_DOESNT_WORK = false;
	internal const int ENDLESS_SHIFT_ANIM_FRAMEOFFSET = 1;
	internal const bool INCORRECT_LOCALE = false;
	internal const bool DO_NOT_CALL_REPAINT_IN_PAUSE_APP = false;
	internal const int UPGRADE_BAND_ANIM_STARTFRAME = 0;
	internal const bool USE_HIGH_PRIORITY_FOR_PLATFORM_INITIALIZATION_THREAD = false;
	internal const bool PAINT_DEBUG_MESSAGES = false;
	internal const int KEYCODE_SOFT1 = 0;
	internal const bool PLATFORM_BLACKBERRY = false;
	internal const int STORMTROOPERS_IDLE_FRAME_DURATION = 4;
	internal const int WUNDA_ORDER_RISE_FRAMEOFFSET = 21;
	internal const bool FILL_RECT_LEAVES_VERTICAL_TRANSPARENT_LINES = false;
	internal const bool USE_NIA_ACTION_EFFECTS = true;
	internal const bool STOP_PLAYER_ON_EVERY_TICK_IF_NO_SOUND_IS_PLAYING = false;
	/// <summary>
	/// The only non-zero KEYCODE_ constant.
	/// </summary>
	internal const int KEYCODE_BACK = 4;
	internal const int MOOD_FIX_FOR_SLOW_HANDSETS = 0;
	internal const bool SLEEP_AFTER_UNLOADING_RESOURCES = false;
	internal const bool GAME_MODE_CAREER = true;
	internal const int UPGRADE_DROID1_ANIM_STARTFRAME = 0;
	internal const bool USE_DUMMY_MIDP1_DISPLAY_ORIENTATION_NOT_SUPPORTED_CANVAS = false;
	internal const bool IS_GMG_CATALOGUE_ENABLED = false;
	internal const bool CAREER_STORY = true;
	internal const int BOUNTY_HUNTERS_BEING_EXECUTED_FRAMECOUNT = 7;
	internal const int KEYCODE_DOWN = 0;
	internal const bool THREAD_SLEEP_DOES_NOT_WORK_ACCURATELY = false;
	internal const int LAYOUT_CATEGORY_REFERENCE_WIDTH = 480;
	internal const int UPGRADE_PLANTS_HILIGHT_OFFSET = 2;
	internal const bool AUTORELEASE_POINTER = false;
	internal const int KEYCODE_LEFT = 0;
	internal const int CUSTOMER_WALKING_FRAMEDURATION = 2;
	internal const int DEFAULT_SYSTEM_FONT_YOFFSET = 0;
	internal const bool HACK_ANDROID_MEDIUM_MULTILINE_LIST_BOX_ALIGN = false;
	internal const int FARMERS_IDLE_FRAMECOUNT = 5;
	internal const int DUST_CLOUD_ON_TABLE_FIX_BROKEN_TABLE_VISIBLE_UNTIL_FRAMEINDEX = 8;
	internal const bool USE_BACK_STACK = true;
	internal const int UPGRADE_WAITER_SKILLS2_ANIM_STARTFRAME = -1;
    internal const bool LOCAL_HIGHSCORE = false;
    internal const int WUNDA_ANGRY_FRAMEOFFSET = 27;
    internal const int STORMTROOPERS_HAPPY_FRAMECOUNT = 6;
	internal const bool SWAP_COMMANDS = false;
	internal const bool TARGET_FPS_15 = false;
	internal const bool USE_LINES_FOR_DRAW_ARC = false;
	internal const bool HELP_AND_OPTIONS = true;
    /// <summary>
    /// DISABLE_PORTRAIT_MODE is also false, and AUTOMATIC_ROTATION and ALLOW_180_DEGREE_ROTATION
    /// are both false.
    /// </summary>
    internal const bool DISABLE_LANDSCAPE_MODE = false;
    /// <summary>
    /// TICK_INTERVAL of 33 is 1000 / 30 in integer division, with 33.33 truncated. Of TARGET_FPS_7,
    /// TARGET_FPS_15 and TARGET_FPS_30, only TARGET_FPS_30 is true.
    /// </summary>
    internal const int FRAMES_PER_SECOND = 30;
    internal const bool FILL_TRANSPARENT_RECT_BY_USING_SET_ARGB_AND_FILL_RECT = false;
	internal const bool FORCE_LANGUAGE_SELECTION_BASED_ON_LOCALE = true;
	internal const int BOUNTY_HUNTERS_DIE_FRAMECOUNT = 6;
	internal const int SCORE_BAR_ANIM_FRAMEOFFSET = 1;
	internal const int MIDLET_DATA_LIMIT = 1000;
	internal const int UPGRADE_HOLOCHESS_TABLE_HILIGHT_OFFSET = 20;
	internal const int BOUNTY_HUNTERS_EXECUTE_FRAMEOFFSET = 254;
	internal const int WUNDA_ORDER_RISE_FRAME_DURATION = 2;
	/// <summary>
	/// On the 800 by 480 screen this gives exactly 10 rows (480 / 48). It gives 16 whole columns,
	/// 768 pixels, with 32 pixels left over.
	/// </summary>
	internal const int TILE_SIZE = 48;
	internal const bool USE_COLLECT_CASH_EFFECTS = true;
	internal const bool GRAPHIC_OPENGL_SUPPORT = true;
	internal const int WUNDA_ORDER_LOWER_FRAME_DURATION = 3;
	internal const int GAMORREANS_HAPPY_FRAME_DURATION = 2;
	internal const bool DISABLE_PORTRAIT_MODE = false;
	internal const int UPGRADE_WAITER_SKILLS2_HIGHLIGHT_OFFSET = 6;
	/// <summary>
	/// The Gamorrean ranges: hit 38–41, happy 54–59 and idle 78–81, with no overlap between them.
	/// </summary>
	internal const int GAMORREANS_IDLE_FRAMEOFFSET = 78;
	internal const bool CALL_ONLY_CANVAS_REPAINT_IN_PAUSE_APP = false;
	internal const int KEYCODE_FIRE = 0;
    internal const int POINTER_RELEASE_BUFFER = 10;
    internal const bool IS_FREE_CONTENT_ENABLED = false;
	internal const int PLATFORM_SYSTEM_FONT_SIZE = 0;
	internal const bool FLASH_DUMMY_CANVAS_AT_RESUME = false;
	internal const int UPGRADE_AIRCONDITIONING_FRAME_DURATION = 2;
	internal const int WUNDA_ORDER_LOWER_FRAMEOFFSET = 24;
	internal const int UPGRADE_PLANTS_ANIM_STARTFRAME = -1;
	internal const bool USE_DUMMY_MIDP1_SUSPEND_CANVAS = false;
	internal const bool PAUSE_SOUNDS_IN_SHOW_NOTIFY = false;
	internal const bool FONT_BIG_SHADOW = false;
	internal const bool NOKIA_N95_FILL_ROUND_RECT_FIX = false;
    internal const bool STORE_LANGUAGE_IN_RMS = true;
    /// <summary>
    /// Holds non-ASCII letters such as ç and ñ, as do several labels. The source file must keep an
    /// encoding that preserves them.
    /// </summary>
    internal const string LANGUAGE_NAMES = "English,Français,Italiano,Deutsch,Español";
    internal const bool PAINT_UNDER_P990_FLIP = false;
	internal const bool USE_PREFIXES_IN_SOFTKEY_LABELS = false;
	internal const bool ALTERNATIVE_CONTROL_MOVE_NODES = false;
    internal const bool NIA_DUSTCLOUD = true;
    internal const bool USE_SLEEPS_IN_RESOURCE_LOADING_THREAD = false;
    internal const int BLACK = 0;
	internal const int HEART_BREAK_FRAMEOFFSET = 2;
	internal const bool CHECK_FONTS = true;
    internal const int PLATFORM_DARK_SYSTEM_FONT_COLOR = 0;
    internal const int STORMTROOPERS_IDLE_FRAMEOFFSET = 62;
	internal const bool DOESNT_DRAW_LAST_PIXEL_IN_DRAWLINE = false;
    internal const int PHYSICS_MULTIPLIER = 1;
    internal const bool PAINT_FRAME_RATE = false;
	internal const bool SUPPORTS_GET_RGB = true;
	internal const int SCORE_BAR_ANIM_FRAMECOUNT = 5;
	internal const bool PLATFORM_WINMO = false;
	internal const bool LOAD_TIME_IMAGE_MANIPULATION_SUPPORT = false;
	/// <summary>
	/// Larger than HUT_APPEAR_LEVEL_1, which is 7.
	/// </summary>
	internal const int HUT_APPEAR_LEVEL_2 = 16;
	internal const bool LOAD_HELP_RESOURCES_INGAME = true;
	internal const bool LOAD_ONE_RESOURCE_PER_TICK = false;
	internal const int SPEECHBALLOONS_FRAMES_ANGRY_OUTSIDE_COUNT = 4;
	internal const bool RELEASE_ALL_KEYS_ON_KEY_RELEASE = false;
	internal const bool WAP_IGNORE_PAUSE = false;
	internal const int HUT_APPEAR_LEVEL_1 = 7;
	internal const int KEYCODE_MENU = 0;
	internal const bool LG_8110_FIX_WHITE_LINE = false;
	internal const bool PAINT_CANVAS_IN_THE_SCREEN_CENTER = false;
	internal const bool USE_MINIMUM_SCALED_VOLUME = false;
	internal const bool USE_SOUND_EFFECTS = true;
	internal const bool SUPPORTS_DRAW_RGB = true;
    internal const int WUNDA_ANGRY_SCREAM_FRAMES = 11;
    internal const bool OUTRO_WITH_LOGO = true;
    internal const bool REFRESH_COMMANDS_ONLY_WHEN_NECESSARY = true;
    internal const bool USE_BLACKBERRY_SOUND_SUPPORT = false;
	internal const int DUST_CLOUD_ON_TABLE_BREAK_FRAMEOFFSET = 0;
    /// <summary>
    /// The scream's 11 frames span 28 through 38.
    /// </summary>
    internal const int WUNDA_ANGRY_SCREAM_FRAMEOFFSET = 28;
	internal const bool CHEATS_START_AND_END_BY_STAR = false;
	internal const int BOUNTY_HUNTERS_FIGHT_SURVIVE_FRAMEOFFSET = 122;
	internal const bool NEVER_RELEASE_RESOURCES = true;
    /// <summary>
    /// 15000 milliseconds is 15 seconds.
    /// </summary>
    internal const int SERVE_COUNT_RESET_TIME_MILLISECONDS = 15000;
    internal const bool LOAD_SOUNDS_IN_RESOURCE_LOADING = true;
    internal const bool DETECT_VM_HALT = false;
    internal const bool BROWSER_SUPPORT = true;
	internal const int UPGRADE_GAMBLE_MACHINE_ANIM_FRAME_COUNT = 10;
	internal const bool DEBUG = false;
	internal const bool NO_BLACK_AND_WHITE = false;
	internal const int UPGRADE_AIRCONDITIONING_ANIM_STARTFRAME = 0;
	internal const bool MULTILANGUAGE = true;
	internal const bool RESTRICT_SIMULTANEOUS_MIDI_PLAYERS = false;
	internal const int UPGRADE_BAND_ANIM_FRAME_COUNT = 7;
	internal const bool SHRINK_LIST_ITEM_WIDTH_ACCORDING_TO_ITEM_WIDTH_TMP = false;
	internal const int SPEECHBALLOONS_FRAMES_EASY_COUNT = 12;
	internal const int DUST_CLOUD_ON_TABLE_BREAK_BROKEN_TABLE_VISIBLE_AFTER_FRAMEINDEX = 9;
	internal const bool LAYOUT_640K = false;
	internal const bool DETECT_VM_HALT_CLOCK_JUMPS_MORE_THAN_A_DAY = false;
	internal const bool PAUSE_DRAW_GAME = true;
	internal const bool ALPHA_CHANNEL = true;
	internal const int ROWS_PER_ARC_SCANLINE = 1;
    internal const bool PLATFORM_BREW = false;
	internal const bool SWAP_SOFT_KEYS_IN_LANDSCAPE_MODE = false;
	internal const bool DETECT_SMS_BY_MEDIATIME = false;
	internal const bool DONT_PAINT_FRAME_IF_SUSPENDED = false;
	internal const int JAWAS_IDLE_FRAMECOUNT = 6;
	internal const int UPGRADE_BAND_FRAME_DURATION = 2;
	internal const bool GAME_MODE_CAREER_FULL = true;
	internal const int PLAYER_CORRUPTION_RESTART_DELAY = 0;
	internal const int MINIMUM_SLEEP_TIME_BETWEEN_TICKS = 0;
	internal const int UPGRADE_AIRCONDITIONING_HILIGHT_OFFSET = 3;
	internal const int CUSTOMERS_WALKING_FRAMEOFFSET = 8;
	internal const bool USE_COLOR_MATCH_EFFECTS = true;
	internal const int UPGRADE_AIRCONDITIONING_ANIM_FRAME_COUNT = 3;
	internal const int PLATFORM_SYSTEM_FONT_STYLE = 0;
	internal const int KEYCODE_DELETE = 0;
	internal const int UPGRADE_LIGHTS_ANIM_STARTFRAME = -1;
    /// <summary>
    /// Pulse covers indices 0 and 1. HEART_BREAK_FRAMEOFFSET of 2 then starts right after it, and
    /// its 5 frames cover 2 through 6.
    /// </summary>
    internal const int HEART_PULSE_FRAMECOUNT = 2;
	internal const int NIA_IDLE_FRAMEOFFSET = 72;
	internal const int UPGRADE_DROID2_ANIM_STARTFRAME = 0;
	internal const bool PLATFORM_MIDP = false;
	internal const int SCREEN_HEIGHT = 480;
	internal const int UPGRADE_DROID2_FRAME_DURATION = 2;
	internal const bool ONLY_REQUEST_REPAINT_IN_SCREEN_SIZE_CHANGED = false;
	/// <summary>
	/// DEFAULT_VOLUME_LEVEL of 1 is below this count. USE_VOLUME_LEVEL is false and
	/// USE_ONE_SOUND_OPTION is true.
	/// </summary>
	internal const int VOLUME_LEVEL_COUNT = 2;
	internal const bool ALWAYS_STOP_SOUND_BEFORE_NEW_SOUND = true;
    internal const int HEART_BREAK_FRAMECOUNT = 5;
    internal const bool RESUME_FROM_SUSPENDED_STATE_IN_SHOW_NOTIFY = true;
	internal const bool SE_W550_FORCE_PAUSE_WHEN_CONTROLLING_VOLUME = false;
	internal const int DECIMAL_PART_SIZE = 12;
	internal const bool RECORDABLE_EMULATOR_BUILD = false;
	internal const bool FLASH_DUMMY_CANVAS_AT_SCREEN_SIZE_CHANGE = false;
	internal const bool RESTART_CORRUPTED_PLAYERS_ON_EVERY_TICK = false;
	internal const bool SUPPORTS_FILL_TRANSPARENT_RECT = true;
	internal const bool MULTI_TOUCH = true;
	/// <summary>
	/// The big and medium shadow offsets are both 3 and 4. FONT_BIG_SHADOW is false, while
	/// FONT_BIG_YELLOW_SHADOW is true.
	/// </summary>
	internal const int FONT_BIG_SHADOW_XOFFSET = 3;
	internal const bool USE_WUNDA_UPSET_EFFECT = true;
	internal const bool NO_INFINITE_LOOP = false;
	internal const bool GRAPHICS_SUPPORT_NOKIA = false;
	internal const bool DEBUG_KEYS = false;
	internal const int KEYCODE_GAME_D = 0;
	internal const int NIA_IDLE_FRAME_COUNT = 12;
	internal const int UPGRADE_WAITER_SKILLS1_HIGHLIGHT_OFFSET = 6;
	internal const bool PLATFORM_ANDROID = false;
	internal const int KEYCODE_GAME_C = 0;
	internal const bool SENDO_SV662_REPEATED_NOTIFY_CALLS_FIX = false;
	internal const int GAMORREANS_HAPPY_FRAMEOFFSET = 54;
	internal const bool BROWSER_RETURN_VALUE_ISSUE = false;
	internal const int KEYCODE_GAME_B = 0;
	internal const bool SPICE_EFFECT_GFX = true;
    internal const bool USE_DRAG_IN_PIXEL_SCROLLING_COMPONENTS = true;
	internal const bool USE_MINIMUM_SUSPEND_TIME = false;
	internal const int DUST_CLOUD_ON_TABLE_BREAK_NORMAL_TABLE_VISIBLE_UNTIL_FRAMEINDEX = 8;
	internal const int KEYCODE_GAME_A = 0;
	internal const bool FIX_REPEATED_SOFT_KEY_PRESSES_BUG = false;
	internal const int WUNDA_ORDER_LOWER_FRAMES = 3;
	internal const int UPGRADE_DROID1_FRAME_DURATION = 2;
	internal const bool INVOKE_OPEN_BROWSER_IN_DESTROY_APP = false;
	internal const int JAWAS_HAPPY_FRAME_DURATION = 2;
	internal const bool WAIT_BEFORE_RESUME = false;
    internal const int BOUNTY_HUNTERS_EXECUTE_FRAMECOUNT = 7;
    internal const int UPGRADE_WATERCOOLER_ANIM_FRAME_COUNT = 0;
    internal const bool TEXT_BOX_SPEAK_INCREMENT_BY_WORD = false;
    internal const bool FONT_BIG_YELLOW_SHADOW = true;
    internal const int BOUNTY_HUNTERS_HAPPY_FRAMECOUNT = 6;
    internal const bool USE_SEPARATE_AUDIO_FILES = true;
    internal const bool USE_MENU_SELECT_EFFECT = true;
	internal const int UPGRADE_BAND_HILIGHT_OFFSET = 7;
	internal const int SIMULTANEOUS_MIDI_PLAYERS = 1;
	internal const int CORRECT_BROWSER_RETURN_VALUE = 1;
	internal const int DROID_FIXING_TABLE_STARTFRAME = 87;
	/// <summary>
	/// Set to true while DEBUG and DEBUG_KEYS are false. CHEATS_START_AND_END_BY_STAR is also
	/// false.
	/// </summary>
	internal const bool CHEATS = true;
	internal const bool USE_SCROLL_ARROWS = false;
	internal const bool USE_HIGH_PRIORITY_FOR_OPEN_BROWSER_THREAD = false;
	internal const bool USE_PAUSE_ICON = true;
	internal const int UPGRADE_TEXT_AND_ARROWS_OFFSET = 0;
	internal const bool TEXT_BOX_NO_SPEAK_OR_PIXEL_TEXT_BOXES_IN_USE = false;
	internal const bool FILL_ELLIPSE_DOES_NOT_WORK = false;
	internal const bool PAINT_PROJECT_STATUS = false;
	internal const bool INVOKE_OPEN_BROWSER_IN_OWN_THREAD = false;
	internal const int WAIT_BEFORE_RESUME_TIMEOUT = 0;
	internal const int DUST_CLOUD_ON_TABLE_FIX_END_FRAMECOUNT = 4;
	internal const int COMPONENT_PIXEL_SCROLLING_INCREMENT = 1;
	internal const bool USE_TAKE_GLASS_EFFECTS = true;
	internal const bool USE_HIGH_PRIORITY_FOR_VM_STOP_DETECTION_THREAD = false;
	internal const bool FORCE_LANGUAGE_MENU = false;
	internal const bool PAINT_POINTER_STYLE_SOFTKEYS = false;
	/// <summary>
	/// Equals UPGRADE_DROID2_ANIM_STARTFRAME plus UPGRADE_DROID2_ANIM_FRAME_COUNT: 0 + 80 = 80.
	/// </summary>
	internal const int UPGRADE_DROID2_HILIGHT_OFFSET = 80;
	internal const bool PREFER_PERFORMANCE_OVER_HEAP = false;
	internal const int VOLUME_LEVEL_WAV = 100;
	internal const bool CUSTOMER_TYPE_VARIATIONS = true;
	internal const int WUNDA_IDLE_A_FRAMES = 18;
	internal const int PLATFORM_LIGHT_SYSTEM_FONT_COLOR = 0xffffff;
	internal const bool FILL_RECT_BY_FILL_ROUND_RECT = false;
	internal const bool FILL_ARC_DOES_NOT_WORK = false;
	internal const int DEFAULT_VOLUME_LEVEL = 1;
	internal const int UPGRADE_DROID2_ANIM_FRAME_COUNT = 80;
	internal const bool FORCE_REPAINT_AFTER_ORIENTATION_SWITCH = false;
    internal const bool FULL_SCREEN = true;
    internal const int SPEECHBALLOONS_FRAMES_ANGRY_COUNT = 12;
    internal const bool SOUND_SUPPORT = true;
    /// <summary>
    /// 1793070 bytes is about 1.71 MiB (1793070 / 1048576).
    /// </summary>
    internal const int MAX_RESOURCE_SIZE_IN_BYTES = 1793070;
	internal const int DUST_CLOUD_ON_TABLE_FIX_FRAMEOFFSET = 13;
	internal const bool USE_BREAK_TABLE_EFFECT = true;
    internal const bool IS_WAP_ENABLED = true;
	internal const bool USE_ONE_SOUND_OPTION = true;
    internal const int BOUNTY_HUNTERS_FIGHT_SURVIVE_FRAMECOUNT = 21;
    internal const bool PAINT_VIRTUAL_KEYPAD_IN_LOWER_PART_OF_THE_SCREEN = false;
    internal const bool CLOSE_APP_WHEN_LAUNCHING_BROWSER = false;
    internal const int BOUNTY_HUNTERS_IDLE_FRAMEOFFSET = 206;
    internal const bool MUSIC_VARIATIONS = false;
    internal const int FARMERS_IDLE_FRAME_DURATION = 4;
    internal const bool MEET_THE_CAST = true;
    internal const bool USE_NOKIA_CREATE_IMAGE = false;
	/// <summary>
	/// Starting at ENDLESS_SHIFT_ANIM_FRAMEOFFSET of 1, the three frames span 1 through 3. The
	/// score bar also starts at 1, but its five frames span 1 through 5.
	/// </summary>
	internal const int ENDLESS_SHIFT_ANIM_FRAMECOUNT = 3;
	internal const int VIRTUAL_KEYPAD_TOP_PADDING = 0;
	internal const bool GMG_USE_IMAGE = false;
	internal const bool USE_SYRUP_EFFECT = true;
	internal const int FONT_BIG_SHADOW_YOFFSET = 4;
	internal const bool CALL_DESTROY_APP_WHEN_CLOSING_APP = true;
	internal const int REFILL_BASE_PERCENTAGE = 4;
	internal const bool USE_THREADED_RESOURCE_LOADING = false;
	internal const bool DONT_PAUSE_MAIN_LOOP = false;
	internal const int BOUNTY_HUNTERS_HAPPY_FRAME_DURATION = 2;
	internal const bool USE_THREADED_PLATFORM_INITIALIZATION = false;
	internal const bool DRAW_ARC_DOES_NOT_WORK = false;
	internal const int SMUGGLERS_HAPPY_FRAMECOUNT = 6;
	internal const bool FILL_TRIANGLE_DOES_NOT_WORK = false;
	internal const int FORMATTED_STRING_INITIAL_LINE_COUNT = 8;
	internal const int UPGRADE_PLANTS_ANIM_FRAME_COUNT = 1;
	internal const bool FILL_ROUND_RECT_DOES_NOT_WORK = false;
	internal const bool CAREER_STORY_MINIMAL_IMAGES = true;
	internal const bool DEALLOCATE_PLAYERS = false;
	/// <summary>
	/// UPGRADE_HOLOCHESS_TABLE_BROKEN_FRAME of 2 sits one index below this start.
	/// </summary>
	internal const int UPGRADE_HOLOCHESS_TABLE_ANIM_STARTFRAME = 3;
	internal const bool ALLOW_180_DEGREE_ROTATION = false;
	internal const int CUSTOMERS_STANDING_FRAMECOUNT = 4;
	internal const bool USE_OFFSCREEN_IMAGE = false;
	internal const int FARMERS_HAPPY_FRAME_DURATION = 2;
	internal const bool VOLUME_CONTROL_IN_PAUSE_MENU = true;
	internal const bool SWAP_SOFT_KEYS = false;
	internal const bool USE_NIA_MOVE_EFFECTS = true;
	internal const bool DEBUG_RESOURCE_LOADING = false;
	internal const bool IS_GMG_HIGHLIGHTED_IN_MENU = false;
	internal const int UPGRADE_WAITER_SKILLS2_ANIM_FRAME_COUNT = 0;
	internal const bool SAVE_CAN_FAIL = true;
	internal const int UPGRADE_DROID1_HILIGHT_OFFSET = 16;
	internal const int CUSTOMERS_ORDERING_FRAMEOFFSET = 4;
	internal const bool LEAVE_AUDIO_RESOURCE_STREAM_OPEN = false;
	internal const bool CUSTOMER_IDLE_HAPPY_ANIMS = true;
	internal const bool THREAD_SLEEP_DOES_NOT_WORK_ACCURATELY_BUT_SLEEP_IS_NEEDED = false;
	internal const bool REGISTER_ALL_KEYS = true;
	internal const bool HIGH_END_DEVICE = false;
	internal const int HEART_PULSE_FRAMEOFFSET = 0;
	internal const bool HIGH_END_MENUS = true;
	/// <summary>
	/// The only one of the three target-rate flags that is true, consistent with FRAMES_PER_SECOND
	/// of 30.
	/// </summary>
	internal const bool TARGET_FPS_30 = true;
	internal const int DUST_CLOUD_ON_TABLE_FIX_LOOP_FRAMECOUNT = 5;
	internal const bool CANTINA_BG_SIDE_PIECES = true;
	internal const int SMUGGLERS_IDLE_FRAME_DURATION = 4;
	internal const bool RESUME_FROM_SUSPENDED_STATE_USING_BACK_KEY = false;
	internal const int VIRTUAL_KEYPAD_BOTTOM_PADDING = 0;
	internal const bool ALWAYS_REPAINT_GRAPHICS_IN_SHOW_NOTIFY = true;
	internal const bool FILL_TRIANGLE_DOES_NOT_SUPPORT_TRANSLATE = false;
	/// <summary>
	/// Derived from FRAMES_PER_SECOND of 30: 1000 / 30 truncates to 33.
	/// MINIMUM_SLEEP_TIME_BETWEEN_TICKS is 0 and USE_MINIMUM_SLEEP_TIME_BETWEEN_TICKS is false.
	/// </summary>
	internal const int TICK_INTERVAL = 33;
	internal const int UPGRADE_GAMBLE_MACHINE_FRAME_DURATION = 2;
	internal const bool TARGET_FPS_7 = false;
	internal const bool CREATE_PLAYER_DIRECTLY_FROM_FILE = false;
	internal const bool ALTERNATIVE_CONTROL_ELLIPSES = true;
	internal const bool CAREER_STORY_ALL_IMAGES = true;
	internal const int BOUNTY_HUNTERS_SHOOT_FRAMECOUNT = 3;
	internal const int WUNDA_ORDER_RISE_FRAMES = 3;
	internal const bool PAINT_MOOD_INDICATORS_WITH_TABLES = true;
	/// <summary>
	/// The same idle start of 62 used by stormtroopers, jawas and farmers. Only the counts differ,
	/// with smugglers running the longest at 16 frames.
	/// </summary>
	internal const int SMUGGLERS_IDLE_FRAMEOFFSET = 62;
}
