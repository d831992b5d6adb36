/// <summary>
/// Class for features that define which parts of the game are enabled in the build.
/// 
/// By default, features are defined by preprocessor flags, which can be set in build.config in the build/makefile directory.
/// 
/// [Achievements]
/// YES:                    Game has achievements.
/// NO:                     No achievements.
/// 
/// [Alpha channel]
/// DEFAULT_ON:             Alpha channel used by defaut.
/// OFF:                    Alpha channel disabled.
/// 
/// [Cantina side expansion]
/// AUTOMATIC:              Cantina can automatically expand to the left and to the right
///                         when more interior decoration objects are added from upgrade menu. 
/// 
/// [Cheats]
/// DEFAULT:                Cheats are enabled in the current version. 
/// OFF:                    Cheats are not set in this build.
/// 
/// [Credits]
/// DEFAULT:                Credits contains the normal credits scene.
/// SHORT:                  Only a few lines in the credits.
/// MINIMAL:                Logo (Credits_000_logo) and OK-text only. Abort works too.
/// 
/// [Customer types]
/// DEFAULT_ALL:            All available customer types are used by default. Also defined as Wunda Hut customers
/// MINIMAL_NO_STATS:       Single player result screen with no stats at all.
/// 
/// [Demo mode]
/// DEFAULT_OFF:            Demo mode disabled by default. It can be enabled in the settings menu
/// DEFAULT_ON:             Demo mode enabled by default
/// NONE                    Demo mode feature not in use.
/// GALROTRO_ON:            Used by TestMIDlet (product specific). Demo mode enabled by default and demo customers are bearing the operator logo.
/// 
/// [Fonts]
/// BITMAP:                 The default font engine
/// BITMAP_REDUCED:         A smaller version of each font (only available for some fonts)
/// MINIMAL:                Only one very large font
/// 
/// [Game modes]
/// ALL:                    Single player game with Tutorial, Career and Endless shift.
/// NO_CAREER:              No career
/// 
/// [Game sprites gfx]
/// DEFAULT:                Use default gfx file (all png files)
/// REDUCED:                Reduced number of images, only png files
/// SIMPLE:                 As REDUCED, but only png files without alpha channel and just 3 parts per sprite model frame
/// MINIMAL:                As SIMPLE, but left hand isn't included and no hair or earing graphics
/// 
/// [Get more games]
/// CATALOGUE_OFF_BY_DEFAULT:   Catalogue is enabled in the build, but it is turned off in the settings menu by default.
/// CATALOGUE_ON_BY_DEFAULT:    Catalogue is enabled in the build and turned on in the settings menu by default.
/// NONE:                       Getmoregames (product placement in the main menu) is disabled.
/// SIMPLE_AND_CATALOGUE:       Simple getmoregames (single link) and catalogue. Simple GMG is ON by default.
///                             Note: Also include CGetMoreGamesCatalogue class with implementation to enable catalogue.
/// SIMPLE_OFF_BY_DEFAULT:      Simple GMG with single link. GMG is enabled in the build but it is turned off in the settings menu by default.
/// SIMPLE_ON_BY_DEFAULT:	    Simple GMG with single link and GMG on in the settings menu by default.
/// 
/// [Help]
/// DEFAULT:                Help/controls description available in the main menu
/// NO_INGAME_HELP:         Same as default help, but ingame help panel is removed
/// 
/// [High End Menus]
/// ON:                     Inventory and character designer are available in the build for high end touch devices or 240x320 pixels displays
/// OFF:                    Inventory and character designer are not included in the build
/// ON_NO_CHARACTERS:       As ON, but Wunda Hut characters are not included in character selection/delivery/sales.
/// 
/// [Image alpha]
/// LOW_COLOR:              Images drawn by using CImage with low settings (90% transparency)
/// OFF:                    Images drawn by using CImage will be opaque (like DEFAULT images) (currently used by the emulator)
/// ON:                     Images drawn by using CImage will be transparent with full transparency
/// REDUCED:                Images drawn by using CImage with normal settings (50% transparency)
/// 
/// [In game layout]
/// DEFAULT:                Game design
/// INGAME_LAYOUT_80K:      60x80 and 80x80 pixel 16bit images can be part of the game. Used by TRIAL versions and QVGA devices in production
/// INGAME_LAYOUT_160K:     60x80, 80x80 and 160x80 pixel 16bit images can be part of the game. Used by QVGA devices in production
/// INGAME_LAYOUT_320K:     60x80, 80x80, 160x80 and 320x240 16bit images can be part of the game. Used by VGA devices in production
///  
/// [Leaderboard]
/// YES:                    Leaderboards are available in the build
/// NO:                     Leaderboards are not available in the build
/// 
/// [Local highscore]
/// DEFAULT:                Local highscore included in the build
/// OFF:                    Local highscore not supported (current default high scores are not shown in the application in any build)
/// 
/// [Meet the cast]
/// DEFAULT:                Meet the cast scenes used (memory optimization).
/// NO_GFX:                 Only texts for Meet the cast scenes.
/// OFF:                    No Meet the cast scenes (memory optimization).
/// 
/// [Music]
/// ALL_MUSIC:              Full music (and all other sounds)                           1B_ALL_MUSIC
/// REDUCED_MUSIC:          Reduced music (and all other sounds)                        2B_REDUCED_MUSIC
/// MENU_MUSIC:             Menu music only                                             -
/// NONE:                   No background music                                         -
/// 
/// [Obfuscation]
/// DEFAULT:                Default obfuscation method (3_7_0)
/// NO_OBFUSCATION:         Disable obfuscation, for development build 
/// PROGUARD_3_7_0:         *OBSOLETE* Proguard 3.7.0, enter obname mappings.
/// PROGUARD_4_1_0:         Proguard 4.1.0, manual in obname.
/// PROGUARD_4_2_0:         Proguard 4.2.0, manual in obname. 
/// PROGUARD_4_3_0_BETA:    Proguard 4.3.0_beta, manual in obname. 
/// PROGUARD_IXVIVIO_3_11_0: Proguard 3.11.0, manual in obname.
/// PROGUARD_IXVIVIO_3_7_1:  Proguard 3.7.1, manual in obname.
/// 
/// [Outro]
/// DEFAULT:                Game uses the complex outro (story part 2, ending sequence and Credits)
/// SIMPLE:                 Simple version of outro (story part 2)
/// 
/// [Resource loading]
/// DEFAULT:                Use the default resource cache
/// GROUP_GAME_RESOURCES:   Enabling this will group game resources to MM_RENNEZO_TILL_END, SINGLE_PLAYER, PRE_GAME and LEADERBOARD bitmasks,
///                         which will be preloaded and released along with game flow. Game resources mean all game related graphics and sounds, which won't be needed, for example, in menus.
///                          Without this enabled, all resources will be loaded in MIDlet.commandAction.
/// NEVER_RELEASE_RESOURCES: Enabling this will keep all resources in memory all time. They will be released only in MIDlet.destroy
/// LOAD_ALL_RESOURCES_ON_STARTUP: Load all resource bitmasks on application startup. Implies NEVER_RELEASE_RESOURCES.
///                          By default only MAIN_MENU (basic menu items) is loaded when the application is launched.
/// 
/// [Sound effects]
/// ALL_EFFECTS:            All sounds                                                  1B_ALL_EFFECTS
/// SOUND_EFFECTS_1B_ALL_EFFECTS_MINUS:  Same as REDUCED_EFFECTS, but adds tap sound on order grilling
/// REDUCED_EFFECTS:        Reduced number of sound effects                             2B_REDUCED_EFFECTS
/// SOUND_EFFECTS_2B_REDUCED_EFFECTS_MIDI: Same as REDUCED_EFFECT, but uses midi format for all sound effects                                             2B_REDUCED_EFFECTS_MIDI
/// MINIMAL_EFFECTS:        Only the most important sounds
/// NONE:                   No sound effects
/// 
/// [Splash screens]
/// CUSTOMER_DEVELOPER_GAME:    As CUSTOMER_DEVELOPER, but new screen added after customer/developer (game info screen with 3d animation)
/// CUSTOMER_DEVELOPER:     Developer/publisher and customer splash screens
/// CUSTOMER:               Customer splash screen only
/// 
/// [Story screens]
/// DEFAULT:                Use the normal story in all titles
/// OFF:                    No story screens.
/// 
/// [Target fps]
/// TARGET_FPS_15:          15 fps
/// TARGET_FPS_30:          30 fps
/// TARGET_FPS_7:           7 fps
/// 
/// [Text boxes]
/// PAGE_SCROLLING: Text boxes show one page at a time instead of scrolling.
/// 
/// [Ui details]
/// DEFAULT:                Default UI details
/// SIMPLIFIED:             UI details are simplified from the default
/// LOW:                    UI details are ultra minimalistic
/// 
/// </summary>
internal sealed class CFeatures
{
	//////////////////////////////////////////////////
	// User features selected by build.config
	//////////////////////////////////////////////////

