/// <summary>
/// Runs the story slide shows and the career-end scene. Each story screen is a pair of ints in
/// STORY_SCREEN_DATA: an info word holding type, resource and start delay, and an offset word
/// holding pan start, pan end and pan duration. The enter hooks pick a story part and call
/// initStory. The state machine then paints through paintStory, steps with hook_nextStoryScreen,
/// and asks the other hooks whether the continue button, the skip option or more screens apply.
/// Painting and hooks share the static phase, timer and continue-button flag.
/// paintCareerEndAnimation draws a timed scene with fireworks and optional statistics, using a
/// small seeded generator that is reseeded every frame so the fireworks repeat exactly.
/// </summary>
internal abstract class UIStoryScreens : HighEndMenu
{
    internal const int STORY_SCREEN_PROLOGUE = 0;
    internal const int STORY_SCREEN_EPILOGUE = 1;
    internal const int STORY_SCREEN_STORY1 = 2;
    internal const int STORY_SCREEN_STORY2 = 3;
    internal const int TYPE_OUTFIT = 0;
    internal const int TYPE_TEXTBOX = 1;
    /// <summary>
    /// The parts occupy consecutive table ranges: prologue 0-11, STORY1 12-21, STORY2 22-37, and
    /// the remaining part 38-42.
    /// </summary>
    internal const int STORY_1_COUNT = 12;
    internal const int STORY_2_COUNT = 10;
    internal const int STORY_3_COUNT = 16;
    internal const int STORY_4_COUNT = 5;
    internal const int STORY_TOTAL_COUNT = 12 + 10 + 16 + 5;
    /// <summary>
    /// Two ints per screen, 43 screens in all, matching STORY_TOTAL_COUNT. In the info word, bits
    /// 10-12 hold the type, bits 0-8 the resource, and bits 24 and up the delay, which is
    /// multiplied by 100. The offset word holds four 6-bit fields (start X at bit 18, start Y at
    /// bit 12, end X at bit 6, end Y at bit 0) and the pan duration from bit 24, also multiplied by
    /// 100. A field f scales the half size difference by (f - 10) / 10, so 10 centres the axis, 0
    /// gives -1 times and 20 gives +1 times.
    /// </summary>
    internal static readonly int[] STORY_SCREEN_DATA = new int[]{
        1205, 2638480, // 0
        1206, 2638480, // 1
        251658402, 422068879, // 2
        150995107, 419472650, // 3
        150995108, 19399296, // 4
        150995109, 19440266, // 5
        150995110, 19440266, // 6
        100663463, 251700490, // 7
        150995112, 19440266, // 8
        150995113, 19440266, // 9
        1208, 2663050, // 10
        1209, 2663050, // 11

        1210, 0, // 12
        150995114, 424714250, // 13
        150995115, 422093450, // 14
        150995116, 419472650, // 15
        150995117, 19440266, // 16
        150995118, 19440266, // 17
        150995119, 338207370, // 18
        150995120, 19440266, // 19
        1211, 2663050, // 20
        1212, 2663050, // 21

        1213, 5283850, // 22
        150995121, 475045898, // 23
        201326770, 19440266, // 24
        150995123, 19440266, // 25
        67109044, 89169930, // 26
        150995125, 19440266, // 27
        150995126, 19440266, // 28
        100663479, 419472650, // 29
        150995128, 19440266, // 30
        150995129, 19440266, // 31
        117440698, 419472650, // 32
        150995131, 19440266, // 33
        150995132, 19440266, // 34
        1214, 2663050, // 35
        1215, 2663050, // 36
        1216, 2663050, // 37

        1217, 2663050, // 38
        189, 19440266, // 39
        190, 19440266, // 40
        1218, 2704000, // 41
        335544511, 673792640 }; // 42

    internal static readonly int[] STORY_SCREEN_DATA_SIMPLE = new int[]{
        1205, 0, // 0
        1206, 0, // 1
        150995113, 19440266, // 2
        1208, 0, // 3
        1209, 0, // 4
        1217, 0, // 5
        1218, 0 }; // 6

    internal static readonly int[] STORY_SCREEN_DATA_MINIMAL = new int[]{
        1205, 0, // 0
        1206, 0, // 1
        1208, 0, // 2
        1209, 0, // 3
        1217, 0, // 4
        1218, 0 }; // 5

