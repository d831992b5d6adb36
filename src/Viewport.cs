/*
 * Draws the cantina play screen and its overlays, and turns presses on tables, stairs, sink,
 * dispenser and queue into waitress commands. All state is static: camera position and target, the
 * start tick of each animation in animCounters, a compact list of floater texts, one scroller text
 * and per-table ticks for off-screen balloons. initViewport resets that state; the tick methods
 * advance it, and paintViewport clears the area, has the cantina paint, then adds balloons,
 * indicators, texts and the pause tint before testing stair presses. Node painters such as
 * paintTable, paintCustomer and paintWaitress derive sprite frames from elapsed game ticks and
 * draw through LayoutSupport.graphics.
 */
using System;

abstract class Viewport : OffscreenSupport
{
    /// <summary>
    /// Vertical step between stacked mugs on the waitress tray; getStackItemPos subtracts item
    /// index times this, so item 3 sits 33 px above item 0.
    /// </summary>
    internal const int STACK_ITEM_YOFFSET = 11;
    /// <summary>
    /// SPICEFX_POSITIONS holds this many x,y pairs, and getSpiceEffectRelativePosition reads pair
    /// index times SPICEFX_POS_NUM_PARAMS.
    /// </summary>
    internal const int SPICEFX_POS_COUNT = 4;
    internal const int SPICEFX_POS_NUM_PARAMS = 2;
    internal const int SPICEFX_W = 14;
    internal const int SPICEFX_H = 10;
    /// <summary>
    /// Column offsets inside each four-value row of SPEECHBALLOONS_POSITIONS_BY_TABLE_80K;
    /// findSpeechBalloonInsideIndex steps by the row size and returns a row start, to which
    /// paintSpeechBubble adds 1, 2 and 3.
    /// </summary>
    internal const int SPEECHBALLOONS_POSITIONS_BY_TABLE_PARAM_ID = 0;
    internal const int SPEECHBALLOONS_POSITIONS_BY_TABLE_PARAM_X = 1;
    internal const int SPEECHBALLOONS_POSITIONS_BY_TABLE_PARAM_Y = 2;
    internal const int SPEECHBALLOONS_POSITIONS_BY_TABLE_PARAM_DIR = 3;
    internal const int SPEECHBALLOONS_POSITIONS_BY_TABLE_NUM_PARAMS = 4;
    /// <summary>
    /// Stair hit area used by paintViewport: a STAIR_W by STAIR_H rectangle at STAIR_X, placed at
    /// STAIR_LOW_Y or STAIR_HIGH_Y depending on which side of STAIR_MID the waitress is, with a
    /// triangle of the given width and height on each side.
    /// </summary>
    internal const int STAIR_X = 273;
    internal const int STAIR_HIGH_Y = 332;
    internal const int STAIR_LOW_Y = 375;
    internal const int STAIR_W = 93;
    internal const int STAIR_H = 202;
    internal const int STAIR_TRIANGLE_HEIGHT = 115;
    internal const int STAIR_TRIANGLE_WIDTH = 57;
    internal const int STAIR_MID = 397;
    /// <summary>
    /// number of game ticks that a speech balloon will keep hidden after its table has moved outside the view.
    /// </summary>
    internal const int SPEECHBALLOONS_OUTSIDE_HIDE_TICKS = 2;
    /// <summary>
    /// Smoothing values passed to setCameraTarget and from there to
    /// GamePrimitives.smoothTowardsValue in tickCamera; setCamera uses CAMERA_SMOOTH_MAX, while
    /// setCameraTargetNodeInstantly passes 0 and copies the target at once.
    /// </summary>
    internal const int CAMERA_SMOOTH_MIN = 0;
    internal const int CAMERA_SMOOTH_MAX = 256;
    internal const int CAMERA_SMOOTH_MOVE_VIEWPORT = 64;
    internal const int CAMERA_SMOOTH_TUTORIAL_PAN = 170;
    /// <summary>
    /// Two x,y pairs: index 0 is the tray origin when the tray is on the left and index 2 when it
    /// is on the right, as getStackItemPos selects.
    /// </summary>
    internal static readonly int[] STACK_ITEM_POSITIONS_80K = new int[]
        {21, 86,
        91, 86};
    internal static readonly int[] STACK_ITEM_POSITIONS_160K = new int[0];
    internal static readonly int[] STACK_ITEM_POSITIONS_320K = new int[0];
    /// <summary>
    /// Four x,y offsets around a spiced mug where paintWaitress places the syrup effect; the slot
    /// used moves on with each effect cycle.
    /// </summary>
    internal static readonly int[] SPICEFX_POSITIONS = new int[]{
    		-7, -10,
    		0, 0,
    		7, -10,
    		0, -5};
    /// <summary>
    /// Three x,y slots per side for balloons pushed to the bottom edge; getSpeechBalloonOutsidePos
    /// adds 480 to y and mirrors x as 800 - x for the right side.
    /// </summary>
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_OUTSIDE = new int[]{
    		101, -36,
    		39, -65,
    		101, -86};
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_OUTSIDE_160K = new int[0];
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_OUTSIDE_320K = new int[0];
    /// <summary>
    /// int[][4]: layout node id, x, y, direction
    /// </summary>
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_BY_TABLE_80K = new int[]{
    		25, 394, 219, 6,
    		29, 212, 458, 6,
    		30, 436, 458, 12,
    		32, 125, 523, 12,
    		33, 524, 523, 6,
    		34, 226, 523, 12,
    		35, 422, 523, 6,
    		36, 277, 763, 9,
    		37, 364, 763, 3,
    		38, 325, 650, 12};
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_BY_TABLE_160K = new int[0];
    internal static readonly int[] SPEECHBALLOONS_POSITIONS_BY_TABLE_320K = new int[0];
    /// <summary>
    /// the animations costs computation resources, so they must be STOPPED IMMEDIATELY when there are no longer necessary.
    /// </summary>
    internal const int ANIM_BEVERAGE_DISPENSER = 0;
    internal const int ANIM_BARTENDER_BLINK_EYES = 1;
    internal const int ANIM_BARTENDER_TURN_HEAD = 2;
    internal const int ANIM_BARTENDER_CLEAN_GLASS_CLOCKWISE = 3;
    internal const int ANIM_BARTENDER_CLEAN_GLASS_COUNTER_CLOCKWISE = 4;
    internal const int ANIM_BARTENDER_LOOK_CLEANED_GLASS = 5;
    internal const int ANIM_BARTENDER_TAP_RIGHT_HAND_FINGERS = 6;
    internal const int ANIM_BARTENDER_TAP_LEFT_HAND_FINGERS = 7;
    internal const int ANIM_SINK = 8;
    internal const int ANIM_COUNT = 9;
    /// <summary>
    /// Bit mask tested by tickAnim with the animation id as bit number; an animation whose bit is
    /// set restarts at its end instead of stopping.
    /// </summary>
    internal const int ANIM_ENDLESS_ANIMATIONS = 0;
    // we have endless animation of the bartender so we identify its range here.
    internal const int ANIM_BARTENDER_FIRST = ANIM_BARTENDER_BLINK_EYES;
    internal const int ANIM_BARTENDER_LAST = ANIM_BARTENDER_TAP_LEFT_HAND_FINGERS;
    /// <summary>
    /// Inclusive ranges of bartender animation ids per drawing layer, back 1..2, middle 3..5 and
    /// front 6..7; ANIM_BARTENDER_LAYERS_FIRST and _LAST below index them by layer 0, 1 and 2.
    /// </summary>
    internal const int ANIM_BARTENDER_LAYER_BACK_FIRST = 1;
    internal const int ANIM_BARTENDER_LAYER_BACK_LAST = 2;
    internal const int ANIM_BARTENDER_LAYER_MIDDLE_FIRST = 3;
    internal const int ANIM_BARTENDER_LAYER_MIDDLE_LAST = 5;
    internal const int ANIM_BARTENDER_LAYER_FRONT_FIRST = 6;
    internal const int ANIM_BARTENDER_LAYER_FRONT_LAST = 7;
    /// <summary>
    /// Evaluates to 7, the ids from ANIM_BARTENDER_BLINK_EYES through
    /// ANIM_BARTENDER_TAP_LEFT_HAND_FINGERS.
    /// </summary>
    internal const int ANIM_BARTENDER_COUNT = ANIM_BARTENDER_LAST - ANIM_BARTENDER_FIRST + 1;
    internal const int FRAME_TWO = 2;
    internal const int FRAME_THREE = 3;
    internal const int FRAME_FOUR = 4;
    internal const int FRAME_TWENTY = 20;
    internal static readonly int[] ANIM_BARTENDER_LAYERS_FIRST = new int[]{
    	ANIM_BARTENDER_LAYER_BACK_FIRST, ANIM_BARTENDER_LAYER_MIDDLE_FIRST, ANIM_BARTENDER_LAYER_FRONT_FIRST
    }; internal static readonly int[] ANIM_BARTENDER_LAYERS_LAST = new int[]{
    	ANIM_BARTENDER_LAYER_BACK_LAST, ANIM_BARTENDER_LAYER_MIDDLE_LAST, ANIM_BARTENDER_LAYER_FRONT_LAST
    };
    internal static int paintTick;
    /// <summary>
    /// Camera centre in world pixels; only the y values are clamped and eased here, and
    /// getViewportTopLeftCoordinates turns cameraY into the top edge of the view.
    /// </summary>
    internal static int cameraX;
    internal static int cameraY;
    internal static int cameraTargetX;
    internal static int cameraTargetY;
    internal static int cameraTargetSmooth;
    /// <summary>
    /// Ticks each step of the matching ANIM_FRAMES sequence lasts in getAnimFrameByOffset, indexed
    /// by ANIM_* id; ANIM_BARTENDER_LOOK_CLEANED_GLASS holds its single frame for 20 ticks.
    /// </summary>
    internal static readonly int[] ANIM_TICKS_PER_FRAME = new int[]
    {
    	2, 3, 2, 2, 2, 20, 2, 2, 2
    };
    /// <summary>
    /// Frame sequences per ANIM_* id; values are sprite frame numbers, and repeated values hold a
    /// frame longer, such as the three 3s of the head turn.
    /// </summary>
    internal static readonly int[][] ANIM_FRAMES = new int[][]{
    	new int[]{0, 1, 2},
    	new int[]{1},
    	new int[]{2, 3, 3, 3, 2},
    	new int[]{0, 1, 2, 3},
    	new int[]{0, 3, 2, 1},
    	new int[]{4},
    	new int[]{0, 1, 2, 3, 0},
    	new int[]{0, 4, 5, 6, 0},
    	new int[]{0, 1, 2, 3, 4, 5}
    };
    /// <summary>
    /// Length of the looping cycle in getUpgradeSelectionAnimFrame;
    /// UPGRADE_MENU_SELECTED_ANIM_FRAME_OFFSETS gives, per upgrade index, the sprite frame that
    /// cycle starts from.
    /// </summary>
    internal const int UPGRADE_MENU_SELECTED_ANIM_FRAME_COUNT = 7;
    internal static readonly int[] UPGRADE_MENU_SELECTED_ANIM_FRAME_OFFSETS = new int[]{
    		2,
    		3,
    		2,
    		20,
    		0,
    		10,
    		16,
    		80,
    		6,
    		6,
    		7};
    internal const int UPGRADE_ANIM_DATA_NUM_PARAMS = 3;
    internal const int UPGRADE_ANIM_DATA_STARTFRAME = 0;
    internal const int UPGRADE_ANIM_DATA_FRAMECOUNT = 1;
    internal const int UPGRADE_ANIM_DATA_FRAMEDURATION = 2;
    /// <summary>
    /// int[][3]: start frame, frame count, frame duration
    /// </summary>
    internal static readonly int[] UPGRADE_ANIM_DATA = new int[]{
    		-1, 1, 2,
    		0, 3, 2,
    		-1, 1, 2,
    		3, 17, 2,
    		-1, 0, 2,
    		0, 10, 2,
    		0, 16, 2,
    		0, 80, 2,
    		-1, 0, 0,
    		-1, 0, 0,
    		0, 7, 2};
    internal const int MUG_WITH_SHADOW = 0;
    internal const int MUG_NO_SHADOW = 1;
    internal const int MUG_NO_SHADOW_HILITE = 2;
    internal const int DRINK_MATCHED_ANIM_DURATION_TICKS = 30;
    /// <summary>
    /// Order paintTable draws a group in: customers 0 and 1, then the table at the -1 marker, then
    /// customer 2, so the third customer is drawn over the table.
    /// </summary>
    internal static readonly int[] TABLE_PAINT_ORDER = new int[]{
    		0, 1, -1, 2};
    internal const int TABLE_PAINT_ORDER_PAINT_TABLE = -1;
    internal const int TABLE_PAINT_ORDER_SIZE = 4;
    internal const int MOOD_CHANGE_ANIM_TICKS_PER_FRAME = 2;
    /// <summary>
    /// values are: [type: start_state, frames_count, ticks_per_frame] for each customer type
    /// </summary>
    internal static readonly int[] CUSTOMERS_HAPPY_ANIM_INFO = new int[]{
    		38, 6, 2,   // human
    		310, 6, 2, // wearableron
    		54, 6, 2,   // lubbat
    		38, 6, 2,   // shamof
    		38, 6, 2,    // twigalee
    		38, 6, 2,    // telipaar
    		0, 0, 0,
    		};
    /// <summary>
    /// Same three-value row layout as the happy table, chosen for any animType other than 1.
    /// </summary>
    internal static readonly int[] CUSTOMERS_IDLE_ANIM_INFO = new int[]{
    		62, 6, 4,   // Human
    		206, 12, 4, // WearableRon
    		78, 4, 4,   // Lubbat
    		62, 6, 4,   // Shamof
    		62, 5, 4,    // Twigalee
    		62, 16, 4,    // Telipaar
    		18, 18, 4,
    		};
    /// <summary>
    /// getCustomerAnimDurationTicks multiplies the happy frame count by this, so a human's happy
    /// animation lasts 6 x 2 x 2 = 24 ticks, while getCustomerAnimFrame just wraps with a modulo.
    /// </summary>
    internal const int CUSTOMERS_HAPPY_ANIM_TIMES_RUN = 2;
    internal const int HANDLED_AT_QUEUE_ANIM_DURATION_TICKS = 5;
    internal const int LEVEL_INTRO_ENDLESS_SHIFT_TICKS = 120;
    /// <summary>
    /// Per animation id, the game tick it started at, or -1 when stopped; startAnim, stopAnim and
    /// tickAnim write it and isAnimGoingOn tests it for &gt;= 0.
    /// </summary>
    internal static int[] animCounters = new int[ANIM_COUNT];
    ///////////////////////// floater texts
    internal static int outsideSpeechBubbleLeftIndex = 0;
    internal static int outsideSpeechBubbleRightIndex = 0;
    internal const int FLOATER_TEXT_MAX_COUNT = 4;
    /// <summary>
    /// Fixed-point amount subtracted from each floater's y every tick, moving it up the screen.
    /// </summary>
    internal const int FLOATER_TEXT_RISE_SPEED = 6000;
    internal const int FLOATER_TEXT_DURATION_TICKS = 32;
    // arrays
    internal static string[] floaterTexts = new string[FLOATER_TEXT_MAX_COUNT];
    internal static int[] floaterTextX = new int[FLOATER_TEXT_MAX_COUNT];
    internal static int[] floaterTextY = new int[FLOATER_TEXT_MAX_COUNT];
    internal static int[] floaterTextEndTicks = new int[FLOATER_TEXT_MAX_COUNT];
    internal static int floaterTextCount = 0;
    ///////////////////////////// scroller text
    internal const int SCROLLER_TEXT_TYPE_SCROLL_INOUT = 0;
    internal const int SCROLLER_TEXT_TYPE_SCROLL_IN = 1;
    internal const int SCROLLER_TEXT_TYPE_SCROLL_OUT = 2;
    internal const int SCROLLER_TEXT_TYPE_NO_SCROLL = 3;
    /// <summary>
    /// Starts as SCROLLER_TEXT_TYPE_NO_SCROLL; tickScrollerText turns SCROLL_INOUT into SCROLL_OUT
    /// once the hold time has passed.
    /// </summary>
    internal static int scrollerTextType = 3;
    internal static string scrollerText;
    /// <summary>
    /// Current and target x of the scroller text centre, both in fixed point after
    /// initScrollerTextPositions.
    /// </summary>
    internal static int scrollerTextX;
    internal static int scrollerTextTargetX;
    internal const int SCROLLER_TEXT_FONT = 0;
    /// <summary>
    /// For SCROLL_INOUT, how many game ticks the text rests at its target before scrolling out;
    /// scrollerTextEndTick is the tick it arrived.
    /// </summary>
    internal static int scrollerTextParam;
    internal static int scrollerTextEndTick;
    /////////////////////////////
    internal static int displayedLevelScore = 0;
    /// <summary>
    /// Per table index, the tick the table's balloon first went outside the view, or -1 while
    /// inside; paintSpeechBubble uses it to delay showing edge balloons.
    /// </summary>
    internal static int[] tmpSpeechBalloonsOutsideTicks = new int[6];
    /// <summary>
    /// Placeholder mug drawn on the tray instead of real stack items while upgrade 8 or 9 is
    /// selected in the upgrade menu.
    /// </summary>
    internal static StackObject tmpEmptyMug = StackObject.createDish(1);
    internal static bool shouldShowEndlessShiftOnlyStartFloater = false;
    /// <summary>
    /// Tick at which the combo spice indicator began showing, or -1 so paintSpiceIndicator restarts
    /// its blink on the next draw.
    /// </summary>
    internal static int syrupLastDrawnTick;
    /// <summary>
    /// Resets viewport state for a new level: animations stopped, floater list emptied, scroller
    /// text cleared, displayed score back to 0 and the spice blink rearmed.
    /// </summary>
    internal static void initViewport()
    {
        initAnims();
        initFloaterTexts();
        initScrollerText();
        displayedLevelScore = 0;
        paintTick = 0;
        syrupLastDrawnTick = -1;
    }
    internal static void initAnims()
    {
        resetAnims();
    }
    internal static void resetAnims()
    {
        // Marks every animation as stopped by storing -1.
        for (int i = ANIM_COUNT - 1; i >= 0; i--)
        {
            animCounters[i] = -1;
        }
    }
    internal static void startAnim(int anim)
    {
        animCounters[anim] = Game.getGameTick(); // reset frame information by setting the start of the anim to be "now"
    }
    internal static void stopAnim(int anim)
    {
        animCounters[anim] = -1; // stop by setting it to nonactive
    }
    internal static bool isAnimGoingOn(int anim)
    {
        return (animCounters[anim] >= 0);
    }
    internal static int getAnimFrameCount(int anim)
    {
        return ANIM_FRAMES[anim].Length;
    }
    /// <summary>
    /// Returns the sprite frame of a running animation using its own ticks per frame, moved by
    /// offset steps within the sequence through GamePrimitives.limitMod. For the head turn (2 ticks
    /// per step, frames 2,3,3,3,2), five ticks after start give position 2 and frame 3 with no
    /// offset. Once elapsed time runs past the sequence, or when stopped, it returns 0 without
    /// stopping anything.
    /// </summary>
    internal static int getAnimFrameByOffset(int anim, int offset)
    {
        int anim_counter = animCounters[anim];
        if (anim_counter >= 0)
        {
            int tickSubdivision = ANIM_TICKS_PER_FRAME[anim];
            int tickPos = (Game.getGameTick() - anim_counter) / tickSubdivision;
            int max = ANIM_FRAMES[anim].Length - 1;
            if (tickPos >= 0 && tickPos <= max)
            {
                tickPos = GamePrimitives.limitMod(0, max, tickPos, offset);
                return ANIM_FRAMES[anim][tickPos];
            }
        }
        return 0;
    }
    /// <summary>
    /// Unlike getAnimFrameByOffset, this ignores ANIM_TICKS_PER_FRAME, steps every 4 ticks and ends
    /// the animation itself: for ANIM_SINK's six frames, 10 ticks after start give position 2 and
    /// frame 2, while 24 ticks give position 6, which stops it (or restarts it if its endless bit
    /// is set) and returns 0.
    /// </summary>
    internal static int tickAnim(int anim)
    {
        int anim_counter = animCounters[anim];
        if (anim_counter >= 0)
        {
            int tickSubdivision = 4; // the animation uses 4 tick units intern
            int tickPos = (Game.getGameTick() - anim_counter) / tickSubdivision;
            if (tickPos >= ANIM_FRAMES[anim].Length)
            {
                if (GamePrimitives.checkBit(ANIM_ENDLESS_ANIMATIONS, anim))
                {
                    // restart anim
                    startAnim(anim);
                }
                else
                {
                    // anim ended, stop
                    animCounters[anim] = -1;
                    // show first frame
                    return 0;
                }
            }
            else
            {
                return ANIM_FRAMES[anim][tickPos];
            }
        }
        return 0;
    }
    internal static void initFloaterTexts()
    {
        floaterTextCount = 0;
    }
    /// <summary>
    /// Appends a text at world position x,y lasting FLOATER_TEXT_DURATION_TICKS; when all four
    /// slots are used the new text is dropped rather than replacing an old one.
    /// </summary>
    internal static void addFloaterText(int x, int y, string txt)
    {
        if (floaterTextCount >= FLOATER_TEXT_MAX_COUNT)
        {
            return;
        }
        int ftidx = floaterTextCount;
        floaterTexts[ftidx] = txt;
        floaterTextX[ftidx] = x;
        // y goes to fixed point so the per-tick rise of FLOATER_TEXT_RISE_SPEED can be finer than
        // a pixel; paintFloaterTexts converts it back.
        floaterTextY[ftidx] = FixedPointFunctions.intToFixed(y);
        floaterTextEndTicks[ftidx] = Game.getGameTick() + FLOATER_TEXT_DURATION_TICKS;
        floaterTextCount++;
    }
    /// <summary>
    /// Removes expired texts by shifting later entries down one slot, which keeps the list compact
    /// and in insertion order, and moves the remaining ones up by the rise speed.
    /// </summary>
    internal static void tickFloaterTexts()
    {
        int tick = Game.getGameTick();
        for (int i = 0; i < floaterTextCount; i++)
        {
            if (tick >= floaterTextEndTicks[i])
            {
                // remove this one
                for (int j = i + 1; j < floaterTextCount; j++)
                {
                    floaterTexts[j - 1] = floaterTexts[j];
                    floaterTextX[j - 1] = floaterTextX[j];
                    floaterTextY[j - 1] = floaterTextY[j];
                    floaterTextEndTicks[j - 1] = floaterTextEndTicks[j];
                }
                floaterTextCount--;
            }
            else
            {
                // will rise
                floaterTextY[i] -= FLOATER_TEXT_RISE_SPEED;
            }
        }
    }
    /// <summary>
    /// Advances the floaters, then draws each one centred on its x; world coordinates become screen
    /// ones by subtracting the viewport top-left passed in. Because the tick happens here, floaters
    /// only age and rise while they are painted.
    /// </summary>
    internal static void paintFloaterTexts(int viewportX, int viewportY)
    {
        tickFloaterTexts();
        NimbusGraphics graphics = LayoutSupport.graphics;
        int oldClipW = graphics.getClipWidth();
        int oldClipH = graphics.getClipHeight();
        int fontIndex = 1;
        for (int f = 0; f < floaterTextCount; f++)
        {
            string txtStr = floaterTexts[f];
            int txtW = FontSupport.stringWidth(fontIndex, txtStr);
            int tx = floaterTextX[f] - viewportX - (txtW >> 1);
            int ty = FixedPointFunctions.fixedToInt(floaterTextY[f]) - viewportY;
            // Keeps the left edge between 24 px and 24 px short of the clip width; the draw width
            // below is the clip width minus 48 to match these margins.
            tx = MathFunctions.limitBetween(tx, 24, oldClipW - 24);
            graphics.drawMultiLineString(tx, ty,
                    oldClipW - 48, /* width */
                    oldClipH, /* height */ fontIndex,
                    txtStr, 20);
        }
    }
    internal static void initScrollerText()
    {
        scrollerText = null;
    }
    /// <summary>
    /// Replaces any current scroller text and places it at the start point for its type; param is
    /// the hold time used by SCROLL_INOUT. A null txt hides the scroller and leaves the positions
    /// as they were.
    /// </summary>
    internal static void setScrollerText(string txt, int type, int param)
    {
        scrollerTextType = type;
        scrollerText = txt;
        scrollerTextParam = param;
        initScrollerTextPositions(type);
    }
    /// <summary>
    /// Sets start and target x in pixels around the margin CAMERA_MIN_X, then converts both to
    /// fixed point: SCROLL_IN and SCROLL_INOUT move from -margin to margin, SCROLL_OUT from margin
    /// to 800 + margin, and NO_SCROLL starts on its target. An unknown type returns before any
    /// change.
    /// </summary>
    private static void initScrollerTextPositions(int type)
    {
        if (scrollerText == null)
        {
            return;
        }
        int margin = CAMERA_MIN_X;
        switch (type)
        {
            case SCROLLER_TEXT_TYPE_SCROLL_INOUT:
            case SCROLLER_TEXT_TYPE_SCROLL_IN:
                scrollerTextX = -margin;
                scrollerTextTargetX = margin;
                break;
            case SCROLLER_TEXT_TYPE_SCROLL_OUT:
                scrollerTextX = margin;
                scrollerTextTargetX = 800 + margin;
                break;
            case SCROLLER_TEXT_TYPE_NO_SCROLL:
                scrollerTextX = margin;
                scrollerTextTargetX = scrollerTextX;
                break;
            default:
                return;
        }
        scrollerTextX = FixedPointFunctions.intToFixed(scrollerTextX);
        scrollerTextTargetX = FixedPointFunctions.intToFixed(scrollerTextTargetX);
    }
    internal static void updateScrollerTextAtScreenSizeChange()
    {
    }
    /// <summary>
    /// Moves the text a quarter of the remaining distance each tick but at least 1024 fixed-point
    /// units, so a gap of 40000 moves 10000 and a gap of 2000 moves 1024; overshooting snaps to the
    /// target and records the arrival tick. At rest, SCROLL_INOUT waits scrollerTextParam ticks and
    /// restarts as SCROLL_OUT, and SCROLL_OUT then clears the text.
    /// </summary>
    internal static void tickScrollerText()
    {
        if (scrollerText == null)
        {
            return;
        }
        if (scrollerTextX != scrollerTextTargetX)
        {
            scrollerTextX += MathFunctions.max((scrollerTextTargetX - scrollerTextX) >> 2, 1024);
            if (scrollerTextX > scrollerTextTargetX)
            {
                scrollerTextX = scrollerTextTargetX;
                scrollerTextEndTick = Game.getGameTick();
            }
        }
        else
        {
            if (scrollerTextType == SCROLLER_TEXT_TYPE_SCROLL_INOUT)
            {
                if (Game.hasGameTicksElapsedSince(scrollerTextEndTick, scrollerTextParam))
                {
                    scrollerTextType = SCROLLER_TEXT_TYPE_SCROLL_OUT;
                    initScrollerTextPositions(scrollerTextType);
                }
            }
            else if (scrollerTextType == SCROLLER_TEXT_TYPE_SCROLL_OUT)
            {
                // already at the right, we can stop showing now
                scrollerText = null;
                GameModes.isEndlessShift();
            }
        }
    }
    internal static void clearScrollerText()
    {
        scrollerText = null;
    }
    /// <summary>
    /// True when nothing is shown or the text rests on its target; a SCROLL_INOUT text never counts
    /// as done here, since it still has to scroll out.
    /// </summary>
    internal static bool isScrollerTextAtTarget()
    {
        return scrollerText == null
                || (scrollerTextX == scrollerTextTargetX && scrollerTextType != SCROLLER_TEXT_TYPE_SCROLL_INOUT);
    }
    /// <summary>
    /// Draws the text centred on scrollerTextX inside the clip minus 48 px padding per side, at a
    /// quarter of the padded height: a 480 px clip gives maxH 384 and y 96.
    /// </summary>
    internal static void paintScrollerText()
    {
        if (scrollerText == null)
        {
            return;
        }
        int padding = 48;
        NimbusGraphics graphics = LayoutSupport.graphics;
        int maxW = graphics.getClipWidth() - (padding << 1);
        int maxH = graphics.getClipHeight() - (padding << 1);
        int y = (maxH * 2) >> 3;
        graphics.drawMultiLineString(FixedPointFunctions.fixedToInt(scrollerTextX) - (maxW >> 1), y,
                maxW, maxH, SCROLLER_TEXT_FONT,
                scrollerText,
                17);
    }
    /// <summary>
    /// Snaps the camera vertically: cameraY is clamped to 240..CAMERA_MAX_Y and the target is set
    /// to the same point with the current cameraX, so isCameraAtTarget holds at once; only the y
    /// argument is used.
    /// </summary>
    internal static void setCamera(int x, int y)
    {
        cameraY = MathFunctions.limitBetween(y, 240, CAMERA_MAX_Y);
        setCameraTarget(cameraX, cameraY, CAMERA_SMOOTH_MAX);
    }
    internal static void setCamera(CantinaLayoutNode node)
    {
        long cpos = getNodeCameraPos(node);
        setCamera(VectorFunctions.X(cpos), VectorFunctions.Y(cpos));
    }
    /// <summary>
    /// Sets a target that tickCamera eases toward with the given smoothing.
    /// </summary>
    internal static void setCameraTargetNode(CantinaLayoutNode node, int smooth)
    {
        long cpos = getNodeCameraPos(node);
        setCameraTarget(VectorFunctions.X(cpos), VectorFunctions.Y(cpos), smooth);
    }
    /// <summary>
    /// Sets the target with smoothing 0 and copies it into the camera straight away, so no easing
    /// follows.
    /// </summary>
    internal static void setCameraTargetNodeInstantly(CantinaLayoutNode node)
    {
        long cpos = getNodeCameraPos(node);
        setCameraTarget(VectorFunctions.X(cpos), VectorFunctions.Y(cpos), 0);
        cameraX = cameraTargetX;
        cameraY = cameraTargetY;
    }
    /// <summary>
    /// Returns the node's world position plus any per-node camera offset from the layout, packed by
    /// VectorFunctions; a null node gives the zero vector.
    /// </summary>
    internal static long getNodeCameraPos(CantinaLayoutNode node)
    {
        if (node == null)
        {
            return 0L;
        }
        int tx = node.getX();
        int ty = node.getY();
        long mo = Game.cantina.getLayout().getCameraOffsetForNode(node);
        if (mo != 0)
        {
            tx += VectorFunctions.X(mo);
            ty += VectorFunctions.Y(mo);
        }
        return VectorFunctions.vector(tx, ty);
    }
    /// <summary>
    /// Only y is stored, clamped to 240..CAMERA_MAX_Y like setCamera; x is not kept.
    /// </summary>
    internal static void setCameraTarget(int x, int y, int smooth)
    {
        cameraTargetY = MathFunctions.limitBetween(y, 240, CAMERA_MAX_Y);
        cameraTargetSmooth = smooth;
    }
    /// <summary>
    /// Compares y only, as the camera moves only vertically.
    /// </summary>
    internal static bool isCameraAtTarget()
    {
        return cameraTargetY == cameraY;
    }
    /// <summary>
    /// Adds one step from GamePrimitives.smoothTowardsValue toward cameraTargetY per call, with the
    /// smoothing stored by the last setCameraTarget.
    /// </summary>
    internal static void tickCamera()
    {
        if (isCameraAtTarget())
        {
            return;
        }
        // lets try to smooth this
        cameraY += GamePrimitives.smoothTowardsValue(cameraTargetY, cameraY, cameraTargetSmooth);
    }
    /// <summary>
    /// Paints one frame of the play area inside the root element and then, outside it, handles
    /// stair presses while a level runs. Balloons, indicators, floaters and the pause tint are
    /// skipped while the upgrade menu is open, so only the cantina itself shows there.
    /// </summary>
    internal static void paintViewport()
    {
        // Reset each frame so paintSpeechBubble hands out bottom-edge slots from 0 on each side.
        outsideSpeechBubbleLeftIndex = 0;
        outsideSpeechBubbleRightIndex = 0;
        // tx,ty is the view's top-left in world pixels; preparePaint and paintFloaterTexts use it
        // to shift world coordinates onto the screen.
        long tLT = getViewportTopLeftCoordinates();
        int tx = VectorFunctions.X(tLT);
        int ty = VectorFunctions.Y(tLT);
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.enterElement(52429280L);
        ///// paint
        // First clear the area where the painting is going to be done
        graphics.fillElement(0x180D08);
        Game.cantina.preparePaint(tx, ty);
        Game.cantina.paintCantina();
        if (!UIScreens.inUpgradeMenu)
        {
            Game.cantina.paintSpeechBubbles();
            Game.cantina.paintMoodIndicators();
            paintScoreIndicator();
            paintEndlessShiftIndicator();
            if (!NimbusRoot.Instance.hook_isSpiceUsable())
            {
                // Rearms the spice indicator blink so it plays again when spice becomes usable.
                syrupLastDrawnTick = -1;
            }
            paintFloaterTexts(tx, ty);
            paintScrollerText();
            if (Game.gameState == Game.GAME_STATE_PAUSED || StateMachineSupport.getCurrentState() == CStates.PAUSE_GAME || StateMachineSupport.getCurrentState() == CStates.RESUME_GAME)
            {
                // Dark overlay whose alpha fades in over PAUSE_GAME, fades out over RESUME_GAME
                // and stays at 128 while paused: halfway through a 10-tick PAUSE_GAME it is 5 *
                // 128 / 10 = 64. The shift by 24 puts alpha in the top byte of a colour with zero
                // RGB.
                int alpha = 128;
                if (StateMachineSupport.getCurrentState() == CStates.RESUME_GAME)
                {
                    alpha = StateMachineSupport.getCurrentStateTimeLeft() * alpha / StateMachineSupport.getCurrentStateTimeTotal();
                }
                else if (StateMachineSupport.getCurrentState() == CStates.PAUSE_GAME)
                {
                    alpha = StateMachineSupport.getCurrentStateTimePassed() * alpha / StateMachineSupport.getCurrentStateTimeTotal();
                }
                graphics.fillTransparentRect(0, 0, graphics.getClipWidth(), graphics.getClipHeight(), alpha << 24);
            }
            GameModes.isTutorial();
        }
        graphics.exitElement();

        if (Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))
        {
            // Paint navigation controls
            Waitress waitress = Game.cantina.getWaitress();
            // A waitress above STAIR_MID in screen terms counts as on the bartender side; the
            // stair rectangle then sits at STAIR_LOW_Y and a press sends her to node 31, otherwise
            // it sits at STAIR_HIGH_Y and sends her to node 27.
            bool bartenderSideStairs = waitress.getPaintY() < STAIR_MID - ty;
            int newStairPosY = bartenderSideStairs ? STAIR_LOW_Y : STAIR_HIGH_Y;
            graphics.enterElement(STAIR_X - tx, newStairPosY - ty, STAIR_W, STAIR_H);
            if (Pointer.isPointerPressedInsideCurrentElement())
            {
                if (bartenderSideStairs)
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(31));
                }
                else
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(27));
                }
            }
            graphics.exitElement();
            /// triangle left of the stairs
            graphics.enterElement(STAIR_X - STAIR_TRIANGLE_WIDTH, STAIR_LOW_Y - ty + 24, STAIR_TRIANGLE_WIDTH, STAIR_TRIANGLE_HEIGHT);
            int tpy = PointerSupport.py - graphics.getTranslateY();
            int tpx = graphics.getTranslateX() + STAIR_TRIANGLE_WIDTH * tpy / STAIR_TRIANGLE_HEIGHT;
            if (Pointer.isPointerPressedInsideCurrentElement() && PointerSupport.px > tpx)
            {
                Console.WriteLine("" + tpx + "," + PointerSupport.px);
                if (bartenderSideStairs)
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(31));
                }
                else
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(27));
                }
            }
            graphics.exitElement();
            /// triangle right of the stairs
            graphics.enterElement(STAIR_X + STAIR_W, STAIR_LOW_Y - ty + 24, STAIR_TRIANGLE_WIDTH, STAIR_TRIANGLE_HEIGHT);
            tpy = PointerSupport.py - graphics.getTranslateY();
            tpx = graphics.getTranslateX() + STAIR_TRIANGLE_WIDTH - STAIR_TRIANGLE_WIDTH * tpy / STAIR_TRIANGLE_HEIGHT;
            if (Pointer.isPointerPressedInsideCurrentElement() && PointerSupport.px < tpx)
            {
                if (bartenderSideStairs)
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(31));
                }
                else
                {
                    addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(27));
                }
            }
            graphics.exitElement();
        }
    }
    /// <summary>
    /// View top-left in world pixels: x is fixed at -76 and y is cameraY minus half of 480, clamped
    /// to 0..312, so cameraY 400 gives 160 and a cameraY of 240 or less gives 0.
    /// </summary>
    internal static long getViewportTopLeftCoordinates()
    {
        int tx = 0;
        int ty = 0;
        tx = -76;
        ty = MathFunctions.limitBetween(cameraY - 240, 0, 312);
        return VectorFunctions.vector(tx, ty);
    }
    /// <summary>
    /// Draws the score bar. It is hidden during INTRODUCE_CUSTOMER_TYPE and while paused except
    /// during RESUME_GAME, slides up by its height as PAUSE_GAME advances, back down over
    /// RESUME_GAME, and up over the first 150 ticks of the level result screen.
    /// </summary>
    internal static void paintScoreIndicator()
    {
        if (StateMachineSupport.getCurrentState() == CStates.INTRODUCE_CUSTOMER_TYPE || Game.gameState == Game.GAME_STATE_PAUSED && StateMachineSupport.getCurrentState() != CStates.RESUME_GAME)
        {
            return;
        }
        NimbusGraphics graphics = LayoutSupport.graphics;
        if (UIScreens.hideScoreIndicator)
        {
            return;
        }
        int panelOffsetY = 0;
        if (StateMachineSupport.getCurrentState() == CStates.RESUME_GAME)
        {
            panelOffsetY = -StateMachineSupport.getCurrentStateTimeLeft() * GConst.SCORE_BAR_HEIGHT / StateMachineSupport.getCurrentStateTimeTotal();
        }
        else if (StateMachineSupport.getCurrentState() == CStates.PAUSE_GAME)
        {
            panelOffsetY = -StateMachineSupport.getCurrentStateTimePassed() * GConst.SCORE_BAR_HEIGHT / StateMachineSupport.getCurrentStateTimeTotal();
        }
        else if (UIScreens.inLevelResultScreen)
        {
            int maxBlendTicks = 150;
            panelOffsetY = -MathFunctions.min(StateMachineSupport.getCurrentStateTimePassed(), maxBlendTicks) * GConst.SCORE_BAR_HEIGHT / maxBlendTicks;
        }
        int maskH = GConst.SCORE_BAR_HEIGHT;
        int maskW = GConst.SCORE_BAR_WIDTH;
        graphics.enterRelativeElement(0, panelOffsetY,
                maskW,
                maskH);
        // Career and tutorial show the completion fill, the time swipe and a pulsing frame; other
        // modes shift the bar outfit left by 5/32 of the clip width and show only the score.
        bool tutorialCommands = GameModes.isCareerMode() || GameModes.isTutorial();
        int outfitContainerX = !tutorialCommands ? -((graphics.getClipWidth() * 5) >> 5) : 0;
        bool pressed = Game.cantina.isLevelCompletionScoreLimitAchieved();
        int frameId = 0;
        int maxBlendW = !tutorialCommands ? 0 : maskW * 31 / 128;
        int maxBlendFillW = maskW * 94 / 128;
        int fillW = 0;
        int score = Game.cantina.getLevelScore();
        if (tutorialCommands)
        {
            fillW = Game.cantina.getLevelCompletionPhase();
            if (GameModes.isTutorial())
            {
                // In the tutorial the fill follows the scrollbar animation position: above 128 the
                // score reads 20000, below 512 the fill is half the position (0..255), and from
                // 512 the bar is full and pressed. Outside that phase the bar stays empty.
                int tutorialScore = 20000;
                if (Tutorial.tutorialPhase == Tutorial.PHASE_ANIMATE_SCROLLBAR)
                {
                    int paintAnimateTutorialScrollbarPos = Tutorial.getTutorialAnimateScrollbarPos();
                    if (paintAnimateTutorialScrollbarPos > 128)
                    {
                        score = tutorialScore;
                    }
                    if (paintAnimateTutorialScrollbarPos < 512)
                    {
                        fillW = paintAnimateTutorialScrollbarPos >> 1;
                    }
                    else
                    {
                        fillW = 256;
                        pressed = true;
                    }
                }
                else
                {
                    fillW = 0;
                    pressed = false;
                }
            }
            if (pressed)
            {
                frameId = 1;
            }
            else
            {
                // While not pressed, the frame pulses with a sine of the game tick.
                frameId = 1 + (MathFunctions.sin(Game.getGameTick() << 5, 5) + 5) / 2;
            }
        }
        else
        {
            pressed = false;
        }
        graphics.drawOutfit(69, outfitContainerX, 0, 0);
        graphics.saveClip();
        int xf = 0;
        if (fillW > 0)
        {
            // fillW is a fraction of 256 of the fill width: with maskW 512, maxBlendFillW is 376,
            // so fillW 128 reveals 188 px starting maxBlendW from the left.
            xf = maxBlendFillW * fillW >> 8;
            graphics.setClip(maxBlendW, 0, xf, GConst.SCORE_BAR_HEIGHT);
            graphics.drawOutfit(69, 0, 0, frameId);
        }
        graphics.restoreClip();
        if (tutorialCommands)
        {
            graphics.drawOutfit(68, 0, 0, 0);
            // we open a clip from top to reveal
            graphics.saveClip();
            int t = GConst.SCORE_BAR_HEIGHT;
            // Elapsed share of level time scaled to the bar height; the clip covers the bottom
            // movingSwipe rows, so the lit frame grows upward and is drawn whole once time is up.
            int movingSwipe = ((Game.cantina.getLevelTimePassed()) * t / (Game.cantina.getLevelTimeTotal()));
            if ((movingSwipe < t))
            {
                graphics.setClip(0, t - movingSwipe, GConst.SCORE_BAR_WIDTH, movingSwipe);
                graphics.drawOutfit(68, 0, 0, 1);
            }
            else
            {
                graphics.drawOutfit(68, 0, 0, 1);
            }
            graphics.restoreClip();
        }
        int scoreX = !tutorialCommands ? graphics.getClipWidth() * 23 >> 5 : graphics.getClipWidth() * 29 >> 5;
        // Eases the shown score toward the target with smoothing 32 on each paint.
        displayedLevelScore += GamePrimitives.smoothTowardsValue(score, displayedLevelScore,
                32);
        StringPrimitives.initStringBufferInt(displayedLevelScore);
        graphics.drawString(0, StringPrimitives.sb.ToString(), scoreX, -FontSupport.getFont(0).getMarginTop(),
                24);
        graphics.exitElement();
    }
    /// <summary>
    /// In endless shift after the level start state, draws one card per group left before the level
    /// ends plus one extra, 24 px apart at y 34. The extra card plays penalty frames 1..3 over the
    /// first 6 ticks after a group left unsatisfied and is hidden after that: 4 ticks give frame 3,
    /// 6 ticks hide it.
    /// </summary>
    internal static void paintEndlessShiftIndicator()
    {
        if (StateMachineSupport.getCurrentState() == CStates.INTRODUCE_CUSTOMER_TYPE || Game.gameState == Game.GAME_STATE_PAUSED && StateMachineSupport.getCurrentState() != CStates.RESUME_GAME)
        {
            return;
        }
        if (GameModes.isEndlessShift() && !Game.cantina.isLevelState(Cantina.LEVEL_STATE_START))
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            int cardCount = Game.cantina.getEndlessShiftGroupsLeftBeforeLevelEnd();
            int penaltyCardFrame = Game.cantina.getTicksSinceCustomerGroupLeftUnsatisfied() / 2;
            int offsetX = 0;
            int offsetY = 34 /* OUTFIT OFFSET */;
            for (int t = 0; t <= cardCount;
                t++)
            {
                int frame = 0;
                // let's mess with the card to show the penalty
                if (t == cardCount)
                {
                    if (penaltyCardFrame < 3)
                    {
                        frame = 1;
                        frame += penaltyCardFrame;
                    }
                    else
                    {
                        // don't paint this card
                        frame = -1;
                    }

                }
                if (frame >= 0)
                {
                    graphics.drawOutfit(
                        104,
                        offsetX,
                        offsetY,
                        frame);
                }
                offsetX += 24;
            }
        }
    }
    /// <summary>
    /// Puts the spice indicator bottom-left when softkeys are on the right and top-right otherwise,
    /// using its 64 by 71 size.
    /// </summary>
    internal static void paintSpiceIndicatorNoPointer()
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        int spiceX;
        int spiceY;
        if (UIPrimitives.softkeysOnRight())
        {
            spiceX = 0;
            spiceY = graphics.getHeight() - 71 /*spiceH*/;
        }
        else
        {
            spiceX = graphics.getWidth() - 64 /*spiceW*/;
            spiceY = 0;
        }
        paintSpiceIndicator(graphics, spiceX, spiceY, false);
    }
    /// <summary>
    /// Draws only while combo spice is available and outfit 73 is loaded. For the first 30 ticks,
    /// durationX100 is that time as a percentage and the indicator is hidden while its bit 4 is
    /// set, at 16..31, 48..63 and 80..95, so six ticks in (20) it is off. Then the frame bobs
    /// around 4 with a sine, or is 7 when pressed, clamped to 0..7.
    /// </summary>
    internal static void paintSpiceIndicator(NimbusGraphics g, int x, int y, bool pressed)
    {
        int legendOutfit = 73;
        bool comboSpice = Game.cantina.isComboSpiceAvailable();
        if (comboSpice)
        {
            Outfit outfit = OutfitSupport.getOutfit(legendOutfit);
            if (outfit.isCurrentlyLoaded())
            {
                if (syrupLastDrawnTick == -1)
                {
                    syrupLastDrawnTick = Game.getGameTick();
                }
                int durationX100 = ((Game.getGameTick() - syrupLastDrawnTick) * 100) / 30;
                if (durationX100 < 100 && ((((durationX100 >> 1) & 8) > 4)))
                {
                    // vibrate
                    return;
                }
                int frameIndex = pressed ? 7 : (4 + MathFunctions.sin(Game.getGameTick() << 3, 4));
                frameIndex = MathFunctions.limitBetween(frameIndex, 0, 7);
                g.drawOutfit(legendOutfit, x, y, frameIndex);
            }
        }
        else
        {
            syrupLastDrawnTick = -1;
        }
    }
    /// <summary>
    /// Paints a scenery node from its params: 0 is the outfit (negative paints nothing), 1 a node
    /// id whose related object paints instead, 3 an upgrade index that gates and animates the
    /// outfit, and 2 that upgrade's layer. Outfit 48 adds 49 and 50 at fixed x offsets, 80 adds 81
    /// and 82 adds 83 with the same frame, and 51 is skipped with fewer than four tables.
    /// </summary>
    internal static void paintCantinaOutfit(CantinaLayoutNode node)
    {
        int outfit = node.getParam(0);
        if (outfit >= 0)
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            int paintX = node.getPaintX();
            int paintY = node.getPaintY();
            int frame = 0;
            int reuseForeignLayout = node.getParam(1);
            if (reuseForeignLayout >= 0)
            {
                CantinaLayoutNode cLayer = Game.cantina.getLayout().getLayoutNodeById(reuseForeignLayout);
                cLayer.getRelatedObject(0).paintObject(node);
                return;
            }
            /// outfit param of the node is used otherwise for this upgrade
            int layer = node.getParam(3);
            if (layer >= 0)
            {
                if (mustPaintUpgradeOutfit(layer))
                {
                    int upgradeLayer = node.getParam(2);
                    // Upgrade outfits take their frame from getUpgradeOutfitAndFrame; an outfit
                    // that is not loaded is treated as absent instead of drawn.
                    long outfitAndFrame = getUpgradeOutfitAndFrame(layer, outfit, upgradeLayer, true, 0);
                    outfit = VectorFunctions.X(outfitAndFrame);
                    frame = VectorFunctions.Y(outfitAndFrame);
                    // Unlocked upgrade 6 bobs vertically with a sine of the game tick.
                    if (layer == 6 && GameUnlocks.isUpgradeUnlocked(layer))
                    {
                        // shake animation
                        paintY += MathFunctions.sin(Game.getGameTick() * 11, 6);
                    }
                    Outfit resourceAux = OutfitSupport.getOutfit(outfit);
                    if ((resourceAux == null) || (!resourceAux.isCurrentlyLoaded()))
                    {
                        // WARNING: Special case for the hidden layers
                        outfit = -1;
                    }
                }
                else
                {
                    outfit = -1;
                }
            }

            if (outfit >= 0)
            {
                if (outfit == 51 && Game.cantina.getTableCount() < 4)
                {
                    return;
                }
                graphics.drawOutfit(outfit, paintX, paintY,
                        frame);
                if (outfit == 48)
                {
                    graphics.drawOutfit(49, paintX - 156, paintY);
                    graphics.drawOutfit(50, paintX + 648, paintY);
                }
                if (outfit == 80)
                {
                    graphics.drawOutfit(81, paintX,
                            paintY, frame);
                }
                if (outfit == 82)
                {
                    graphics.drawOutfit(83, paintX,
                            paintY, frame);
                }
            }
        }
    }
    /// <summary>
    /// Packs outfit and frame into one vector. The base frame is upgradeLayer times the frame
    /// count. When selected in the upgrade menu, the menu-tick animation replaces it once selection
    /// is done (base kept after it ends), or the selection cycle before. Otherwise the endless
    /// animation at half game tick rate is added: upgrade 3, layer 0, hint 0 at tick 40 gives 3 +
    /// (20 / 2) % 17 = 13. Upgrade 10 stays on its first step unless the band plays.
    /// </summary>
    internal static long getUpgradeOutfitAndFrame(int upgradeIndex, int outfit, int upgradeLayer, bool allowAnimation, int animHint)
    {
        int frame = 0;
        if (upgradeLayer >= 0)
        {
            int frameCount = getUpgradeAnimData(upgradeIndex, UPGRADE_ANIM_DATA_FRAMECOUNT);
            frame = upgradeLayer * frameCount; /// initial frame
        }
        if (allowAnimation)
        {
            if (GameModes.isCurrentlySelectedInUpgradeMenu(upgradeIndex))
            {
                if (GameModes.isUpgradeMenuSelectionDone())
                {
                    int animFrame = getUpgradeAnimFrame(upgradeIndex, GameModes.getUpgradeMenuAnimTick(), false, animHint);
                    if (animFrame != -1)
                    {
                        frame = animFrame;
                    }
                }
                else
                {
                    frame = getUpgradeSelectionAnimFrame(upgradeIndex, upgradeLayer);
                }
            }
            else
            {
                int animFrame2 = getUpgradeAnimFrame(upgradeIndex, Game.getGameTick() >> 1, true, animHint);
                if (upgradeIndex == 10 && !Game.cantina.isBandPlaying())
                {
                    animFrame2 = 0;
                }
                if (animFrame2 != -1)
                {
                    frame += animFrame2;
                }
            }
        }
        return VectorFunctions.vector(outfit, frame);
    }
    /// <summary>
    /// Animated unless the start frame is -1, which excludes rows 0, 2, 4, 8 and 9.
    /// </summary>
    internal static bool isAnimatedUpgrade(int upgradeIndex)
    {
        return !(UPGRADE_ANIM_DATA[upgradeIndex * UPGRADE_ANIM_DATA_NUM_PARAMS + UPGRADE_ANIM_DATA_STARTFRAME] == -1);
    }
    /// <summary>
    /// Upgrade outfits show when unlocked or while previewed in the upgrade menu.
    /// </summary>
    internal static bool mustPaintUpgradeOutfit(int upgradeIndex)
    {
        return GameUnlocks.isUpgradeUnlocked(upgradeIndex) || GameModes.isCurrentlySelectedInUpgradeMenu(upgradeIndex);
    }
    /// <summary>
    /// Returns -1 for non-animated upgrades and, when not endless, once tick passes the frame
    /// count, so callers keep their base frame. Upgrade 3 shifts tick by animHint * 5 so tables run
    /// out of phase. A frame count of 0 returns the start frame, avoiding a modulo by zero.
    /// </summary>
    internal static int getUpgradeAnimFrame(int upgradeIndex, int tick, bool endless, int animHint)
    {
        if (!isAnimatedUpgrade(upgradeIndex))
        {
            return -1;
        }
        int frameDuration = getUpgradeAnimData(upgradeIndex, UPGRADE_ANIM_DATA_FRAMEDURATION);
        int frameCount = getUpgradeAnimData(upgradeIndex, UPGRADE_ANIM_DATA_FRAMECOUNT);
        // if not endless and the animation is done, show nothing to reveal the
        // frame zero
        if (!endless && tick > frameCount)
        {
            return -1;
        }
        int startFrame = getUpgradeAnimData(upgradeIndex, UPGRADE_ANIM_DATA_STARTFRAME);
        if (upgradeIndex == 3)
        {
            // timeshift the animation and apply phase offset for flow
            tick += animHint * 5;
        }
        // endless anim
        if (frameCount > 0)
        {
            return startFrame + (tick / frameDuration) % frameCount;
        }
        return startFrame;
    }
    internal static int getUpgradeAnimData(int upgradeIndex, int param)
    {
        return UPGRADE_ANIM_DATA[upgradeIndex * UPGRADE_ANIM_DATA_NUM_PARAMS + param];
    }
    /// <summary>
    /// Upgrade 0 on layer 0 and upgrade 2 on layer 1 get fixed frames 0 and 1; others loop seven
    /// frames from their offset, one step per frame duration: upgrade 5 (duration 2, offset 10) at
    /// menu tick 9 gives 10 + 4 % 7 = 14.
    /// </summary>
    internal static int getUpgradeSelectionAnimFrame(int upgradeIndex, int upgradeLayer)
    {
        if (upgradeIndex == 0 && upgradeLayer == 0)
        {
            return 0;
        }
        if (upgradeIndex == 2 && upgradeLayer == 1)
        {
            return 1;
        }
        int frameTime = getUpgradeAnimData(upgradeIndex, UPGRADE_ANIM_DATA_FRAMEDURATION);
        int animTick = GameModes.getUpgradeMenuAnimTick();
        int animFrame = animTick / frameTime;
        int cycleFrame = animFrame % UPGRADE_MENU_SELECTED_ANIM_FRAME_COUNT;
        int offsets = UPGRADE_MENU_SELECTED_ANIM_FRAME_OFFSETS[upgradeIndex];
        int frame = offsets + cycleFrame;
        return frame;
    }
    /// <summary>
    /// Node type 9 shows a ready drink on the counter; type 8 paints a bartender part chosen by
    /// param 2. Animated frames come from tickAnim, so drawing also advances and may stop those
    /// animations. In the upgrade menu, mode 1 draws nothing and mode 2 only its base outfit at
    /// frame 0.
    /// </summary>
    internal static void paintBeverageDispenser(BeverageDispenser beverageDispenser, CantinaLayoutNode node)
    {
        bool inUpgradeMenu = UIScreens.inUpgradeMenu;
        if (node.isType(9))
        {
            paintDrinkOnCounter(beverageDispenser, node);
        }
        /// This one paints an animated part of the bartender
        else if (node.isType(8))
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            int paintX = node.getPaintX();
            int paintY = node.getPaintY();
            int outfit = node.getParam(0);
            int mode = node.getParam(2);
            int frame = 0;
            switch (mode)
            {
                case 0:
                    // body when serving, animation running all the time
                    frame = tickAnim(ANIM_BEVERAGE_DISPENSER);
                    break;
                case 1:
                    // body when idle
                    if (!inUpgradeMenu)
                    {
                        // Idle body: the base outfit with the layer 0 frame, then outfit 40 with
                        // the layer 1 frame, drawn after the switch.
                        frame = tickAnim(beverageDispenser.getBartenderAnimForLayer(0));
                        graphics.drawOutfit(outfit, paintX, paintY, frame);
                        frame = tickAnim(beverageDispenser.getBartenderAnimForLayer(1));
                        outfit = 40;
                    }
                    else
                    {
                        frame = -1;
                    }
                    break;
                case 2:
                    // arms when serving
                    // On purpose, don't check !isUpgradeMenu since this graphic is
                    // used to print the bartender in the upgrade menu
                    graphics.drawOutfit(outfit, paintX, paintY, frame);
                    if (!inUpgradeMenu)
                    {
                        // Outfit 38 lays the layer 2 animation over the arms.
                        frame = tickAnim(beverageDispenser.getBartenderAnimForLayer(2));
                        outfit = 38;
                    }
                    else
                    {
                        frame = -1;
                    }
                    break;
            }
            if (frame >= 0)
            {
                graphics.drawOutfit(outfit, paintX, paintY, frame);
            }
        }
    }
    internal static void addWaiterCommand(CantinaLayoutNode node)
    {
        // Cancel the activity of the pointer when an waitress command is added.
        PointerSupport.resetPointerInput();
        Game.cantina.getWaitress().pushCommand(node);
    }
    internal static void handleMoveNodePaint(CantinaLayoutNode node)
    {
    }
    internal static void paintDrinkOnCounter(BeverageDispenser beverageDispenser, CantinaLayoutNode node)
    {
        // Param 0 of the counter node selects which ready-drink slot is shown.
        int nodeIndex = node.getParam(0);
        StackObject stackObject = beverageDispenser.getReadyDrink(nodeIndex);
        if (stackObject != null)
        {
            drawMug(stackObject, node.getPaintX(), node.getPaintY(), 0);
        }
    }
    internal static void paintBarCounterDrink(CantinaLayoutNode barcounterNode)
    {
        // Shows the ordered drink of the customer at param 0, only while the first queued group is
        // at the counter.
        int nodeIndex = barcounterNode.getParam(0);
        CustomerGroup cgInCounter = Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
        if (cgInCounter == null || !cgInCounter.isInCounter())
        {
            return;
        }
        Customer c = cgInCounter.getCustomer(nodeIndex);
        if (c != null)
        {
            int paintX = barcounterNode.getPaintX();
            int paintY = barcounterNode.getPaintY();
            StackObject stackObject = c.getOrderedDrink();
            drawMug(stackObject, paintX, paintY, 0);
        }
    }
    /// <summary>
    /// Paints group type 6 as one sprite: a shadow whose frame follows a breathing sine, the body
    /// lifted by that sine, then its mugs. Frames follow the group state tick: ready for order
    /// plays 21..23 every 2 ticks then holds 24, waiting plays 24..26 every 3 ticks, screaming
    /// plays 28..38 every 4 ticks then holds 27.
    /// </summary>
    internal static void paintWunda(CustomerGroup group, int x, int y)
    {
        if (UIScreens.inUpgradeMenu)
        {
            return;
        }
        NimbusGraphics graphics = LayoutSupport.graphics;
        y += 48;
        int breathing = MathFunctions.sin(Game.gameTick << 3, 3);
        graphics.drawOutfit(63,
            x, y, breathing > 1 ? 0 : 1);
        y += breathing;
        int frameIdx = 0;
        int state = group.getState(); // sync with Customer animation
        int tick = group.getStateTick(); // sync with Customer animation
        switch (state)
        {
            case CustomerGroup.STATE_READY_FOR_ORDER:
                {
                    int check = tick / 2;
                    if (check < 3)
                    {
                        frameIdx = 21 + check;
                    }
                    else
                    {
                        frameIdx = 24;
                    }
                }
                break;
            case CustomerGroup.STATE_WAITING_FOR_ORDER:
                {
                    int check = tick / 3;
                    if (check < 3)
                    {
                        frameIdx = 24 + check;
                    }
                    else
                    {
                        frameIdx = 0;
                        // After the waiting intro, the tick is moved back by its 9 ticks so the
                        // blink phase below starts at zero.
                        tick -= 9;
                    }
                }
                break;
            case CustomerGroup.STATE_WUNDA_SCREAMING:
                {
                    int check = tick / 4;
                    if (check < 11)
                    {
                        frameIdx = 28 + check;
                    }
                    else
                    {
                        frameIdx = 27;
                    }
                }
                break;
        }
        // Frame 0 means no state frame applies: mood below 2 holds 27; otherwise the first
        // member's idle animation plays frames 0..17 at 4 ticks each, and failing that it rests on
        // 18 and blinks through 19 and 20 in the first 3 of every 9 four-tick steps, so state tick
        // 40 gives step 10 % 9 = 1 and frame 19.
        if (frameIdx == 0)
        {
            if (group.getMood() < 2)
            {
                frameIdx = 27;
            }
            else
            {
                Customer member = group.getCustomer(0);
                if (member.isIdleAnimGoing())
                {
                    int anim_offset = member.getTicksSinceAnimStarted() / 4; // sync with Customer animation
                    if (anim_offset < 18)
                    {
                        frameIdx = anim_offset;
                    }
                }
                if (frameIdx == 0)
                {
                    frameIdx = 18;
                    int blinkAnim = (tick / 4) % 9;
                    frameIdx += (blinkAnim < 3) ? blinkAnim : 0;
                }
            }
        }
        if (frameIdx < 0)
        {
            frameIdx = 0; // should not happen though
        }
        graphics.drawOutfit(62,
            x, y, frameIdx);
        paintMugs(group, x, y + 24);
    }
    /// <summary>
    /// Picks one frame of the type's outfit (56 + type) from the customer's state and draws it at
    /// x,y; a happy or idle animation overrides the state frame unless the customer is walking.
    /// </summary>
    internal static void paintCustomer(Customer customer, int x, int y)
    {
        if (customer == null)
        {
            return;
        }
        NimbusGraphics graphics = LayoutSupport.graphics;
        CustomerGroup group = customer.getGroup();
        int outfit = getCustomerOutfitByType(customer.getType());
        if (outfit == -1)
        {
            return;
        }
        int frame = 0;
        int state = customer.getState();
        switch (state)
        {
            case CustomerGroup.STATE_READY_FOR_ORDER:
            case CustomerGroup.STATE_READY_TO_LEAVE:
                // 4 plus a facing index toward the waitress.
                frame = 4;
                frame += getCustomerFacingTowardsWaitress(x, y);
                break;
            case CustomerGroup.STATE_WAITING_FOR_ORDER:
            case CustomerGroup.STATE_DRINKING:
                frame += getCustomerFacingInTable(customer);
                break;
            case CustomerGroup.STATE_WAITING_IN_QUEUE:
            case CustomerGroup.STATE_MOVING:
                // Queued or walking customers only hop and walk once their move start tick has
                // come.
                if (customer.getMoveStartTick() <= Game.getGameTick())
                {
                    // jump when the group is handled at the queue
                    int handledTicks = group.getTicksSinceHandledAtQueue();
                    // The queue hop lasts 5 ticks plus 2 per extra member, each member starting 2
                    // ticks after the one before: member 1 at 3 ticks uses t = 1 and rises by
                    // sin(256 / 5, 24).
                    int jumpTicks = HANDLED_AT_QUEUE_ANIM_DURATION_TICKS + ((group.getCustomerCount() - 1) << 1);
                    if (handledTicks < jumpTicks)
                    {
                        handledTicks = GamePrimitives.positive(handledTicks - (customer.getIndexInGroup() << 1));
                        y -= MathFunctions.sin((handledTicks << 8) / HANDLED_AT_QUEUE_ANIM_DURATION_TICKS, 24);
                    }
                    // Walk frames start at 8 plus 6 per direction; while moving in an unfinished
                    // level, moveTick % 6 steps through the six walk frames.
                    frame = getCustomerWalkFrameOffset(customer);
                    if (state == CustomerGroup.STATE_MOVING && !Game.cantina.isLevelState(Cantina.LEVEL_STATE_ENDED))
                    {
                        int moveTick = customer.getMoveTick();
                        frame += moveTick % 6;
                    }
                }
                break;
            case CustomerGroup.STATE_ENGAGED_IN_FIREFIGHT:
                if (customer.takesPartInFirefight())
                {
                    // Fight frames: full firefights use blocks of 21 per facing from 38 (dying) or
                    // 122 (surviving), partial ones blocks of 7 from 282 or 254, advancing every 3
                    // state ticks.
                    int fightFrame = group.getStateTick() / 3;
                    if (customer.willDieInFirefight())
                    {
                        if (group.isFullFirefight())
                        {
                            frame = 38;
                            frame += getCustomerFacingInTable(customer) * 21;
                        }
                        else
                        {
                            frame = 282;
                            frame += getCustomerFacingInTable(customer) * 7;
                        }
                    }
                    else if (group.isFullFirefight())
                    {
                        frame = 122;
                        frame += getCustomerFacingInTable(customer) * 21;
                    }
                    else
                    {
                        frame = 254;
                        frame += getCustomerFacingInTable(customer) * 7;
                    }
                    frame += fightFrame;
                }
                break;
            case CustomerGroup.STATE_BREAKING_TABLE:
                {
                    // Table breaking uses four frames per facing from 38, one step per 3 ticks
                    // over a 12-tick loop, each member 5 ticks out of phase.
                    frame = 38;
                    frame += getCustomerFacingInTable(customer) * 4;
                    int indexInGroup = customer.getIndexInGroup();
                    int phase = (group.getStateTick() + indexInGroup * 5) % 12;
                    phase /= 3;
                    frame += phase;
                }
                break;
        }
        if (state != CustomerGroup.STATE_MOVING)
        {
            if (customer.isHappyAnimGoing())
            {
                frame = getCustomerHappyFrame(customer);
            }
            else if (customer.isIdleAnimGoing())
            {
                frame = getCustomerIdleFrame(customer);
            }
        }
        graphics.drawOutfit(outfit, x, y, frame);
    }
    internal static int getCustomerHappyFrame(Customer customer)
    {
        return getCustomerAnimFrame(customer, 1);
    }
    internal static int getCustomerIdleFrame(Customer customer)
    {
        return getCustomerAnimFrame(customer, 2);
    }
    internal static int getCustomerAnimDurationTicks(Customer customer, int animType)
    {
        // Length of a happy (animType 1) or idle animation in ticks: frames times ticks per frame,
        // with happy counted for all its runs; Telipaar idle gives 16 x 4 = 64.
        int[] info = getCustomerAnimInfoArray(animType);
        int type3 = customer.getType() * 3;
        int frameCount = info[type3 + 1];
        int anim_frame_ticks = info[type3 + 2];
        if (animType == 1)
        {
            // happy anim is played a number of times
            frameCount *= CUSTOMERS_HAPPY_ANIM_TIMES_RUN;
        }
        return frameCount * anim_frame_ticks;
    }
    private static int[] getCustomerAnimInfoArray(int animType)
    {
        return ((animType == 1) ? CUSTOMERS_HAPPY_ANIM_INFO
                : CUSTOMERS_IDLE_ANIM_INFO);
    }
    private static int getCustomerAnimFrame(Customer customer, int animType)
    {
        // Rows give first frame, frame count and ticks per frame, and each facing owns a block of
        // frameCount frames: Lubbat idle (78, 4, 4) facing 2 at 20 ticks gives 78 + 2 * 4 + (20 /
        // 4) % 4 = 87. Customers neither queued nor at a table use facing 0.
        int[] info = getCustomerAnimInfoArray(animType);
        int type3 = customer.getType() * 3;
        int firstFrame = info[type3];
        int frameCount = info[type3 + 1];
        // select orientation
        int faceOffset = 0;
        if (customer.isState(CustomerGroup.STATE_WAITING_IN_QUEUE))
        {
            // in queue
            faceOffset = getCustomerFacingWhileWaitingInQueue(customer);
        }
        else if (customer.isInTable())
        {
            faceOffset = getCustomerFacingInTable(customer);
        }
        firstFrame += (faceOffset * frameCount);
        int anim_frame_ticks = info[type3 + 2];
        int anim_tick = customer.getTicksSinceAnimStarted() / anim_frame_ticks;
        firstFrame += (anim_tick % frameCount);
        return firstFrame;
    }
    internal static int getCustomerOutfitByType(int type)
    {
        return 56 + type;
    }
    /// <summary>
    /// Angles use 512 units per turn, negative ones wrapped first. 0..128 and 481..511 map to
    /// direction 0, 417..480 to 1, 353..416 to 2, 289..352 to 3, and 129..288 to 4, each owning six
    /// frames from 8: angle -100 becomes 412, direction 2, offset 20.
    /// </summary>
    internal static int getCustomerWalkFrameOffset(Customer customer)
    {
        int angle = customer.getFacingAngle();
        if (angle < 0)
        {
            angle += 512;
        }
        int walkDirection;
        if (angle <= 128 || angle > 480)
        {
            walkDirection = 0;
        }
        else if (angle > 416)
        {
            walkDirection = 1;
        }
        else if (angle > 352)
        {
            walkDirection = 2;
        }
        else if (angle > 288)
        {
            walkDirection = 3;
        }
        else
        {
            walkDirection = 4;
        }
        return 8 + (walkDirection * 6);
    }
    /// <summary>
    /// Splits the 512-unit circle into quarters mapped to facing 3, 2, 1, 0 as the angle grows.
    /// </summary>
    internal static int getCustomerFacingWhileWaitingInQueue(Customer customer)
    {
        int angle = customer.getFacingAngle();
        if (angle < 0)
        {
            angle += 512;
        }
        // up
        if (angle < 128)
        {
            return 3;
        }
        // right
        if (angle < 256)
        {
            return 2;
        }
        // down
        if (angle < 384)
        {
            return 1;
        }
        // left
        return 0;
    }
    /// <summary>
    /// Points from the customer to the waitress, turns the vector into an ordinal direction and
    /// looks up the facing for it in CantinaLayout.
    /// </summary>
    internal static int getCustomerFacingTowardsWaitress(int customerX, int customerY)
    {
        Waitress waitress = Game.cantina.getWaitress();
        int dirX = waitress.getPaintX() - customerX;
        int dirY = waitress.getPaintY() - customerY;
        long vector = VectorFunctions.vector(dirX, dirY);
        int orientation = GamePrimitives.vectorToOrdinalDir(vector);
        return CantinaLayout.FACING_BY_ORDINAL_DIR_INDEX[GamePrimitives.ordinalDirectionToIndex(orientation)];
    }
    /// <summary>
    /// FACING_FRAMES_BY_TABLE_ORIENTATION holds three entries per orientation, one per seat index,
    /// so the seat index must stay below 3.
    /// </summary>
    internal static int getCustomerFacingInTable(Customer customer)
    {
        int tableOri = customer.getTableOrientation();
        int customerIndexInGroup = customer.getIndexInGroup();
        int index = DirectionFunctions.directionToIndex(tableOri) * 3;
        index += customerIndexInGroup;
        return CantinaLayout.FACING_FRAMES_BY_TABLE_ORIENTATION[index];
    }
    /// <summary> Paints the table, its customers and handles taps on it. </summary>
    internal static void paintTable(Table table, CantinaLayoutNode node)
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        bool hasCustomerGroup = table.hasCustomerGroup();
        int paintX = node.getPaintX();
        int paintY = node.getPaintY();
        // While a level runs and the pointer is pressed, tests it against an ellipse round the
        // table raised 21 px: distance above the point is scaled by dragFactorY/makeElipseX and
        // the squared distance compared with makeElipseY1 squared. With defaults the radius is 5 *
        // 130 / 12 = 54, so a press 30 px left and 50 px above gives 900 + 30² = 1800 < 2916 and
        // sends the waitress there.
        if (Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING) && PointerSupport.isPointerPressed())
        {
            int dragRadiusX = 130;
            int dragFactorY = 9;
            int makeElipseX = 15;
            paintY -= 21;
            {
                int makeElipseY1 = 5 * dragRadiusX / 12;
                // Per-node changes to the radius, ellipse factors and centre for particular layout
                // nodes.
                switch (node.getId())
                {
                    case 33:
                        makeElipseY1 = 6 * dragRadiusX / 12;
                        break;
                    case 32:
                        makeElipseY1 = 6 * dragRadiusX / 13;
                        paintX -= dragRadiusX / 14;
                        break;
                    case 36:
                    case 37:
                        makeElipseY1 = 6 * dragRadiusX / 14;
                        dragFactorY = 11;
                        makeElipseX = 16;
                        break;
                    case 29:
                        paintX -= dragRadiusX / 14;
                        paintY -= dragRadiusX / 18;
                        break;
                    case 30:
                        paintX += dragRadiusX / 14;
                        paintY -= dragRadiusX / 18;
                        break;
                }
                int dxByParameters = (paintX - PointerSupport.px);
                int dyByParameters = (paintY - PointerSupport.py);
                if (dyByParameters > 0)
                {
                    dyByParameters = dragFactorY * dyByParameters / makeElipseX;
                }
                int resultingRadius = dxByParameters * dxByParameters + dyByParameters * dyByParameters;
                if (resultingRadius < (makeElipseY1 * makeElipseY1))
                {
                    addWaiterCommand(node);
                }
            }
        }
        // Restores the unshifted position for painting.
        paintX = node.getPaintX();
        paintY = node.getPaintY();
        if (hasCustomerGroup)
        {
            int tableOrientation = table.getOrientation();
            CustomerGroup cg = table.getCustomerGroup();
            // Group type 6 is painted entirely by paintWunda, which draws its mugs but not the
            // table outfit.
            if (cg.getType() == 6)
            {
                paintWunda(cg, paintX, paintY);
            }
            else
            {
                for (int i = 0; i < TABLE_PAINT_ORDER_SIZE; i++)
                {
                    int index = TABLE_PAINT_ORDER[i];
                    if (index == TABLE_PAINT_ORDER_PAINT_TABLE)
                    {
                        paintTableOutfits(graphics, table, node);
                    }
                    else
                    {
                        Customer customer = cg.getCustomer(index);
                        // Walking customers are skipped at the table.
                        if (customer != null && (!customer.isState(CustomerGroup.STATE_MOVING)))
                        {
                            long pos = getPaintPositionForCustomer(tableOrientation, index);
                            paintCustomer(customer, paintX + VectorFunctions.X(pos), paintY + VectorFunctions.Y(pos));
                        }
                    }
                }
            }
            if (table.isBeingDestroyed())
            {
                drawDustCloudOnTable(table.getStateTick(), paintX, paintY, true);
            }
            paintTableMoodIndicator(table, node);
        }
        else
        {
            // Empty table being fixed: a flying table from outfit 87 (frames 174..177, one step
            // per 2 ticks) is drawn up and left of the node, then the table, then the dust cloud.
            if (table.isBeingFixed())
            {
                int x = paintX - 390;
                int y = paintY - 293;
                int tableFlightFrame = 174;
                tableFlightFrame += table.getStateTick() / 2 % 4;
                graphics.drawOutfit(87,
                    x, y, tableFlightFrame);
            }
            paintTableOutfits(graphics, table, node);
            if (table.isBeingFixed())
            {
                drawDustCloudOnTable(table.getStateTick(), paintX, paintY, false);
            }
        }
    }
    /// <summary>
    /// Loops the 13 destroy frames 0..12 or the 23 repair frames 13..35 of outfit 96 at half the
    /// tick rate.
    /// </summary>
    internal static void drawDustCloudOnTable(int tick, int x, int y, bool beingDestroyed)
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        int frame = -1;
        tick /= 2;
        if (beingDestroyed)
        {
            frame = 0;
            frame += tick % 13;
        }
        else
        {
            frame = 13;
            frame += tick % 23;
        }
        graphics.drawOutfit(96,
            x, y, frame);
    }
    /// <summary>
    /// Paint table mood indicator.
    /// </summary>
    /// <param name="table"> the table to paint the mood for </param>
    /// <param name="node"> the layout node of the table </param>
    internal static void paintTableMoodIndicator(Table table, CantinaLayoutNode node)
    {
        if (!table.hasCustomerGroup())
        {
            return;
        }
        // Orientation bit 1 marks a right-facing table; the indicator goes 55 px to the left of
        // such tables, 55 px right of others, and 35 px up.
        int orientation = table.getOrientation();
        bool tableOnRight = (orientation & 2) != 0;
        int paintX = node.getPaintX();
        int paintY = node.getPaintY();
        int aux = 55;
        paintX += tableOnRight ? -aux : aux;
        paintY -= 35;
        CustomerGroup group = table.getCustomerGroup();
        paintMoodIndicator(paintX, paintY, group);
    }
    /// <summary>
    /// Draws the first queue group's mood beside queue slot 0 and makes a 174 by 261 area,
    /// vertically centred on the indicator, send the waitress to node 41 when pressed.
    /// </summary>
    internal static void paintQueueMoodIndicator(CustomerGroup group)
    {
        CantinaLayoutNode node = Game.cantina.getLayout().getCustomerQueueSlotNode(0);
        int paintX = node.getPaintX() - 48;
        int paintY = node.getPaintY() - 56 /* OUTFIT OFFSET */ + 6 /* OUTFIT OFFSET */;
        paintMoodIndicator(paintX, paintY, group);
        NimbusGraphics graphics = LayoutSupport.graphics;
        int eW = 174;
        int eH = 261;
        graphics.enterElement(paintX - 24, paintY - (eH / 2), eW, eH);
        if (Pointer.isPointerPressedInsideCurrentElement())
        {
            addWaiterCommand(Game.cantina.getLayout().getLayoutNodeById(41));
        }
        graphics.exitElement();
    }
    /// <summary>
    /// Draws five bars from bar 5 at the top to bar 1, 12 px apart, and nothing for mood 0 or
    /// below. Bars above the mood show empty frame 1, bars below full frame 0, and the bar equal to
    /// mood is filled from the bottom by moodCounterPhase out of 256: phase 128 clips away the top
    /// 7 of 14 rows.
    /// </summary>
    internal static void paintMoodIndicator(int x, int y, CustomerGroup group)
    {
        int mood = group.getMood();
        int moodCounterPhase = group.getMoodCounterPhase();
        if (mood <= 0)
        {
            return;
        }
        // After a mood change a flash runs along the changed bars one at a time and stops once
        // tick reaches maxTicksWaiting. A change of -2 lasts 10 half-ticks, 5 per bar, running
        // down from the top changed bar; a change of +2 lasts 6, 2 per bar, running up from the
        // lowest and showing the mood bar full.
        int tick = group.getTicksSinceMoodChanged() / 2;
        int amount = group.getLastMoodChangeAmount();
        bool isDecreasing = amount < 0;
        int ticksPerFrame = isDecreasing ? 5 : 2;
        int maxTicksWaiting = isDecreasing ? -amount * ticksPerFrame
                : (amount + 1) * ticksPerFrame;
        // if animation is done, disable it...
        bool byPassAnim = tick >= maxTicksWaiting;
        int alwaysColoredIdx = -1;
        int optionalColoredIdx = -1; // none
        if (!byPassAnim)
        {
            if (isDecreasing)
            {
                optionalColoredIdx = mood - amount;
                alwaysColoredIdx = mood + 1;
            }
            else
            {
                moodCounterPhase = 256;
                alwaysColoredIdx = mood - amount;
                optionalColoredIdx = mood;
            }
        }
        NimbusGraphics graphics = LayoutSupport.graphics;
        for (int i = 5; i > 0; i--)
        {
            if (mood != i)
            {
                graphics.drawOutfit(64, x, y,
                        mood >= i ? 0 : 1);
            }
            else
            {
                int frame = (256 - moodCounterPhase) * 14 /* outfit height */ >> 8;
                graphics.drawOutfit(64, x,
                        y, 1);
                graphics.saveClip();
                graphics.setClip(x - 8, y + frame, 17, 14 - frame); // 17 is the width and 14 the height of the outfit
                graphics.drawOutfit(64,
                        x, y, 0);
                graphics.restoreClip();
            }
            // paint the mood bars with colors, mood >= changeIdx >= moodTo
            if (!byPassAnim && GamePrimitives.isBetweenInclusive(i, alwaysColoredIdx,
                    optionalColoredIdx))
            {
                int frameOffset = 0;
                int animFrame = i - alwaysColoredIdx;
                if (isDecreasing)
                {
                    frameOffset = 2; // the colored part animation is in the middle
                    // of the sprite
                    animFrame = optionalColoredIdx - i;
                }
                // now do the frame selection animation
                int frame = tick - animFrame * ticksPerFrame;
                // Negative changes flash outfit 95 frames 2..6 and positive ones frames 0..1, each
                // only within its bar's slot.
                if ((frame >= 0) && (frame < ticksPerFrame))
                {
                    graphics.drawOutfit(95, x,
                            y + 7, frameOffset + frame);
                }
            }
            y += 12; // advance to the next bar
        }
    }
    /// <summary>
    /// Draws the table sprite and what lies on it. With upgrade 3 unlocked or previewed the table
    /// uses outfit 79: frame 1 when mugs are on it, otherwise its upgrade animation, which runs
    /// only when previewed or when a group of more than one waits for its order with no mugs,
    /// phased by table index.
    /// </summary>
    internal static void paintTableOutfits(NimbusGraphics g, Table table, CantinaLayoutNode node)
    {
        int paintX = node.getPaintX();
        int paintY = node.getPaintY();
        int tableOutfit = 53;
        int tableFrame = 0;
        bool upgradeUnlocked = GameUnlocks.isUpgradeUnlocked(3);
        bool upgradeSelected = GameModes.isCurrentlySelectedInUpgradeMenu(3);
        if (upgradeSelected || upgradeUnlocked)
        {
            // animation: choose upgraded table
            tableOutfit = 79;
            CustomerGroup cg = table.getCustomerGroup();
            bool mugsOnTable = table.hasMugs();
            bool mustAnimateCleanGlass = upgradeSelected || (table.hasCustomerGroup() && cg.isWaitingForOrder() && cg.getCustomerCount() > 1 && (!table.hasMugs()));
            if (mugsOnTable)
            {
                tableOutfit = 79;
                tableFrame = 1;
            }
            else
            {
                long outFrame = getUpgradeOutfitAndFrame(3, 79, 0, mustAnimateCleanGlass, table.getTableIndex());
                tableOutfit = VectorFunctions.X(outFrame);
                tableFrame = VectorFunctions.Y(outFrame);
            }
        }
        // Destroy and repair swap sprites at stateTick / 2 = 9, where the table is hidden: being
        // destroyed shows the normal sprite up to 8 and the broken one after 9, being fixed the
        // reverse, and a destroyed table shows broken. Broken is outfit 79 frame 4 with upgrade 3
        // unlocked, otherwise outfit 53 frame 1.
        if (table.isBeingDestroyed() || table.isDestroyed() || table.isBeingFixed())
        {
            bool paintNoTrail = true;
            int check = table.getStateTick() / 2;
            if (table.isBeingDestroyed())
            {
                if (check <= 8)
                {
                    paintNoTrail = false;
                }
                else if (check > 9)
                {
                    paintNoTrail = true;
                }
                else tableOutfit = -1;
            }
            else if (table.isBeingFixed())
            {
                if (check <= 8)
                {
                    paintNoTrail = true;
                }
                else if (check > 9)
                {
                    paintNoTrail = false;
                }
                else tableOutfit = -1;
            }
            if (paintNoTrail)
            {
                if (upgradeUnlocked)
                {
                    tableFrame = 4;
                }
                else
                {
                    tableFrame = 1;
                    tableOutfit = 53;
                }
            }
        }
        if (tableOutfit != -1)
        {
            g.drawOutfit(tableOutfit, paintX, paintY, tableFrame);
        }
        // A seated group shows its served drinks and no dishes; an empty table shows as many
        // dishes as its dish object's param, at the mug positions.
        if (table.hasCustomerGroup())
        {
            CustomerGroup cg = table.getCustomerGroup();
            paintMugs(cg, paintX, paintY);
            return;
        }
        if (table.hasDish())
        {
            StackObject dish = table.getDish();
            int dishes = dish.getParam();
            for (int i = 0; i < dishes; i++)
            {
                long pos = getMugPosition(i);
                drawDish(paintX + VectorFunctions.X(pos), paintY + VectorFunctions.Y(pos), 0);
            }
        }
    }
    /// <summary>
    /// For each customer already served, draws the drink at its seat's mug position, or an empty
    /// dish once the group is ready to leave.
    /// </summary>
    internal static void paintMugs(CustomerGroup group, int tableX, int tableY)
    {
        for (int i = 0; i < group.getCustomerCount(); i++)
        {
            Customer c = group.getCustomer(i);
            if (!c.isWaitingToBeServed())
            {
                StackObject served = c.getServedDrink();
                if (served != null)
                {
                    long pos = getMugPosition(i);
                    if (group.isReadyToLeave())
                    {
                        drawDish(tableX + VectorFunctions.X(pos), tableY + VectorFunctions.Y(pos), 0);
                    }
                    else
                    {
                        drawMug(served, tableX + VectorFunctions.X(pos), tableY + VectorFunctions.Y(pos), 0);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Nodes with world x below 324 count as the left half; paintSpeechBubble uses this to pick the
    /// side of bottom-edge slots.
    /// </summary>
    internal static bool isNodeOnLeftSideOfCantina(CantinaLayoutNode node)
    {
        return node.getX() < 324;
    }
    internal static long getMugPosition(int mugIndex)
    {
        return CantinaLayout.TABLE_MUG_POSITIONS[mugIndex];
    }
    /// <summary>
    /// Returns true if the speech balloon was placed at the bottom border of the screen.
    /// </summary>
    /// <param name="table"></param>
    /// <param name="shouldGoDown"></param>
    internal static bool paintSpeechBubble(Table table, CantinaLayoutNode node, bool shouldGoDown)
    {
        // No balloon for empty tables, outside a running level, for walking groups, or for
        // drinking groups once the matched-drink flash is over.
        if (!table.hasCustomerGroup() || !Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))
        {
            return false;
        }
        bool sbAtGroupLeave = false;
        CustomerGroup group = table.getCustomerGroup();
        if (group.isMoving())
        {
            return false;
        }
        if (group.isDrinking() && group.getTicksSinceLastMatchedOrderReceived() >= DRINK_MATCHED_ANIM_DURATION_TICKS)
        {
            return false;
        }
        bool isWunda = group.getType() == 6;
        int paintX = node.getPaintX();
        int paintY = node.getPaintY();
        // Screen size is taken as 800 by 480. With the 648 px queue width the side slack is 76,
        // below slackY 128, so isPortrait holds and, except for orientation 4, the usable height
        // loses 82 px.
        int viewWidth = 800;
        int viewHeight = 480;
        // HARDCODED CUSTOMER QUEUE WIDTH
        int slack = (648 < viewWidth ? (viewWidth - 648) / 2 : 0);
        int slackY = 128;
        bool isPortrait = slackY > slack;
        if (table.getOrientation() != 4)
        {
            if (isPortrait)
            {
                viewHeight -= 82;
            }
        }
        bool nodeOnLeftSideOfCantina = isNodeOnLeftSideOfCantina(node);
        bool groupHappy = group.getMood() <= 1;
        int customerCount = group.getCustomerCount();
        int balloonW = 148;
        bool stayOnScreen = true;
        int i = table.getTableIndex();
        int outfit,
        outFrame;
        int outDirFix = 0;
        // The default balloon point and tail direction come from the table's row in
        // SPEECHBALLOONS_POSITIONS_BY_TABLE_80K, shifted into screen space; outfit and outFrame
        // hold x and y here.
        int departIndex = findSpeechBalloonInsideIndex(node.getId());
        outfit = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[departIndex + 1];
        outFrame = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[(departIndex + 2)];
        outfit = CantinaLayoutNode.correctByViewportX(outfit);
        outFrame = CantinaLayoutNode.correctByViewportY(outFrame);
        int orientation = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[(departIndex + 3)];
        // A table whose screen position lies off the view gets an edge balloon instead.
        bool outside = paintX < 0 || paintX > viewWidth || paintY < 0 || paintY > viewHeight;
        if (outside)
        {
            // The first frame outside stores the tick and hides the balloon, which stays hidden
            // until SPEECHBALLOONS_OUTSIDE_HIDE_TICKS have passed, so a table briefly crossing the
            // edge shows none.
            int lastOutsideAppEventTick = tmpSpeechBalloonsOutsideTicks[i];
            if (lastOutsideAppEventTick == -1)
            {
                tmpSpeechBalloonsOutsideTicks[i] = Game.getGameTick();
                stayOnScreen = false;
            }
            else if (!Game.hasGameTicksElapsedSince(lastOutsideAppEventTick, SPEECHBALLOONS_OUTSIDE_HIDE_TICKS))
            {
                stayOnScreen = false;
            }
            // Edge balloon frames start at 24, plus 4 for a happy group, plus 3 on the left edge
            // or 1 on the right; above the view it pins to y 0 with x kept on screen.
            outDirFix = 24;
            if (groupHappy)
            {
                outDirFix += 4;
            }
            if (paintY < 0)
            {
                outfit = MathFunctions.limitBetween(outfit, 0, viewWidth);
                outFrame = 0;
            }
            else if ((paintY > viewHeight) || shouldGoDown)
            {
                // Below the view, or when the caller asks, balloons stack in per-side slots: left
                // slot 1 is (39, 480 - 65), moved inward by the 76 px slack to x 115 and up 54 px
                // for portrait to y 361. Frames then follow the in-view scheme with a fixed tail
                // direction per side.
                sbAtGroupLeave = true;
                int outsideSpeechBubbleIndex;
                if (!nodeOnLeftSideOfCantina)
                {
                    outsideSpeechBubbleIndex = outsideSpeechBubbleRightIndex++;
                }
                else
                {
                    outsideSpeechBubbleIndex = outsideSpeechBubbleLeftIndex++;
                }
                long outPos = getSpeechBalloonOutsidePos(nodeOnLeftSideOfCantina, outsideSpeechBubbleIndex);
                outDirFix = 0;
                if (groupHappy)
                {
                    outDirFix = 12;
                }
                outDirFix += GamePrimitives.ordinalDirectionToIndex(nodeOnLeftSideOfCantina ? 12 : 6) * 3;
                if (!isWunda)
                {
                    outDirFix += customerCount - 1;
                }
                outfit = VectorFunctions.X(outPos);
                if (nodeOnLeftSideOfCantina)
                {
                    outfit += slack;
                }
                else
                {
                    outfit -= slack;
                }
                outFrame = VectorFunctions.Y(outPos);
                if (isPortrait)
                {
                    outFrame -= 54;
                }
            }
            else if (paintX < 0)
            {
                outDirFix += 3;
                outfit = balloonW >> 1;
                outFrame = paintY;
            }
            else
            {
                outFrame = paintY;
                outfit = viewWidth - (balloonW >> 1);
                outDirFix++;
            }
        }
        else
        {
            // In view, y is kept within 28..960, the outside tick is cleared so a later exit
            // restarts the hide delay, and the frame is 12 if happy, plus 3 per direction index,
            // plus customers minus one except for type 6.
            outFrame = MathFunctions.limitBetween(outFrame, 28, 40 * 24);
            tmpSpeechBalloonsOutsideTicks[i] = -1;
            if (groupHappy)
            {
                outDirFix = 12;
            }
            outDirFix += GamePrimitives.ordinalDirectionToIndex(orientation) * 3;
            if (!isWunda)
            {
                outDirFix += customerCount - 1;
            }
        }
        // A hidden edge balloon still reports whether it was meant for the bottom edge.
        if (!stayOnScreen)
        {
            return sbAtGroupLeave;
        }
        NimbusGraphics g = LayoutSupport.graphics;
        g.drawOutfit(72,
            outfit, outFrame, outDirFix);
        if (group.isWaitingForOrder() || group.isDrinking())
        {
            // Builds a bit mask of customers whose drink icons show, then centres them 17 px apart
            // around the balloon x: three icons start 16 px left, at offsets -16, 1 and 18.
            int showMug = 0;
            for (int gmCounter = 0; gmCounter < customerCount; gmCounter++)
            {
                Customer customer = group.getCustomer(gmCounter);
                if (mustPaintCustomerOrder(customer))
                {
                    showMug = GamePrimitives.setBit(showMug, gmCounter, true);
                }
            }
            if (showMug != 0)
            {
                int D = 17; // spacing between the portraits
                int broughtLeft = GamePrimitives.countBits(showMug);
                int portraitW = outfit - ((broughtLeft > 1) ? (broughtLeft - 1) * (D >> 1) : 0);
                for (int gmCounter = 0; gmCounter < customerCount; gmCounter++)
                {
                    if (GamePrimitives.checkBit(showMug, gmCounter))
                    {
                        bool hideWhenGroupDrinks = true;
                        Customer c = group.getCustomer(gmCounter);
                        if (mustHighlightCustomerOrder(c))
                        {
                            // A just-matched order flickers, visible 4 ticks out of every 8.
                            hideWhenGroupDrinks = (Game.getGameTick() & 7) < 4;
                        }
                        if (hideWhenGroupDrinks)
                        {
                            StackObject os = c.getOrderedDrink();
                            int mugFrame = getMugFrame(os, 0);
                            g.drawOutfit(70,
                                portraitW, outFrame, mugFrame);
                        }
                        portraitW += D;
                    }
                }
            }
        }
        else
        {
            // Without drink icons the balloon shows a status icon: 0 for ready to order or refill,
            // 1 for ready to leave, 2 for a firefight, a breaking table or screaming; other states
            // leave it empty.
            int state = -1;
            if (group.isReadyForOrder() || group.isReadyForRefill())
            {
                state = 0;
            }
            else if (group.isReadyToLeave())
            {
                state = 1;
            }
            else if (group.isEngagedInFireFight() || group.isBreakingTable() || group.isWundaScreaming())
            {
                state = 2;
            }
            if (state >= 0)
            {
                g.drawOutfit(71, outfit,
                        outFrame, state);
            }
        }
        return sbAtGroupLeave;
    }
    /// <summary>
    /// An order icon shows while the customer waits, or for DRINK_MATCHED_ANIM_DURATION_TICKS after
    /// a matched serve; mustHighlightCustomerOrder picks only the latter case.
    /// </summary>
    internal static bool mustPaintCustomerOrder(Customer customer)
    {
        return customer.isWaitingToBeServed() || (customer.wasOrderMatched() && customer.getTicksSinceOrderServed() < DRINK_MATCHED_ANIM_DURATION_TICKS);
    }
    internal static bool mustHighlightCustomerOrder(Customer customer)
    {
        return (!customer.isWaitingToBeServed() && customer.wasOrderMatched() && customer.getTicksSinceOrderServed() < DRINK_MATCHED_ANIM_DURATION_TICKS); // flickering effect
    }
    /// <summary>
    /// Shows a balloon with status icon 3 over queue slot 0, only when no table is free and the
    /// first queued group is waiting.
    /// </summary>
    internal static void paintQueueSpeechBubble()
    {
        if (Game.cantina.freeTablesExist())
        {
            return;
        }
        CustomerGroup cg = Game.cantina.getQueueOfCustomers().getFirstCustomerGroup();
        if (cg == null || !cg.isWaitingInQueue())
        {
            return;
        }
        NimbusGraphics g = LayoutSupport.graphics;
        CantinaLayoutNode cNode = Game.cantina.getLayout().getCustomerQueueSlotNode(0);
        int departIndex = findSpeechBalloonInsideIndex(cNode.getId());
        int outfit = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[departIndex + 1];
        int outFrame = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[(departIndex + 2)];
        outfit = CantinaLayoutNode.correctByViewportX(outfit);
        outFrame = CantinaLayoutNode.correctByViewportY(outFrame);
        int orientation = SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[(departIndex + 3)];
        int outDirFix = GamePrimitives.ordinalDirectionToIndex(orientation) * 3;
        g.drawOutfit(72,
            outfit, outFrame, outDirFix);
        g.drawOutfit(71, outfit,
                outFrame, 3);
    }
    /// <summary>
    /// Method findSpeechBalloonInsideIndex.
    /// </summary>
    private static int findSpeechBalloonInsideIndex(int layoutNodeId)
    {
        // Scans the node id column row by row and returns the row's start index, or -1 when no row
        // has the id.
        for (int i = 0; i < SPEECHBALLOONS_POSITIONS_BY_TABLE_80K.Length; i += SPEECHBALLOONS_POSITIONS_BY_TABLE_NUM_PARAMS)
        {
            if (SPEECHBALLOONS_POSITIONS_BY_TABLE_80K[i] == layoutNodeId)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Turns slot posIndex into screen coordinates measured up from the 480 px bottom edge,
    /// mirroring x around 800 for the right side: right slot 0 becomes (699, 444).
    /// </summary>
    internal static long getSpeechBalloonOutsidePos(bool tableOnLeftSide, int posIndex)
    {
        int tableX = SPEECHBALLOONS_POSITIONS_OUTSIDE[posIndex * 2 + 0];
        int tableY = 480 + SPEECHBALLOONS_POSITIONS_OUTSIDE[posIndex * 2 + 1];
        if (!tableOnLeftSide)
        {
            tableX = 800 - tableX;
        }
        return VectorFunctions.vector(tableX, tableY);
    }
    internal static long getPaintPositionForCustomer(int orientation, int customerIndex)
    {
        // TABLE_CUSTOMER_POSITIONS holds three seat offsets per orientation, chosen by seat index.
        int idx = DirectionFunctions.directionToIndex(orientation) * 3;
        return CantinaLayout.TABLE_CUSTOMER_POSITIONS[idx + customerIndex];
    }
    /// <summary>
    /// Viewport.paintWaitress: Method paintWaitress.
    /// </summary>
    internal static void paintWaitress(Waitress waitress, int x, int y)
    {
        // Frames come in blocks of 9 per facing from angleToIndex, 0..7 for moving and braking and
        // 8 for standing; blocks below 36 carry the tray on the right.
        NimbusGraphics graphics = LayoutSupport.graphics;
        int ang = waitress.getFacingAngle();
        int waitressFrame = GamePrimitives.angleToIndex(ang) * 9;
        int moveTick = -1;
        bool trayOnRight = waitressFrame < 36;
        // While moving, the frame follows the move tick up to 8, and the first two ticks slide her
        // back along the last move.
        if (waitress.isMovingAndBrakingAnimGoingOn())
        {
            moveTick = waitress.getMoveTick();
            waitressFrame += MathFunctions.min(moveTick, 8);
            long slideOffset = getWaitressSlideOffset(waitress, moveTick);
            x += VectorFunctions.X(slideOffset);
            y += VectorFunctions.Y(slideOffset);
        }
        else if (!waitress.shouldShowIdleAnim())
        {
            waitressFrame += 8;
        }
        else
        {
            // Idle animation: 12 frames at 2 ticks each from frame 72 plus 12 per idle direction;
            // after 24 ticks she stands and the next idle start is scheduled.
            int tickRate = 2;
            int idleTicks = waitress.getIdleTick() / tickRate;
            if (idleTicks >= 12)
            {
                waitressFrame += 8;
                waitress.setNextIdleAnimStartTick();
            }
            else
            {
                waitressFrame = idleTicks + 72 + GamePrimitives.angleToWaitressIdleAnimationIndex(ang) * (12);
            }

        }
        // Draw order is shadow outfit 55, back dust, body, tutorial hints, front dust, then the
        // tray stack.
        graphics.drawOutfit(55, x, y);
        paintWaitressDustCloud(waitress, x, y, ang, moveTick, false);
        graphics.drawOutfit(54, x, y, waitressFrame);

        Tutorial.paintTutorialDirections(graphics, x, y);

        paintWaitressDustCloud(waitress, x, y, ang, moveTick, true);
        // paint stack of mugs
        bool upgradingNodes = GameModes.isCurrentlySelectedInUpgradeMenu(8) || GameModes.isCurrentlySelectedInUpgradeMenu(9);
        x -= 59 /*WAITRESS_W*/;
        y -= 118;
        StackObjectList stack = waitress.getStack();
        int count = stack.getSize();
        // While upgrade 8 or 9 is previewed, the tray shows 4 or 5 placeholder mugs with the top
        // one highlighted.
        if (upgradingNodes)
        {
            count = 3 + (GameModes.isCurrentlySelectedInUpgradeMenu(8) ? 1 : 2);
        }
        // The stack sways for 15 ticks starting 6 ticks after a move begins: the sine argument
        // runs 0..256 over that window and the amplitude grows with height as i * 19 / 5, 11 px
        // for item 3, applied along the facing with half the vertical amount.
        int moveVectorLength = 19;
        int xFrameOffset = 6;
        int xFrameCount = 20;
        int xTicksPerFrame = xFrameCount - xFrameOffset + 1;
        int moveTimePart = Game.getGameTick() - waitress.getMoveStartTick() - xFrameOffset;
        bool isInRange = moveTick != -1 && GamePrimitives.isBetweenInclusive(moveTimePart, 0, xTicksPerFrame - 1);
        for (int i = 0; i < count; i++)
        {
            StackObject mug = null;
            if (upgradingNodes)
            {
                mug = tmpEmptyMug;
            }
            else
            {
                mug = stack.get(i);
            }
            long mugPosOffset = getStackItemPos(i, trayOnRight);
            int xOffset = VectorFunctions.X(mugPosOffset);
            int yOffset = VectorFunctions.Y(mugPosOffset);
            if (isInRange)
            {
                int moveVectorScale = i * moveVectorLength / 5;
                int tickScale = (moveTimePart << 8) / (xTicksPerFrame - 1);
                moveVectorScale = MathFunctions.sin(tickScale, moveVectorScale);
                xOffset += MathFunctions.cos(ang, moveVectorScale);
                yOffset -= MathFunctions.sin(ang, moveVectorScale >> 1);
            }
            bool spicedDrink = mug.isSpicedDrink();
            if (spicedDrink)
            {
                // A spiced drink gets outfit 76 behind it, with odd items 3 frames ahead of even
                // ones.
                int previewOffset = 3 * (i & 1);
                graphics.drawOutfit(76,
                        x + xOffset, y + yOffset,
                        Game.getGameTick()
                                + previewOffset
                );
            }
            int cupOutfit = 1;
            if (upgradingNodes && i == count - 1)
            {
                cupOutfit = 2;
            }
            drawMug(mug, x + xOffset, y + yOffset, cupOutfit);
            if (spicedDrink)
            {
                // Syrup drops run an 11-tick cycle per item, 2 ticks later per item: frames 0..7
                // show in the first 8 ticks, and each cycle moves to the next of the four
                // SPICEFX_POSITIONS, shifted by item index. Item 1 at tick 25 gives offset 27,
                // frame 27 % 11 = 5 in cycle 2.
                int syrupPeekDuration = 4;
                int syrupEffectDuration = (7 + syrupPeekDuration);
                int animOffset = (Game.getGameTick() + (i << 1));
                int syrupTimes = animOffset % syrupEffectDuration;
                if (syrupTimes <= 7)
                {
                    int innerCounter = animOffset / syrupEffectDuration;
                    innerCounter = GamePrimitives.limitMod(0, 3, innerCounter % 4, -i);
                    long outsideSyrupPos = getSpiceEffectRelativePosition(innerCounter);
                    int syrupSpotX = x + xOffset + VectorFunctions.X(outsideSyrupPos);
                    int syrupSpotY = y + yOffset + VectorFunctions.Y(outsideSyrupPos);
                    graphics.drawOutfit(75,
                            syrupSpotX, syrupSpotY,
                            syrupTimes
                    );
                }
            }
        }
    }
    private static long getSpiceEffectRelativePosition(int index)
    {
        int x = SPICEFX_POSITIONS[index * SPICEFX_POS_NUM_PARAMS];
        int y = SPICEFX_POSITIONS[index * SPICEFX_POS_NUM_PARAMS + 1];
        return VectorFunctions.vector(x, y);
    }
    /// <summary>
    /// Method getWaitressSlideOffset.
    /// </summary>
    private static long getWaitressSlideOffset(Waitress waitress, int tick)
    {
        // Only move ticks 0 and 1 slide, by 70 then 35 along the opposite of the last move vector.
        if (tick < 0 || tick >= 2)
        {
            return 0L;
        }
        return GamePrimitives.componentsToInt(GamePrimitives.getScaledOppositeVector(waitress.getLastMoveVector(), 70 - tick * 35));
    }
    /// <summary>
    /// Runs for move ticks 0..8 and is called once behind and once in front of the body. Trail
    /// puffs go in the pass matching the sprite flip (angles 33..223): five puffs 30 apart, or
    /// three 40 apart for directions 2 and 8, placed back along the last move and lagging half
    /// their index in frames. The front pass of an unflipped sprite adds two close puffs from tick
    /// 2 on.
    /// </summary>
    private static void paintWaitressDustCloud(Waitress waitress, int x, int y, int angle, int tick, bool front)
    {
        if (tick < 0 || tick >= 9)
        {
            return;
        }
        bool flippedOutfit = (angle > 32 && angle < 224);
        if (front == flippedOutfit)
        {
            long backwardsVector = waitress.getLastMoveVector();
            int puffCountMax = 5;
            int puffSpacing = 30;
            int direction = GamePrimitives.angleToDirection(angle);
            if (direction == 2 || direction == 8)
            {
                puffCountMax = 3;
                puffSpacing = 40;
            }

            int puffCount = puffCountMax;
            int puffIndex = puffCount;
            while ((puffIndex = (puffIndex - 1)) >= 0)
            {
                long opposite = GamePrimitives.getScaledOppositeVector(backwardsVector, puffIndex * puffSpacing);
                opposite = GamePrimitives.componentsToInt(opposite);
                paintDustPuff(x + VectorFunctions.X(opposite), y + VectorFunctions.Y(opposite), tick + (puffIndex >> 1)/* slackness*/);
            }
        }
        if (front && !flippedOutfit && tick > 1)
        {
            paintDustPuff(x + 2,
                y, tick + 3);
            paintDustPuff(x - 2,
                y, tick + 3);
        }
    }
    /// <summary>
    /// Puff frames 0..7 rise 8 px each from 11 px below y; other frames draw nothing.
    /// </summary>
    private static void paintDustPuff(int x, int y, int frame)
    {
        if (frame < 0 || frame >= 8)
        {
            return;
        }
        y += 11;
        y -= (8 * frame);
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.drawOutfit(67, x, y, frame);
    }
    /// <summary>
    /// mugType 0 draws outfit 65, any other type outfit 66.
    /// </summary>
    private static void drawMug(StackObject stackObject, int x, int y, int mugType)
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.drawOutfit(mugType == 0 ? 65 : 66, x, y, getMugFrame(stackObject, mugType));
    }
    /// <summary>
    /// Dishes use frame 5 of the mug outfit.
    /// </summary>
    private static void drawDish(int x, int y, int mugType)
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.drawOutfit(mugType == 0 ? 65 : 66, x, y, 5);
    }
    /// <summary>
    /// Null gives -1. A drink shows the frame stored in its param; anything else shows frame 5, or
    /// with mugType 2 a highlight frame from 6 that advances every two LifetimeSupport ticks.
    /// </summary>
    internal static int getMugFrame(StackObject stackObject, int mugType)
    {
        if (stackObject == null)
        {
            return -1;
        }

        int frame = 5;
        if (mugType == 2)
        {
            int mugPeekAnimTicks = 2 * 7; // 7 frames, 6-13
            frame = 6 + ((LifetimeSupport.tickNumber >> 1) % mugPeekAnimTicks);
        }
        if (stackObject.isDrink())
        {
            frame = stackObject.getParam();
        }
        return frame;
    }
    /// <summary>
    /// Right tray at item 3: x is 91 + 2 (odd items shift 2 px) = 93 and y is 86 - 3 * 11 = 53.
    /// </summary>
    internal static long getStackItemPos(int itemPos, bool trayOnRight)
    {
        int[] itemPositions = STACK_ITEM_POSITIONS_80K;
        int leftOrRight = trayOnRight ? 2 : 0; // index higher to positions in the right
        int x = itemPositions[leftOrRight] + ((itemPos & 1) == 0 ? 0 : 2 /* right side*/);
        int y = itemPositions[leftOrRight + 1] - itemPos * STACK_ITEM_YOFFSET;
        return VectorFunctions.vector(x, y);
    }
    internal static void paintWashingMachine(WashingMachine washingMachine, CantinaLayoutNode node)
    {
        // Only type 8 nodes draw the sink, framed by tickAnim on ANIM_SINK.
        if (node.isType(8))
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            int frame = 0;
            frame = tickAnim(ANIM_SINK);
            graphics.drawOutfit(52, node.getPaintX(), node.getPaintY(), frame);
        }
    }
    /// <summary>
    /// While a level runs, widens the press target to 150 by 150 around the sink sprite's first
    /// frame offset, 50 px left and 37 px up, and sends the waitress to the node on a press.
    /// </summary>
    internal static void handleWashingMachineNode(CantinaLayoutNode node)
    {
        if (Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            Outfit res = OutfitSupport.getOutfit(52);
            OutfitFrame offsets = res._frames[0];
            int freeWidth = 150;
            int freeHeight = 150;
            // Increase clickable area
            int x = offsets._xOffset + node.getPaintX() - freeWidth / 3;
            int y = offsets._yOffset + node.getPaintY() - freeHeight / 4;
            graphics.enterElement(x, y, freeWidth, freeHeight);
            if (Pointer.isPointerPressedInsideCurrentElement())
            {
                addWaiterCommand(node);
            }
            graphics.exitElement();
        }
    }
    /// <summary>
    /// Same as the sink handler, for the dispenser: a 130 by 187 area moved 26 px left and 62 px
    /// up.
    /// </summary>
    internal static void handleBeverageDispenderNode(CantinaLayoutNode node)
    {
        if (Game.cantina.isLevelState(Cantina.LEVEL_STATE_RUNNING))
        {
            NimbusGraphics graphics = LayoutSupport.graphics;
            Outfit res = OutfitSupport.getOutfit(39);
            OutfitFrame offsets = res._frames[0];
            int freeWidth = 130;
            int freeHeight = 187;
            // Increase clickable area
            int x = offsets._xOffset + node.getPaintX() - freeWidth / 5;
            int y = offsets._yOffset + node.getPaintY() - freeHeight / 3;
            graphics.enterElement(x, y, freeWidth, freeHeight);
            if (Pointer.isPointerPressedInsideCurrentElement())
            {
                addWaiterCommand(node);
            }
            graphics.exitElement();
        }
    }
    /// <summary>
    /// Career mode writes the day number, flies in a second line once careerShiftLimit of state
    /// time has passed, and after a further maxTicksPerLine + lineDelay a line for an upgrade or
    /// story day; other modes show string 138.
    /// </summary>
    internal static void paintLevelIntroScreen()
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.enterElement(52429280L);
        int timeElapsed = StateMachineSupport.getCurrentStateTimePassed();
        int canvasWidth = graphics.getWidth();
        int careerShiftLimit = DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS;
        int maxTicksPerLine = CAMERA_MIN_X;
        int lineDelay = 800;
        int generalMargin = 32;
        // at launch, career day, bonus display
        if (GameModes.isCareerMode())
        {
            int x = generalMargin;
            int y = generalMargin;
            int advanceY = FontSupport.getFontHeight(1);
            StringPrimitives.initStringBufferStrId(12);
            SpecialFunctions.expandTag(StringPrimitives.sb, 0
                    /* EXPAND CMD */, "");
            x += graphics.drawString(0, StringPrimitives.sb.ToString(), x, y,
                    20);
            StringPrimitives.initStringBufferInt(GameModes.getCareerModeDay() + 1);
            graphics.drawString(1, StringPrimitives.sb.ToString(), x, y,
                20);
            y += advanceY;
            if (timeElapsed > careerShiftLimit)
            {
                timeElapsed -= careerShiftLimit;
                // Each flying line moves x from margin - width to the margin: the sine argument
                // reaches 128, a quarter of the 512-unit turn used for angles here, when
                // movementPart hits maxTicksPerLine.
                int movementPart = timeElapsed > maxTicksPerLine ? maxTicksPerLine
                        : timeElapsed;
                // horz fly here
                x = generalMargin - canvasWidth
                        + MathFunctions.sin((movementPart << 7)
                                / maxTicksPerLine, canvasWidth);
                StringPrimitives.initStringBufferStrId(13);
                SpecialFunctions.expandTag(StringPrimitives.sb, 1
                        /* EXPAND CMD */, "");

                x += graphics.drawString(0, StringPrimitives.sb.ToString(), x, y,
                    20);
                StringPrimitives.initStringBufferInt(GameModes.getCurrentLevelProperty(3));
                graphics.drawString(1, StringPrimitives.sb.ToString(), x, y,
                    20);
                y += advanceY << 1;
                // show bonus
                if (timeElapsed > maxTicksPerLine + lineDelay)
                {
                    bool showUpgrade = GameModes.isUpgradeDay(GameModes.getCareerModeDay() + 1) && !NimbusRoot.Instance.hook_didGetAllUpgrades();
                    bool showStory = GameModes.isStoryDay(GameModes.getCareerModeDay() + 1);
                    if (showUpgrade
                            || showStory)
                    {
                        timeElapsed -= maxTicksPerLine + lineDelay;
                        movementPart = timeElapsed > maxTicksPerLine ? maxTicksPerLine : timeElapsed;
                        // horz fly here
                        x = generalMargin
                                - canvasWidth
                                + MathFunctions.sin((movementPart << 7)
                                        / maxTicksPerLine, canvasWidth);
                        StringPrimitives.initStringBufferStrId(20);
                        if (showUpgrade)
                        {
                            SpecialFunctions.expandTag(StringPrimitives.sb, 0
                                    /* SHOW_UPGRADE */, StringSupport.getString(21));
                        }
                        else if (showStory)
                        {
                            SpecialFunctions.expandTag(StringPrimitives.sb, 0
                                    /* SHOW_UPGRADE */, StringSupport.getString(22));
                        }
                        graphics.drawMultiLineString(x, y, canvasWidth - (generalMargin << 1),
                                graphics.getClipHeight() - generalMargin - y, 0, StringPrimitives.sb.ToString(),
                                20);
                    }
                }
            }
        }
        else
        {
            StringPrimitives.initStringBufferStrId(138);
            int extraSpace = 0;
            graphics.drawMultiLineString(
                    generalMargin,
                    generalMargin + extraSpace,
                    graphics.getClipWidth() - (generalMargin << 1),
                    /* width */
                    graphics.getClipHeight() - (generalMargin << 1), /* height */0,
                    StringPrimitives.sb.ToString(),
                    20);

        }
        graphics.exitElement();
    }
    internal static void paintLevelResultScreen()
    {
    }
    internal static void paintUpgradeMenuScreen()
    {
        // Draws the upgrade picker and help until a selection is made. Arrows appear only where a
        // move is possible and a release inside one moves the selection by one; releasing on the
        // centre text triggers VIEW.
        if (GameModes.upgradeMenuSelectionDone)
        {
            return;
        }
        NimbusGraphics graphics = LayoutSupport.graphics;
        int upgradeMenuY = 410;
        upgradeMenuY -= 23;
        graphics.enterElement(0, upgradeMenuY, 800, 70, 2);
        int selectedUpgrade = GameModes.upgradeMenuSelectedIndex;
        // maxUpgrades is the last valid index, so arrows show only with two or more upgrades.
        int maxUpgrades = GameUnlocks.getNumberOfAvailableUpgrades() - 1;
        int canvasWidth = graphics.getElementWidth();
        int canvasHeight = graphics.getElementHeight();
        int screenW = canvasWidth;
        if (UIPrimitives.softkeysOnRight())
        {
            screenW = 800;
        }
        int barH = 70;
        int upgradeMenuSpriteY = GamePrimitives.positive((canvasHeight - barH) >> 1);

        if (maxUpgrades > 0 && !GameModes.upgradeMenuSelectionDone)
        {
            if (selectedUpgrade > 0 && !GameModes.upgradeMenuSelectionDone)
            {
                graphics.enterRelativeElement(12, upgradeMenuSpriteY, 104, 60, 2);
                graphics.drawOutfit(154, 0, 0, Pointer.isPointerDownOrPressedInsideCurrentElement() ? 1 : 0);
                if (Pointer.isPointerReleasedInsideCurrentElement())
                {
                    GameModes.upgradeMenuMove(-1);
                }
                graphics.exitElement();
            }
            if (selectedUpgrade < maxUpgrades && !GameModes.upgradeMenuSelectionDone)
            {
                graphics.enterRelativeElement(canvasWidth - 12 - 95, upgradeMenuSpriteY, 95, 60, 2);
                graphics.drawOutfit(155, 0, 0, Pointer.isPointerDownOrPressedInsideCurrentElement() ? 1 : 0);
                if (Pointer.isPointerReleasedInsideCurrentElement())
                {
                    GameModes.upgradeMenuMove(1);
                }
                graphics.exitElement();
            }
        }

        // right margin that excludes softkeys
        graphics.enterRelativeElement(144, 0, screenW - 288, canvasHeight, 2);
        int index = GameModes.getCurrentlySelectedUpgrade();

        StringPrimitives.initStringBufferStrId(231);
        StringPrimitives.expandTagInt(StringPrimitives.sb, 0 /* CAREER_UPGRADE_SEL_NUM */, GameModes.upgradeMenuSelectedIndex + 1);
        StringPrimitives.expandTagInt(StringPrimitives.sb, 1 /* CAREER_UPGRADE_SEL_TOT */, GameUnlocks.getNumberOfAvailableUpgrades());
        SpecialFunctions.expandTag(StringPrimitives.sb, 2 /* CAREER_UPGRADE_SEL_UPG */, StringSupport.getString(206 + index));
        int highlight = Pointer.isPointerDownOrPressedInsideCurrentElement() ? 1 : 0;
        int elementWidth = graphics.getElementWidth();
        graphics.drawMultiLineString(0, 0, elementWidth, canvasHeight, highlight, StringPrimitives.sb.ToString(), 3);
        if (Pointer.isPointerReleasedInsideCurrentElement())
        {
            // Tapping the central text triggers VIEW.
            StateMachineSupport.trigger(CCommands.VIEW);
        }
        graphics.exitElement();
        graphics.exitElement();
        // draw help
        graphics.enterElement(LayoutSupport.defineElement(0, 0, graphics.getWidth(), 403));
        graphics.drawMultiLineString(0, 0, graphics.getWidth(), graphics.getHeight(), 1, StringSupport.getString(230), 33);
        graphics.exitElement();
    }
    internal static void paintGameSummaryScreen()
    {
        NimbusGraphics graphics = LayoutSupport.graphics;
        graphics.enterElement(52429280L);
        int timeElapsed = StateMachineSupport.getCurrentStateTimePassed();
        const int timePrintingIntro = 1500;
        const int timePrintingFallScore = 1000;
        const int timePrintingBonusKnob = 1000;
        const int timePrintingDays = 1000;
        const int timePrintingTotalScoreAndLevelScore = 1000;
        const int maxTicksPerLine = 200;
        const int y_score_factory = 1500;
        const int tap_for_results = 1500;
        int margin = 48;
        int x = margin;
        int y;
        y = margin;
        int maxHeight = FontSupport.getFontHeight(1);
        StringPrimitives.initStringBufferStrId(12);
        SpecialFunctions.expandTag(StringPrimitives.sb, 0/* EXPAND CMD */, string.Empty);
        x += graphics.drawString(0, StringPrimitives.sb.ToString(), x, y, 20);
        int printDayX = GameModes.getCareerModeDay();
        // Days below 16 print as a count out of 15; later days print the number alone.
        if (printDayX < 16)
        {
            StringPrimitives.initStringBufferStrId(14);
            StringPrimitives.expandTagInt(StringPrimitives.sb, 0, printDayX);
            StringPrimitives.expandTagInt(StringPrimitives.sb, 1, 15);
        }
        else
        {
            StringPrimitives.initStringBufferInt(printDayX);
        }
        graphics.drawString(1, StringPrimitives.sb.ToString(), x, y, 20);
        y += maxHeight;
        if (timeElapsed > timePrintingIntro)
        {
            timeElapsed -= timePrintingIntro;

            int resultLineIncrement = maxHeight;
            bool showAverage = true;
            bool showScore = timeElapsed > timePrintingFallScore;
            bool showAnnounceQA = false;
            bool showAnnounceMinigame = false;

            timeElapsed -= timePrintingFallScore;
            int score = Game.cantina.getLevelScore();
            // total starts without this level's score, so total plus score stays the same while
            // score drains: halfway through the drain, a score of 300 has moved 150.
            int total = GameModes.careerModeTotalScore - score;
            if (timeElapsed > timePrintingBonusKnob)
            {
                timeElapsed -= timePrintingBonusKnob;
                if (timeElapsed > timePrintingDays)
                {
                    timeElapsed -= timePrintingDays;
                    total += score;
                    score = 0;
                    if (timeElapsed > timePrintingTotalScoreAndLevelScore)
                    {
                        timeElapsed -= timePrintingTotalScoreAndLevelScore;

                        showAverage = false;
                        if (timeElapsed > maxTicksPerLine)
                        {
                            resultLineIncrement = 0;

                            if (timeElapsed > y_score_factory)
                            {
                                timeElapsed -= y_score_factory;

                                showAnnounceQA = true;
                                if (timeElapsed > tap_for_results)
                                {
                                    showAnnounceMinigame = true;
                                }
                            }
                        }
                        else
                        {
                            resultLineIncrement -= resultLineIncrement * timeElapsed / maxTicksPerLine;
                        }
                    }
                }
                else
                {
                    int advanced = score * timeElapsed / timePrintingDays;
                    // allow it to fall in total
                    total += advanced;
                    score -= advanced;
                }
            }
            if (showAverage)
            {
                StringPrimitives.initStringBufferStrId(15);
                SpecialFunctions.expandTag(StringPrimitives.sb, 0/* EXPAND CMD */, string.Empty);
                x = graphics.drawString(0, StringPrimitives.sb.ToString(), margin, y, 20);

                StringPrimitives.initStringBufferInt(score);
                graphics.drawString(1, StringPrimitives.sb.ToString(), margin + x, y, 20);
            }
            y += resultLineIncrement;
            if (showScore)
            {
                StringPrimitives.initStringBufferStrId(16);
                SpecialFunctions.expandTag(StringPrimitives.sb, 0, string.Empty);
                x = graphics.drawString(0, StringPrimitives.sb.ToString(), margin, y, 20);
                StringPrimitives.initStringBufferInt(total);
                graphics.drawString(1, StringPrimitives.sb.ToString(), margin + x, y, 20);
            }

            if (showAnnounceQA)
            {
                y += maxHeight << 1;
                StringPrimitives.initStringBufferStrId(17);
                SpecialFunctions.expandTag(StringPrimitives.sb, 0, string.Empty);
                x = graphics.drawString(0, StringPrimitives.sb.ToString(), margin, y, 20);

                StringPrimitives.initStringBufferInt(Game.dayCustomers);
                graphics.drawString(1, StringPrimitives.sb.ToString(), margin + x, y, 20);

            }
            if (showAnnounceMinigame)
            {
                y += maxHeight;
                StringPrimitives.initStringBufferStrId(18);
                SpecialFunctions.expandTag(StringPrimitives.sb, 0, string.Empty);
                x = graphics.drawString(0, StringPrimitives.sb.ToString(), margin, y, 20);

                StringPrimitives.initStringBufferInt(Game.dayDrinksServed);
                graphics.drawString(1, StringPrimitives.sb.ToString(), margin + x, y, 20);
            }
        }
        graphics.exitElement();
    }
    internal static void paintCareerResultsScreen()
    {
        // Centres the heading string and the career total score on the middle of the screen.
        NimbusGraphics graphics = LayoutSupport.graphics;
        int x = graphics.getWidth() >> 1;
        int y = graphics.getHeight() >> 1;

        graphics.drawString(0, StringSupport.getString(19), x, y, 33);

        StringPrimitives.sb.Length = 0;
        StringPrimitives.sb.Append(GameModes.careerModeTotalScore);
        graphics.drawString(1, StringPrimitives.sb.ToString(), x, y, 17);
    }
    internal static void paintLowCantinaHallBg(CantinaLayoutNode node, bool front)
    {
    }
    internal static void paintCorneredFillRect(NimbusGraphics g, int x, int y,
            int w, int h, int outfit, int frame, int corw)
    {
        // Fills the rectangle, then draws four corner pieces of size corw from consecutive frames:
        // top-left, top-right, bottom-right, bottom-left.
        g.fillRect(x, y, w, h);
        g.drawOutfit(outfit, x, y, frame);
        frame++;
        g.drawOutfit(outfit, x + w - corw, y, frame);
        frame++;
        g.drawOutfit(outfit, x + w - corw, y + h - corw, frame);
        frame++;
        g.drawOutfit(outfit, x, y + h - corw, frame);
    }
}