	// Feature select for achievements
	internal const int ACHIEVEMENTS = Achievements.YES;

	// Feature select for alpha channel
	internal const int ALPHA_CHANNEL = AlphaChannel.DEFAULT_ON;

	// Sizes of the cantina side expansions
	internal const int CANTINA_SIDE_EXPANSIONS = CantinaSideExpansions.AUTOMATIC;

	// Feature select for cheats
	internal const int CHEATS = Cheats.DEFAULT;

	// Feature select for credits
	internal const int CREDITS = Credits.DEFAULT;

	// Which customer types are included in this build. Also used to determine which customers
	// are shown on the result screen.
	internal const int CUSTOMER_TYPES = CustomerTypes.DEFAULT_ALL;

	//Should we include Demo mode
	internal const int DEMO_MODE = DemoMode.DEFAULT_ON;

	// Which fonts are included
	internal const int FONTS = Fonts.BITMAP;

	// Game modes
	internal const int GAME_MODES = GameModes.ALL;

	// Game sprites options
	internal const int GAME_SPRITES_GFX = GameSpritesGfx.DEFAULT;

	// Whether getmoregames should be used TRIAL&FULL=2, LITE=7, NONE=4
	internal const int GET_MORE_GAMES = GetMoreGames.NONE;

	// Whether help should be available
	internal const int HELP = Help.DEFAULT;

