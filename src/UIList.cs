/*
 * Builds, measures and paints the menu lists that the state machine's list screens show, and
 * tracks list selection changes and multi-page view paging. Populate methods fill the shared list
 * component once, only while it is empty. Each screen's paint and height hooks forward to shared
 * helpers with a list type from 0 to 3, which picks a row of element ids in listItemElements.
 * paintListBox positions the whole list, draws the scroll arrows, paints the items and then
 * compares the selection with the last one to play a move effect. initUIList must run before any
 * element getter, since listItemElements stays null until then.
 */
using System;

internal abstract class UIList : UITextBox
{
    /// <summary>
    /// Page and entry counts; getSectionPageCount and the tick hooks repeat the same numbers (2, 5,
    /// 11, and 15 as HELP_CHAPTER_COUNT + 10), so changing one means changing the matching literal
    /// as well.
    /// </summary>
    internal const int GAME_MODE_COUNT = 3;
    internal const int HELP_CHAPTER_COUNT = 5;
    internal const int ABOUT_VIEW_COUNT = 2;
    internal const int MEETTHECAST_VIEW_COUNT = 11;
    /// <summary>
    /// Column indices into each row of listItemElements; setListItemElements takes its arguments in
    /// this same order.
    /// </summary>
    internal const int LIST_ELEMENT_BOX = 0;
    internal const int LIST_ELEMENT_BG = 1;
    internal const int LIST_ELEMENT_ITEMS = 2;
    internal const int LIST_ELEMENT_ITEM = 3;
    internal const int LIST_ELEMENT_ITEM_MULTILINE = 4;
    internal const int LIST_ELEMENT_ITEM_CONTENT = 5;
    internal const int LIST_ELEMENT_ITEM_CONTENT_MULTILINE = 6;
    internal const int LIST_ELEMENT_UP = 7;
    internal const int LIST_ELEMENT_RIGHT = 8;
    internal const int LIST_ELEMENT_DOWN = 9;
    internal const int LIST_ELEMENT_LEFT = 10;
    internal const int LIST_ELEMENT_ICON_LEFT = 11;
    internal const int LIST_ELEMENT_ICON_MULTILINE = 12;
    internal const int LIST_ELEMENT_BUTTON = 13;
    internal const int LIST_ELEMENT_BUTTON_MULTILINE = 14;
    internal const int LIST_ELEMENT_ICON_RIGHT = 15;
    internal const int LIST_ELEMENT_ICON_RIGHT_MULTILINE = 16;
    internal const int LIST_ELEMENT_SCROLL_INDICATOR = 17;
    /// <summary>
    /// Row length; initUIList allocates every row with exactly this many (18) entries.
    /// </summary>
    internal const int LIST_ELEMENT_COUNT_PER_TYPE = 18;
    /// <summary>
    /// List type of the full-size list in the middle of the screen (listItemElements row 2).
    /// </summary>
    internal const int LIST_ITEM_LOCATION_MIDDLE = 2;
    /// <summary>
    /// Same values as the action argument that the item painters pass to paintSliderArrow for the
    /// left (-1) and right (+1) arrows.
    /// </summary>
    internal const int DECREMENT_VOLUME = -1;
    internal const int INCREMENT_VOLUME = 1;

    /// <summary>
    /// Fills the shared list only while it has no items, so calling this again on a later frame or
    /// revisit does not add duplicates.
    /// </summary>
    public override void populateListForState_LanguageSelection()
    {
        List list = StateMachineSupport.getListComponent();

        if (list.getItemCount() == 0)
        {
            int languageCount = getLanguageCount();
            String[] supportedLanguages = getSupportedLanguages();
            for (int i = 0; i < languageCount; i++)
            {
                // The item id equals the loop index, so id i matches entry i of
                // getSupportedLanguages.
                list.addItem(i, 0, -128, supportedLanguages[i]);
            }
        }
    }

    /// <summary>
    /// Platform language items use list type 0, the same row as the main menu.
    /// </summary>
    public override void paintListItem_PlatformLanguage(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 0, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_PlatformLanguage(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(0, type, label, selected);
    }

    public override void paintListForwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled)
    {
        // Direction 4 is the forward arrow and 1 the backward arrow, the same values paintListBox
        // uses for the down and up arrows.
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    /// <summary>
    /// The language menu shows the same entries as the first-run language selection.
    /// </summary>
    public override void populateListForState_LanguageMenu()
    {
        populateListForState_LanguageSelection();
    }

    public override void paintListItem_LanguageList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 2, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_LanguageList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(2, type, label, selected);
    }