    /// <summary>
    /// State shared by getSeededRandom and advanceSeededRandom; paintFireworks reseeds it on each
    /// call, so a given time always yields the same values.
    /// </summary>
    internal static int currentRandSeed = 0;

    /// <summary>
    /// Set by paintStory on each call: true when the painted screen or the next one is a text box.
    /// UIScreens' fade screens read it right afterwards.
    /// </summary>
    internal static bool dontFadeNextScreen = true;

    internal static bool storySkipped = false;
    internal static int lastFireWorkSfx1 = 0;
    internal static int lastFireWorkSfx2 = 0;
    internal static bool storyContinueButtonVisible = false;
    /// <summary>
    /// One of the STORY_SCREEN_* values, set by the enter hooks; any value other than 0, 2 or 3
    /// selects the last range, 38-42.
    /// </summary>
    internal static int storyScreenType;
    internal static int storyScreenPhase = 0;
    /// <summary>
    /// Global time at which the current outfit screen started; 0 means not started yet.
    /// hook_startCareerEndAnimation reuses it as the start time of the scene.
    /// </summary>
    internal static int storyScreenTimer;

    internal static int getStoryScreenCount()
    {
        if (storyScreenType == STORY_SCREEN_PROLOGUE)
        {
            return STORY_1_COUNT;
        }
        if (storyScreenType == STORY_SCREEN_STORY1)
        {
            return STORY_2_COUNT;
        }
        if (storyScreenType == STORY_SCREEN_STORY2)
        {
            return STORY_3_COUNT;
        }
        return STORY_4_COUNT;
    }

    /// <summary>
    /// The absolute table index is the part's first screen plus the phase; for example, STORY2
    /// phase 3 gives 12 + 10 + 3 = 25.
    /// </summary>
    internal static int getStoryScreenNum()
    {
        if (storyScreenType == STORY_SCREEN_PROLOGUE)
        {
            return storyScreenPhase;
        }
        if (storyScreenType == STORY_SCREEN_STORY1)
        {
            return STORY_1_COUNT + storyScreenPhase;
        }
        if (storyScreenType == STORY_SCREEN_STORY2)
        {
            return STORY_1_COUNT + STORY_2_COUNT + storyScreenPhase;
        }
        return STORY_1_COUNT + STORY_2_COUNT + STORY_3_COUNT + storyScreenPhase;
    }

    internal static int getStoryFirstScreen()
    {
        if (storyScreenType == STORY_SCREEN_PROLOGUE)
        {
            return 0;
        }
        if (storyScreenType == STORY_SCREEN_STORY1)
        {
            return STORY_1_COUNT;
        }
        if (storyScreenType == STORY_SCREEN_STORY2)
        {
            return STORY_1_COUNT + STORY_2_COUNT;
        }
        return STORY_1_COUNT + STORY_2_COUNT + STORY_3_COUNT;
    }

    internal static int[] getStoryScreenData()
    {
        return STORY_SCREEN_DATA;
    }

    public string getStoryText()
    {
        int[] storyScreenData = getStoryScreenData();
        // Only text box screens have text: their resource bits are a string id, while outfit
        // screens use those bits as an outfit id.
        int infoTemp = storyScreenData[getStoryScreenNum() * 2];
        int type = getTypeFromInfo(infoTemp);
        if (type == TYPE_TEXTBOX)
        {
            return StringSupport.getString(getResourceFromInfo(infoTemp));
        }
        else
        {
            return null;
        }
    }

    internal static int getTypeFromInfo(int info)
    {
        return ((info >> 10) & 0x7);
    }

    internal static int getResourceFromInfo(int info)
    {
        // Equals info & 0x1FF, so resources range from 0 to 511.
        return info & (info & 0x1FF);
    }

    internal static int getDelayFromInfo(int info)
    {
        // Arithmetic shift of the top 8 bits, sign included; callers multiply the result by 100.
        return ((info >> 24));
    }

    internal static void paintStory(bool ended)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        
        g.fillElement(0);
        int scr;

        // ended shows the last table screen, 42, instead of the current phase, with its pan
        // finished.
        if (ended)
        {
            scr = STORY_1_COUNT+STORY_2_COUNT+STORY_3_COUNT+STORY_4_COUNT-1;
        }
        else
        {
            scr = getStoryScreenNum();
        }

        int[] storyScreenData = getStoryScreenData();