	// InHouse features
	internal const int HIGH_END_TOUCH_ONLY_MENUS = HighEndTouchOnlyMenus.ON;

	/// <summary>
	/// A level of alpha blending in drawing images. In low color devices opaque color is drawn 
	/// instead. This feature can be turned off for debugging.
	/// </summary>
	internal const int IMAGE_ALPHA = ImageAlpha.ON;

	// Feature select for In game layout
	internal const int INGAME_LAYOUT = IngameLayout.DEFAULT;

	// Should we include the leaderboards or not
	internal const int LEADERBOARD = Leaderboard.YES;

	// Should we include the local highscore list
	internal const int LOCAL_HIGHSCORE = LocalHighscore.OFF;

	// Can the user preview the characters before starting the game
	internal const int MEET_THE_CAST = MeetTheCast.DEFAULT;

	// Music options
	internal const int MUSIC = Music.REDUCED_MUSIC;

	// Obfuscation setting

	internal const int OBFUSCATION = Obfuscation.DEFAULT; 

	// Feature select for outro
	internal const int OUTRO = Outro.DEFAULT;

	// Resource loading options
	internal const int RESOURCE_LOADING = ResourceLoading.NEVER_RELEASE_RESOURCES;

	// Are sound effects supported
	internal const int SOUND_EFFECTS = SoundEffects.ALL_EFFECTS;

	// Which splash screens are included
	internal const int SPLASH_SCREENS = SplashScreens.CUSTOMER_DEVELOPER_GAME;

	// The story screens
	internal const int STORY_SCREENS = StoryScreens.DEFAULT_LANDSCAPE;

	// Game refresh rate 1=15fps, 2=30fps, 3=7fps (action speed depends on this value (for demonstration purpose)
	internal const int TARGET_FPS = TargetFps.TARGET_FPS_30;

	// Use arrow buttons or scrolling in text boxes
	internal const int TEXT_BOXES = TextBoxes.DRAG_PIXEL_SCROLL_FOR_HIGHEND_POINTER;

	// UI details
	internal const int UI_DETAILS = UiDetails.DEFAULT;

