/*
 * Defines build-time constants describing the game's image assets. The first lines are global
 * switches for image format and decoding features. Every asset name that follows gets an EXISTS
 * flag and five integers: width, height, frame count, frame duration and total duration. All
 * members are const, so C# folds each value into every place that reads COutfitData.NAME, and an
 * EXISTS flag used in a condition fixes that branch when the code is built. From
 * VIRTUAL_KEYPAD_CHARS to the end, each entry has EXISTS false, every number zero, and two extra
 * OFFSET_X and OFFSET_Y fields that no earlier entry has.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

    /// <summary>
    /// A sealed internal class made only of const fields, which C# treats as static. Reads go
    /// through the type name, such as COutfitData.MUGS_WIDTH, and need no instance. Because the
    /// class is internal, every reader is in this assembly. After changing a value, rebuilding the
    /// assembly updates every use, since each read has the constant copied into it at build time.
    /// </summary>
    internal sealed class COutfitData
    {
    	/// <summary>
    	/// RAW is false and PNG is true, so of these two format switches only PNG is set. If a test
    	/// checks RAW first and falls through to PNG, it reaches the PNG branch. Setting both to
    	/// true or both to false would leave the choice to whichever test runs first.
    	/// </summary>
    	internal const bool IMAGE_FORMAT_RAW = false;
    	internal const bool IMAGE_FORMAT_PNG = true;
    	/// <summary>
    	/// Set to false, so any branch guarded by this constant is fixed as not taken when the code
    	/// is built. Flipping it to true means rebuilding, because the value is copied into each
    	/// use and is not read at run time.
    	/// </summary>
    	internal const bool FEATURE_LOAD_TIME_MANIPULATIONS = false;
    	/// <summary>
    	/// Set to true. Like the other switches here it is a compile-time constant, so it cannot be
    	/// toggled per asset or per run. Any per-image choice about compression would need its own
    	/// field, because this one applies wherever it is read.
    	/// </summary>
    	internal const bool FEATURE_IMAGE_DATA_COMPRESSION = true;
    	/// <summary>
    	/// Under the PNG standard, a file's compressed image data may be split across several IDAT
    	/// chunks. A reader must join them in order before inflating them as a single zlib stream.
    	/// This switch is true, and it pairs with the PNG format flag above being true.
    	/// </summary>
    	internal const bool FEATURE_USE_SUPPORT_FOR_MULTIPLE_ZIP_BLOCKS_IN_PNG = true;
    	/// <summary>
    	/// The first asset entry. Each entry is a fixed run of six constants in the same order:
    	/// EXISTS, WIDTH, HEIGHT, FRAME_COUNT, FRAME_DURATION, TOTAL_DURATION. In every entry of
    	/// this class, TOTAL_DURATION equals FRAME_COUNT times FRAME_DURATION. Most entries have a
    	/// frame duration of 0, so their total is 0 as well; for example 1 × 0 = 0 here.
    	/// </summary>
    	internal const bool ACHIEVEMENTS_LOCKED_EXISTS = true;
		/// <summary>
		/// The locked entry is 136 by 136 with one frame, the same size as each numbered entry
		/// below. Swapping the locked image for an unlocked one therefore keeps the same width and
		/// height.
		/// </summary>
		internal const int ACHIEVEMENTS_LOCKED_WIDTH = 136;
		internal const int ACHIEVEMENTS_LOCKED_HEIGHT = 136;
		internal const int ACHIEVEMENTS_LOCKED_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_LOCKED_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_LOCKED_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The numbered entries run from ACHIEVEMENTS_1 to ACHIEVEMENTS_15, so together with LOCKED
    	/// there are 16 entries of this family. All of them are 136 by 136 with one frame and zero
    	/// durations. Code that maps an index to a name must stay inside the range 1 to 15; there
    	/// is no ACHIEVEMENTS_0 or ACHIEVEMENTS_16 constant.
    	/// </summary>
    	internal const bool ACHIEVEMENTS_1_EXISTS = true;
		internal const int ACHIEVEMENTS_1_WIDTH = 136;
		internal const int ACHIEVEMENTS_1_HEIGHT = 136;
		internal const int ACHIEVEMENTS_1_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_1_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_1_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_2_EXISTS = true;
		internal const int ACHIEVEMENTS_2_WIDTH = 136;
		internal const int ACHIEVEMENTS_2_HEIGHT = 136;
		internal const int ACHIEVEMENTS_2_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_2_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_2_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_3_EXISTS = true;
		internal const int ACHIEVEMENTS_3_WIDTH = 136;
		internal const int ACHIEVEMENTS_3_HEIGHT = 136;
		internal const int ACHIEVEMENTS_3_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_3_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_3_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The same 136 by 136 single-frame pattern repeats unchanged through ACHIEVEMENTS_15. A
    	/// size change made to one numbered entry alone would break that uniformity, so any code
    	/// relying on a shared tile size would then need to read the size per entry.
    	/// </summary>
    	internal const bool ACHIEVEMENTS_4_EXISTS = true;
		internal const int ACHIEVEMENTS_4_WIDTH = 136;
		internal const int ACHIEVEMENTS_4_HEIGHT = 136;
		internal const int ACHIEVEMENTS_4_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_4_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_4_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_5_EXISTS = true;
		internal const int ACHIEVEMENTS_5_WIDTH = 136;
		internal const int ACHIEVEMENTS_5_HEIGHT = 136;
		internal const int ACHIEVEMENTS_5_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_5_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_5_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_6_EXISTS = true;
		internal const int ACHIEVEMENTS_6_WIDTH = 136;
		internal const int ACHIEVEMENTS_6_HEIGHT = 136;
		internal const int ACHIEVEMENTS_6_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_6_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_6_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_7_EXISTS = true;
		internal const int ACHIEVEMENTS_7_WIDTH = 136;
		internal const int ACHIEVEMENTS_7_HEIGHT = 136;
		internal const int ACHIEVEMENTS_7_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_7_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_7_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_8_EXISTS = true;
		internal const int ACHIEVEMENTS_8_WIDTH = 136;
		internal const int ACHIEVEMENTS_8_HEIGHT = 136;
		internal const int ACHIEVEMENTS_8_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_8_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_8_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_9_EXISTS = true;
		internal const int ACHIEVEMENTS_9_WIDTH = 136;
		internal const int ACHIEVEMENTS_9_HEIGHT = 136;
		internal const int ACHIEVEMENTS_9_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_9_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_9_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_10_EXISTS = true;
		internal const int ACHIEVEMENTS_10_WIDTH = 136;
		internal const int ACHIEVEMENTS_10_HEIGHT = 136;
		internal const int ACHIEVEMENTS_10_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_10_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_10_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_11_EXISTS = true;
		internal const int ACHIEVEMENTS_11_WIDTH = 136;
		internal const int ACHIEVEMENTS_11_HEIGHT = 136;
		internal const int ACHIEVEMENTS_11_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_11_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_11_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_12_EXISTS = true;
		internal const int ACHIEVEMENTS_12_WIDTH = 136;
		internal const int ACHIEVEMENTS_12_HEIGHT = 136;
		internal const int ACHIEVEMENTS_12_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_12_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_12_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_13_EXISTS = true;
		internal const int ACHIEVEMENTS_13_WIDTH = 136;
		internal const int ACHIEVEMENTS_13_HEIGHT = 136;
		internal const int ACHIEVEMENTS_13_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_13_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_13_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_14_EXISTS = true;
		internal const int ACHIEVEMENTS_14_WIDTH = 136;
		internal const int ACHIEVEMENTS_14_HEIGHT = 136;
		internal const int ACHIEVEMENTS_14_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_14_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_14_TOTAL_DURATION = 0;
    	internal const bool ACHIEVEMENTS_15_EXISTS = true;
		internal const int ACHIEVEMENTS_15_WIDTH = 136;
		internal const int ACHIEVEMENTS_15_HEIGHT = 136;
		internal const int ACHIEVEMENTS_15_FRAME_COUNT = 1;
		internal const int ACHIEVEMENTS_15_FRAME_DURATION = 0;
		internal const int ACHIEVEMENTS_15_TOTAL_DURATION = 0;
    	/// <summary>
    	/// UP and DOWN share width 68, height 36 and two frames. Both have frame duration 0, so any
    	/// switching between their two frames is decided elsewhere rather than by a timed animation
    	/// stored here.
    	/// </summary>
    	internal const bool ARROW_UP_EXISTS = true;
		internal const int ARROW_UP_WIDTH = 68;
		internal const int ARROW_UP_HEIGHT = 36;
		internal const int ARROW_UP_FRAME_COUNT = 2;
		internal const int ARROW_UP_FRAME_DURATION = 0;
		internal const int ARROW_UP_TOTAL_DURATION = 0;
    	internal const bool ARROW_DOWN_EXISTS = true;
		internal const int ARROW_DOWN_WIDTH = 68;
		internal const int ARROW_DOWN_HEIGHT = 36;
		internal const int ARROW_DOWN_FRAME_COUNT = 2;
		internal const int ARROW_DOWN_FRAME_DURATION = 0;
		internal const int ARROW_DOWN_TOTAL_DURATION = 0;
    	/// <summary>
    	/// LEFT and RIGHT are 37 by 70, which is not an exact swap of the 68 by 36 vertical arrows:
    	/// the width differs by 1 from 36 and the height by 2 from 68. Layout code cannot derive
    	/// the horizontal arrow sizes by exchanging the vertical arrow's width and height.
    	/// </summary>
    	internal const bool ARROW_LEFT_EXISTS = true;
		internal const int ARROW_LEFT_WIDTH = 37;
		internal const int ARROW_LEFT_HEIGHT = 70;
		internal const int ARROW_LEFT_FRAME_COUNT = 2;
		internal const int ARROW_LEFT_FRAME_DURATION = 0;
		internal const int ARROW_LEFT_TOTAL_DURATION = 0;
    	internal const bool ARROW_RIGHT_EXISTS = true;
		internal const int ARROW_RIGHT_WIDTH = 37;
		internal const int ARROW_RIGHT_HEIGHT = 70;
		internal const int ARROW_RIGHT_FRAME_COUNT = 2;
		internal const int ARROW_RIGHT_FRAME_DURATION = 0;
		internal const int ARROW_RIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A smaller arrow strip at 30 by 16 with four frames, twice the frame count of the large
    	/// arrows above. A frame index for it ranges from 0 to 3, whereas the large arrows only
    	/// allow 0 and 1.
    	/// </summary>
    	internal const bool ARROW_SMALL_UPDOWN_EXISTS = true;
		internal const int ARROW_SMALL_UPDOWN_WIDTH = 30;
		internal const int ARROW_SMALL_UPDOWN_HEIGHT = 16;
		internal const int ARROW_SMALL_UPDOWN_FRAME_COUNT = 4;
		internal const int ARROW_SMALL_UPDOWN_FRAME_DURATION = 0;
		internal const int ARROW_SMALL_UPDOWN_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The two HE arrow entries match each other at 78 by 35 with two frames. They are 10 wider
    	/// and 1 shorter than the plain UP and DOWN arrows (68 by 36), so the two arrow sets are
    	/// not interchangeable without adjusting positions.
    	/// </summary>
    	internal const bool ARROW_DOWN_HE_EXISTS = true;
		internal const int ARROW_DOWN_HE_WIDTH = 78;
		internal const int ARROW_DOWN_HE_HEIGHT = 35;
		internal const int ARROW_DOWN_HE_FRAME_COUNT = 2;
		internal const int ARROW_DOWN_HE_FRAME_DURATION = 0;
		internal const int ARROW_DOWN_HE_TOTAL_DURATION = 0;
    	internal const bool ARROW_UP_HE_EXISTS = true;
		internal const int ARROW_UP_HE_WIDTH = 78;
		internal const int ARROW_UP_HE_HEIGHT = 35;
		internal const int ARROW_UP_HE_FRAME_COUNT = 2;
		internal const int ARROW_UP_HE_FRAME_DURATION = 0;
		internal const int ARROW_UP_HE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A single frame at 57 by 96, taller than it is wide. It is the only entry of the HE group
    	/// with one frame; the HE arrows beside it have two.
    	/// </summary>
    	internal const bool LETTER_SEL_HE_EXISTS = true;
		internal const int LETTER_SEL_HE_WIDTH = 57;
		internal const int LETTER_SEL_HE_HEIGHT = 96;
		internal const int LETTER_SEL_HE_FRAME_COUNT = 1;
		internal const int LETTER_SEL_HE_FRAME_DURATION = 0;
		internal const int LETTER_SEL_HE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// RESUME is 75 by 46 and SKIP is 75 by 47. The widths match, but the heights differ by 1,
    	/// so stacking one under the other with a fixed step of 46 would overlap the skip image by
    	/// one row.
    	/// </summary>
    	internal const bool BTN_RESUME_EXISTS = true;
		internal const int BTN_RESUME_WIDTH = 75;
		internal const int BTN_RESUME_HEIGHT = 46;
		internal const int BTN_RESUME_FRAME_COUNT = 2;
		internal const int BTN_RESUME_FRAME_DURATION = 0;
		internal const int BTN_RESUME_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Both button entries have two frames. The BTNH_RESUME and BTNH_SKIP entries further down
    	/// are separate assets with different sizes (107 by 66 and 105 by 66).
    	/// </summary>
    	internal const bool BTN_SKIP_EXISTS = true;
		internal const int BTN_SKIP_WIDTH = 75;
		internal const int BTN_SKIP_HEIGHT = 47;
		internal const int BTN_SKIP_FRAME_COUNT = 2;
		internal const int BTN_SKIP_FRAME_DURATION = 0;
		internal const int BTN_SKIP_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Each font in this class comes as a pair: an ACCENTS entry with 6 frames and a main entry
    	/// with many more. For the medium font, the accent strip is 26 by 8 and the main font is 30
    	/// by 39. The accent width of 26 is narrower than the main width of 30 by 4.
    	/// </summary>
    	internal const bool MEDIUM_FONT_ACCENTS_EXISTS = true;
		internal const int MEDIUM_FONT_ACCENTS_WIDTH = 26;
		internal const int MEDIUM_FONT_ACCENTS_HEIGHT = 8;
		internal const int MEDIUM_FONT_ACCENTS_FRAME_COUNT = 6;
		internal const int MEDIUM_FONT_ACCENTS_FRAME_DURATION = 0;
		internal const int MEDIUM_FONT_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The medium font has 108 frames, while the small fonts further down have 72. A
    	/// character-to-frame mapping built for one family must check its index against the right
    	/// count: an index of 80 is valid here but out of range for a 72-frame font.
    	/// </summary>
    	internal const bool MEDIUM_FONT_EXISTS = true;
		internal const int MEDIUM_FONT_WIDTH = 30;
		internal const int MEDIUM_FONT_HEIGHT = 39;
		internal const int MEDIUM_FONT_FRAME_COUNT = 108;
		internal const int MEDIUM_FONT_FRAME_DURATION = 0;
		internal const int MEDIUM_FONT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The yellow accent strip matches the plain medium accent strip exactly: 26 by 8 with 6
    	/// frames. Only the main yellow font differs in size.
    	/// </summary>
    	internal const bool MEDIUM_FONT_YELLOW_ACCENTS_EXISTS = true;
		internal const int MEDIUM_FONT_YELLOW_ACCENTS_WIDTH = 26;
		internal const int MEDIUM_FONT_YELLOW_ACCENTS_HEIGHT = 8;
		internal const int MEDIUM_FONT_YELLOW_ACCENTS_FRAME_COUNT = 6;
		internal const int MEDIUM_FONT_YELLOW_ACCENTS_FRAME_DURATION = 0;
		internal const int MEDIUM_FONT_YELLOW_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The yellow medium font is 30 wide with 108 frames, like the plain one, but 41 tall
    	/// instead of 39. Line spacing taken from MEDIUM_FONT_HEIGHT would be 2 short for the
    	/// yellow variant, so each variant's own HEIGHT should be used.
    	/// </summary>
    	internal const bool MEDIUM_FONT_YELLOW_EXISTS = true;
		internal const int MEDIUM_FONT_YELLOW_WIDTH = 30;
		internal const int MEDIUM_FONT_YELLOW_HEIGHT = 41;
		internal const int MEDIUM_FONT_YELLOW_FRAME_COUNT = 108;
		internal const int MEDIUM_FONT_YELLOW_FRAME_DURATION = 0;
		internal const int MEDIUM_FONT_YELLOW_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Small-font accents are 20 by 5 with 6 frames. They are 2 wider than the 18-wide small
    	/// glyphs, so an accent centred over a glyph sticks out by 1 on each side.
    	/// </summary>
    	internal const bool SMALL_FONT_DARK_ACCENTS_EXISTS = true;
		internal const int SMALL_FONT_DARK_ACCENTS_WIDTH = 20;
		internal const int SMALL_FONT_DARK_ACCENTS_HEIGHT = 5;
		internal const int SMALL_FONT_DARK_ACCENTS_FRAME_COUNT = 6;
		internal const int SMALL_FONT_DARK_ACCENTS_FRAME_DURATION = 0;
		internal const int SMALL_FONT_DARK_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The dark small font is 18 by 20 with 72 frames. The light and blue small fonts below
    	/// share exactly these numbers, so for the small fonts only the asset changes between
    	/// colours, not the metrics.
    	/// </summary>
    	internal const bool SMALL_FONT_DARK_EXISTS = true;
		internal const int SMALL_FONT_DARK_WIDTH = 18;
		internal const int SMALL_FONT_DARK_HEIGHT = 20;
		internal const int SMALL_FONT_DARK_FRAME_COUNT = 72;
		internal const int SMALL_FONT_DARK_FRAME_DURATION = 0;
		internal const int SMALL_FONT_DARK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The light accent strip repeats the dark one: 20 by 5 with 6 frames.
    	/// </summary>
    	internal const bool SMALL_FONT_LIGHT_ACCENTS_EXISTS = true;
		internal const int SMALL_FONT_LIGHT_ACCENTS_WIDTH = 20;
		internal const int SMALL_FONT_LIGHT_ACCENTS_HEIGHT = 5;
		internal const int SMALL_FONT_LIGHT_ACCENTS_FRAME_COUNT = 6;
		internal const int SMALL_FONT_LIGHT_ACCENTS_FRAME_DURATION = 0;
		internal const int SMALL_FONT_LIGHT_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The light small font matches the dark one at 18 by 20 with 72 frames.
    	/// </summary>
    	internal const bool SMALL_FONT_LIGHT_EXISTS = true;
		internal const int SMALL_FONT_LIGHT_WIDTH = 18;
		internal const int SMALL_FONT_LIGHT_HEIGHT = 20;
		internal const int SMALL_FONT_LIGHT_FRAME_COUNT = 72;
		internal const int SMALL_FONT_LIGHT_FRAME_DURATION = 0;
		internal const int SMALL_FONT_LIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Header accents are 22 by 6, the same width as the header glyphs below. Unlike the small
    	/// fonts, the accent here does not stick out past the glyph edges.
    	/// </summary>
    	internal const bool SMALL_HEADER_FONT_LIGHT_ACCENTS_EXISTS = true;
		internal const int SMALL_HEADER_FONT_LIGHT_ACCENTS_WIDTH = 22;
		internal const int SMALL_HEADER_FONT_LIGHT_ACCENTS_HEIGHT = 6;
		internal const int SMALL_HEADER_FONT_LIGHT_ACCENTS_FRAME_COUNT = 6;
		internal const int SMALL_HEADER_FONT_LIGHT_ACCENTS_FRAME_DURATION = 0;
		internal const int SMALL_HEADER_FONT_LIGHT_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The header font is 22 by 28 with 72 frames. It has the same frame count as the small
    	/// fonts but is 4 wider and 8 taller, so a mapping over 72 glyphs can be shared while the
    	/// spacing cannot.
    	/// </summary>
    	internal const bool SMALL_HEADER_FONT_LIGHT_EXISTS = true;
		internal const int SMALL_HEADER_FONT_LIGHT_WIDTH = 22;
		internal const int SMALL_HEADER_FONT_LIGHT_HEIGHT = 28;
		internal const int SMALL_HEADER_FONT_LIGHT_FRAME_COUNT = 72;
		internal const int SMALL_HEADER_FONT_LIGHT_FRAME_DURATION = 0;
		internal const int SMALL_HEADER_FONT_LIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The blue accent strip repeats the other small accent strips at 20 by 5 with 6 frames.
    	/// </summary>
    	internal const bool SMALL_FONT_BLUE_ACCENTS_EXISTS = true;
		internal const int SMALL_FONT_BLUE_ACCENTS_WIDTH = 20;
		internal const int SMALL_FONT_BLUE_ACCENTS_HEIGHT = 5;
		internal const int SMALL_FONT_BLUE_ACCENTS_FRAME_COUNT = 6;
		internal const int SMALL_FONT_BLUE_ACCENTS_FRAME_DURATION = 0;
		internal const int SMALL_FONT_BLUE_ACCENTS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The blue small font is 18 by 20 with 72 frames, identical in metrics to the dark and
    	/// light small fonts.
    	/// </summary>
    	internal const bool SMALL_FONT_BLUE_EXISTS = true;
		internal const int SMALL_FONT_BLUE_WIDTH = 18;
		internal const int SMALL_FONT_BLUE_HEIGHT = 20;
		internal const int SMALL_FONT_BLUE_FRAME_COUNT = 72;
		internal const int SMALL_FONT_BLUE_FRAME_DURATION = 0;
		internal const int SMALL_FONT_BLUE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The cantina layers all share 648 by 792. The bartender is split into FRONT, BACK and
    	/// MIDDLE entries with 7, 4 and 5 frames. Because all three have the same size, they can be
    	/// drawn at one origin, but a frame index valid for FRONT (up to 6) is out of range for
    	/// BACK (up to 3).
    	/// </summary>
    	internal const bool CANTINA_BARTENDER_FRONT_EXISTS = true;
		internal const int CANTINA_BARTENDER_FRONT_WIDTH = 648;
		internal const int CANTINA_BARTENDER_FRONT_HEIGHT = 792;
		internal const int CANTINA_BARTENDER_FRONT_FRAME_COUNT = 7;
		internal const int CANTINA_BARTENDER_FRONT_FRAME_DURATION = 0;
		internal const int CANTINA_BARTENDER_FRONT_TOTAL_DURATION = 0;
    	internal const bool CANTINA_BARTENDER_BACK_EXISTS = true;
		internal const int CANTINA_BARTENDER_BACK_WIDTH = 648;
		internal const int CANTINA_BARTENDER_BACK_HEIGHT = 792;
		internal const int CANTINA_BARTENDER_BACK_FRAME_COUNT = 4;
		internal const int CANTINA_BARTENDER_BACK_FRAME_DURATION = 0;
		internal const int CANTINA_BARTENDER_BACK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// MIDDLE has 5 frames, so its valid indices are 0 to 4. It sits between FRONT (7) and BACK
    	/// (4) in count but not in order of declaration.
    	/// </summary>
    	internal const bool CANTINA_BARTENDER_MIDDLE_EXISTS = true;
		internal const int CANTINA_BARTENDER_MIDDLE_WIDTH = 648;
		internal const int CANTINA_BARTENDER_MIDDLE_HEIGHT = 792;
		internal const int CANTINA_BARTENDER_MIDDLE_FRAME_COUNT = 5;
		internal const int CANTINA_BARTENDER_MIDDLE_FRAME_DURATION = 0;
		internal const int CANTINA_BARTENDER_MIDDLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The dispenser has 3 frames at the shared 648 by 792 size.
    	/// </summary>
    	internal const bool CANTINA_BEVERAGE_DISPENSER_EXISTS = true;
		internal const int CANTINA_BEVERAGE_DISPENSER_WIDTH = 648;
		internal const int CANTINA_BEVERAGE_DISPENSER_HEIGHT = 792;
		internal const int CANTINA_BEVERAGE_DISPENSER_FRAME_COUNT = 3;
		internal const int CANTINA_BEVERAGE_DISPENSER_FRAME_DURATION = 0;
		internal const int CANTINA_BEVERAGE_DISPENSER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// BOTTOM, CEILING, COUNTER_BACK, COUNTER_FRONT, ENTRANCE_STAIRWAY, ENTRANCE and HALL are
    	/// single frames at 648 by 792. With frame count 1, the only valid frame index is 0.
    	/// </summary>
    	internal const bool CANTINA_BOTTOM_EXISTS = true;
		internal const int CANTINA_BOTTOM_WIDTH = 648;
		internal const int CANTINA_BOTTOM_HEIGHT = 792;
		internal const int CANTINA_BOTTOM_FRAME_COUNT = 1;
		internal const int CANTINA_BOTTOM_FRAME_DURATION = 0;
		internal const int CANTINA_BOTTOM_TOTAL_DURATION = 0;
    	internal const bool CANTINA_CEILING_EXISTS = true;
		internal const int CANTINA_CEILING_WIDTH = 648;
		internal const int CANTINA_CEILING_HEIGHT = 792;
		internal const int CANTINA_CEILING_FRAME_COUNT = 1;
		internal const int CANTINA_CEILING_FRAME_DURATION = 0;
		internal const int CANTINA_CEILING_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The counter is split into BACK and FRONT entries of identical size and one frame each,
    	/// matching the way the bartender is split into separate front and back entries.
    	/// </summary>
    	internal const bool CANTINA_COUNTER_BACK_EXISTS = true;
		internal const int CANTINA_COUNTER_BACK_WIDTH = 648;
		internal const int CANTINA_COUNTER_BACK_HEIGHT = 792;
		internal const int CANTINA_COUNTER_BACK_FRAME_COUNT = 1;
		internal const int CANTINA_COUNTER_BACK_FRAME_DURATION = 0;
		internal const int CANTINA_COUNTER_BACK_TOTAL_DURATION = 0;
    	internal const bool CANTINA_COUNTER_FRONT_EXISTS = true;
		internal const int CANTINA_COUNTER_FRONT_WIDTH = 648;
		internal const int CANTINA_COUNTER_FRONT_HEIGHT = 792;
		internal const int CANTINA_COUNTER_FRONT_FRAME_COUNT = 1;
		internal const int CANTINA_COUNTER_FRONT_FRAME_DURATION = 0;
		internal const int CANTINA_COUNTER_FRONT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// STAIRWAY and ENTRANCE are separate single-frame entries at the same size.
    	/// </summary>
    	internal const bool CANTINA_ENTRANCE_STAIRWAY_EXISTS = true;
		internal const int CANTINA_ENTRANCE_STAIRWAY_WIDTH = 648;
		internal const int CANTINA_ENTRANCE_STAIRWAY_HEIGHT = 792;
		internal const int CANTINA_ENTRANCE_STAIRWAY_FRAME_COUNT = 1;
		internal const int CANTINA_ENTRANCE_STAIRWAY_FRAME_DURATION = 0;
		internal const int CANTINA_ENTRANCE_STAIRWAY_TOTAL_DURATION = 0;
    	internal const bool CANTINA_ENTRANCE_EXISTS = true;
		internal const int CANTINA_ENTRANCE_WIDTH = 648;
		internal const int CANTINA_ENTRANCE_HEIGHT = 792;
		internal const int CANTINA_ENTRANCE_FRAME_COUNT = 1;
		internal const int CANTINA_ENTRANCE_FRAME_DURATION = 0;
		internal const int CANTINA_ENTRANCE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// HALL keeps the shared 648 by 792 size.
    	/// </summary>
    	internal const bool CANTINA_HALL_EXISTS = true;
		internal const int CANTINA_HALL_WIDTH = 648;
		internal const int CANTINA_HALL_HEIGHT = 792;
		internal const int CANTINA_HALL_FRAME_COUNT = 1;
		internal const int CANTINA_HALL_FRAME_DURATION = 0;
		internal const int CANTINA_HALL_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The two hall additions are 156 wide and 792 tall, the same height as the hall. Set side
    	/// by side with the hall, the widths would add to 156 + 648 + 156 = 960.
    	/// </summary>
    	internal const bool CANTINA_HALL_ADD_LEFT_EXISTS = true;
		internal const int CANTINA_HALL_ADD_LEFT_WIDTH = 156;
		internal const int CANTINA_HALL_ADD_LEFT_HEIGHT = 792;
		internal const int CANTINA_HALL_ADD_LEFT_FRAME_COUNT = 1;
		internal const int CANTINA_HALL_ADD_LEFT_FRAME_DURATION = 0;
		internal const int CANTINA_HALL_ADD_LEFT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// RIGHT mirrors LEFT in every number: 156 by 792 with one frame.
    	/// </summary>
    	internal const bool CANTINA_HALL_ADD_RIGHT_EXISTS = true;
		internal const int CANTINA_HALL_ADD_RIGHT_WIDTH = 156;
		internal const int CANTINA_HALL_ADD_RIGHT_HEIGHT = 792;
		internal const int CANTINA_HALL_ADD_RIGHT_FRAME_COUNT = 1;
		internal const int CANTINA_HALL_ADD_RIGHT_FRAME_DURATION = 0;
		internal const int CANTINA_HALL_ADD_RIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The blocking plant is a single full-size frame at 648 by 792.
    	/// </summary>
    	internal const bool CANTINA_BLOCKING_PLANT_EXISTS = true;
		internal const int CANTINA_BLOCKING_PLANT_WIDTH = 648;
		internal const int CANTINA_BLOCKING_PLANT_HEIGHT = 792;
		internal const int CANTINA_BLOCKING_PLANT_FRAME_COUNT = 1;
		internal const int CANTINA_BLOCKING_PLANT_FRAME_DURATION = 0;
		internal const int CANTINA_BLOCKING_PLANT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The sink has 6 frames at the shared size, so its valid indices are 0 to 5.
    	/// </summary>
    	internal const bool CANTINA_SINK_EXISTS = true;
		internal const int CANTINA_SINK_WIDTH = 648;
		internal const int CANTINA_SINK_HEIGHT = 792;
		internal const int CANTINA_SINK_FRAME_COUNT = 6;
		internal const int CANTINA_SINK_FRAME_DURATION = 0;
		internal const int CANTINA_SINK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The table is 87 by 75 with 2 frames. UPGRADE_HOLOCHESS_TABLE below has the same width of
    	/// 87 but is 78 tall, 3 more. Replacing one with the other at a fixed top-left position
    	/// would shift the bottom edge by 3.
    	/// </summary>
    	internal const bool CANTINA_TABLE_EXISTS = true;
		internal const int CANTINA_TABLE_WIDTH = 87;
		internal const int CANTINA_TABLE_HEIGHT = 75;
		internal const int CANTINA_TABLE_FRAME_COUNT = 2;
		internal const int CANTINA_TABLE_FRAME_DURATION = 0;
		internal const int CANTINA_TABLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// This character entry has 120 frames at 119 by 237. Any animation index must stay below
    	/// 120.
    	/// </summary>
    	internal const bool CHARACTER_NIA_EXISTS = true;
		internal const int CHARACTER_NIA_WIDTH = 119;
		internal const int CHARACTER_NIA_HEIGHT = 237;
		internal const int CHARACTER_NIA_FRAME_COUNT = 120;
		internal const int CHARACTER_NIA_FRAME_DURATION = 0;
		internal const int CHARACTER_NIA_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The shadow matches the character's 119 by 237 size but has one frame. Drawing it at the
    	/// character's origin aligns the two boxes whatever the character frame is.
    	/// </summary>
    	internal const bool CHARACTER_NIA_SHADOW_EXISTS = true;
		internal const int CHARACTER_NIA_SHADOW_WIDTH = 119;
		internal const int CHARACTER_NIA_SHADOW_HEIGHT = 237;
		internal const int CHARACTER_NIA_SHADOW_FRAME_COUNT = 1;
		internal const int CHARACTER_NIA_SHADOW_FRAME_DURATION = 0;
		internal const int CHARACTER_NIA_SHADOW_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The customer entries share height 173. JAWA, STORMTROOPER, FARMER and SMUGGLER are 99
    	/// wide, GAMORREAN is 119 and BOUNTYHUNTER is 148. A queue laid out with a fixed width of
    	/// 99 would need the wider types handled separately.
    	/// </summary>
    	internal const bool CUSTOMER_JAWA_EXISTS = true;
		internal const int CUSTOMER_JAWA_WIDTH = 99;
		internal const int CUSTOMER_JAWA_HEIGHT = 173;
		internal const int CUSTOMER_JAWA_FRAME_COUNT = 86;
		internal const int CUSTOMER_JAWA_FRAME_DURATION = 0;
		internal const int CUSTOMER_JAWA_TOTAL_DURATION = 0;
    	/// <summary>
    	/// BOUNTYHUNTER has 334 frames, the largest frame count in this class. It is also the
    	/// widest customer at 148, so at 148 by 173 per frame it is the largest of the customer
    	/// entries by far.
    	/// </summary>
    	internal const bool CUSTOMER_BOUNTYHUNTER_EXISTS = true;
		internal const int CUSTOMER_BOUNTYHUNTER_WIDTH = 148;
		internal const int CUSTOMER_BOUNTYHUNTER_HEIGHT = 173;
		internal const int CUSTOMER_BOUNTYHUNTER_FRAME_COUNT = 334;
		internal const int CUSTOMER_BOUNTYHUNTER_FRAME_DURATION = 0;
		internal const int CUSTOMER_BOUNTYHUNTER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// GAMORREAN is 119 wide with 94 frames.
    	/// </summary>
    	internal const bool CUSTOMER_GAMORREAN_EXISTS = true;
		internal const int CUSTOMER_GAMORREAN_WIDTH = 119;
		internal const int CUSTOMER_GAMORREAN_HEIGHT = 173;
		internal const int CUSTOMER_GAMORREAN_FRAME_COUNT = 94;
		internal const int CUSTOMER_GAMORREAN_FRAME_DURATION = 0;
		internal const int CUSTOMER_GAMORREAN_TOTAL_DURATION = 0;
    	/// <summary>
    	/// STORMTROOPER has the same numbers as JAWA: 99 by 173 with 86 frames.
    	/// </summary>
    	internal const bool CUSTOMER_STORMTROOPER_EXISTS = true;
		internal const int CUSTOMER_STORMTROOPER_WIDTH = 99;
		internal const int CUSTOMER_STORMTROOPER_HEIGHT = 173;
		internal const int CUSTOMER_STORMTROOPER_FRAME_COUNT = 86;
		internal const int CUSTOMER_STORMTROOPER_FRAME_DURATION = 0;
		internal const int CUSTOMER_STORMTROOPER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// FARMER has 82 frames. Frame counts vary by customer type (86, 334, 94, 86, 82, 126 in
    	/// declaration order), so animation code has to use each type's own count.
    	/// </summary>
    	internal const bool CUSTOMER_FARMER_EXISTS = true;
		internal const int CUSTOMER_FARMER_WIDTH = 99;
		internal const int CUSTOMER_FARMER_HEIGHT = 173;
		internal const int CUSTOMER_FARMER_FRAME_COUNT = 82;
		internal const int CUSTOMER_FARMER_FRAME_DURATION = 0;
		internal const int CUSTOMER_FARMER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// SMUGGLER has 126 frames at 99 by 173.
    	/// </summary>
    	internal const bool CUSTOMER_SMUGGLER_EXISTS = true;
		internal const int CUSTOMER_SMUGGLER_WIDTH = 99;
		internal const int CUSTOMER_SMUGGLER_HEIGHT = 173;
		internal const int CUSTOMER_SMUGGLER_FRAME_COUNT = 126;
		internal const int CUSTOMER_SMUGGLER_FRAME_DURATION = 0;
		internal const int CUSTOMER_SMUGGLER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 216 by 272 with 39 frames.
    	/// </summary>
    	internal const bool WUNDA_EXISTS = true;
		internal const int WUNDA_WIDTH = 216;
		internal const int WUNDA_HEIGHT = 272;
		internal const int WUNDA_FRAME_COUNT = 39;
		internal const int WUNDA_FRAME_DURATION = 0;
		internal const int WUNDA_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The WUNDA shadow matches the 216 by 272 size but has 3 frames, unlike the character
    	/// shadow above, which has 1. A shadow index taken from the main animation would go out of
    	/// range above 2.
    	/// </summary>
    	internal const bool WUNDA_SHADOW_EXISTS = true;
		internal const int WUNDA_SHADOW_WIDTH = 216;
		internal const int WUNDA_SHADOW_HEIGHT = 272;
		internal const int WUNDA_SHADOW_FRAME_COUNT = 3;
		internal const int WUNDA_SHADOW_FRAME_DURATION = 0;
		internal const int WUNDA_SHADOW_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A small two-frame entry at 17 by 14, so the frame index is 0 or 1.
    	/// </summary>
    	internal const bool MOOD_INDICATOR_EXISTS = true;
		internal const int MOOD_INDICATOR_WIDTH = 17;
		internal const int MOOD_INDICATOR_HEIGHT = 14;
		internal const int MOOD_INDICATOR_FRAME_COUNT = 2;
		internal const int MOOD_INDICATOR_FRAME_DURATION = 0;
		internal const int MOOD_INDICATOR_TOTAL_DURATION = 0;
    	/// <summary>
    	/// MUGS is 14 by 40 with 6 frames.
    	/// </summary>
    	internal const bool MUGS_EXISTS = true;
		internal const int MUGS_WIDTH = 14;
		internal const int MUGS_HEIGHT = 40;
		internal const int MUGS_FRAME_COUNT = 6;
		internal const int MUGS_FRAME_DURATION = 0;
		internal const int MUGS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The no-shadow mug strip is 14 wide like MUGS but 41 tall, 1 more, and has 20 frames
    	/// instead of 6. The two strips cannot share frame indices or height.
    	/// </summary>
    	internal const bool MUGS_NO_SHADOW_EXISTS = true;
		internal const int MUGS_NO_SHADOW_WIDTH = 14;
		internal const int MUGS_NO_SHADOW_HEIGHT = 41;
		internal const int MUGS_NO_SHADOW_FRAME_COUNT = 20;
		internal const int MUGS_NO_SHADOW_FRAME_DURATION = 0;
		internal const int MUGS_NO_SHADOW_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 92 by 89 with 8 frames. It is a different entry from DUST_CLOUDS further down, which is
    	/// 96 by 127 with 36 frames.
    	/// </summary>
    	internal const bool NIA_DUSTCLOUDS_EXISTS = true;
		internal const int NIA_DUSTCLOUDS_WIDTH = 92;
		internal const int NIA_DUSTCLOUDS_HEIGHT = 89;
		internal const int NIA_DUSTCLOUDS_FRAME_COUNT = 8;
		internal const int NIA_DUSTCLOUDS_FRAME_DURATION = 0;
		internal const int NIA_DUSTCLOUDS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The sign and bar share 188 by 71, so they can overlay at one origin. SIGN has 2 frames
    	/// and BAR has 6.
    	/// </summary>
    	internal const bool SCORE_SIGN_EXISTS = true;
		internal const int SCORE_SIGN_WIDTH = 188;
		internal const int SCORE_SIGN_HEIGHT = 71;
		internal const int SCORE_SIGN_FRAME_COUNT = 2;
		internal const int SCORE_SIGN_FRAME_DURATION = 0;
		internal const int SCORE_SIGN_TOTAL_DURATION = 0;
    	internal const bool SCORE_BAR_EXISTS = true;
		internal const int SCORE_BAR_WIDTH = 188;
		internal const int SCORE_BAR_HEIGHT = 71;
		internal const int SCORE_BAR_FRAME_COUNT = 6;
		internal const int SCORE_BAR_FRAME_DURATION = 0;
		internal const int SCORE_BAR_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The order sign strip is 21 by 32 with 5 frames.
    	/// </summary>
    	internal const bool SPEECHBALLOONS_SIGNS_ORDERS_EXISTS = true;
		internal const int SPEECHBALLOONS_SIGNS_ORDERS_WIDTH = 21;
		internal const int SPEECHBALLOONS_SIGNS_ORDERS_HEIGHT = 32;
		internal const int SPEECHBALLOONS_SIGNS_ORDERS_FRAME_COUNT = 5;
		internal const int SPEECHBALLOONS_SIGNS_ORDERS_FRAME_DURATION = 0;
		internal const int SPEECHBALLOONS_SIGNS_ORDERS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// SIGNS is 147 by 84 with 4 frames. SPEECHBALLOONS below is 148 by 84 with 32, 1 wider, so
    	/// the two are not exactly the same size.
    	/// </summary>
    	internal const bool SPEECHBALLOONS_SIGNS_EXISTS = true;
		internal const int SPEECHBALLOONS_SIGNS_WIDTH = 147;
		internal const int SPEECHBALLOONS_SIGNS_HEIGHT = 84;
		internal const int SPEECHBALLOONS_SIGNS_FRAME_COUNT = 4;
		internal const int SPEECHBALLOONS_SIGNS_FRAME_DURATION = 0;
		internal const int SPEECHBALLOONS_SIGNS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 32 frames at 148 by 84, the largest frame count of the balloon entries.
    	/// </summary>
    	internal const bool SPEECHBALLOONS_EXISTS = true;
		internal const int SPEECHBALLOONS_WIDTH = 148;
		internal const int SPEECHBALLOONS_HEIGHT = 84;
		internal const int SPEECHBALLOONS_FRAME_COUNT = 32;
		internal const int SPEECHBALLOONS_FRAME_DURATION = 0;
		internal const int SPEECHBALLOONS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A square 64 by 64 entry with 8 frames.
    	/// </summary>
    	internal const bool SPICE_BUTTON_EXISTS = true;
		internal const int SPICE_BUTTON_WIDTH = 64;
		internal const int SPICE_BUTTON_HEIGHT = 64;
		internal const int SPICE_BUTTON_FRAME_COUNT = 8;
		internal const int SPICE_BUTTON_FRAME_DURATION = 0;
		internal const int SPICE_BUTTON_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A square 46 by 46 single frame, the same height as BTN_RESUME (46).
    	/// </summary>
    	internal const bool PAUSE_BUTTON_EXISTS = true;
		internal const int PAUSE_BUTTON_WIDTH = 46;
		internal const int PAUSE_BUTTON_HEIGHT = 46;
		internal const int PAUSE_BUTTON_FRAME_COUNT = 1;
		internal const int PAUSE_BUTTON_FRAME_DURATION = 0;
		internal const int PAUSE_BUTTON_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The first entry with a nonzero frame duration. The numbers bear out the rule that total
    	/// equals frame count times frame duration: 7 frames × 1 = 7.
    	/// </summary>
    	internal const bool SPICE_EFFECT_EXISTS = true;
		internal const int SPICE_EFFECT_WIDTH = 21;
		internal const int SPICE_EFFECT_HEIGHT = 21;
		internal const int SPICE_EFFECT_FRAME_COUNT = 7;
		internal const int SPICE_EFFECT_FRAME_DURATION = 1;
		internal const int SPICE_EFFECT_TOTAL_DURATION = 7;
    	/// <summary>
    	/// The second timed entry: 5 frames × 4 = 20, which matches TOTAL_DURATION. If either
    	/// factor is changed, TOTAL_DURATION must be changed to match by hand, because nothing here
    	/// computes it.
    	/// </summary>
    	internal const bool SPICE_MUG_EFFECT_EXISTS = true;
		internal const int SPICE_MUG_EFFECT_WIDTH = 29;
		internal const int SPICE_MUG_EFFECT_HEIGHT = 48;
		internal const int SPICE_MUG_EFFECT_FRAME_COUNT = 5;
		internal const int SPICE_MUG_EFFECT_FRAME_DURATION = 4;
		internal const int SPICE_MUG_EFFECT_TOTAL_DURATION = 20;
    	/// <summary>
    	/// The room upgrades share the 648 by 792 cantina layer size. Each has its own frame count:
    	/// 10 for this one.
    	/// </summary>
    	internal const bool UPGRADE_AIRCONDITIONING_EXISTS = true;
		internal const int UPGRADE_AIRCONDITIONING_WIDTH = 648;
		internal const int UPGRADE_AIRCONDITIONING_HEIGHT = 792;
		internal const int UPGRADE_AIRCONDITIONING_FRAME_COUNT = 10;
		internal const int UPGRADE_AIRCONDITIONING_FRAME_DURATION = 0;
		internal const int UPGRADE_AIRCONDITIONING_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 17 frames at the shared size.
    	/// </summary>
    	internal const bool UPGRADE_GAMBLE_MACHINE_EXISTS = true;
		internal const int UPGRADE_GAMBLE_MACHINE_WIDTH = 648;
		internal const int UPGRADE_GAMBLE_MACHINE_HEIGHT = 792;
		internal const int UPGRADE_GAMBLE_MACHINE_FRAME_COUNT = 17;
		internal const int UPGRADE_GAMBLE_MACHINE_FRAME_DURATION = 0;
		internal const int UPGRADE_GAMBLE_MACHINE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Unlike the other upgrades, this one is small at 87 by 78 with 27 frames. Its width
    	/// matches CANTINA_TABLE, which is 87 by 75.
    	/// </summary>
    	internal const bool UPGRADE_HOLOCHESS_TABLE_EXISTS = true;
		internal const int UPGRADE_HOLOCHESS_TABLE_WIDTH = 87;
		internal const int UPGRADE_HOLOCHESS_TABLE_HEIGHT = 78;
		internal const int UPGRADE_HOLOCHESS_TABLE_FRAME_COUNT = 27;
		internal const int UPGRADE_HOLOCHESS_TABLE_FRAME_DURATION = 0;
		internal const int UPGRADE_HOLOCHESS_TABLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// LIGHTS and LIGHTS2 are identical in every number: 648 by 792 with 9 frames.
    	/// </summary>
    	internal const bool UPGRADE_LIGHTS_EXISTS = true;
		internal const int UPGRADE_LIGHTS_WIDTH = 648;
		internal const int UPGRADE_LIGHTS_HEIGHT = 792;
		internal const int UPGRADE_LIGHTS_FRAME_COUNT = 9;
		internal const int UPGRADE_LIGHTS_FRAME_DURATION = 0;
		internal const int UPGRADE_LIGHTS_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_LIGHTS2_EXISTS = true;
		internal const int UPGRADE_LIGHTS2_WIDTH = 648;
		internal const int UPGRADE_LIGHTS2_HEIGHT = 792;
		internal const int UPGRADE_LIGHTS2_FRAME_COUNT = 9;
		internal const int UPGRADE_LIGHTS2_FRAME_DURATION = 0;
		internal const int UPGRADE_LIGHTS2_TOTAL_DURATION = 0;
    	/// <summary>
    	/// PLANTS and PLANTS2 match each other and also the two LIGHTS entries, all with 9 frames
    	/// at 648 by 792.
    	/// </summary>
    	internal const bool UPGRADE_PLANTS_EXISTS = true;
		internal const int UPGRADE_PLANTS_WIDTH = 648;
		internal const int UPGRADE_PLANTS_HEIGHT = 792;
		internal const int UPGRADE_PLANTS_FRAME_COUNT = 9;
		internal const int UPGRADE_PLANTS_FRAME_DURATION = 0;
		internal const int UPGRADE_PLANTS_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_PLANTS2_EXISTS = true;
		internal const int UPGRADE_PLANTS2_WIDTH = 648;
		internal const int UPGRADE_PLANTS2_HEIGHT = 792;
		internal const int UPGRADE_PLANTS2_FRAME_COUNT = 9;
		internal const int UPGRADE_PLANTS2_FRAME_DURATION = 0;
		internal const int UPGRADE_PLANTS2_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The water cooler has 7 frames at the shared size.
    	/// </summary>
    	internal const bool UPGRADE_WATERCOOLER_EXISTS = true;
		internal const int UPGRADE_WATERCOOLER_WIDTH = 648;
		internal const int UPGRADE_WATERCOOLER_HEIGHT = 792;
		internal const int UPGRADE_WATERCOOLER_FRAME_COUNT = 7;
		internal const int UPGRADE_WATERCOOLER_FRAME_DURATION = 0;
		internal const int UPGRADE_WATERCOOLER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 176 by 516 with 14 frames. It is narrower and shorter than the full 648 by 792 layers.
    	/// </summary>
    	internal const bool UPGRADE_BAND_EXISTS = true;
		internal const int UPGRADE_BAND_WIDTH = 176;
		internal const int UPGRADE_BAND_HEIGHT = 516;
		internal const int UPGRADE_BAND_FRAME_COUNT = 14;
		internal const int UPGRADE_BAND_FRAME_DURATION = 0;
		internal const int UPGRADE_BAND_TOTAL_DURATION = 0;
    	/// <summary>
    	/// DROID1 is 294 by 245 with 23 frames. DROID2 below is larger at 390 by 293 with 91.
    	/// </summary>
    	internal const bool UPGRADE_DROID1_EXISTS = true;
		internal const int UPGRADE_DROID1_WIDTH = 294;
		internal const int UPGRADE_DROID1_HEIGHT = 245;
		internal const int UPGRADE_DROID1_FRAME_COUNT = 23;
		internal const int UPGRADE_DROID1_FRAME_DURATION = 0;
		internal const int UPGRADE_DROID1_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 91 frames, so valid indices run from 0 to 90.
    	/// </summary>
    	internal const bool UPGRADE_DROID2_EXISTS = true;
		internal const int UPGRADE_DROID2_WIDTH = 390;
		internal const int UPGRADE_DROID2_HEIGHT = 293;
		internal const int UPGRADE_DROID2_FRAME_COUNT = 91;
		internal const int UPGRADE_DROID2_FRAME_DURATION = 0;
		internal const int UPGRADE_DROID2_TOTAL_DURATION = 0;
    	/// <summary>
    	/// DAY and NIGHT share 569 by 275 with one frame each, so they can be swapped or overlaid
    	/// at one origin.
    	/// </summary>
    	internal const bool DAYCIRCLE_CITY_DAY_EXISTS = true;
		internal const int DAYCIRCLE_CITY_DAY_WIDTH = 569;
		internal const int DAYCIRCLE_CITY_DAY_HEIGHT = 275;
		internal const int DAYCIRCLE_CITY_DAY_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_CITY_DAY_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_CITY_DAY_TOTAL_DURATION = 0;
    	internal const bool DAYCIRCLE_CITY_NIGHT_EXISTS = true;
		internal const int DAYCIRCLE_CITY_NIGHT_WIDTH = 569;
		internal const int DAYCIRCLE_CITY_NIGHT_HEIGHT = 275;
		internal const int DAYCIRCLE_CITY_NIGHT_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_CITY_NIGHT_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_CITY_NIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The star tile is 72 by 333, the same height as DAYCIRCLE_STARS (569 by 333). Covering a
    	/// width of 569 with 72-wide tiles would take 8 tiles, which span 576 and so run 7 past the
    	/// edge.
    	/// </summary>
    	internal const bool DAYCIRCLE_STARS_TILE_EXISTS = true;
		internal const int DAYCIRCLE_STARS_TILE_WIDTH = 72;
		internal const int DAYCIRCLE_STARS_TILE_HEIGHT = 333;
		internal const int DAYCIRCLE_STARS_TILE_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_STARS_TILE_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_STARS_TILE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The full star image is 569 wide like the city entries but 333 tall, 58 more than their
    	/// 275.
    	/// </summary>
    	internal const bool DAYCIRCLE_STARS_EXISTS = true;
		internal const int DAYCIRCLE_STARS_WIDTH = 569;
		internal const int DAYCIRCLE_STARS_HEIGHT = 333;
		internal const int DAYCIRCLE_STARS_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_STARS_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_STARS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A single frame at 123 by 109.
    	/// </summary>
    	internal const bool DAYCIRCLE_MIDDAYSUNS_EXISTS = true;
		internal const int DAYCIRCLE_MIDDAYSUNS_WIDTH = 123;
		internal const int DAYCIRCLE_MIDDAYSUNS_HEIGHT = 109;
		internal const int DAYCIRCLE_MIDDAYSUNS_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_MIDDAYSUNS_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_MIDDAYSUNS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Both ground tiles are 72 by 98 with one frame. They share the star tile's width of 72.
    	/// </summary>
    	internal const bool DAYCIRCLE_GROUNDTILE_NIGHT_EXISTS = true;
		internal const int DAYCIRCLE_GROUNDTILE_NIGHT_WIDTH = 72;
		internal const int DAYCIRCLE_GROUNDTILE_NIGHT_HEIGHT = 98;
		internal const int DAYCIRCLE_GROUNDTILE_NIGHT_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_GROUNDTILE_NIGHT_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_GROUNDTILE_NIGHT_TOTAL_DURATION = 0;
    	internal const bool DAYCIRCLE_GROUNDTILE_DAY_EXISTS = true;
		internal const int DAYCIRCLE_GROUNDTILE_DAY_WIDTH = 72;
		internal const int DAYCIRCLE_GROUNDTILE_DAY_HEIGHT = 98;
		internal const int DAYCIRCLE_GROUNDTILE_DAY_FRAME_COUNT = 1;
		internal const int DAYCIRCLE_GROUNDTILE_DAY_FRAME_DURATION = 0;
		internal const int DAYCIRCLE_GROUNDTILE_DAY_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 46 by 27 with 7 frames.
    	/// </summary>
    	internal const bool HEART_PULSE_BREAK_EXISTS = true;
		internal const int HEART_PULSE_BREAK_WIDTH = 46;
		internal const int HEART_PULSE_BREAK_HEIGHT = 27;
		internal const int HEART_PULSE_BREAK_FRAME_COUNT = 7;
		internal const int HEART_PULSE_BREAK_FRAME_DURATION = 0;
		internal const int HEART_PULSE_BREAK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 36 frames at 96 by 127.
    	/// </summary>
    	internal const bool DUST_CLOUDS_EXISTS = true;
		internal const int DUST_CLOUDS_WIDTH = 96;
		internal const int DUST_CLOUDS_HEIGHT = 127;
		internal const int DUST_CLOUDS_FRAME_COUNT = 36;
		internal const int DUST_CLOUDS_FRAME_DURATION = 0;
		internal const int DUST_CLOUDS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The intro portraits are seven entries (FARMER, JAWA, BOUNTYHUNTER, SMUGGLER, GAMORREAN,
    	/// STORMTROOPER, WUNDA). Each is 115 by 104 with one frame, so a grid of them can use one
    	/// fixed cell size.
    	/// </summary>
    	internal const bool INTROFARMER_EXISTS = true;
		internal const int INTROFARMER_WIDTH = 115;
		internal const int INTROFARMER_HEIGHT = 104;
		internal const int INTROFARMER_FRAME_COUNT = 1;
		internal const int INTROFARMER_FRAME_DURATION = 0;
		internal const int INTROFARMER_TOTAL_DURATION = 0;
    	internal const bool INTROJAWA_EXISTS = true;
		internal const int INTROJAWA_WIDTH = 115;
		internal const int INTROJAWA_HEIGHT = 104;
		internal const int INTROJAWA_FRAME_COUNT = 1;
		internal const int INTROJAWA_FRAME_DURATION = 0;
		internal const int INTROJAWA_TOTAL_DURATION = 0;
    	internal const bool INTROBOUNTYHUNTER_EXISTS = true;
		internal const int INTROBOUNTYHUNTER_WIDTH = 115;
		internal const int INTROBOUNTYHUNTER_HEIGHT = 104;
		internal const int INTROBOUNTYHUNTER_FRAME_COUNT = 1;
		internal const int INTROBOUNTYHUNTER_FRAME_DURATION = 0;
		internal const int INTROBOUNTYHUNTER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Same 115 by 104 single frame as the other intro entries.
    	/// </summary>
    	internal const bool INTROSMUGGLER_EXISTS = true;
		internal const int INTROSMUGGLER_WIDTH = 115;
		internal const int INTROSMUGGLER_HEIGHT = 104;
		internal const int INTROSMUGGLER_FRAME_COUNT = 1;
		internal const int INTROSMUGGLER_FRAME_DURATION = 0;
		internal const int INTROSMUGGLER_TOTAL_DURATION = 0;
    	internal const bool INTROGAMORREAN_EXISTS = true;
		internal const int INTROGAMORREAN_WIDTH = 115;
		internal const int INTROGAMORREAN_HEIGHT = 104;
		internal const int INTROGAMORREAN_FRAME_COUNT = 1;
		internal const int INTROGAMORREAN_FRAME_DURATION = 0;
		internal const int INTROGAMORREAN_TOTAL_DURATION = 0;
    	internal const bool INTROSTORMTROOPER_EXISTS = true;
		internal const int INTROSTORMTROOPER_WIDTH = 115;
		internal const int INTROSTORMTROOPER_HEIGHT = 104;
		internal const int INTROSTORMTROOPER_FRAME_COUNT = 1;
		internal const int INTROSTORMTROOPER_FRAME_DURATION = 0;
		internal const int INTROSTORMTROOPER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The last intro entry, again 115 by 104.
    	/// </summary>
    	internal const bool INTROWUNDA_EXISTS = true;
		internal const int INTROWUNDA_WIDTH = 115;
		internal const int INTROWUNDA_HEIGHT = 104;
		internal const int INTROWUNDA_FRAME_COUNT = 1;
		internal const int INTROWUNDA_FRAME_DURATION = 0;
		internal const int INTROWUNDA_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 53 by 49 with 4 frames.
    	/// </summary>
    	internal const bool ENDLESS_SHIFT_EXISTS = true;
		internal const int ENDLESS_SHIFT_WIDTH = 53;
		internal const int ENDLESS_SHIFT_HEIGHT = 49;
		internal const int ENDLESS_SHIFT_FRAME_COUNT = 4;
		internal const int ENDLESS_SHIFT_FRAME_DURATION = 0;
		internal const int ENDLESS_SHIFT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// This entry has the same numbers as SPEECHBALLOONS_SIGNS: 147 by 84 with 4 frames.
    	/// </summary>
    	internal const bool NIA_ARROW_EXISTS = true;
		internal const int NIA_ARROW_WIDTH = 147;
		internal const int NIA_ARROW_HEIGHT = 84;
		internal const int NIA_ARROW_FRAME_COUNT = 4;
		internal const int NIA_ARROW_FRAME_DURATION = 0;
		internal const int NIA_ARROW_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The upgrade icons are eleven entries, from POTTED_PLANTS to CANTINA_BAND. All are 115 by
    	/// 104 with one frame, the same size as the intro portraits above.
    	/// </summary>
    	internal const bool UPGRADE_ICON_POTTED_PLANTS_EXISTS = true;
		internal const int UPGRADE_ICON_POTTED_PLANTS_WIDTH = 115;
		internal const int UPGRADE_ICON_POTTED_PLANTS_HEIGHT = 104;
		internal const int UPGRADE_ICON_POTTED_PLANTS_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_POTTED_PLANTS_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_POTTED_PLANTS_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_AIR_CONDITIONING_EXISTS = true;
		internal const int UPGRADE_ICON_AIR_CONDITIONING_WIDTH = 115;
		internal const int UPGRADE_ICON_AIR_CONDITIONING_HEIGHT = 104;
		internal const int UPGRADE_ICON_AIR_CONDITIONING_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_AIR_CONDITIONING_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_AIR_CONDITIONING_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_LIGHTS_EXISTS = true;
		internal const int UPGRADE_ICON_LIGHTS_WIDTH = 115;
		internal const int UPGRADE_ICON_LIGHTS_HEIGHT = 104;
		internal const int UPGRADE_ICON_LIGHTS_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_LIGHTS_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_LIGHTS_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_HOLOCHESS_TABLES_EXISTS = true;
		internal const int UPGRADE_ICON_HOLOCHESS_TABLES_WIDTH = 115;
		internal const int UPGRADE_ICON_HOLOCHESS_TABLES_HEIGHT = 104;
		internal const int UPGRADE_ICON_HOLOCHESS_TABLES_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_HOLOCHESS_TABLES_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_HOLOCHESS_TABLES_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_WATER_COOLER_EXISTS = true;
		internal const int UPGRADE_ICON_WATER_COOLER_WIDTH = 115;
		internal const int UPGRADE_ICON_WATER_COOLER_HEIGHT = 104;
		internal const int UPGRADE_ICON_WATER_COOLER_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_WATER_COOLER_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_WATER_COOLER_TOTAL_DURATION = 0;
    	/// <summary>
    	/// LUGJACK_MACHINE keeps the shared 115 by 104 icon size.
    	/// </summary>
    	internal const bool UPGRADE_ICON_LUGJACK_MACHINE_EXISTS = true;
		internal const int UPGRADE_ICON_LUGJACK_MACHINE_WIDTH = 115;
		internal const int UPGRADE_ICON_LUGJACK_MACHINE_HEIGHT = 104;
		internal const int UPGRADE_ICON_LUGJACK_MACHINE_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_LUGJACK_MACHINE_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_LUGJACK_MACHINE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The two BEVERAGE_DISPENSER icons are numbered 1 and 2 and are identical in size.
    	/// </summary>
    	internal const bool UPGRADE_ICON_BEVERAGE_DISPENSER_1_EXISTS = true;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_1_WIDTH = 115;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_1_HEIGHT = 104;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_1_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_1_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_1_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_BEVERAGE_DISPENSER_2_EXISTS = true;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_2_WIDTH = 115;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_2_HEIGHT = 104;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_2_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_2_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_BEVERAGE_DISPENSER_2_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The two WAITER_SKILLS icons are numbered 1 and 2 at the same size.
    	/// </summary>
    	internal const bool UPGRADE_ICON_WAITER_SKILLS_1_EXISTS = true;
		internal const int UPGRADE_ICON_WAITER_SKILLS_1_WIDTH = 115;
		internal const int UPGRADE_ICON_WAITER_SKILLS_1_HEIGHT = 104;
		internal const int UPGRADE_ICON_WAITER_SKILLS_1_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_WAITER_SKILLS_1_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_WAITER_SKILLS_1_TOTAL_DURATION = 0;
    	internal const bool UPGRADE_ICON_WAITER_SKILLS_2_EXISTS = true;
		internal const int UPGRADE_ICON_WAITER_SKILLS_2_WIDTH = 115;
		internal const int UPGRADE_ICON_WAITER_SKILLS_2_HEIGHT = 104;
		internal const int UPGRADE_ICON_WAITER_SKILLS_2_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_WAITER_SKILLS_2_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_WAITER_SKILLS_2_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The last icon entry, 115 by 104.
    	/// </summary>
    	internal const bool UPGRADE_ICON_CANTINA_BAND_EXISTS = true;
		internal const int UPGRADE_ICON_CANTINA_BAND_WIDTH = 115;
		internal const int UPGRADE_ICON_CANTINA_BAND_HEIGHT = 104;
		internal const int UPGRADE_ICON_CANTINA_BAND_FRAME_COUNT = 1;
		internal const int UPGRADE_ICON_CANTINA_BAND_FRAME_DURATION = 0;
		internal const int UPGRADE_ICON_CANTINA_BAND_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A square 164 by 164 entry with 15 frames.
    	/// </summary>
    	internal const bool BUBBLES_ALL_EXISTS = true;
		internal const int BUBBLES_ALL_WIDTH = 164;
		internal const int BUBBLES_ALL_HEIGHT = 164;
		internal const int BUBBLES_ALL_FRAME_COUNT = 15;
		internal const int BUBBLES_ALL_FRAME_DURATION = 0;
		internal const int BUBBLES_ALL_TOTAL_DURATION = 0;
    	/// <summary>
    	/// BACKGROUND, FILL and OUTLINE are each 414 by 36 with one frame, so they can be stacked
    	/// at one origin.
    	/// </summary>
    	internal const bool LOADING_BAR_BACKGROUND_EXISTS = true;
		internal const int LOADING_BAR_BACKGROUND_WIDTH = 414;
		internal const int LOADING_BAR_BACKGROUND_HEIGHT = 36;
		internal const int LOADING_BAR_BACKGROUND_FRAME_COUNT = 1;
		internal const int LOADING_BAR_BACKGROUND_FRAME_DURATION = 0;
		internal const int LOADING_BAR_BACKGROUND_TOTAL_DURATION = 0;
    	internal const bool LOADING_BAR_FILL_EXISTS = true;
		internal const int LOADING_BAR_FILL_WIDTH = 414;
		internal const int LOADING_BAR_FILL_HEIGHT = 36;
		internal const int LOADING_BAR_FILL_FRAME_COUNT = 1;
		internal const int LOADING_BAR_FILL_FRAME_DURATION = 0;
		internal const int LOADING_BAR_FILL_TOTAL_DURATION = 0;
    	internal const bool LOADING_BAR_OUTLINE_EXISTS = true;
		internal const int LOADING_BAR_OUTLINE_WIDTH = 414;
		internal const int LOADING_BAR_OUTLINE_HEIGHT = 36;
		internal const int LOADING_BAR_OUTLINE_FRAME_COUNT = 1;
		internal const int LOADING_BAR_OUTLINE_FRAME_DURATION = 0;
		internal const int LOADING_BAR_OUTLINE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The ENDS entries are 20 wide with 2 frames, and the MIDDLE entries are 60 wide with 1.
    	/// All of them share height 36 with the whole-bar images above. Two ends add up to 40 of
    	/// width.
    	/// </summary>
    	internal const bool LOADING_BAR_BACKGROUND_ENDS_EXISTS = true;
		internal const int LOADING_BAR_BACKGROUND_ENDS_WIDTH = 20;
		internal const int LOADING_BAR_BACKGROUND_ENDS_HEIGHT = 36;
		internal const int LOADING_BAR_BACKGROUND_ENDS_FRAME_COUNT = 2;
		internal const int LOADING_BAR_BACKGROUND_ENDS_FRAME_DURATION = 0;
		internal const int LOADING_BAR_BACKGROUND_ENDS_TOTAL_DURATION = 0;
    	internal const bool LOADING_BAR_BACKGROUND_MIDDLE_EXISTS = true;
		internal const int LOADING_BAR_BACKGROUND_MIDDLE_WIDTH = 60;
		internal const int LOADING_BAR_BACKGROUND_MIDDLE_HEIGHT = 36;
		internal const int LOADING_BAR_BACKGROUND_MIDDLE_FRAME_COUNT = 1;
		internal const int LOADING_BAR_BACKGROUND_MIDDLE_FRAME_DURATION = 0;
		internal const int LOADING_BAR_BACKGROUND_MIDDLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The fill pieces repeat the background pieces' sizes: ends 20 by 36 with 2 frames, middle
    	/// 60 by 36.
    	/// </summary>
    	internal const bool LOADING_BAR_FILL_ENDS_EXISTS = true;
		internal const int LOADING_BAR_FILL_ENDS_WIDTH = 20;
		internal const int LOADING_BAR_FILL_ENDS_HEIGHT = 36;
		internal const int LOADING_BAR_FILL_ENDS_FRAME_COUNT = 2;
		internal const int LOADING_BAR_FILL_ENDS_FRAME_DURATION = 0;
		internal const int LOADING_BAR_FILL_ENDS_TOTAL_DURATION = 0;
    	internal const bool LOADING_BAR_FILL_MIDDLE_EXISTS = true;
		internal const int LOADING_BAR_FILL_MIDDLE_WIDTH = 60;
		internal const int LOADING_BAR_FILL_MIDDLE_HEIGHT = 36;
		internal const int LOADING_BAR_FILL_MIDDLE_FRAME_COUNT = 1;
		internal const int LOADING_BAR_FILL_MIDDLE_FRAME_DURATION = 0;
		internal const int LOADING_BAR_FILL_MIDDLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The outline pieces repeat the same sizes as the background and fill pieces.
    	/// </summary>
    	internal const bool LOADING_BAR_OUTLINE_ENDS_EXISTS = true;
		internal const int LOADING_BAR_OUTLINE_ENDS_WIDTH = 20;
		internal const int LOADING_BAR_OUTLINE_ENDS_HEIGHT = 36;
		internal const int LOADING_BAR_OUTLINE_ENDS_FRAME_COUNT = 2;
		internal const int LOADING_BAR_OUTLINE_ENDS_FRAME_DURATION = 0;
		internal const int LOADING_BAR_OUTLINE_ENDS_TOTAL_DURATION = 0;
    	internal const bool LOADING_BAR_OUTLINE_MIDDLE_EXISTS = true;
		internal const int LOADING_BAR_OUTLINE_MIDDLE_WIDTH = 60;
		internal const int LOADING_BAR_OUTLINE_MIDDLE_HEIGHT = 36;
		internal const int LOADING_BAR_OUTLINE_MIDDLE_FRAME_COUNT = 1;
		internal const int LOADING_BAR_OUTLINE_MIDDLE_FRAME_DURATION = 0;
		internal const int LOADING_BAR_OUTLINE_MIDDLE_TOTAL_DURATION = 0;
    	/// <summary>
    	/// A single frame at 410 by 66.
    	/// </summary>
    	internal const bool SOFTKEY_BACKGROUND_EXISTS = true;
		internal const int SOFTKEY_BACKGROUND_WIDTH = 410;
		internal const int SOFTKEY_BACKGROUND_HEIGHT = 66;
		internal const int SOFTKEY_BACKGROUND_FRAME_COUNT = 1;
		internal const int SOFTKEY_BACKGROUND_FRAME_DURATION = 0;
		internal const int SOFTKEY_BACKGROUND_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 438 by 395 with 4 frames.
    	/// </summary>
    	internal const bool HIGH_END_CHARACTERS_EXISTS = true;
		internal const int HIGH_END_CHARACTERS_WIDTH = 438;
		internal const int HIGH_END_CHARACTERS_HEIGHT = 395;
		internal const int HIGH_END_CHARACTERS_FRAME_COUNT = 4;
		internal const int HIGH_END_CHARACTERS_FRAME_DURATION = 0;
		internal const int HIGH_END_CHARACTERS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 234 by 196 with 11 frames.
    	/// </summary>
    	internal const bool CAST_CHARACTERS_EXISTS = true;
		internal const int CAST_CHARACTERS_WIDTH = 234;
		internal const int CAST_CHARACTERS_HEIGHT = 196;
		internal const int CAST_CHARACTERS_FRAME_COUNT = 11;
		internal const int CAST_CHARACTERS_FRAME_DURATION = 0;
		internal const int CAST_CHARACTERS_TOTAL_DURATION = 0;
    	/// <summary>
    	/// ORANGE_BOX is 800 by 632 and BLUE_BOX is 705 by 723. Both are single frames with
    	/// different proportions.
    	/// </summary>
    	internal const bool ORANGE_BOX_EXISTS = true;
		internal const int ORANGE_BOX_WIDTH = 800;
		internal const int ORANGE_BOX_HEIGHT = 632;
		internal const int ORANGE_BOX_FRAME_COUNT = 1;
		internal const int ORANGE_BOX_FRAME_DURATION = 0;
		internal const int ORANGE_BOX_TOTAL_DURATION = 0;
    	internal const bool BLUE_BOX_EXISTS = true;
		internal const int BLUE_BOX_WIDTH = 705;
		internal const int BLUE_BOX_HEIGHT = 723;
		internal const int BLUE_BOX_FRAME_COUNT = 1;
		internal const int BLUE_BOX_FRAME_DURATION = 0;
		internal const int BLUE_BOX_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Eleven header entries share 442 by 128 with one frame: LOGO, PLAY, OPTIONS, HELP,
    	/// LOADING, MEET_THE_CAST, ABOUT, HIGHSCORES, PAUSE, EMPTY and NEW_HIGH_SCORE. This makes
    	/// the headers interchangeable in layout.
    	/// </summary>
    	internal const bool HEADER_LOGO_ENG_EXISTS = true;
		internal const int HEADER_LOGO_ENG_WIDTH = 442;
		internal const int HEADER_LOGO_ENG_HEIGHT = 128;
		internal const int HEADER_LOGO_ENG_FRAME_COUNT = 1;
		internal const int HEADER_LOGO_ENG_FRAME_DURATION = 0;
		internal const int HEADER_LOGO_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_PLAY_ENG_EXISTS = true;
		internal const int HEADER_PLAY_ENG_WIDTH = 442;
		internal const int HEADER_PLAY_ENG_HEIGHT = 128;
		internal const int HEADER_PLAY_ENG_FRAME_COUNT = 1;
		internal const int HEADER_PLAY_ENG_FRAME_DURATION = 0;
		internal const int HEADER_PLAY_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_OPTIONS_ENG_EXISTS = true;
		internal const int HEADER_OPTIONS_ENG_WIDTH = 442;
		internal const int HEADER_OPTIONS_ENG_HEIGHT = 128;
		internal const int HEADER_OPTIONS_ENG_FRAME_COUNT = 1;
		internal const int HEADER_OPTIONS_ENG_FRAME_DURATION = 0;
		internal const int HEADER_OPTIONS_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_HELP_ENG_EXISTS = true;
		internal const int HEADER_HELP_ENG_WIDTH = 442;
		internal const int HEADER_HELP_ENG_HEIGHT = 128;
		internal const int HEADER_HELP_ENG_FRAME_COUNT = 1;
		internal const int HEADER_HELP_ENG_FRAME_DURATION = 0;
		internal const int HEADER_HELP_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_LOADING_ENG_EXISTS = true;
		internal const int HEADER_LOADING_ENG_WIDTH = 442;
		internal const int HEADER_LOADING_ENG_HEIGHT = 128;
		internal const int HEADER_LOADING_ENG_FRAME_COUNT = 1;
		internal const int HEADER_LOADING_ENG_FRAME_DURATION = 0;
		internal const int HEADER_LOADING_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_MEET_THE_CAST_ENG_EXISTS = true;
		internal const int HEADER_MEET_THE_CAST_ENG_WIDTH = 442;
		internal const int HEADER_MEET_THE_CAST_ENG_HEIGHT = 128;
		internal const int HEADER_MEET_THE_CAST_ENG_FRAME_COUNT = 1;
		internal const int HEADER_MEET_THE_CAST_ENG_FRAME_DURATION = 0;
		internal const int HEADER_MEET_THE_CAST_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_ABOUT_ENG_EXISTS = true;
		internal const int HEADER_ABOUT_ENG_WIDTH = 442;
		internal const int HEADER_ABOUT_ENG_HEIGHT = 128;
		internal const int HEADER_ABOUT_ENG_FRAME_COUNT = 1;
		internal const int HEADER_ABOUT_ENG_FRAME_DURATION = 0;
		internal const int HEADER_ABOUT_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_HIGHSCORES_ENG_EXISTS = true;
		internal const int HEADER_HIGHSCORES_ENG_WIDTH = 442;
		internal const int HEADER_HIGHSCORES_ENG_HEIGHT = 128;
		internal const int HEADER_HIGHSCORES_ENG_FRAME_COUNT = 1;
		internal const int HEADER_HIGHSCORES_ENG_FRAME_DURATION = 0;
		internal const int HEADER_HIGHSCORES_ENG_TOTAL_DURATION = 0;
    	internal const bool HEADER_PAUSE_ENG_EXISTS = true;
		internal const int HEADER_PAUSE_ENG_WIDTH = 442;
		internal const int HEADER_PAUSE_ENG_HEIGHT = 128;
		internal const int HEADER_PAUSE_ENG_FRAME_COUNT = 1;
		internal const int HEADER_PAUSE_ENG_FRAME_DURATION = 0;
		internal const int HEADER_PAUSE_ENG_TOTAL_DURATION = 0;
    	/// <summary>
    	/// EMPTY has the same 442 by 128 size as the named headers.
    	/// </summary>
    	internal const bool HEADER_EMPTY_EXISTS = true;
		internal const int HEADER_EMPTY_WIDTH = 442;
		internal const int HEADER_EMPTY_HEIGHT = 128;
		internal const int HEADER_EMPTY_FRAME_COUNT = 1;
		internal const int HEADER_EMPTY_FRAME_DURATION = 0;
		internal const int HEADER_EMPTY_TOTAL_DURATION = 0;
    	/// <summary>
    	/// UNIVERSAL is 606 wide, 164 more than the other headers, with the same height of 128.
    	/// </summary>
    	internal const bool HEADER_UNIVERSAL_EXISTS = true;
		internal const int HEADER_UNIVERSAL_WIDTH = 606;
		internal const int HEADER_UNIVERSAL_HEIGHT = 128;
		internal const int HEADER_UNIVERSAL_FRAME_COUNT = 1;
		internal const int HEADER_UNIVERSAL_FRAME_DURATION = 0;
		internal const int HEADER_UNIVERSAL_TOTAL_DURATION = 0;
    	/// <summary>
    	/// TITLEBOX is 452 by 75, so 10 wider and 53 shorter than the standard 442 by 128 header.
    	/// </summary>
    	internal const bool HEADER_TITLEBOX_EXISTS = true;
		internal const int HEADER_TITLEBOX_WIDTH = 452;
		internal const int HEADER_TITLEBOX_HEIGHT = 75;
		internal const int HEADER_TITLEBOX_FRAME_COUNT = 1;
		internal const int HEADER_TITLEBOX_FRAME_DURATION = 0;
		internal const int HEADER_TITLEBOX_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The last header entry, back at the standard 442 by 128.
    	/// </summary>
    	internal const bool HEADER_NEW_HIGH_SCORE_ENG_EXISTS = true;
		internal const int HEADER_NEW_HIGH_SCORE_ENG_WIDTH = 442;
		internal const int HEADER_NEW_HIGH_SCORE_ENG_HEIGHT = 128;
		internal const int HEADER_NEW_HIGH_SCORE_ENG_FRAME_COUNT = 1;
		internal const int HEADER_NEW_HIGH_SCORE_ENG_FRAME_DURATION = 0;
		internal const int HEADER_NEW_HIGH_SCORE_ENG_TOTAL_DURATION = 0;
    	/// <summary>
    	/// BTN_BOXES1 to BTN_BOXES8 share height 75 and 4 frames. Their widths rise with the index:
    	/// 120, 156, 188, 220, 260, 297, 339, 384. So a larger index always gives a wider box,
    	/// although the steps between widths are not equal.
    	/// </summary>
    	internal const bool BTN_BOXES1_EXISTS = true;
		internal const int BTN_BOXES1_WIDTH = 120;
		internal const int BTN_BOXES1_HEIGHT = 75;
		internal const int BTN_BOXES1_FRAME_COUNT = 4;
		internal const int BTN_BOXES1_FRAME_DURATION = 0;
		internal const int BTN_BOXES1_TOTAL_DURATION = 0;
    	internal const bool BTN_BOXES2_EXISTS = true;
		internal const int BTN_BOXES2_WIDTH = 156;
		internal const int BTN_BOXES2_HEIGHT = 75;
		internal const int BTN_BOXES2_FRAME_COUNT = 4;
		internal const int BTN_BOXES2_FRAME_DURATION = 0;
		internal const int BTN_BOXES2_TOTAL_DURATION = 0;
    	internal const bool BTN_BOXES3_EXISTS = true;
		internal const int BTN_BOXES3_WIDTH = 188;
		internal const int BTN_BOXES3_HEIGHT = 75;
		internal const int BTN_BOXES3_FRAME_COUNT = 4;
		internal const int BTN_BOXES3_FRAME_DURATION = 0;
		internal const int BTN_BOXES3_TOTAL_DURATION = 0;
    	internal const bool BTN_BOXES4_EXISTS = true;
		internal const int BTN_BOXES4_WIDTH = 220;
		internal const int BTN_BOXES4_HEIGHT = 75;
		internal const int BTN_BOXES4_FRAME_COUNT = 4;
		internal const int BTN_BOXES4_FRAME_DURATION = 0;
		internal const int BTN_BOXES4_TOTAL_DURATION = 0;
    	/// <summary>
    	/// At index 5 the width is 260, 40 more than the 220 of index 4.
    	/// </summary>
    	internal const bool BTN_BOXES5_EXISTS = true;
		internal const int BTN_BOXES5_WIDTH = 260;
		internal const int BTN_BOXES5_HEIGHT = 75;
		internal const int BTN_BOXES5_FRAME_COUNT = 4;
		internal const int BTN_BOXES5_FRAME_DURATION = 0;
		internal const int BTN_BOXES5_TOTAL_DURATION = 0;
    	internal const bool BTN_BOXES6_EXISTS = true;
		internal const int BTN_BOXES6_WIDTH = 297;
		internal const int BTN_BOXES6_HEIGHT = 75;
		internal const int BTN_BOXES6_FRAME_COUNT = 4;
		internal const int BTN_BOXES6_FRAME_DURATION = 0;
		internal const int BTN_BOXES6_TOTAL_DURATION = 0;
    	internal const bool BTN_BOXES7_EXISTS = true;
		internal const int BTN_BOXES7_WIDTH = 339;
		internal const int BTN_BOXES7_HEIGHT = 75;
		internal const int BTN_BOXES7_FRAME_COUNT = 4;
		internal const int BTN_BOXES7_FRAME_DURATION = 0;
		internal const int BTN_BOXES7_TOTAL_DURATION = 0;
    	/// <summary>
    	/// Index 8 is the widest box at 384.
    	/// </summary>
    	internal const bool BTN_BOXES8_EXISTS = true;
		internal const int BTN_BOXES8_WIDTH = 384;
		internal const int BTN_BOXES8_HEIGHT = 75;
		internal const int BTN_BOXES8_FRAME_COUNT = 4;
		internal const int BTN_BOXES8_FRAME_DURATION = 0;
		internal const int BTN_BOXES8_TOTAL_DURATION = 0;
    	/// <summary>
    	/// BACK is 75 by 78 with two frames. It is the tallest of the BTNH entries.
    	/// </summary>
    	internal const bool BTNH_BACK_EXISTS = true;
		internal const int BTNH_BACK_WIDTH = 75;
		internal const int BTNH_BACK_HEIGHT = 78;
		internal const int BTNH_BACK_FRAME_COUNT = 2;
		internal const int BTNH_BACK_FRAME_DURATION = 0;
		internal const int BTNH_BACK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// LEFT (104) and RIGHT (95) share height 60 but differ in width by 9. Mirrored placement
    	/// needs each entry's own width.
    	/// </summary>
    	internal const bool BTNH_LEFT_EXISTS = true;
		internal const int BTNH_LEFT_WIDTH = 104;
		internal const int BTNH_LEFT_HEIGHT = 60;
		internal const int BTNH_LEFT_FRAME_COUNT = 2;
		internal const int BTNH_LEFT_FRAME_DURATION = 0;
		internal const int BTNH_LEFT_TOTAL_DURATION = 0;
    	internal const bool BTNH_RIGHT_EXISTS = true;
		internal const int BTNH_RIGHT_WIDTH = 95;
		internal const int BTNH_RIGHT_HEIGHT = 60;
		internal const int BTNH_RIGHT_FRAME_COUNT = 2;
		internal const int BTNH_RIGHT_FRAME_DURATION = 0;
		internal const int BTNH_RIGHT_TOTAL_DURATION = 0;
    	/// <summary>
    	/// EXIT, OK, RESUME and SKIP share height 66, with widths 106, 93, 107 and 105. All have
    	/// two frames.
    	/// </summary>
    	internal const bool BTNH_EXIT_EXISTS = true;
		internal const int BTNH_EXIT_WIDTH = 106;
		internal const int BTNH_EXIT_HEIGHT = 66;
		internal const int BTNH_EXIT_FRAME_COUNT = 2;
		internal const int BTNH_EXIT_FRAME_DURATION = 0;
		internal const int BTNH_EXIT_TOTAL_DURATION = 0;
    	internal const bool BTNH_OK_EXISTS = true;
		internal const int BTNH_OK_WIDTH = 93;
		internal const int BTNH_OK_HEIGHT = 66;
		internal const int BTNH_OK_FRAME_COUNT = 2;
		internal const int BTNH_OK_FRAME_DURATION = 0;
		internal const int BTNH_OK_TOTAL_DURATION = 0;
    	internal const bool BTNH_RESUME_EXISTS = true;
		internal const int BTNH_RESUME_WIDTH = 107;
		internal const int BTNH_RESUME_HEIGHT = 66;
		internal const int BTNH_RESUME_FRAME_COUNT = 2;
		internal const int BTNH_RESUME_FRAME_DURATION = 0;
		internal const int BTNH_RESUME_TOTAL_DURATION = 0;
    	internal const bool BTNH_SKIP_EXISTS = true;
		internal const int BTNH_SKIP_WIDTH = 105;
		internal const int BTNH_SKIP_HEIGHT = 66;
		internal const int BTNH_SKIP_FRAME_COUNT = 2;
		internal const int BTNH_SKIP_FRAME_DURATION = 0;
		internal const int BTNH_SKIP_TOTAL_DURATION = 0;
    	/// <summary>
    	/// MENU and RETRY are identical at 97 by 57 with two frames.
    	/// </summary>
    	internal const bool BTNH_MENU_EXISTS = true;
		internal const int BTNH_MENU_WIDTH = 97;
		internal const int BTNH_MENU_HEIGHT = 57;
		internal const int BTNH_MENU_FRAME_COUNT = 2;
		internal const int BTNH_MENU_FRAME_DURATION = 0;
		internal const int BTNH_MENU_TOTAL_DURATION = 0;
    	internal const bool BTNH_RETRY_EXISTS = true;
		internal const int BTNH_RETRY_WIDTH = 97;
		internal const int BTNH_RETRY_HEIGHT = 57;
		internal const int BTNH_RETRY_FRAME_COUNT = 2;
		internal const int BTNH_RETRY_FRAME_DURATION = 0;
		internal const int BTNH_RETRY_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The first cutscene group runs from 1_1 to 1_8, all single frames. The sizes vary: some
    	/// are 800 wide and others wider than 800 at height 480.
    	/// </summary>
    	internal const bool CUTSCENE1_1_EXISTS = true;
		internal const int CUTSCENE1_1_WIDTH = 800;
		/// <summary>
		/// At 800 by 2021, this is the tallest entry in the class.
		/// </summary>
		internal const int CUTSCENE1_1_HEIGHT = 2021;
		internal const int CUTSCENE1_1_FRAME_COUNT = 1;
		internal const int CUTSCENE1_1_FRAME_DURATION = 0;
		internal const int CUTSCENE1_1_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_2_EXISTS = true;
		/// <summary>
		/// At 1196 wide, this is the widest entry in the class.
		/// </summary>
		internal const int CUTSCENE1_2_WIDTH = 1196;
		internal const int CUTSCENE1_2_HEIGHT = 480;
		internal const int CUTSCENE1_2_FRAME_COUNT = 1;
		internal const int CUTSCENE1_2_FRAME_DURATION = 0;
		internal const int CUTSCENE1_2_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_3_EXISTS = true;
		internal const int CUTSCENE1_3_WIDTH = 800;
		internal const int CUTSCENE1_3_HEIGHT = 552;
		internal const int CUTSCENE1_3_FRAME_COUNT = 1;
		internal const int CUTSCENE1_3_FRAME_DURATION = 0;
		internal const int CUTSCENE1_3_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_4_EXISTS = true;
		/// <summary>
		/// 952 by 480, followed by 832 and 834, all 480 tall.
		/// </summary>
		internal const int CUTSCENE1_4_WIDTH = 952;
		internal const int CUTSCENE1_4_HEIGHT = 480;
		internal const int CUTSCENE1_4_FRAME_COUNT = 1;
		internal const int CUTSCENE1_4_FRAME_DURATION = 0;
		internal const int CUTSCENE1_4_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_5_EXISTS = true;
		internal const int CUTSCENE1_5_WIDTH = 832;
		internal const int CUTSCENE1_5_HEIGHT = 480;
		internal const int CUTSCENE1_5_FRAME_COUNT = 1;
		internal const int CUTSCENE1_5_FRAME_DURATION = 0;
		internal const int CUTSCENE1_5_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_6_EXISTS = true;
		internal const int CUTSCENE1_6_WIDTH = 834;
		internal const int CUTSCENE1_6_HEIGHT = 480;
		internal const int CUTSCENE1_6_FRAME_COUNT = 1;
		internal const int CUTSCENE1_6_FRAME_DURATION = 0;
		internal const int CUTSCENE1_6_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_7_EXISTS = true;
		/// <summary>
		/// 800 by 498 and then 800 by 495: close but not equal heights.
		/// </summary>
		internal const int CUTSCENE1_7_WIDTH = 800;
		internal const int CUTSCENE1_7_HEIGHT = 498;
		internal const int CUTSCENE1_7_FRAME_COUNT = 1;
		internal const int CUTSCENE1_7_FRAME_DURATION = 0;
		internal const int CUTSCENE1_7_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE1_8_EXISTS = true;
		internal const int CUTSCENE1_8_WIDTH = 800;
		internal const int CUTSCENE1_8_HEIGHT = 495;
		internal const int CUTSCENE1_8_FRAME_COUNT = 1;
		internal const int CUTSCENE1_8_FRAME_DURATION = 0;
		internal const int CUTSCENE1_8_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The second group runs from 2_1 to 2_7, single frames with widths from 800 to 960.
    	/// </summary>
    	internal const bool CUTSCENE2_1_EXISTS = true;
		internal const int CUTSCENE2_1_WIDTH = 800;
		internal const int CUTSCENE2_1_HEIGHT = 480;
		internal const int CUTSCENE2_1_FRAME_COUNT = 1;
		internal const int CUTSCENE2_1_FRAME_DURATION = 0;
		internal const int CUTSCENE2_1_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE2_2_EXISTS = true;
		internal const int CUTSCENE2_2_WIDTH = 809;
		internal const int CUTSCENE2_2_HEIGHT = 480;
		internal const int CUTSCENE2_2_FRAME_COUNT = 1;
		internal const int CUTSCENE2_2_FRAME_DURATION = 0;
		internal const int CUTSCENE2_2_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE2_3_EXISTS = true;
		internal const int CUTSCENE2_3_WIDTH = 960;
		internal const int CUTSCENE2_3_HEIGHT = 480;
		internal const int CUTSCENE2_3_FRAME_COUNT = 1;
		internal const int CUTSCENE2_3_FRAME_DURATION = 0;
		internal const int CUTSCENE2_3_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 800 by 600, the tallest of the second group.
    	/// </summary>
    	internal const bool CUTSCENE2_4_EXISTS = true;
		internal const int CUTSCENE2_4_WIDTH = 800;
		internal const int CUTSCENE2_4_HEIGHT = 600;
		internal const int CUTSCENE2_4_FRAME_COUNT = 1;
		internal const int CUTSCENE2_4_FRAME_DURATION = 0;
		internal const int CUTSCENE2_4_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE2_5_EXISTS = true;
		internal const int CUTSCENE2_5_WIDTH = 802;
		internal const int CUTSCENE2_5_HEIGHT = 480;
		internal const int CUTSCENE2_5_FRAME_COUNT = 1;
		internal const int CUTSCENE2_5_FRAME_DURATION = 0;
		internal const int CUTSCENE2_5_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE2_6_EXISTS = true;
		internal const int CUTSCENE2_6_WIDTH = 800;
		internal const int CUTSCENE2_6_HEIGHT = 480;
		internal const int CUTSCENE2_6_FRAME_COUNT = 1;
		internal const int CUTSCENE2_6_FRAME_DURATION = 0;
		internal const int CUTSCENE2_6_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE2_7_EXISTS = true;
		internal const int CUTSCENE2_7_WIDTH = 800;
		internal const int CUTSCENE2_7_HEIGHT = 548;
		internal const int CUTSCENE2_7_FRAME_COUNT = 1;
		internal const int CUTSCENE2_7_FRAME_DURATION = 0;
		internal const int CUTSCENE2_7_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The third group's entries run from 3_3 to 3_14, twelve single frames.
    	/// </summary>
    	internal const bool CUTSCENE3_3_EXISTS = true;
		internal const int CUTSCENE3_3_WIDTH = 800;
		internal const int CUTSCENE3_3_HEIGHT = 487;
		internal const int CUTSCENE3_3_FRAME_COUNT = 1;
		internal const int CUTSCENE3_3_FRAME_DURATION = 0;
		internal const int CUTSCENE3_3_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_4_EXISTS = true;
		internal const int CUTSCENE3_4_WIDTH = 800;
		internal const int CUTSCENE3_4_HEIGHT = 580;
		internal const int CUTSCENE3_4_FRAME_COUNT = 1;
		internal const int CUTSCENE3_4_FRAME_DURATION = 0;
		internal const int CUTSCENE3_4_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_5_EXISTS = true;
		internal const int CUTSCENE3_5_WIDTH = 800;
		internal const int CUTSCENE3_5_HEIGHT = 550;
		internal const int CUTSCENE3_5_FRAME_COUNT = 1;
		internal const int CUTSCENE3_5_FRAME_DURATION = 0;
		internal const int CUTSCENE3_5_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_6_EXISTS = true;
		internal const int CUTSCENE3_6_WIDTH = 960;
		internal const int CUTSCENE3_6_HEIGHT = 480;
		internal const int CUTSCENE3_6_FRAME_COUNT = 1;
		internal const int CUTSCENE3_6_FRAME_DURATION = 0;
		internal const int CUTSCENE3_6_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_7_EXISTS = true;
		internal const int CUTSCENE3_7_WIDTH = 809;
		internal const int CUTSCENE3_7_HEIGHT = 480;
		internal const int CUTSCENE3_7_FRAME_COUNT = 1;
		internal const int CUTSCENE3_7_FRAME_DURATION = 0;
		internal const int CUTSCENE3_7_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_8_EXISTS = true;
		/// <summary>
		/// At 1031 wide, this is the widest of the third group.
		/// </summary>
		internal const int CUTSCENE3_8_WIDTH = 1031;
		internal const int CUTSCENE3_8_HEIGHT = 480;
		internal const int CUTSCENE3_8_FRAME_COUNT = 1;
		internal const int CUTSCENE3_8_FRAME_DURATION = 0;
		internal const int CUTSCENE3_8_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_9_EXISTS = true;
		internal const int CUTSCENE3_9_WIDTH = 924;
		internal const int CUTSCENE3_9_HEIGHT = 490;
		internal const int CUTSCENE3_9_FRAME_COUNT = 1;
		internal const int CUTSCENE3_9_FRAME_DURATION = 0;
		internal const int CUTSCENE3_9_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_10_EXISTS = true;
		internal const int CUTSCENE3_10_WIDTH = 870;
		internal const int CUTSCENE3_10_HEIGHT = 480;
		internal const int CUTSCENE3_10_FRAME_COUNT = 1;
		internal const int CUTSCENE3_10_FRAME_DURATION = 0;
		internal const int CUTSCENE3_10_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_11_EXISTS = true;
		internal const int CUTSCENE3_11_WIDTH = 828;
		internal const int CUTSCENE3_11_HEIGHT = 480;
		internal const int CUTSCENE3_11_FRAME_COUNT = 1;
		internal const int CUTSCENE3_11_FRAME_DURATION = 0;
		internal const int CUTSCENE3_11_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_12_EXISTS = true;
		internal const int CUTSCENE3_12_WIDTH = 898;
		internal const int CUTSCENE3_12_HEIGHT = 480;
		internal const int CUTSCENE3_12_FRAME_COUNT = 1;
		internal const int CUTSCENE3_12_FRAME_DURATION = 0;
		internal const int CUTSCENE3_12_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_13_EXISTS = true;
		internal const int CUTSCENE3_13_WIDTH = 800;
		internal const int CUTSCENE3_13_HEIGHT = 499;
		internal const int CUTSCENE3_13_FRAME_COUNT = 1;
		internal const int CUTSCENE3_13_FRAME_DURATION = 0;
		internal const int CUTSCENE3_13_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE3_14_EXISTS = true;
		internal const int CUTSCENE3_14_WIDTH = 800;
		internal const int CUTSCENE3_14_HEIGHT = 480;
		internal const int CUTSCENE3_14_FRAME_COUNT = 1;
		internal const int CUTSCENE3_14_FRAME_DURATION = 0;
		internal const int CUTSCENE3_14_TOTAL_DURATION = 0;
    	/// <summary>
    	/// The fourth group runs from 4_1 to 4_4. Entry 4_3 is square at 800 by 800.
    	/// </summary>
    	internal const bool CUTSCENE4_1_EXISTS = true;
		internal const int CUTSCENE4_1_WIDTH = 800;
		internal const int CUTSCENE4_1_HEIGHT = 500;
		internal const int CUTSCENE4_1_FRAME_COUNT = 1;
		internal const int CUTSCENE4_1_FRAME_DURATION = 0;
		internal const int CUTSCENE4_1_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE4_2_EXISTS = true;
		internal const int CUTSCENE4_2_WIDTH = 800;
		internal const int CUTSCENE4_2_HEIGHT = 505;
		internal const int CUTSCENE4_2_FRAME_COUNT = 1;
		internal const int CUTSCENE4_2_FRAME_DURATION = 0;
		internal const int CUTSCENE4_2_TOTAL_DURATION = 0;
    	internal const bool CUTSCENE4_3_EXISTS = true;
		internal const int CUTSCENE4_3_WIDTH = 800;
		internal const int CUTSCENE4_3_HEIGHT = 800;
		internal const int CUTSCENE4_3_FRAME_COUNT = 1;
		internal const int CUTSCENE4_3_FRAME_DURATION = 0;
		internal const int CUTSCENE4_3_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 4_4 is 800 by 360. The two FILL entries below share its height of 360, with widths 120
    	/// and 80.
    	/// </summary>
    	internal const bool CUTSCENE4_4_EXISTS = true;
		internal const int CUTSCENE4_4_WIDTH = 800;
		internal const int CUTSCENE4_4_HEIGHT = 360;
		internal const int CUTSCENE4_4_FRAME_COUNT = 1;
		internal const int CUTSCENE4_4_FRAME_DURATION = 0;
		internal const int CUTSCENE4_4_TOTAL_DURATION = 0;
    	/// <summary>
    	/// VERTICAL_FILL is 120 by 360 with one frame.
    	/// </summary>
    	internal const bool CUTSCENE4_4_VERTICAL_FILL_EXISTS = true;
		internal const int CUTSCENE4_4_VERTICAL_FILL_WIDTH = 120;
		internal const int CUTSCENE4_4_VERTICAL_FILL_HEIGHT = 360;
		internal const int CUTSCENE4_4_VERTICAL_FILL_FRAME_COUNT = 1;
		internal const int CUTSCENE4_4_VERTICAL_FILL_FRAME_DURATION = 0;
		internal const int CUTSCENE4_4_VERTICAL_FILL_TOTAL_DURATION = 0;
    	/// <summary>
    	/// HORIZONTAL_FILL is 80 by 360, also matching 4_4's height.
    	/// </summary>
    	internal const bool CUTSCENE4_4_HORIZONTAL_FILL_EXISTS = true;
		internal const int CUTSCENE4_4_HORIZONTAL_FILL_WIDTH = 80;
		internal const int CUTSCENE4_4_HORIZONTAL_FILL_HEIGHT = 360;
		internal const int CUTSCENE4_4_HORIZONTAL_FILL_FRAME_COUNT = 1;
		internal const int CUTSCENE4_4_HORIZONTAL_FILL_FRAME_DURATION = 0;
		internal const int CUTSCENE4_4_HORIZONTAL_FILL_TOTAL_DURATION = 0;
    	/// <summary>
    	/// 13 by 13 with 4 frames. This is the last entry whose EXISTS flag is true.
    	/// </summary>
    	internal const bool GAME_END_FIREWORK_EXISTS = true;
		internal const int GAME_END_FIREWORK_WIDTH = 13;
		internal const int GAME_END_FIREWORK_HEIGHT = 13;
		internal const int GAME_END_FIREWORK_FRAME_COUNT = 4;
		internal const int GAME_END_FIREWORK_FRAME_DURATION = 0;
		internal const int GAME_END_FIREWORK_TOTAL_DURATION = 0;
    	/// <summary>
    	/// From here to the end, every entry has EXISTS false, zero for every size, count and
    	/// duration, and two extra fields, OFFSET_X and OFFSET_Y, also zero. A branch guarded by
    	/// one of these flags is fixed as not taken at build time. Reading a size without checking
    	/// the flag yields 0.
    	/// </summary>
    	internal const bool VIRTUAL_KEYPAD_CHARS_EXISTS = false;
		internal const int VIRTUAL_KEYPAD_CHARS_WIDTH = 0;
		internal const int VIRTUAL_KEYPAD_CHARS_HEIGHT = 0;
		internal const int VIRTUAL_KEYPAD_CHARS_FRAME_COUNT = 0;
		internal const int VIRTUAL_KEYPAD_CHARS_FRAME_DURATION = 0;
		internal const int VIRTUAL_KEYPAD_CHARS_TOTAL_DURATION = 0;
		/// <summary>
		/// The offset fields appear only in the disabled entries. The entries above with EXISTS
		/// true have no OFFSET constant, so code cannot reference one for them.
		/// </summary>
		internal const int VIRTUAL_KEYPAD_CHARS_OFFSET_X = 0;
		internal const int VIRTUAL_KEYPAD_CHARS_OFFSET_Y = 0;
    	/// <summary>
    	/// ICON_BACK, ICON_EXIT and ICON_PAUSE are disabled with all-zero values.
    	/// </summary>
    	internal const bool ICON_BACK_EXISTS = false;
		internal const int ICON_BACK_WIDTH = 0;
		internal const int ICON_BACK_HEIGHT = 0;
		internal const int ICON_BACK_FRAME_COUNT = 0;
		internal const int ICON_BACK_FRAME_DURATION = 0;
		internal const int ICON_BACK_TOTAL_DURATION = 0;
		internal const int ICON_BACK_OFFSET_X = 0;
		internal const int ICON_BACK_OFFSET_Y = 0;
    	internal const bool ICON_EXIT_EXISTS = false;
		internal const int ICON_EXIT_WIDTH = 0;
		internal const int ICON_EXIT_HEIGHT = 0;
		internal const int ICON_EXIT_FRAME_COUNT = 0;
		internal const int ICON_EXIT_FRAME_DURATION = 0;
		internal const int ICON_EXIT_TOTAL_DURATION = 0;
		internal const int ICON_EXIT_OFFSET_X = 0;
		internal const int ICON_EXIT_OFFSET_Y = 0;
    	internal const bool ICON_PAUSE_EXISTS = false;
		internal const int ICON_PAUSE_WIDTH = 0;
		internal const int ICON_PAUSE_HEIGHT = 0;
		internal const int ICON_PAUSE_FRAME_COUNT = 0;
		internal const int ICON_PAUSE_FRAME_DURATION = 0;
		internal const int ICON_PAUSE_TOTAL_DURATION = 0;
		internal const int ICON_PAUSE_OFFSET_X = 0;
		internal const int ICON_PAUSE_OFFSET_Y = 0;
    	/// <summary>
    	/// Disabled, with zero size and offsets.
    	/// </summary>
    	internal const bool GMG_ARROW_EXISTS = false;
		internal const int GMG_ARROW_WIDTH = 0;
		internal const int GMG_ARROW_HEIGHT = 0;
		internal const int GMG_ARROW_FRAME_COUNT = 0;
		internal const int GMG_ARROW_FRAME_DURATION = 0;
		internal const int GMG_ARROW_TOTAL_DURATION = 0;
		internal const int GMG_ARROW_OFFSET_X = 0;
		internal const int GMG_ARROW_OFFSET_Y = 0;
    	/// <summary>
    	/// CANTINA_CORNERS and BACKGROUND_PIPES are disabled, unlike the cantina entries above,
    	/// which have real sizes.
    	/// </summary>
    	internal const bool CANTINA_CORNERS_EXISTS = false;
		internal const int CANTINA_CORNERS_WIDTH = 0;
		internal const int CANTINA_CORNERS_HEIGHT = 0;
		internal const int CANTINA_CORNERS_FRAME_COUNT = 0;
		internal const int CANTINA_CORNERS_FRAME_DURATION = 0;
		internal const int CANTINA_CORNERS_TOTAL_DURATION = 0;
		internal const int CANTINA_CORNERS_OFFSET_X = 0;
		internal const int CANTINA_CORNERS_OFFSET_Y = 0;
    	internal const bool BACKGROUND_PIPES_EXISTS = false;
		internal const int BACKGROUND_PIPES_WIDTH = 0;
		internal const int BACKGROUND_PIPES_HEIGHT = 0;
		internal const int BACKGROUND_PIPES_FRAME_COUNT = 0;
		internal const int BACKGROUND_PIPES_FRAME_DURATION = 0;
		internal const int BACKGROUND_PIPES_TOTAL_DURATION = 0;
		internal const int BACKGROUND_PIPES_OFFSET_X = 0;
		internal const int BACKGROUND_PIPES_OFFSET_Y = 0;
    	/// <summary>
    	/// Both HEADER_BACKGROUND entries are disabled. The HEADER entries above that have real
    	/// sizes are separate names.
    	/// </summary>
    	internal const bool HEADER_BACKGROUND_EXISTS = false;
		internal const int HEADER_BACKGROUND_WIDTH = 0;
		internal const int HEADER_BACKGROUND_HEIGHT = 0;
		internal const int HEADER_BACKGROUND_FRAME_COUNT = 0;
		internal const int HEADER_BACKGROUND_FRAME_DURATION = 0;
		internal const int HEADER_BACKGROUND_TOTAL_DURATION = 0;
		internal const int HEADER_BACKGROUND_OFFSET_X = 0;
		internal const int HEADER_BACKGROUND_OFFSET_Y = 0;
    	internal const bool HEADER_BACKGROUND_WIDE_EXISTS = false;
		internal const int HEADER_BACKGROUND_WIDE_WIDTH = 0;
		internal const int HEADER_BACKGROUND_WIDE_HEIGHT = 0;
		internal const int HEADER_BACKGROUND_WIDE_FRAME_COUNT = 0;
		internal const int HEADER_BACKGROUND_WIDE_FRAME_DURATION = 0;
		internal const int HEADER_BACKGROUND_WIDE_TOTAL_DURATION = 0;
		internal const int HEADER_BACKGROUND_WIDE_OFFSET_X = 0;
		internal const int HEADER_BACKGROUND_WIDE_OFFSET_Y = 0;
    	/// <summary>
    	/// The four LIST_SELECTION_BOX entries (plain, DOUBLE, VERTICAL, VERTICAL_DOUBLE) are all
    	/// disabled with zero values.
    	/// </summary>
    	internal const bool LIST_SELECTION_BOX_EXISTS = false;
		internal const int LIST_SELECTION_BOX_WIDTH = 0;
		internal const int LIST_SELECTION_BOX_HEIGHT = 0;
		internal const int LIST_SELECTION_BOX_FRAME_COUNT = 0;
		internal const int LIST_SELECTION_BOX_FRAME_DURATION = 0;
		internal const int LIST_SELECTION_BOX_TOTAL_DURATION = 0;
		internal const int LIST_SELECTION_BOX_OFFSET_X = 0;
		internal const int LIST_SELECTION_BOX_OFFSET_Y = 0;
    	internal const bool LIST_SELECTION_BOX_DOUBLE_EXISTS = false;
		internal const int LIST_SELECTION_BOX_DOUBLE_WIDTH = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_HEIGHT = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_FRAME_COUNT = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_FRAME_DURATION = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_TOTAL_DURATION = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_OFFSET_X = 0;
		internal const int LIST_SELECTION_BOX_DOUBLE_OFFSET_Y = 0;
    	internal const bool LIST_SELECTION_BOX_VERTICAL_EXISTS = false;
		internal const int LIST_SELECTION_BOX_VERTICAL_WIDTH = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_HEIGHT = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_FRAME_COUNT = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_FRAME_DURATION = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_TOTAL_DURATION = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_OFFSET_X = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_OFFSET_Y = 0;
    	internal const bool LIST_SELECTION_BOX_VERTICAL_DOUBLE_EXISTS = false;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_WIDTH = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_HEIGHT = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_FRAME_COUNT = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_FRAME_DURATION = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_TOTAL_DURATION = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_OFFSET_X = 0;
		internal const int LIST_SELECTION_BOX_VERTICAL_DOUBLE_OFFSET_Y = 0;
    	/// <summary>
    	/// The four TEXTBOX_OUTLINE entries (CORNER, RENNEZO, TOP_BOTTOM, SIDES) are all disabled.
    	/// </summary>
    	internal const bool TEXTBOX_OUTLINE_CORNER_EXISTS = false;
		internal const int TEXTBOX_OUTLINE_CORNER_WIDTH = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_HEIGHT = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_FRAME_COUNT = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_FRAME_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_TOTAL_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_OFFSET_X = 0;
		internal const int TEXTBOX_OUTLINE_CORNER_OFFSET_Y = 0;
    	internal const bool TEXTBOX_OUTLINE_RENNEZO_EXISTS = false;
		internal const int TEXTBOX_OUTLINE_RENNEZO_WIDTH = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_HEIGHT = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_FRAME_COUNT = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_FRAME_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_TOTAL_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_OFFSET_X = 0;
		internal const int TEXTBOX_OUTLINE_RENNEZO_OFFSET_Y = 0;
    	internal const bool TEXTBOX_OUTLINE_TOP_BOTTOM_EXISTS = false;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_WIDTH = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_HEIGHT = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_FRAME_COUNT = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_FRAME_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_TOTAL_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_OFFSET_X = 0;
		internal const int TEXTBOX_OUTLINE_TOP_BOTTOM_OFFSET_Y = 0;
    	internal const bool TEXTBOX_OUTLINE_SIDES_EXISTS = false;
		internal const int TEXTBOX_OUTLINE_SIDES_WIDTH = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_HEIGHT = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_FRAME_COUNT = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_FRAME_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_TOTAL_DURATION = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_OFFSET_X = 0;
		internal const int TEXTBOX_OUTLINE_SIDES_OFFSET_Y = 0;
    	/// <summary>
    	/// CHARACTER1 to CHARACTER4 are disabled. They are distinct from CHARACTER_NIA above, which
    	/// has real sizes.
    	/// </summary>
    	internal const bool CHARACTER1_EXISTS = false;
		internal const int CHARACTER1_WIDTH = 0;
		internal const int CHARACTER1_HEIGHT = 0;
		internal const int CHARACTER1_FRAME_COUNT = 0;
		internal const int CHARACTER1_FRAME_DURATION = 0;
		internal const int CHARACTER1_TOTAL_DURATION = 0;
		internal const int CHARACTER1_OFFSET_X = 0;
		internal const int CHARACTER1_OFFSET_Y = 0;
    	internal const bool CHARACTER2_EXISTS = false;
		internal const int CHARACTER2_WIDTH = 0;
		internal const int CHARACTER2_HEIGHT = 0;
		internal const int CHARACTER2_FRAME_COUNT = 0;
		internal const int CHARACTER2_FRAME_DURATION = 0;
		internal const int CHARACTER2_TOTAL_DURATION = 0;
		internal const int CHARACTER2_OFFSET_X = 0;
		internal const int CHARACTER2_OFFSET_Y = 0;
    	internal const bool CHARACTER3_EXISTS = false;
		internal const int CHARACTER3_WIDTH = 0;
		internal const int CHARACTER3_HEIGHT = 0;
		internal const int CHARACTER3_FRAME_COUNT = 0;
		internal const int CHARACTER3_FRAME_DURATION = 0;
		internal const int CHARACTER3_TOTAL_DURATION = 0;
		internal const int CHARACTER3_OFFSET_X = 0;
		internal const int CHARACTER3_OFFSET_Y = 0;
    	internal const bool CHARACTER4_EXISTS = false;
		internal const int CHARACTER4_WIDTH = 0;
		internal const int CHARACTER4_HEIGHT = 0;
		internal const int CHARACTER4_FRAME_COUNT = 0;
		internal const int CHARACTER4_FRAME_DURATION = 0;
		internal const int CHARACTER4_TOTAL_DURATION = 0;
		internal const int CHARACTER4_OFFSET_X = 0;
		internal const int CHARACTER4_OFFSET_Y = 0;
    	/// <summary>
    	/// Disabled, with zeros throughout.
    	/// </summary>
    	internal const bool GMG_STAR_EXISTS = false;
		internal const int GMG_STAR_WIDTH = 0;
		internal const int GMG_STAR_HEIGHT = 0;
		internal const int GMG_STAR_FRAME_COUNT = 0;
		internal const int GMG_STAR_FRAME_DURATION = 0;
		internal const int GMG_STAR_TOTAL_DURATION = 0;
		internal const int GMG_STAR_OFFSET_X = 0;
		internal const int GMG_STAR_OFFSET_Y = 0;
    	/// <summary>
    	/// MEET_THE_CAST_1 to MEET_THE_CAST_11 are eleven disabled entries. CAST_CHARACTERS, which
    	/// is enabled, has a frame count of 11.
    	/// </summary>
    	internal const bool MEET_THE_CAST_1_EXISTS = false;
		internal const int MEET_THE_CAST_1_WIDTH = 0;
		internal const int MEET_THE_CAST_1_HEIGHT = 0;
		internal const int MEET_THE_CAST_1_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_1_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_1_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_1_OFFSET_X = 0;
		internal const int MEET_THE_CAST_1_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_2_EXISTS = false;
		internal const int MEET_THE_CAST_2_WIDTH = 0;
		internal const int MEET_THE_CAST_2_HEIGHT = 0;
		internal const int MEET_THE_CAST_2_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_2_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_2_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_2_OFFSET_X = 0;
		internal const int MEET_THE_CAST_2_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_3_EXISTS = false;
		internal const int MEET_THE_CAST_3_WIDTH = 0;
		internal const int MEET_THE_CAST_3_HEIGHT = 0;
		internal const int MEET_THE_CAST_3_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_3_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_3_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_3_OFFSET_X = 0;
		internal const int MEET_THE_CAST_3_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_4_EXISTS = false;
		internal const int MEET_THE_CAST_4_WIDTH = 0;
		internal const int MEET_THE_CAST_4_HEIGHT = 0;
		internal const int MEET_THE_CAST_4_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_4_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_4_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_4_OFFSET_X = 0;
		internal const int MEET_THE_CAST_4_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_5_EXISTS = false;
		internal const int MEET_THE_CAST_5_WIDTH = 0;
		internal const int MEET_THE_CAST_5_HEIGHT = 0;
		internal const int MEET_THE_CAST_5_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_5_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_5_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_5_OFFSET_X = 0;
		internal const int MEET_THE_CAST_5_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_6_EXISTS = false;
		internal const int MEET_THE_CAST_6_WIDTH = 0;
		internal const int MEET_THE_CAST_6_HEIGHT = 0;
		internal const int MEET_THE_CAST_6_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_6_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_6_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_6_OFFSET_X = 0;
		internal const int MEET_THE_CAST_6_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_7_EXISTS = false;
		internal const int MEET_THE_CAST_7_WIDTH = 0;
		internal const int MEET_THE_CAST_7_HEIGHT = 0;
		internal const int MEET_THE_CAST_7_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_7_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_7_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_7_OFFSET_X = 0;
		internal const int MEET_THE_CAST_7_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_8_EXISTS = false;
		internal const int MEET_THE_CAST_8_WIDTH = 0;
		internal const int MEET_THE_CAST_8_HEIGHT = 0;
		internal const int MEET_THE_CAST_8_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_8_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_8_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_8_OFFSET_X = 0;
		internal const int MEET_THE_CAST_8_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_9_EXISTS = false;
		internal const int MEET_THE_CAST_9_WIDTH = 0;
		internal const int MEET_THE_CAST_9_HEIGHT = 0;
		internal const int MEET_THE_CAST_9_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_9_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_9_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_9_OFFSET_X = 0;
		internal const int MEET_THE_CAST_9_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_10_EXISTS = false;
		internal const int MEET_THE_CAST_10_WIDTH = 0;
		internal const int MEET_THE_CAST_10_HEIGHT = 0;
		internal const int MEET_THE_CAST_10_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_10_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_10_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_10_OFFSET_X = 0;
		internal const int MEET_THE_CAST_10_OFFSET_Y = 0;
    	internal const bool MEET_THE_CAST_11_EXISTS = false;
		internal const int MEET_THE_CAST_11_WIDTH = 0;
		internal const int MEET_THE_CAST_11_HEIGHT = 0;
		internal const int MEET_THE_CAST_11_FRAME_COUNT = 0;
		internal const int MEET_THE_CAST_11_FRAME_DURATION = 0;
		internal const int MEET_THE_CAST_11_TOTAL_DURATION = 0;
		internal const int MEET_THE_CAST_11_OFFSET_X = 0;
		internal const int MEET_THE_CAST_11_OFFSET_Y = 0;
    	/// <summary>
    	/// The three GALROTRO_UI entries (DICE, EARTH, GRADIENT) are disabled with all-zero values,
    	/// ending the disabled block.
    	/// </summary>
    	internal const bool GALROTRO_UI_DICE_EXISTS = false;
		internal const int GALROTRO_UI_DICE_WIDTH = 0;
		internal const int GALROTRO_UI_DICE_HEIGHT = 0;
		internal const int GALROTRO_UI_DICE_FRAME_COUNT = 0;
		internal const int GALROTRO_UI_DICE_FRAME_DURATION = 0;
		internal const int GALROTRO_UI_DICE_TOTAL_DURATION = 0;
		internal const int GALROTRO_UI_DICE_OFFSET_X = 0;
		internal const int GALROTRO_UI_DICE_OFFSET_Y = 0;
    	internal const bool GALROTRO_UI_EARTH_EXISTS = false;
		internal const int GALROTRO_UI_EARTH_WIDTH = 0;
		internal const int GALROTRO_UI_EARTH_HEIGHT = 0;
		internal const int GALROTRO_UI_EARTH_FRAME_COUNT = 0;
		internal const int GALROTRO_UI_EARTH_FRAME_DURATION = 0;
		internal const int GALROTRO_UI_EARTH_TOTAL_DURATION = 0;
		internal const int GALROTRO_UI_EARTH_OFFSET_X = 0;
		internal const int GALROTRO_UI_EARTH_OFFSET_Y = 0;
    	internal const bool GALROTRO_UI_GRADIENT_EXISTS = false;
		internal const int GALROTRO_UI_GRADIENT_WIDTH = 0;
		internal const int GALROTRO_UI_GRADIENT_HEIGHT = 0;
		internal const int GALROTRO_UI_GRADIENT_FRAME_COUNT = 0;
		internal const int GALROTRO_UI_GRADIENT_FRAME_DURATION = 0;
		internal const int GALROTRO_UI_GRADIENT_TOTAL_DURATION = 0;
		internal const int GALROTRO_UI_GRADIENT_OFFSET_X = 0;
		internal const int GALROTRO_UI_GRADIENT_OFFSET_Y = 0;
        /// <summary>
        /// The constructor is empty and the class has no instance fields, so an instance carries no
        /// data. Every value is reachable through the type name alone.
        /// </summary>
        public COutfitData()
        {
        }
    }