        int infoTempCurrent = storyScreenData[scr * 2];
        int offsetTempCurrent = storyScreenData[scr * 2 + 1];
        int w = g.getElementWidth();
        int h = g.getElementHeight();
        int wHalf = (w >> 1);
        int hHalf = (h >> 1);
        // Cleared here and set again below if this screen or the next one is a text box.
        dontFadeNextScreen = false;
        int resource = -1;
        int infoTemp;
        int type;
        int i;

        // Lookahead at the next screen; when ended, index 42 itself is checked, since no screen
        // follows it.
        if ((ended ? STORY_TOTAL_COUNT - 1 : getStoryScreenNum() + 1) < STORY_TOTAL_COUNT)
        {
            infoTemp = storyScreenData[(ended ? STORY_TOTAL_COUNT - 1 : getStoryScreenNum() + 1) * 2];
            type = getTypeFromInfo(infoTemp);
            if (type == TYPE_TEXTBOX)
            {
                dontFadeNextScreen = true;
            }
        }

        // Finds the backdrop for a text screen by walking from five screens before the current one
        // forward, within the current part only. At or before the current screen, each outfit
        // overwrites resource, so the nearest earlier one wins. After the current screen, an
        // outfit is taken only if none was found yet, and the search stops there. For example,
        // outfits at current-3 and current+2 give current-3; with none before, current+2. The loop
        // also ends once the index leaves the part.
        for (i = -5; i < getStoryScreenCount(); i++)
        {
            int val = ended ? STORY_TOTAL_COUNT - 1 : getStoryScreenNum() + i;
            if (val >= getStoryFirstScreen() && val < getStoryFirstScreen() + getStoryScreenCount())
            {
                infoTemp = storyScreenData[val * 2];
                type = getTypeFromInfo(infoTemp);
                if (type == TYPE_OUTFIT)
                {
                    if (i <= 0 || resource == -1) resource = getResourceFromInfo(infoTemp);
                    if (i > 0) break;
                }
            }
            if (val >= (getStoryFirstScreen() + getStoryScreenCount())) break;
        }