	internal sealed class Achievements
	{
		/// <summary>
		/// The values of each feature only need to be distinct within that feature, and the sign
		/// carries no meaning.
		/// </summary>
		internal const int NO = -1;
		internal const int YES = -2;

		private readonly CFeatures _enclosing;

		internal Achievements(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class AlphaChannel
	{
		internal const int DEFAULT_ON = 1;
		internal const int OFF = 2;

		private readonly CFeatures _enclosing;

		internal AlphaChannel(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class CantinaSideExpansions
	{
		internal const int AUTOMATIC = 0;
		internal const int OFF = -1;
		internal const int ON = -2;

		private readonly CFeatures _enclosing;

		internal CantinaSideExpansions(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Cheats
	{
		internal const int DEFAULT = -1;
		internal const int OFF = -2;

		private readonly CFeatures _enclosing;

		internal Cheats(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Credits
	{
		internal const int DEFAULT = -1;
		internal const int SHORT = -2;
		internal const int MINIMAL = -3;

		private readonly CFeatures _enclosing;

		internal Credits(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class CustomerTypes
	{
		internal const int DEFAULT_ALL = 1;
		internal const int MINIMAL_NO_STATS = 2;

		private readonly CFeatures _enclosing;

		internal CustomerTypes(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class DemoMode
	{
		internal const int DEFAULT_OFF = 2;
		internal const int DEFAULT_ON = 3;
		internal const int NONE = 4;
		internal const int GALROTRO_ON = 5;

		private readonly CFeatures _enclosing;

		internal DemoMode(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Fonts
	{
		internal const int BITMAP = -1;
		internal const int BITMAP_REDUCED = -2;
		internal const int MINIMAL = -3;

		private readonly CFeatures _enclosing;

		internal Fonts(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class GameModes
	{
		internal const int ALL = -1;
		internal const int NO_CAREER = -3;

		private readonly CFeatures _enclosing;

		internal GameModes(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class GameSpritesGfx
	{
		internal const int DEFAULT = -1;
		internal const int REDUCED = -2;
		internal const int SIMPLE = -3;
		internal const int MINIMAL = -4;
		/// <summary>
		/// Unlike the other options this one is positive, so it doesn't follow the negative
		/// numbering.
		/// </summary>
		internal const int GAME_SPRITES_GFX_4A_MINIMAL_WITH_BG_GFX = 5;

		private readonly CFeatures _enclosing;

		internal GameSpritesGfx(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class GetMoreGames
	{
		internal const int CATALOGUE_OFF_BY_DEFAULT = 1;
		internal const int CATALOGUE_ON_BY_DEFAULT = 2;
		internal const int NONE = 4;
		internal const int SIMPLE_AND_CATALOGUE = 5;
		internal const int SIMPLE_OFF_BY_DEFAULT = 6;
		internal const int SIMPLE_ON_BY_DEFAULT = 7;

		private readonly CFeatures _enclosing;

		internal GetMoreGames(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Help
	{
		internal const int DEFAULT = -1;
		internal const int NO_INGAME_HELP = -2;

		private readonly CFeatures _enclosing;

		internal Help(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class HighEndTouchOnlyMenus
	{
		internal const int OFF = -1;
		internal const int ON = -2;
		internal const int ON_NO_CHARACTERS = -3;

		private readonly CFeatures _enclosing;

		internal HighEndTouchOnlyMenus(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class ImageAlpha
	{
		internal const int LOW_COLOR = 1;
		internal const int OFF = 2;
		internal const int ON = 3;
		internal const int REDUCED = 4;

		private readonly CFeatures _enclosing;

		internal ImageAlpha(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class IngameLayout
	{
		internal const int DEFAULT = 0;
		internal const int INGAME_LAYOUT_80K = -1;
		internal const int INGAME_LAYOUT_160K = -2;
		internal const int INGAME_LAYOUT_320K = -3;

		private readonly CFeatures _enclosing;

		internal IngameLayout(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Leaderboard
	{
		internal const int NO = -1;
		internal const int YES = -2;

		private readonly CFeatures _enclosing;

		internal Leaderboard(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class LocalHighscore
	{
		internal const int DEFAULT = -1;
		internal const int OFF = -2;

		private readonly CFeatures _enclosing;

		internal LocalHighscore(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class MeetTheCast
	{
		internal const int DEFAULT = -1;
		internal const int NO_GFX = -2;
		internal const int OFF = -3;

		private readonly CFeatures _enclosing;

		internal MeetTheCast(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Music
	{
		internal const int ALL_MUSIC = -1;
		internal const int REDUCED_MUSIC = -2;
		internal const int MENU_MUSIC = -3;
		internal const int NONE = -4;

		private readonly CFeatures _enclosing;

		internal Music(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Obfuscation
	{
		internal const int DEFAULT = 1;
		internal const int NO_OBFUSCATION = 3;
		internal const int PROGUARD_3_7_0 = 4;
		internal const int PROGUARD_4_1_0 = 5;
		internal const int PROGUARD_4_2_0 = 6;
		internal const int PROGUARD_4_3_0_BETA = 7;
		internal const int PROGUARD_IXVIVIO_3_11_0 = 8;
		internal const int PROGUARD_IXVIVIO_3_7_1 = 9;

		private readonly CFeatures _enclosing;

		internal Obfuscation(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class Outro
	{
		internal const int DEFAULT = -1;
		internal const int SIMPLE = -2;

		private readonly CFeatures _enclosing;

		internal Outro(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class ResourceLoading
	{
		internal const int DEFAULT = -1;
		internal const int GROUP_GAME_RESOURCES = -2;
		internal const int NEVER_RELEASE_RESOURCES = -3;
		internal const int LOAD_ALL_RESOURCES_ON_STARTUP = -4;

		private readonly CFeatures _enclosing;

		internal ResourceLoading(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class SoundEffects
	{
		internal const int ALL_EFFECTS = -1;
		/// <summary>
		/// The positive values 2 and 4 sit among the negative ones; keep all values distinct when
		/// adding more.
		/// </summary>
		internal const int SOUND_EFFECTS_1B_ALL_EFFECTS_MINUS = 2;
		internal const int REDUCED_EFFECTS = -2;
		internal const int SOUND_EFFECTS_2B_REDUCED_EFFECTS_MIDI = 4;
		internal const int MINIMAL_EFFECTS = -3;
		internal const int NONE = -4;

		private readonly CFeatures _enclosing;

		internal SoundEffects(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class SplashScreens
	{
		internal const int CUSTOMER_DEVELOPER_GAME = -1;
		internal const int CUSTOMER_DEVELOPER = -2;
		internal const int CUSTOMER = -3;

		private readonly CFeatures _enclosing;

		internal SplashScreens(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class StoryScreens
	{
		internal const int DEFAULT = -1;
		internal const int SIMPLE = -2;
		internal const int MINIMAL = -3;
		internal const int OFF = -4;
		/// <summary>
		/// STORY_SCREENS uses this option, which the summary list leaves out.
		/// </summary>
		internal const int DEFAULT_LANDSCAPE = -5;

		private readonly CFeatures _enclosing;

		internal StoryScreens(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class TargetFps
	{
		internal const int TARGET_FPS_15 = 1;
		internal const int TARGET_FPS_30 = 2;
		internal const int TARGET_FPS_7 = 3;

		private readonly CFeatures _enclosing;

		internal TargetFps(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class TextBoxes
	{
		internal const int DEFAULT = -1;
		internal const int PAGE_SCROLLING = -2;
		/// <summary>
		/// TEXT_BOXES uses this option, which the summary list leaves out.
		/// </summary>
		internal const int DRAG_PIXEL_SCROLL_FOR_HIGHEND_POINTER = -3;

		private readonly CFeatures _enclosing;

		internal TextBoxes(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}

	internal sealed class UiDetails
	{
		internal const int DEFAULT = -1;
		/// <summary>
		/// Positive 2 sits among negative values; new values must not clash with it.
		/// </summary>
		internal const int UI_DETAILS_1B_DEFAULT_REDUCED = 2;
		internal const int SIMPLIFIED = -2;
		internal const int LOW = -3;
		internal const int MINIMAL = -4;

		private readonly CFeatures _enclosing;

		internal UiDetails(CFeatures _enclosing)
		{
			this._enclosing = _enclosing;
		}
	}
}