    public override void paintListForwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    public override void populateListForState_GameModeMenu()
    {
        List list = StateMachineSupport.getListComponent();

        if (list.getItemCount() == 0)
        {
            // One item per game mode, labelled by GameModes; ids run 0 to GAME_MODE_COUNT - 1.
            for (int i = 0, count = GAME_MODE_COUNT; i < count; i++)
            {
                list.addItem(i, 0, -128, GameModes.getGameModeLabel(i));
            }
        }
    }

    public override void populateListForState_HelpMenu()
    {
        List list = StateMachineSupport.getListComponent();
        if (list.getItemCount() == 0)
        {
            for (int i = 0, count = HELP_CHAPTER_COUNT; i < count; i++)
            {
                // Chapter labels are read from consecutive string ids, 104 for chapter 0 up to 108
                // for chapter 4.
                list.addItem(i, 0, -128, StringSupport.getString(104 + i));
            }
        }
    }

    /// <summary>
    /// Experiences items use list type 3; unlike the other hooks here these are declared virtual
    /// rather than overriding.
    /// </summary>
    public virtual void paintListItem_ExperiencesList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 3, id, type, cmd, (String)data, selected);
    }

    public virtual int getListItemHeight_ExperiencesList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(3, type, label, selected);
    }

    public virtual void paintListForwardArrow_ExperiencesList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public virtual void paintListBackwardArrow_ExperiencesList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    public override void paintListItem_HelpList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 2, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_HelpList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(2, type, label, selected);
    }

    public override void paintListForwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    /// <summary>
    /// Game mode items use list type 1; help, options, pause and language lists use type 2; main
    /// menu and platform language use type 0.
    /// </summary>
    public override void paintListItem_GameModeList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 1, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_GameModeList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(1, type, label, selected);
    }

    public override void paintListForwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    public override void paintListItem_OptionsList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 2, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_OptionsList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(2, type, label, selected);
    }

    public override void paintListForwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    public override void paintListItem_PauseList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 2, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_PauseList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(2, type, label, selected);
    }

    public override void paintListForwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    public override void paintListItem_MainMenuList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected)
    {
        paintListItem(g, 0, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_MainMenuList(int id, int type, int cmd, Object data, bool selected)
    {
        String label = formatListLabelForPaint(cmd, (String)data, selected);
        return getListItemHeight(0, type, label, selected);
    }

    public override void paintListForwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 4);
    }

    public override void paintListBackwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled)
    {
        UIPrimitives.drawListScrollArrow(active, disabled, 1);
    }

    /// <summary>
    /// Type 2 is LIST_ITEM_LOCATION_MIDDLE, painted with no extra vertical shift.
    /// </summary>
    internal static void paintFullSizeListBox(int theme)
    {
        paintListBox(theme, 2, 0);
    }

    internal static void paintTopListBox(int theme)
    {
        // Top and bottom boxes share list type 3 and differ only in their starting y shift, -163
        // for the top one.
        paintListBox(theme, 3, -163);
    }

    internal static void paintBottomListBox(int theme)
    {
        paintListBox(theme, 3, 0);
    }

    /// <summary>
    /// Computes the vertical offset of the items, stores it in listItemsOffset for the item
    /// painters, draws arrows and items, then updates the selection-change state.
    /// </summary>
    internal static void paintListBox(int theme, int listType, int yOffset)
    {
        // Refreshed first so the xOffset read below and in paintListItemNormal uses the current
        // value.
        UIScreens.determineGlobalXOffset();
        NimbusGraphics g = LayoutSupport.graphics;

        List list = StateMachineSupport.getListComponent();
        // Only types 2 and 3 follow the global horizontal offset; types 0 and 1 stay at x 0.
        int xOffset = listType > 1 ? UIScreens.globalXOffset : 0;
        long itemsElement = getListElement_Items(listType);
        // Empty space left in the items element when the list is shorter than it, clamped at 0
        // when the list is taller.
        int overflow = MathFunctions.max(0, LayoutSupport.elementHeight(itemsElement) - list.getTotalPixels());
        // A quarter of the spare space moves the list down; type 0 adds a second quarter, which
        // centres it. Example: element height 400, list 240 px gives overflow 160, so yOffset
        // grows by 40, or by 80 for type 0.
        yOffset += overflow >> 2;

        if (listType == 0)
        {
            yOffset += overflow >> 2;
        }

        // Must be set before list.paint, because the item painters read it while the list paints.
        listItemsOffset = yOffset;

        // Paint background and possibly scroll arrows.
        paintListBoxBackground(listType, theme);

        // Each arrow is drawn only when the list can scroll in that direction, inside its own
        // element for the list type.
        if (list.canScrollBackward())
        {
            g.enterElement(getListElement_Up(listType), 2);
            UIPrimitives.drawListScrollArrow(false, false, 1);
            g.exitElement();
        }

        if (list.canScrollForward())
        {
            g.enterElement(getListElement_Down(listType), 2);
            UIPrimitives.drawListScrollArrow(false, false, 4);
            g.exitElement();
        }

        list.paint(g, xOffset, yOffset);

        // Detect if new list item got selected and play effect accordingly...
        listSelectionChangeHandled();
    }

    internal static void paintListBoxBackground(int listType, int theme)
    {
    }

    /// <summary>
    /// Draws one volume arrow centred in its element and, when the pointer resolution reports bit
    /// 2, adjusts the volume of item itemId by action (-1 or +1).
    /// </summary>
    internal static void paintSliderArrow(int itemId, long element, int arrowDirection, int action)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement(element, 1);
        int actions = PointerActionsSupport.resolvePointerActions(element, element, false, true, true, false);
        if (0 != (actions & 2))
        {
            Options.adjustVolume(itemId, action);
            // Clears pointer input after an adjustment is applied.
            PointerSupport.resetPointerInput();
        }
        // Half the element width and height place the arrow outfit at the element centre.
        g.drawOutfit(arrowDirection, g.getElementWidth() >> 1, g.getElementHeight() >> 1);
        g.exitElement();
    }

    /// <summary>
    /// Every list hook paints through the high-end variant.
    /// </summary>
    internal static void paintListItem(NimbusGraphics g, int listType, int id, int type, int cmd, String label, bool selected)
    {
        paintListItemHighEnd(g, listType, id, type, cmd, label, selected);
    }

    /// <summary>
    /// Draws a selection highlight behind the text, then the label as one line or wrapped, then
    /// volume arrows for audio items.
    /// </summary>
    internal static void paintListItemNormal(NimbusGraphics g, int listType, int id, int type, int cmd, String label, bool selected)
    {
        label = formatListLabelForPaint(cmd, label, selected);

        int font = getListItemFont(listType, type, selected);
        // A null label is never multiline; otherwise the label's width decides, which in turn
        // picks the multiline item and content elements.
        bool multiline = label == null ? false : isMultiLineElement(listType, type, label, selected);
        long element = getListElement_Item(listType, multiline);
        bool audioItem = isAudioListItem(cmd);
        bool selectedItem = selected;

        int xOffset = listType > 1 ? UIScreens.globalXOffset : 0;
        long content = getListElement_ItemContent(listType, multiline, selected);
        // Shifts the content element to where the list is currently painting this item.
        long element_inner = resolveInnerListElement(element, content, listItemsOffset);
        int outfit, minX, updated_minX, maxX, midX;

        // Paint outfit if item is selected. What outfit to use is context dependant.
        if (selectedItem)
        {
            outfit = -1;
            minX = 0;
            if (listType == 3)
            {
                outfit = multiline ? -1 : -1;
            }
            else
            {
                outfit = multiline ? -1 : -1;
            }
            // Highlight geometry is measured from the item's left edge including the horizontal
            // list offset.
            midX = LayoutSupport.elementX(element_inner) + xOffset;
            int stringWidth = FontSupport.stringWidth(font, label);
            if (outfit >= 0 && OutfitSupport.getOutfit(outfit).isCurrentlyLoaded())
            {
                maxX = g.getElementWidth();
                updated_minX = MathFunctions.min((stringWidth + midX) + 48, maxX) - OutfitSupport.getOutfit(outfit).getTileWidth();
                g.enterRelativeElement(0, minX, g.getElementWidth(), g.getElementHeight(), 0);
                if (updated_minX > 0)
                {
                    g.drawOutfit(outfit, -1, 0);
                }
                g.drawOutfit(outfit, updated_minX, 0);
                g.exitElement();
            }
            else
            {
                // The fallback highlight spans from the left edge to 24 px past the end of the
                // text.
                g.enterRelativeElement(0, 0, (midX + stringWidth) + 24, g.getElementHeight(), 2);
                g.fillElement(0x821A09);
                g.exitElement();
            }
        }

        // Paint list item and possible volume ctrl arrows.
        g.enterElement(element_inner, xOffset, 0, 2);
        int w = g.getElementWidth();
        int h = g.getElementHeight();

        int baselineGravity = 6;
        int singleLineX = 0;
        int singleLineY = 0;

        // All valid types currently start single-line text at x 0, vertically centred; any other
        // type hits the debug failure.
        switch (listType)
        {
            case 0:
                singleLineX = 0;
                singleLineY = h >> 1;
                break;
            case 1:
                singleLineX = 0;
                singleLineY = h >> 1;
                break;
            case 2:
            case 3:
                singleLineX = 0;
                singleLineY = h >> 1;
                break;
            default:
                Debug.DBG_FAIL("Invalid list type");
                break;
        }

        // Wrapped text fills the whole inner element with 6 px line spacing.
        if (multiline)
        {
            int lineSpacing = 6;

            FormattedString.drawMultiLineString(g, 0, 0, g.getElementWidth(), g.getElementHeight(), font, label, lineSpacing);
        }
        else
        {
            g.drawString(font, label, singleLineX, singleLineY, baselineGravity);
        }

        g.exitElement();

        // Audio items get a left arrow (outfit 18, action -1) and a right arrow (outfit 19, action
        // +1), each shown only when Options says that direction can still change.
        if (audioItem)
        {
            if (Options.canAdjustVolumeLeft(cmd))
            {
                paintSliderArrow(id, resolveInnerListElement(element, getListElement_Icon(listType, multiline), listItemsOffset), 18, -1);
            }
            if (Options.canAdjustVolumeRight(cmd))
            {
                paintSliderArrow(id, resolveInnerListElement(element, getListElement_IconRight(listType, multiline), listItemsOffset), 19, 1);
            }
        }
    }

    /// <summary>
    /// Scans outfits 145 to 152 in id order and returns the first one wider than the text plus 48
    /// px padding. Example: text 100 px needs a width above 148; if 145 is 120 wide and 146 is 180,
    /// the result is 146.
    /// </summary>
    internal static int getRightButtonBgOutfit(int textWidth)
    {
        int minOutfit = 145;
        int padding = 48;

        for (int i = 0; i < 8; i++)
        {
            int bgId = minOutfit + i;
            int bgWidth = OutfitSupport.getOutfit(bgId)._width;
            if (textWidth + padding < bgWidth)
            {
                return bgId;
            }
        }

        // 152 is the last id in the scanned range (145 + 7), used when no outfit is wide enough.
        return 152; // max.
    }

    /// <summary>
    /// Paints an item with a per-item background outfit behind the text; the clip and both entered
    /// elements must be restored in reverse order before the volume arrows are drawn.
    /// </summary>
    internal static void paintListItemHighEnd(NimbusGraphics g, int listType, int id, int type, int cmd, String label, bool selected)
    {
        label = formatListLabelForPaint(cmd, label, selected);

        int font = getListItemFont(listType, type, selected);
        bool multiline = label == null ? false : isMultiLineElement(listType, type, label, selected);
        long element = getListElement_Item(listType, multiline);
        bool audioItem = isAudioListItem(cmd);
        bool selectedItem = selected;
        int xOffset = 0;
        long content = getListElement_ItemContent(listType, multiline, selected);
        long element_inner = resolveInnerListElement(element, content, listItemsOffset);

        g.saveClip();
        // Outer element entered before the item element; it is exited again after the text and
        // background.
        g.enterElement(52429280L, 0, 0, 1);
        g.enterElement(element_inner, xOffset, 0, 2);
        int w = g.getElementWidth();
        int h = g.getElementHeight();
        int lineSpacing = 6;
        int singleLineX = 0;
        int singleLineY = 0;

        switch (listType)
        {
            case 0:
            case 1:
                // Types 0 and 1 right-align near the edge: x = w - 48 plus (id*12) % 24, which
                // alternates 0 and 12. Example: id 1 gives w - 36, id 2 gives w - 48.
                singleLineY = h >> 1;
                lineSpacing = 10;
                singleLineX = w;
                singleLineX -= 48;
                singleLineX += ((id * 48 >> 2) % 24);
                break;

            case 2:
            case 3:
                {
                    // Help, pause and pause-volume screens place text near the right edge with the
                    // alternating shift subtracted; other screens start 96 px left of the centre
                    // with the shift added.
                    if (StateMachineSupport.getCurrentState() == CStates.HELP_MENU || StateMachineSupport.getCurrentState() == CStates.PAUSE_MENU || StateMachineSupport.getCurrentState() == CStates.VOLUME_CHANGE_PAUSE)
                    {
                        lineSpacing = 10;
                        singleLineX = w;
                        singleLineX -= 24;
                        singleLineX -= ((id * 48 >> 2) % 24);
                    }
                    else
                    {
                        singleLineX = w >> 1;
                        singleLineX -= 96;
                        singleLineX += ((id * 48 >> 2) % 24);
                    }
                    singleLineY = h >> 1;
                    if (StateMachineSupport.getCurrentState() == CStates.PAUSE_MENU || StateMachineSupport.getCurrentState() == CStates.VOLUME_CHANGE_PAUSE)
                    {
                        // Pause screens also move the text 12 px down.
                        singleLineY += 12;
                    }
                    break;
                }

            default:
                Debug.DBG_FAIL("Invalid list type");
                break;
        }

        int stringWidth = FontSupport.stringWidth(font, label);
        int outfitLayerId = getRightButtonBgOutfit(stringWidth);
        // Cycles the background frame per item: ids 0, 1, 2, 3 give frames 2, 1, 0, 3, then the
        // pattern repeats.
        int backgroundFrame = (id + 2) * 3 % 4;
        // The background sits half the text width left of the anchor, or half a width right of it
        // when lineSpacing was left at 6, which only the centred type 2/3 branch does.
        int backgroundOffsetX = -stringWidth / 2;
        if (lineSpacing == 6)
        {
            backgroundOffsetX = stringWidth / 2;
        }

        // Hacky special case for a super long content string.
        if (OutfitSupport.getOutfit(outfitLayerId).isCurrentlyLoaded())
        {
            // Text wider than 364 px gets the background drawn twice, 30 px either side, so it
            // covers more width.
            if (stringWidth > 324 + 40)
            {
                g.drawOutfit(outfitLayerId, singleLineX + backgroundOffsetX - 30, singleLineY, backgroundFrame);
                g.drawOutfit(outfitLayerId, singleLineX + backgroundOffsetX + 30, singleLineY, backgroundFrame);
            }
            else
            {
                g.drawOutfit(outfitLayerId, singleLineX + backgroundOffsetX, singleLineY, backgroundFrame);
            }
        }

        if (multiline)
        {
            FormattedString.drawMultiLineString(g, 0, 0, g.getElementWidth(), g.getElementHeight(), font, label, lineSpacing);
        }
        else
        {
            // The single-line path passes lineSpacing as drawString's last argument, the slot
            // paintListItemNormal fills with its gravity value 6.
            g.drawString(font, label, singleLineX, singleLineY, lineSpacing);
        }

        g.exitElement(); // element_inner
        g.exitElement(); // topElement
        g.restoreClip();

        // Volume arrows are drawn after restoring the clip, so they are not limited by the item
        // elements entered above.
        if (audioItem)
        {
            if (Options.canAdjustVolumeLeft(cmd))
            {
                paintSliderArrow(id, resolveInnerListElement(element, getListElement_Icon(listType, multiline), listItemsOffset), 18, -1);
            }
            if (Options.canAdjustVolumeRight(cmd))
            {
                paintSliderArrow(id, resolveInnerListElement(element, getListElement_IconRight(listType, multiline), listItemsOffset), 19, 1);
            }
        }
    }

    /// <summary>
    /// Command 31 is the only command treated as an audio item; getVolumeStatusString uses the same
    /// value.
    /// </summary>
    internal static bool isAudioListItem(int cmd)
    {
        return cmd == 31;
    }

    /// <summary>
    /// Only type 3 changes font with selection (3 unselected, 5 selected); every other type uses
    /// font 0.
    /// </summary>
    internal static int getListItemFont(int listType, int type, bool selected)
    {
        if (listType == 3)
        {
            if (selected == false)
            {
                return 3;
            }
            else
            {
                return 5;
            }
        }

        return 0;
    }

    /// <summary>
    /// Produces the text that is painted and measured: empty labels fall back to special menu
    /// labels, audio items get their volume status expanded into the label, and selected items are
    /// upper-cased.
    /// </summary>
    internal static String formatListLabelForPaint(int cmd, String label, bool selected)
    {
        if (label == null || label.Length == 0)
        {
            label = resolveSpecialListItemLabel(cmd);
        }

        if (isAudioListItem(cmd))
        {
            // The expansion works in the shared StringPrimitives buffer, and the result is copied
            // out with ToString right after.
            StringPrimitives.initStringBuffer(label);
            SpecialFunctions.expandTag(StringPrimitives.sb, 0, getVolumeStatusString(cmd));
            label = StringPrimitives.sb.ToString();
        }

        if (label == null)
        {
            return null;
        }

        bool uppercase = false;
        uppercase = false;

        // Upper-casing changes the text width, so height, multiline and background choices all see
        // the same formatted label.
        if (selected || uppercase)
        {
            label = label.ToUpper();
        }

        return label;
    }

    /// <summary>
    /// Moves the inner element by the gap between the current vertical translation and the outer
    /// element's own y, so the inner element lines up with the painted item row.
    /// </summary>
    internal static long resolveInnerListElement(long outer, long inner, int yOffset)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        int yOff = g.getTranslateY() - LayoutSupport.elementY(outer);
        return UIPrimitives.offsetElement(inner, 0, yOff);
    }

    /// <summary>
    /// Chooses a status string from the music volume: string 166 for zero or music off, 165 for any
    /// positive level, and an empty string for any command other than 31.
    /// </summary>
    internal static String getVolumeStatusString(int cmd)
    {
        String status = GConst.EMPTY_STRING;
        int volume = -1;

        if (cmd == 31)
        {
            volume = (SoundSupport.isMusicOn()) ? SoundSupport.getMusicVolumeLevel() : 0;
        }

        if (volume == 0)
        {
            status = StringSupport.getString(166);
        }
        else if (volume > 0)
        {
            status = StringSupport.getString(165);
        }

        return status;
    }

    internal static int resolveListItemCount()
    {
        List list = StateMachineSupport.getListComponent();
        return list.getItemCount();
    }

    internal static int resolveSelectedListItemIndex()
    {
        List list = StateMachineSupport.getListComponent();
        // Returns 0 when no list component exists, so the selection tracker can run on screens
        // without a list.
        if (list == null)
            return 0;
        return list.getSelectedItem();
    }

    internal static void changeSelectedListItemIndex(int index)
    {
        List list = StateMachineSupport.getListComponent();
        // Passes true as the second argument of setSelectedItem.
        list.setSelectedItem(index, true);
    }

    /// <summary>
    /// Checks the special item sources in a fixed order (free content, simple more-games, catalogue
    /// more-games, demo mode); the first match supplies the label, and null means none matched.
    /// </summary>
    internal static String resolveSpecialListItemLabel(int cmd)
    {
        if (FreeContent.isFreeContentMenuItem(cmd) == true)
        {
            return FreeContent.getFreeContentMenuItem();
        }
        if (GetMoreGamesSimple.isGetMoreGamesSimpleItem(cmd) == true)
        {
            return GetMoreGamesSimple.getGMGSimpleMenuItem();
        }
        if (GetMoreGamesCatalogue.isGetMoreGamesCatalogueItem(cmd) == true)
        {
            return GetMoreGamesCatalogue.getGMGCatalogueMenuItem();
        }
        if (DemoModeBase.isDemoModeMenuItem(cmd) == true)
        {
            return DemoModeBase.getDemoModeMenuItem();
        }
        return null;
    }

    /// <summary>
    /// Reflects the last call to listSelectionChangeHandled, which paintListBox makes once per
    /// painted list.
    /// </summary>
    internal static bool isListSelectionChanged()
    {
        return selectedListItemChanged;
    }

    internal static void forceListSelectionChanged()
    {
        // No real index equals int.MinValue, so the next listSelectionChangeHandled call reports a
        // change.
        lastSelectedListIndex = int.MinValue;
    }

    /// <summary>
    /// Compares the current selection with the one stored on the previous call, records the result
    /// and stores the new index.
    /// </summary>
    internal static void listSelectionChangeHandled()
    {
        int currSel = resolveSelectedListItemIndex();
        selectedListItemChanged = lastSelectedListIndex != currSel;
        lastSelectedListIndex = currSel;

        if (selectedListItemChanged)
        {
            // The move effect is skipped during the first 66 ms of a state (integer 1000/15) and
            // on the language selection screen.
            if (StateMachineSupport.getCurrentStateTimePassed() > 1000 / 15 && StateMachineSupport.getCurrentState() != CStates.LANGUAGE_SELECTION)
            {
                Audio.playMenuMoveEffect();
            }
        }
    }

    /**
     * Moves the about/page/section selection +/- X steps.
     *
     * NOTE: All about/page/section views currently need a
     *       Goto 67 to trigger our drawing and logic.
     *
     */
    internal static void moveSectionPage(int delta)
    {
        int pageCount = getSectionPageCount(StateMachineSupport.getCurrentState());
        // Adding pageCount keeps a single backward step non-negative before the modulo. Example: 5
        // pages, view 0, delta -1 gives (0 - 1 + 5) % 5 = 4.
        selectedAboutView = ((selectedAboutView + delta) + pageCount) % pageCount;
        StateMachineSupport.trigger(67);
    }

    /**
     * UPDATE THIS METHOD WHEN/IF ADDING NEW MULTI-PAGE/SECTION VIEWS
     */
    internal static int getSectionPageCount(int state)
    {
        // These counts match the counts passed to tickAboutStyleView by the tick hooks and the
        // GAME_MODE_COUNT and HELP_CHAPTER_COUNT constants.
        switch (state)
        {
            case CStates.ABOUT_VIEW: return 2;
            case CStates.ACHIEVEMENTS: return 15;
            case CStates.MEET_THE_CAST_VIEW: return 11;
            case CStates.HELP_MENU: return 5;
            case CStates.LOCAL_HIGH_SCORE: return 2;
            case CStates.LEADERBOARD: return 2;
            case CStates.GAME_MODE_MENU: return 3;
        }

        // States without an entry assert and return -1.
        DebugSupport.ASSERT(false, "No value defined in getSectionPageCount()-method for state " + state);
        return -1;
    }

    /// <summary>
    /// Each getter reads column LIST_ELEMENT_* of row listType; listType must be 0 to 3 and
    /// initUIList must have run.
    /// </summary>
    internal static long getListElement_Box(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_BOX];
    }

    internal static long getListElement_Bg(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_BG];
    }

    internal static long getListElement_Items(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_ITEMS];
    }

    internal static long getListElement_Item(int listType, bool multiline)
    {
        return listItemElements[listType][multiline ? LIST_ELEMENT_ITEM_MULTILINE : LIST_ELEMENT_ITEM];
    }

    internal static long getListElement_ItemContent(int listType, bool multiline, bool selected)
    {
        // Returns the single-line or multiline content element; types 2 and 3 get it unchanged.
        long content = listItemElements[listType][multiline ? LIST_ELEMENT_ITEM_CONTENT_MULTILINE : LIST_ELEMENT_ITEM_CONTENT];

        // Adjust the height of the nosubs menu fonts.
        if (selected && listType <= 1)
        {
            // The selected content element for types 0 and 1 is changed by -12 in the last
            // expandElement argument.
            content = UIPrimitives.expandElement(content, 0, 0, 0, -12);
        }

        return content;
    }

    internal static long getListElement_Up(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_UP];
    }

    internal static long getListElement_Right(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_RIGHT];
    }

    internal static long getListElement_Down(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_DOWN];
    }

    internal static long getListElement_Left(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_LEFT];
    }

    internal static long getListElement_Icon(int listType, bool multiline)
    {
        return listItemElements[listType][multiline ? LIST_ELEMENT_ICON_MULTILINE : LIST_ELEMENT_ICON_LEFT];
    }

    internal static long getListElement_IconRight(int listType, bool multiline)
    {
        return listItemElements[listType][multiline ? LIST_ELEMENT_ICON_RIGHT_MULTILINE : LIST_ELEMENT_ICON_RIGHT];
    }

    internal static long getListElement_Button(int listType, bool multiline)
    {
        return listItemElements[listType][multiline ? LIST_ELEMENT_BUTTON_MULTILINE : LIST_ELEMENT_BUTTON];
    }

    internal static long getListElement_ScrollIndicator(int listType)
    {
        return listItemElements[listType][LIST_ELEMENT_SCROLL_INDICATOR];
    }

    public sealed override void hook_tickAboutView()
    {
        // About, local high score and leaderboard views all page between 2 views.
        tickAboutStyleView(2);
    }

    public void hook_tickLocalHighscore()
    {
        tickAboutStyleView(2);
    }

    public sealed override void hook_tickLeaderboard()
    {
        tickAboutStyleView(2);
    }

    public sealed override void hook_tickAchievements()
    {
        // Evaluates to 15, the ACHIEVEMENTS count in getSectionPageCount.
        tickAboutStyleView(UIList.HELP_CHAPTER_COUNT + 10);
    }

    public sealed override void hook_tickMeetTheCast()
    {
        tickAboutStyleView(UIList.MEETTHECAST_VIEW_COUNT);
    }

    /// <summary>
    /// Reads horizontal input, wraps selectedAboutView into 0..count-1, then redraws. Example:
    /// count 2, view 1, input +1 gives (1 + 1 + 2) % 2 = 0.
    /// </summary>
    public void tickAboutStyleView(int count)
    {
        int inputX = DirectionFunctions.getDeltaX(ControlSupport.getControl(0));
        if (inputX != 0)
        {
            UITextBox.selectedAboutView = (UITextBox.selectedAboutView + inputX + count) % count;
            // Forcing a change lets the next list paint play the move effect for the page change.
            UIList.forceListSelectionChanged();
            // The control is reset so the same press does not page again on the next tick.
            ControlSupport.resetControl(0);
            // Trigger 67 is followed by the text box refresh for the newly selected view.
            StateMachineSupport.trigger(67);
            UITextBox.updateTextBoxText();
        }
    }

    internal static bool isMultiLineElement(int listType, int type, String label, bool selected)
    {
        if (label == null)
        {
            return false;
        }

        // Multiline only when the label, in the font for its type and selection, is wider than the
        // single-line content element; the multiline element is never measured.
        return FontSupport.stringWidth(getListItemFont(listType, type, selected), label) >
                LayoutSupport.elementWidth(getListElement_ItemContent(listType, false, selected));
    }

    internal static int getListItemHeight(int listType, int type, String label, bool selected)
    {
        // Every item reports 72 px whatever its type, label or selection.
        return 72;
    }

    internal static int getListElementHeight(int listType, bool multiline)
    {
        return LayoutSupport.elementHeight(getListElement_Item(listType, multiline));
    }

    /// <summary>
    /// Element ids per list type: 4 rows, one for each list type 0 to 3, of
    /// LIST_ELEMENT_COUNT_PER_TYPE entries; null until initUIList runs.
    /// </summary>
    internal static long[][] listItemElements;
    /// <summary>
    /// Vertical items offset written by paintListBox and passed to resolveInnerListElement by the
    /// item painters.
    /// </summary>
    internal static int listItemsOffset;
    /// <summary>
    /// Selection index from the previous listSelectionChangeHandled call, or int.MinValue after
    /// forceListSelectionChanged.
    /// </summary>
    internal static int lastSelectedListIndex;
    internal static bool selectedListItemChanged;

    /// <summary>
    /// Allocates the rows only the first time, then rewrites all element ids on every call; a 0
    /// entry means the type has no element in that column.
    /// </summary>
    internal static void initUIList()
    {        // Loaded or not
        if (listItemElements == null)
        {
            listItemElements = new long[4][];
            listItemElements[0] = new long[18];
            listItemElements[1] = new long[18];
            listItemElements[2] = new long[18];
            listItemElements[3] = new long[18];
        }

        setListItemElements(0,
                110619665873895904L, 0L, 110619665873895904L, 112027418714243148L, 111464339911934114L,
                90353845511127112L, 90353725252042897L, 126100811046060079L, 0L, 126102292809777211L,
                0L, 0L, 0L, 125256742616563784L, 111182873525223569L, 0L, 0L, 218424831037079864L);

        setListItemElements(1,
                72057856066388336L, 0L, 72058143827886319L, 93169132147703884L, 95983744475857042L,
                95983881914286154L, 95983744475332754L, 144959926544171054L, 0L, 144960978811158574L,
                0L, 88947020357173316L, 88947020357173316L, 109776168655323204L, 109776061281140857L,
                0L, 0L, 212514127108899012L);

        setListItemElements(2,
                98516241877696992L, 101612466620006880L, 98516671374426492L, 98517049331089480L, 104146377063661719L,
                113998173042966600L, 113998009834209425L, 152841354738925614L, 205477497504858194L, 152842329696501805L,
                105835355749285970L, 105835355749285970L, 105835355749285970L, 0L, 0L, 205477497504858194L, 205477497504858194L, 208292118421635254L);

        setListItemElements(3,
                25333791621644449L, 29555916270338209L, 25334014959943735L, 25334092269355064L, 25334014959943770L,
                45037340630188088L, 44474326252388434L, 100769085345169455L, 183804426810490967L, 100769566381506609L,
                28148764689629271L, 28430316976406584L, 28148764689629271L, 0L, 0L, 180989754353385528L, 183804426810490967L, 188589501412474935L);
    }

    /// <summary>
    /// Argument order follows the LIST_ELEMENT_ column indices from box (0) to scroll indicator
    /// (17).
    /// </summary>
    internal static void setListItemElements(int listType, long box, long bg, long items, long item, long itemMultiline, long itemContent, long itemContentMultiline, long up, long right, long down, long left, long icon, long iconMultiline, long button, long buttonMultiline, long rightIcon, long rightIconMultiline, long scrollIndicator)
    {
        listItemElements[listType][LIST_ELEMENT_BOX] = box;
        listItemElements[listType][LIST_ELEMENT_BG] = bg;
        listItemElements[listType][LIST_ELEMENT_ITEMS] = items;
        listItemElements[listType][LIST_ELEMENT_ITEM] = item;
        listItemElements[listType][LIST_ELEMENT_ITEM_MULTILINE] = itemMultiline;
        listItemElements[listType][LIST_ELEMENT_ITEM_CONTENT] = itemContent;
        listItemElements[listType][LIST_ELEMENT_ITEM_CONTENT_MULTILINE] = itemContentMultiline;
        listItemElements[listType][LIST_ELEMENT_UP] = up;
        listItemElements[listType][LIST_ELEMENT_RIGHT] = right;
        listItemElements[listType][LIST_ELEMENT_DOWN] = down;
        listItemElements[listType][LIST_ELEMENT_LEFT] = left;
        listItemElements[listType][LIST_ELEMENT_ICON_LEFT] = icon;
        listItemElements[listType][LIST_ELEMENT_ICON_MULTILINE] = iconMultiline;
        listItemElements[listType][LIST_ELEMENT_BUTTON] = button;
        listItemElements[listType][LIST_ELEMENT_BUTTON_MULTILINE] = buttonMultiline;
        listItemElements[listType][LIST_ELEMENT_ICON_RIGHT] = rightIcon;
        listItemElements[listType][LIST_ELEMENT_ICON_RIGHT_MULTILINE] = rightIconMultiline;
        listItemElements[listType][LIST_ELEMENT_SCROLL_INDICATOR] = scrollIndicator;
    }
}