        int typeCurrent = getTypeFromInfo(infoTempCurrent);
        if (typeCurrent == TYPE_TEXTBOX)
        {
            dontFadeNextScreen = true;

            // No outfit was found in the part, so a plain theme 0 background is painted instead.
            if (resource == -1)
            {
                UIElements.paintBackgroundAndTitle(0, null);
            }
            else
            {
                Outfit spaceOutfit = OutfitSupport.getOutfit(resource);
                int owPrev = spaceOutfit.getTileWidth();
                int ohPrev = spaceOutfit.getTileHeight();

                int xhalfDiffPrev = (owPrev >> 1) - wHalf;
                int yhalfDiffPrev = (ohPrev >> 1) - hHalf;

                int xAdjustPrev = 0;
                int yAdjustPrev = 0;
                if (owPrev > w)
                {
                    // The backdrop sits still at the text screen's own pan start fields rather
                    // than animating.
                    xAdjustPrev = ((xhalfDiffPrev * (((offsetTempCurrent >> 18) & 0x003F) - 10)) / 10);
                }
                if (ohPrev > h)
                {
                    yAdjustPrev = ((yhalfDiffPrev * (((offsetTempCurrent >> 12) & 0x003F) - 10)) / 10);
                }

                g.drawOutfit(resource, wHalf - xAdjustPrev, hHalf - yAdjustPrev);

                HighEndMenu.paintHighEndMenuBackground(true);
            }

            UITextBox.paintFullScreenTextBox(12);

            // Text screens show the continue button at once; refreshCommands runs only on the
            // change from hidden to shown.
            if (!storyContinueButtonVisible)
            {
                storyContinueButtonVisible = true;
                StateMachineSupport.refreshCommands();
            }
        }
        else if (typeCurrent == TYPE_OUTFIT)
        {
            int resCurrent = getResourceFromInfo(infoTempCurrent);
            Outfit spaceOutfit = OutfitSupport.getOutfit(resCurrent);
            int ow = spaceOutfit.getTileWidth();
            int oh = spaceOutfit.getTileHeight();
            int xhalfDiff = (ow >> 1) - wHalf;
            int yhalfDiff = (oh >> 1) - hHalf;
            // Set lazily on the first paint of each outfit screen; initStory and
            // hook_nextStoryScreen reset it to 0.
            if (storyScreenTimer == 0)
            {
                storyScreenTimer = StateMachineSupport.getGlobalTime();
            }

            int delay = getDelayFromInfo(infoTempCurrent) * 100;

            // Negative during the delay, which keeps both axes at their start positions.
            int panTime =
                StateMachineSupport.getGlobalTime() - storyScreenTimer - delay;
            int panX = 0;
            int panY = 0;
            int panStartX = 0;
            int panStartY = 0;
            int panEndX = 0;
            int panEndY = 0;
            // Pan duration, taken from the offset word's top bits and multiplied by 100.
            int endTime = (offsetTempCurrent >> 24) * 100;

            if (ended)
            {
                // Forces the end positions for the final still picture.
                panTime = endTime + 1;
            }

            // Each axis only pans when the picture is larger than the screen on that axis.
            if (ow > w)
            {
                panStartX = (xhalfDiff * (((offsetTempCurrent >> 18) & 0x003F) - 10)) / 10;
                panEndX = (xhalfDiff * (((offsetTempCurrent >> 6) & 0x003F) - 10)) / 10;
                if (panTime > endTime)
                {
                    panX = panEndX;
                }
                else if (panTime > 0 && panStartX != panEndX)
                {
                    // Between start and end, the eased offset from easeInAndOut is added to the
                    // start position; if start equals end, the axis stays where it is.
                    panX = panStartX + GamePrimitives.easeInAndOut(panTime, endTime, (panEndX - panStartX));
                }
                else
                {
                    panX = panStartX;
                }
            }
            if (oh > h)
            {
                panStartY = (yhalfDiff * (((offsetTempCurrent >> 12) & 0x003F) - 10)) / 10;
                panEndY = (yhalfDiff * (((offsetTempCurrent >> 0) & 0x003F) - 10)) / 10;
                if (panTime > endTime)
                {
                    panY = panEndY;
                }
                else if (panTime > 0 && panStartY != panEndY)
                {
                    // The vertical axis eases on panTime modulo endTime. If endTime is 0, this
                    // throws a divide-by-zero, unless an earlier branch is taken first.
                    panY = panStartY + GamePrimitives.easeInAndOut((panTime % endTime), endTime, (panEndY - panStartY));
                }
                else
                {
                    panY = panStartY;
                }
            }

            // An axis no larger than the screen keeps both pan and end at 0, so it counts as
            // finished; the button appears once both axes have reached their ends.
            if (panX == panEndX && panY == panEndY && !storyContinueButtonVisible)
            {
                storyContinueButtonVisible = true;
                StateMachineSupport.refreshCommands();
            }

            g.drawOutfit(resCurrent, wHalf - panX, hHalf - panY);
            // Outfit 162 gets string 183 drawn over it. mod moves the text by an extra two thirds
            // of the vertical pan, so after panY grows by 30 the picture moves up 30 and the text
            // moves up 50.
            if (resCurrent == 162)
            {
                int mod = ((panStartY - panY) * 2) / 3;
                g.drawString(0, StringSupport.getString(183), wHalf, hHalf - panY - oh / 4 + mod, 17);
            }
        }
    }

    public sealed override void hook_nextStoryScreen()
    {
        // The new phase must stay below getStoryScreenCount(), so callers check
        // hook_moreStoryScreenToCome first; past the last screen of the last part, the index would
        // leave the table.
        storyScreenPhase++;
        storyScreenTimer = 0;
        int[] storyScreenData = getStoryScreenData();
        int infoTempCurrent = storyScreenData[getStoryScreenNum() * 2];
        int typeCurrent = getTypeFromInfo(infoTempCurrent);
        // Text screens keep the button state, since paintStory turns the button on for them
        // anyway; outfit screens hide it until their pan ends.
        if (typeCurrent != TYPE_TEXTBOX)
        {
            storyContinueButtonVisible = false;
        }
    }

    public sealed override void hook_skipStory()
    {
        storySkipped = true;
    }

    public sealed override bool hook_isStoryContinueButtonVisible()
    {
        return storyContinueButtonVisible;
    }

    public sealed override bool hook_shouldShowStorySkip()
    {
        // Skip is offered on every screen except the last one of the part.
        if (storyScreenPhase < getStoryScreenCount() - 1)
        {
            return true;
        }
        return false;
    }

    public sealed override bool hook_moreStoryScreenToCome()
    {
        // False after a skip or on the last screen, which ends the part.
        if (!storySkipped && ((storyScreenPhase + 1) < getStoryScreenCount()))
        {
            return true;
        }
        return false;
    }

    internal static void paintStoryScreen()
    {
        paintStory(false);
    }

    /// <summary>
    /// Resets the per-part state; the enter hooks call this after setting storyScreenType.
    /// </summary>
    internal static void initStory()
    {
        storyScreenTimer = 0;
        storyScreenPhase = 0;
        storySkipped = false;
        storyContinueButtonVisible = false;
    }

    public sealed override bool hook_isStoryEpilogue()
    {
        return storyScreenType == STORY_SCREEN_EPILOGUE;
    }

    public sealed override bool hook_isStoryInterlude()
    {
        return (storyScreenType == STORY_SCREEN_STORY2 || storyScreenType == STORY_SCREEN_STORY1);
    }

    public sealed override bool hook_isStoryPrologue()
    {
        return (storyScreenType == STORY_SCREEN_PROLOGUE);
    }

    public override string getTextForState_ShowStory()
    {
        return getStoryText();
    }

    public override string getTextForState_StoryFade()
    {
        return getStoryText();
    }

    public sealed override void hook_prologueEnter()
    {
        storyScreenType = STORY_SCREEN_PROLOGUE;
        initStory();
        SoundSupport.playMusic(42, 100, 2000);
    }

    public sealed override void hook_storyEnter()
    {
        // hook_isLastDay decides the interlude: the last day uses STORY2, any other day STORY1.
        storyScreenType = hook_isLastDay() ? STORY_SCREEN_STORY2 : STORY_SCREEN_STORY1;
        initStory();
        SoundSupport.playMusic(42, 100, 2000);
    }

    public sealed override void hook_epilogueEnter()
    {
        storyScreenType = STORY_SCREEN_EPILOGUE;
        initStory();
        SoundSupport.playMusic(43, 100, 2000);
    }

    internal static void paintFireworks(NimbusGraphics g, int time)
    {
        int era = 0;
        int pos = 0;
        int ex = 0;
        int ey = 0;
        int colorIndex = 0;

        // Time is divided by 8, and each era covers 256 of those units. The era number seeds the
        // generator, so every frame within one era redraws the same firework.
        time = time >> 3;
        era = 14050 + (time >> 8);
        setRandomSeed(era);
        int cw = g.getWidth();
        int ch = g.getHeight();
        int fireworkSize = 144;
        // t is a launch offset from 0 to 1023 within the era. pos = (time & 255) * 8 - t, and the
        // blast is drawn while 0 < pos <= 1024; for example, t = 300 at time & 255 = 100 gives pos
        // 500.
        int t = getSeededRandom() >> 3 & 1023; // 1
        pos = ((time & 255) << 3) - t; // 2
        if (pos > 0 && pos <= 1024)
        {
            // The sound plays once per era: the first frame stores the era, and later frames in
            // that era find it no longer greater.
            if (lastFireWorkSfx1 < era)
            {
                Audio.playFireworksEffect();
                lastFireWorkSfx1 = era;
            }
            int fireworksMaxHeight = ch >> 1;
            // The draws are nonnegative after masking and shifting, so x falls in [72, cw - 72)
            // and y in [72, ch/2 - 72); this requires cw and ch/2 to be larger than 144.
            ex = (getSeededRandom() >> 3) % (cw - fireworkSize) + (fireworkSize >> 1); // 3
            ey = (getSeededRandom() >> 3) % (fireworksMaxHeight - fireworkSize) + (fireworkSize >> 1); // 4
            colorIndex = getSeededRandom() >> 4 & 3; // 5


            if (pos < CAMERA_SMOOTH_MAX)
            {
                paintFireworkBg(g, pos, CColors.FIREWORK_COLORS[colorIndex], cw, ch);
            }

            paintFireworkBlast(g, ex, ey, fireworkSize, colorIndex, pos);
        }


        // A second firework starts after scaled time 128. Adding 128 shifts its eras by half a
        // cycle from the first, and its own seed base and sound counter keep it independent.
        if (time > 128)
        {
            time += 128;
            era = 1159772 + (time >> 8);
            setRandomSeed(era);
            t = getSeededRandom() >> 3 & 1023;
            pos = ((time & 255) << 3) - t;

            if (pos > 0 && pos <= 1024)
            {
                if (lastFireWorkSfx2 < era)
                {
                    Audio.playFireworksEffect2();
                    lastFireWorkSfx2 = era;
                }
                ex = (getSeededRandom() >> 3) % (cw - fireworkSize) + (fireworkSize >> 1);
                ey = (getSeededRandom() >> 3) % ((ch >> 1) - fireworkSize) + (fireworkSize >> 1);
                colorIndex = ((getSeededRandom() >> 4) & 3);

                if (pos < CAMERA_SMOOTH_MAX)
                {
                    paintFireworkBg(g, pos, CColors.FIREWORK_COLORS[colorIndex], cw, ch);
                }

                paintFireworkBlast(g, ex, ey, fireworkSize, colorIndex, pos);
            }
        }
    }

    internal static void paintFireworkBg(NimbusGraphics g, int pos, int color, int cw, int ch)
    {
        int effectPos;
        // The alpha rises with pos up to 128 and then follows CAMERA_SMOOTH_MAX - pos; it is
        // placed in the top byte of the ARGB color.
        if (pos > 128) effectPos = CAMERA_SMOOTH_MAX - pos;
        else effectPos = pos;
        g.setARGBColor(color | (effectPos << 24));
        g.fillRect(0, 0, cw, ch);
    }

    public sealed override void hook_startCareerEndAnimation()
    {
        // -1 is below every era value, so the first era of each firework plays its sound.
        lastFireWorkSfx1 = -1;
        lastFireWorkSfx2 = -1;
        storyScreenTimer = StateMachineSupport.getGlobalTime();
        SoundSupport.stopAllSounds();
        SoundSupport.playMusic(38, 100, 2000);
    }

    internal static void paintCareerEndAnimation(bool hold, bool triggerComplete, bool drawStats)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        int deathStarXOffset = 48;
        // The scene clock is storyScreenTimer offset by DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS; hold
        // freezes it at 0.
        int end_animation_time = DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS;
        int camera_appear_time = 4000;
        int fireworks_appear_time = 3000;
        int stats_appear_delay = 500;
        int stat_move_time = CAMERA_MIN_X;
        int stat_appear_delay = 200;
        int stat_count = 6;
        int dTemp;

        int cw = g.getWidth();
        int ch = g.getHeight();

        if (!hold)
        {
            dTemp = StateMachineSupport.getGlobalTime() - end_animation_time - storyScreenTimer;
        }
        else
        {
            dTemp = 0;
        }

        int deathStarSkeletonYOffset = 360;
        int asteroidXOffset = 120;
        int sinY = 360;
        int deathStarFullOffsetHeight = 360 + 240;
        int deathStarHeight = ch;

        // Before the clock reaches 0, the anchor y stays at ch; then it eases up by 600 over
        // camera_appear_time and stays there, moving every layer drawn relative to it.
        if (dTemp >= 0)
        {
            if (dTemp < camera_appear_time)
            {
                deathStarHeight += GamePrimitives.easeInAndOut(dTemp, camera_appear_time, deathStarFullOffsetHeight);
            }
            else
            {
                deathStarHeight += deathStarFullOffsetHeight;
            }
        }

        // Tiles are drawn from the right edge leftward; the extra 194 tiles are added only on
        // screens wider than 800.
        g.drawOutfit(192, cw, deathStarHeight);
        if (cw > 800)
        {
            int step = 80;
            for (int xTemp = cw - 800; xTemp > -step; xTemp -= step)
            {
                g.drawOutfit(194, xTemp, deathStarHeight);
            }
        }

        deathStarHeight -= deathStarSkeletonYOffset;
        for (int xTemp = cw; xTemp > -asteroidXOffset; xTemp -= asteroidXOffset)
        {
            g.drawOutfit(193, xTemp, deathStarHeight);
        }

        // Any gap above the layer at deathStarHeight - sinY is filled with a flat color.
        if (deathStarHeight - sinY > 0)
        {
            g.setColor(0x4D50D4);
            g.fillRect(0, 0, cw, deathStarHeight - sinY);
        }

        deathStarHeight -= (sinY * 2 / 3) + ch;
        int tieXOffset = 569;
        g.drawOutfit(91, 0, deathStarHeight);
        for (int i = tieXOffset; i < cw; i += 72)
        {
            g.drawOutfit(90, i, deathStarHeight);
        }

        // Fireworks start 3000 after the clock reaches 0, with their own clock starting at 0.
        if (dTemp > fireworks_appear_time)
        {
            paintFireworks(g, dTemp - fireworks_appear_time);
        }

        if (dTemp > (camera_appear_time + stats_appear_delay))
        {
            if (drawStats)
            {
                // Each statistic line starts stat_move_time + stat_appear_delay after the previous
                // one. It begins cw to the left of x 48, follows a sine curve toward x 48 during
                // CAMERA_MIN_X, and then rests at 48.
                dTemp -= camera_appear_time + stats_appear_delay;
                int i;
                int fh = FontSupport.getFontHeight(1);
                int yTemp = deathStarXOffset;

                for (i = 0; i < stat_count; i++)
                {
                    if (dTemp >= 0)
                    {
                        int xTemp;
                        if (dTemp >= stat_move_time)
                        {
                            xTemp = deathStarXOffset;
                        }
                        else
                        {
                            xTemp = deathStarXOffset - cw + MathFunctions.sin((dTemp << 7) / stat_move_time, cw);
                        }
                        StringPrimitives.initStringBufferStrId(23 + i);
                        SpecialFunctions.expandTag(StringPrimitives.sb, 0, string.Empty);
                        xTemp += g.drawString(0, StringPrimitives.sb.ToString(), xTemp, yTemp, 20);
                        StringPrimitives.initStringBufferInt(GameModes.getCareerStatistic(i));
                        g.drawString(1, StringPrimitives.sb.ToString(), xTemp, yTemp, 20);
                        yTemp += fh;
                    }
                    dTemp -= stat_move_time + stat_appear_delay;
                }
                // dTemp is positive only after the last line's whole slot has passed.
                if (triggerComplete && dTemp > 0)
                {
                    StateMachineSupport.trigger(77);
                }
            }
        }
    }

    /// <summary>
    /// The only caller shown here that passes drawStats as true.
    /// </summary>
    internal static void paintCareerEndStatistics()
    {
        NimbusGraphics g = LayoutSupport.graphics;
        paintCareerEndAnimation(false, false, true);
    }

    internal static void paintFireworkBlast(NimbusGraphics g, int x, int y, int size, int color, int pos)
    {
        if (pos < CAMERA_SMOOTH_MAX)
        {
            // As pos approaches CAMERA_SMOOTH_MAX, the flash shrinks from 97 to 1 pixel and its
            // alpha falls from 238 to 119.
            int bc = 1 + ((CAMERA_SMOOTH_MAX - pos) * 96 / CAMERA_SMOOTH_MAX);
            int ba = 119 + ((CAMERA_SMOOTH_MAX - pos) * 119 / CAMERA_SMOOTH_MAX);
            g.setARGBColor((ba << 24) | 0xFFFFFF);
            g.fillEllipse(x - (bc >> 1), y - (bc >> 1), bc, bc);
        }

        // Sixteen particles, each with up to 255 units of start jitter. They drift down by pos *
        // 48 / 768, and after time 512 they blink, showing only while bit 5 of time is 0.
        for (int i = 15; i >= 0; i--)
        {
            int time = pos + (getSeededRandom() & 255);
            if (time > 0 && time < 768)
            {
                int angle = getSeededRandom() >> 4;
                int yDist = MathFunctions.sin(MathFunctions.min(time * 128 / 768, 128), (size + (getSeededRandom() & 7)));
                int xTemp = MathFunctions.sin(angle, yDist) + x;
                int yTemp = MathFunctions.cos(angle, yDist) + y + pos * 48 / 768;

                if (time < 512 || ((time >> 5) & 1) == 0)
                {
                    g.drawOutfit(195, xTemp, yTemp, color);
                }
            }
            else
            {
                // A visible particle draws three random values; the time draw plus these two
                // advances also make three, so later particles get the same values on every frame.
                advanceSeededRandom();
                advanceSeededRandom();
            }
        }
    }

    internal static void setRandomSeed(int seed)
    {
        currentRandSeed = seed;
    }

    internal static int getSeededRandom()
    {
        currentRandSeed = currentRandSeed + 138805;
        currentRandSeed = currentRandSeed ^ 913476322;

        // Masked to a nonnegative int; the add and multiply rely on unchecked 32-bit wraparound.
        return ((currentRandSeed * 612124363 + 11) & int.MaxValue);
    }

    /// <summary>
    /// Moves the state exactly as getSeededRandom does, without computing a result.
    /// </summary>
    internal static void advanceSeededRandom()
    {
        currentRandSeed = currentRandSeed + 138805;
        currentRandSeed = currentRandSeed ^ 913476322;
    }
}
