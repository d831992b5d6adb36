/*
 * Static drawing and layout helpers for the game's screens. They build packed layout elements,
 * fill gradients and notched rectangles, draw arrows, a full-screen fade and a three-square
 * loading animation, and paint the two on-screen softkey buttons. Most helpers draw through the
 * shared LayoutSupport.graphics and wrap their work in enterElement and exitElement, so
 * coordinates inside are relative to the entered element and each enter needs a matching exit.
 * paintButtons decides for each softkey command whether paintGraphicsGameButton draws it as a
 * graphic button or paintButton draws it as a text or outfit button. Both resolve pointer input
 * over their rectangle and trigger the command through StateMachineSupport when it is activated,
 * with softkey rectangles placed at fixed coordinates of an 800 by 480 layout.
 */
using System;

internal abstract class UIPrimitives : Viewport
{
/// <summary>
/// Alignment codes passed to the string drawing calls; drawTitleBar and getButtonLabelAlignment
/// choose between CENTERED and CENTERED_LEFT.
/// </summary>
public const int TOPLEFT = 20;
public const int TOPRIGHT = 24;
public const int BOTTOMLEFT = 36;
public const int BOTTOMRIGHT = 40;
public const int CENTERED = 3;
public const int CENTERED_BOTTOM = 33;
public const int CENTERED_TOP = 17;
public const int CENTERED_LEFT = 6;
public const int CENTERED_RIGHT = 10;

internal const int SOFTKEY_BACKGROUND_XOFFSET = 12;
/// <summary>
/// Added to the outfit tile width and height, or to the measured label width, when
/// getSoftkeyButtonElement sizes a softkey rectangle.
/// </summary>
internal const int SOFTKEY_LABEL_PADDING = 48;

/// <summary>
/// Draws the outfit only when OutfitSupport returns it and it reports itself loaded; otherwise it
/// draws nothing.
/// </summary>
internal static void drawOutfitIfLoaded(NimbusGraphics g, int outfit, int x, int y, int frame)
{
    Outfit o = OutfitSupport.getOutfit(outfit);
    if (o != null && o.isCurrentlyLoaded())
    {
        g.drawOutfit(outfit, x, y, frame);
    }
}

/// <summary>
/// Returns false, so callers here take the branch that puts softkeys along the bottom edge, and
/// paintButton applies its 2-pixel lift.
/// </summary>
internal static bool softkeysOnRight()
{
    return false;
}

/// <summary>
/// Reads the packed element as four 16-bit fields (x in bits 48-63, y in 32-47, width in 16-31,
/// height in 0-15) and repacks it with only the position moved. Example: x=10, y=20 with dx=5,
/// dy=-3 gives defineElement(15, 17, w, h), with width and height unchanged.
/// </summary>
internal static long offsetElement(long element, int dx, int dy)
{
    int y = (int)((element >> 32) & 65535);
    int x = (int)((element >> 48) & 65535);
    int h = (int)(element & 65535);
    int w = (int)((element >> 16) & 65535);
    return LayoutSupport.defineElement(x + dx, y + dy, w, h);
}

/// <summary>
/// Paints a top-to-bottom blend from color1 to color2 across the full element width, inside a child
/// element that starts at startY, so band positions are relative to it.
/// </summary>
internal static void fillVerticalGradient(int color1, int color2, int startY, int h)
{
    NimbusGraphics g = LayoutSupport.graphics;

    // The band count is half the height, clamped to 1..64. The loop runs divisions+1 times and
    // blends with weights (divisions-j) and j, so the first band is pure color1 and the last is
    // pure color2.
    int divisions = MathFunctions.limitBetween((h >> 1), 1, 64);
    
    g.enterElement(0, startY, g.getElementWidth(), h);

    // Each band is one pixel taller than the integer step so rounding leaves no gaps; bands
    // overlap, and a later band paints over an earlier one. Example: h=10 gives 5 divisions,
    // lineHeight 3, and band tops at 0, 1, 3, 5, 6 and 8.
    int lineHeight = (h / divisions) + 1;

    for (int j = 0; j <= divisions; j++)
    {
        int y = (h * j) / (divisions + 1);
        int color = GraphicsFunctions.blendColors(color1, divisions - j, color2, j);
        g.setColor(color);
        g.fillRect(0, y, g.getElementWidth(), lineHeight);

        // Only for bands taller than 4 pixels, and never for the first band, a line in the band's
        // colour is drawn two pixels above the band's top.
        if (j > 0 && lineHeight > 4)
        {
            g.drawHorizontalLine(0, y - 2, g.getElementWidth() - 1);
        }
    }

    g.exitElement();
}

/// <summary>
/// Fills the element except its four 2-by-2 corner squares by overlapping a full-width strip inset
/// 2 pixels vertically with a full-height strip inset 2 pixels horizontally. Example: a 20x10
/// element gets rects (0,2,20,6) and (2,0,16,10).
/// </summary>
internal static void drawRoundedFill(int color)
{
    NimbusGraphics g = LayoutSupport.graphics;

    g.setColor(color);
    int w = g.getElementWidth();
    int h = g.getElementHeight();
    g.fillRect(0, 2, w, h - (2 << 1));
    g.fillRect(2, 0, w - (2 << 1), h);
}

/// <summary>
/// Draws a 2-pixel border as four edge strips that skip the same 2-by-2 corners drawRoundedFill
/// leaves open, so the two together make a notched box.
/// </summary>
internal static void drawRoundedOutline(int color)
{
    NimbusGraphics g = LayoutSupport.graphics;
    int w = g.getElementWidth();
    int h = g.getElementHeight();

    g.setColor(color);
    g.fillRect(2, 0, w - (2 << 1), 2);
    g.fillRect(0, 2, 2, h - (2 << 1));
    g.fillRect(w - 2, 2, 2, h - (2 << 1));
    g.fillRect(2, h - 2, w - (2 << 1), 2);
}

/// <summary>
/// Theme 10 uses the platform font from FontSupport and any other theme uses font 0. The title is
/// upper-cased and laid out across the whole clip area.
/// </summary>
internal static void drawTitleBar(int theme, string title)
{
    NimbusGraphics g = LayoutSupport.graphics;

    int font;
    int alignment;

    if (theme == 10)
    {
        font = FontSupport._getPlatformFont(true);
    }
    else
    {
        font = 0;
    }

    alignment = UIPrimitives.CENTERED_LEFT;
    if (UIPrimitives.softkeysOnRight())
    {
        alignment = UIPrimitives.CENTERED_LEFT;
    }
    
    FormattedString.drawMultiLineString(LayoutSupport.graphics, 0,
                        0,
                        g.getClipWidth(), g.getClipHeight(), font,
                        FontSupport.toUpperCase(title), alignment);
}

/// <summary>
/// A disabled arrow draws nothing; otherwise active selects the highlighted frame in drawArrow.
/// </summary>
internal static void drawListScrollArrow(bool active, bool disabled, int dir)
{
    if (disabled)
    {
        return;
    }

    drawArrow(dir, active);
}

/// <summary>
/// Maps directions 1, 4, 8 and 2 to outfits 16 to 19 and draws the chosen one at the element
/// centre, in frame 1 when highlighted and frame 0 otherwise. Direction 3 or any other value
/// returns without drawing.
/// </summary>
internal static void drawArrow(int dir, bool highLight)
{
    NimbusGraphics g = LayoutSupport.graphics;
   
    int outfit = -1;
    int x = g.getElementWidth() >> 1;
    int y = g.getElementHeight() >> 1;

    switch(dir)
    {
        case 1:
            outfit = 16; break;
        case 4:
            outfit = 17; break;
        case 8:
            outfit = 18; break;
        case 2:
            outfit = 19; break;
        case 3:
        default:
            return;
    }                

    g.drawOutfit(outfit, x, y, highLight ? 1 : 0);
}

/// <summary>
/// Uses outfit 20 with the frame picked by the direction's cardinal index. When highlighted, the
/// arrow is moved one step along its direction from the clip centre.
/// </summary>
internal static void drawSmallArrow(int dir, bool highlight)
{
    NimbusGraphics g = LayoutSupport.graphics;
    int x = (g.getClipWidth() >> 1) + (highlight ? DirectionFunctions.getDeltaX(dir) : 0);
    int y = (g.getClipHeight() >> 1) + (highlight ? DirectionFunctions.getDeltaY(dir) : 0);

    g.drawOutfit(20, x, y, DirectionFunctions.cardinalDirectionToIndex(dir));
}

/// <summary>
/// Order matters: layout-dependent values are recomputed before the list is rebuilt against them.
/// The selection is then flagged as changed so dependents refresh, and commands are refreshed last.
/// </summary>
public void displaySizeChanged()
{
    LayoutConstants.updateLayoutDependentValues();
    UIList.initUIList();
    UIList.forceListSelectionChanged();
    StateMachineSupport.refreshCommands();
}

/// <summary>
/// Every parameter is ignored; the call only forwards to paintNewProgressBar on
/// NimbusRoot.Instance.
/// </summary>
internal static void paintProgressBar(int theme, string text, bool overrideStep, int step, int stepCount, bool simple, bool useAdd)
{
    NimbusRoot.Instance.paintNewProgressBar();
    return;
}

/// <summary>
/// Covers the whole surface, not the given rectangle, with an alpha that grows linearly with pos.
/// It reports true once pos has passed max plus delay.
/// </summary>
internal static bool paintBlackFade(NimbusGraphics g, int x, int y, int w, int h, int pos, int max, int delay)
{
    // Alpha is pos*256/max in the top byte, capped at 255 once pos >= max. That test comes first,
    // so with max 0 and pos 0 or more the result is 255 and no division happens. Example: pos 50
    // and max 100 give 128 << 24.
    int alpha = ((pos >= max) ? 255 : (pos << 8) / max) << 24;
    g.fillTransparentRect(0, 0, g.getWidth(), g.getHeight(), alpha);

    // Returns true only when pos > max + delay, so the fully dark frame holds for delay more
    // steps. Example: max 100 and delay 10 first return true at pos 111.
    if (pos > max + delay)
    {
        return true;
    }
    return false;
}

/// <summary>
/// Maps the four softkey commands that have artwork to their outfit id; -1 tells paintButton to
/// draw a text label instead.
/// </summary>
internal static int getOutfitForSoftkey(int command)
{
    switch (command)
    {
        case 28:
            return 24;
        case 29:
            return 25;
        case 14:
            return 74;
        case 25:
            return 73;
        default:
            return -1;
    }
}

/// <summary>
/// Commands listed here are painted by paintGraphicsGameButton instead of as a text softkey
/// whenever paintButtons is not paused.
/// </summary>
internal static bool useGraphicsForGameButton(int command)
{
    bool ret = false;
    switch(command)
    {
        case CCommands.BACK:
        case CCommands.RESUME:
        case CCommands.YES:
        case CCommands.NO_CMD:
        case CCommands.OK:
        case CCommands.SKIP:
        case CCommands.CONTINUE:
        case CCommands.START:
        case CCommands.MENU:
        case CCommands.SELECT_UPGRADE:
        case CCommands.PAUSE:
        case CCommands.SELECT:
        case CCommands.VIEW:
        case CCommands.TOGGLE:
        case CCommands.STORY_SKIP:
        case CCommands.STORY_CONTINUE:
        case CCommands.RETRY:
            ret = true;
            break;
    }

    return ret;
}

/// <summary>
/// Fixed rectangle for the back and resume button, in the same layout coordinates as the softkey
/// rectangles.
/// </summary>
internal static long getHighEndBackButtonElement()
{
    return LayoutSupport.defineElement(12, 24, 75, 78);
}

/// <summary>
/// Fixed 96x96 rectangle flush with the bottom-right corner of the 800 by 480 layout: 704+96=800
/// and 384+96=480.
/// </summary>
internal static long getHighEndPauseButtonElement()
{
    return LayoutSupport.defineElement(704, 384, 96, 96);
}

/// <summary>
/// Places the button 24 pixels in from the left and bottom edges of the current element, sized by
/// the outfit's _width and _height.
/// </summary>
internal static long getHighEndLSElement(int buttonOutfit)
{
    int width = LayoutSupport.graphics.getElementWidth();
    int height = LayoutSupport.graphics.getElementHeight();
    int highEndButtonWidth = OutfitSupport.getOutfit(buttonOutfit)._width;
    int highEndButtonHeight = OutfitSupport.getOutfit(buttonOutfit)._height;
    return LayoutSupport.defineElement(
        24,
        height - highEndButtonHeight - 24, 
        highEndButtonWidth, highEndButtonHeight);
}

/// <summary>
/// Mirror of getHighEndLSElement for the bottom-right corner. Example: an 800x480 element and a
/// 96x72 outfit give (680, 384, 96, 72).
/// </summary>
internal static long getHighEndRSElement(int buttonOutfit)
{
    int width = LayoutSupport.graphics.getElementWidth();
    int height = LayoutSupport.graphics.getElementHeight();
    int highEndButtonWidth = OutfitSupport.getOutfit(buttonOutfit)._width;
    int highEndButtonHeight = OutfitSupport.getOutfit(buttonOutfit)._height;
    return LayoutSupport.defineElement(
        width - highEndButtonWidth - 24, 
        height - highEndButtonHeight - 24, 
        highEndButtonWidth, highEndButtonHeight);
}


/// <summary>
/// Draws the graphic for one game command and reports whether the pointer activated it this frame.
/// While the application is suspended it draws nothing and returns false.
/// </summary>
internal static bool paintGraphicsGameButton(int command)
{
    if (LifetimeSupport.isApplicationSuspended())
    {
        return false;
    }

    NimbusGraphics g = LayoutSupport.graphics;

    // On the upgrade-info screen, BACK is drawn and handled as the NO button.
    if ((command == CCommands.BACK) && StateMachineSupport.getCurrentState() == CStates.UPGRADE_INFO)
    {
        command = CCommands.NO_CMD;
    }

    bool hit = false;

    // Bit 2 of the resolved pointer action means activated and bit 1 means highlighted; the same
    // test recurs in each block below. A hit on PAUSE returns at once; otherwise the remaining
    // checks still run.
    if (command == CCommands.PAUSE)
    {
        g.enterElement(UIPrimitives.getHighEndPauseButtonElement());
        int action = PointerActionsSupport.resolvePointerActions(UIPrimitives.getHighEndBackButtonElement(),
                                                          UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;

        int w = g.getElementWidth();
        int h = g.getElementHeight();
        // The pause outfit 74 is drawn 12 pixels right of and below the element centre, always in
        // its default frame.
        g.drawOutfit(74, w / 2 + 12, h / 2 + 12);

        g.exitElement();

        if (hit)
        {
            return hit;
        }
    }

    if ((command == CCommands.BACK) || (command == CCommands.RESUME))
    {
        g.enterElement(UIPrimitives.getHighEndBackButtonElement());
        int action = PointerActionsSupport.resolvePointerActions(UIPrimitives.getHighEndBackButtonElement(),
                                                          UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;

        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        // Each graphic button draws its outfit at the element origin, in frame 1 when highlighted.
        g.drawOutfit(153, 0, 0, highLight);
        g.exitElement();
    }

    if (command == CCommands.YES || command == CCommands.OK || command == CCommands.SELECT_UPGRADE)
    {
        // While a started game is on screen, these commands only resolve pointer input and draw
        // nothing. Elsewhere, outfit 157 is drawn at the bottom-right.
        if (StateMachineSupport.getCurrentState() == CStates.GAME && Game.gameState == Game.GAME_STATE_STARTED)
        {
            int action = PointerActionsSupport.resolvePointerActions(UIPrimitives.getHighEndBackButtonElement(),
                                                              UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
            hit = (action & 2) != 0;
        }
        else
        {
            g.enterElement(UIPrimitives.getHighEndRSElement(157));
            int action = PointerActionsSupport.resolvePointerActions(UIPrimitives.getHighEndBackButtonElement(),
                                                              UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
            hit = (action & 2) != 0;
            int highLight = 0;

            if ((action & 1) != 0)
            {
                highLight = 1;
            }

            g.drawOutfit(157, 0, 0, highLight);
            g.exitElement();
        }
    }

    // NO, and BACK on upgrade info, uses outfit 156 at the bottom-left. The blocks below pair SKIP
    // with 159 on the left, CONTINUE and START with 158 on the right, RETRY with 161 on the right
    // and MENU with 160 on the left.
    if (command == CCommands.NO_CMD)
    {
        g.enterElement(UIPrimitives.getHighEndLSElement(156));
        int action = PointerActionsSupport.resolvePointerActions(UIPrimitives.getHighEndBackButtonElement(),
                                                          UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;
        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        g.drawOutfit(156, 0, 0, highLight);
        g.exitElement();
    }

    if ((command == CCommands.SKIP) || (command == CCommands.STORY_SKIP))
    {
        g.enterElement(UIPrimitives.getHighEndLSElement(159));
        int action = PointerActionsSupport.resolvePointerActions(
            UIPrimitives.getHighEndBackButtonElement(),
            UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;
        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        g.drawOutfit(159, 0, 0, highLight);
        g.exitElement();
    }

    if ((command == CCommands.CONTINUE) || (command == CCommands.START) || (command == CCommands.STORY_CONTINUE))
    {
        g.enterElement(UIPrimitives.getHighEndRSElement(158));
        int action = PointerActionsSupport.resolvePointerActions(
            UIPrimitives.getHighEndBackButtonElement(),
            UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;
        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        g.drawOutfit(158, 0, 0, highLight);
        g.exitElement();
    }

    if (command == CCommands.RETRY)
    {
        g.enterElement(UIPrimitives.getHighEndRSElement(161));
        int action = PointerActionsSupport.resolvePointerActions(
            UIPrimitives.getHighEndBackButtonElement(),
            UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;
        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        g.drawOutfit(161, 0, 0, highLight);
        g.exitElement();
    }

    if (command == CCommands.MENU)
    {
        g.enterElement(UIPrimitives.getHighEndLSElement(160));
        int action = PointerActionsSupport.resolvePointerActions(
            UIPrimitives.getHighEndBackButtonElement(),
            UIPrimitives.getHighEndBackButtonElement(), true, false, false, true);
        hit = (action & 2) != 0;
        int highLight = 0;

        if ((action & 1) != 0)
        {
            highLight = 1;
        }

        g.drawOutfit(160, 0, 0, highLight);
        g.exitElement();
    }

    // Returns the hit flag set by the last block that matched the command.
    return hit;
}

/// <summary>
/// Paints both softkeys using the state machine's current labels.
/// </summary>
internal static bool paintButtons(int theme)
{
    return paintButtons(theme, getSoftKeyLabel(true), getSoftKeyLabel(false), false, false);
}

/// <summary>
/// Returns true only when a softkey painted by paintButton was activated. Graphic-button hits
/// trigger their command here but do not set the result.
/// </summary>
internal static bool paintButtons(int theme, string primary, string secondary, bool forceSoftkeyList, bool paused)
{
    bool hit = false;

    int primarySoftKeyCommand = getSoftKeyCommand(true);
    int secondarySoftKeyCommand = getSoftKeyCommand(false);     

    // Labels and commands are swapped, so the primary slot below carries the secondary softkey's
    // label and command, and the reverse.
    string tmp = primary;
    primary = secondary;
    secondary = tmp;

    primarySoftKeyCommand = getSoftKeyCommand(false);
    secondarySoftKeyCommand = getSoftKeyCommand(true);
    
    int font = getButtonFont(theme, false);

    // A command with a graphic button is painted and triggered here. Its label is then set to null
    // so paintButton does not also draw it as text. A PAUSE hit returns false at once, so the
    // other softkey is not painted that frame.
    if (!paused && useGraphicsForGameButton(primarySoftKeyCommand))
    {
        if (paintGraphicsGameButton(primarySoftKeyCommand))
        {
            StateMachineSupport.trigger(primarySoftKeyCommand);
            Game.resetWaitressPointerMovement();
                
            if (primarySoftKeyCommand == CCommands.PAUSE)
            {
                return false;
            }
        }

        primary = null;
    }
    if (!paused && useGraphicsForGameButton(secondarySoftKeyCommand))
    {
        if (paintGraphicsGameButton(secondarySoftKeyCommand))
        {
            StateMachineSupport.trigger(secondarySoftKeyCommand);
            Game.resetWaitressPointerMovement();
        }

        secondary = null;
    }

    // When graphic buttons have taken both labels, nothing is left to paint as text.
    if (primary == null && secondary == null)
    {
        return false;
    }

    // The primary slot is not painted through paintButton for SELECT, VIEW, TOGGLE or
    // PLATFORM_SELECT. The secondary always goes through paintButton, which returns false for a
    // null label unless the command is PLATFORM_START.
    if (primarySoftKeyCommand != CCommands.SELECT && primarySoftKeyCommand != CCommands.VIEW && primarySoftKeyCommand != CCommands.TOGGLE && primarySoftKeyCommand != CCommands.PLATFORM_SELECT)
    {

            hit |= paintButton(theme,
                       primarySoftKeyCommand, primary, true, paused);
    }

    hit |= paintButton(theme, 
                     secondarySoftKeyCommand, secondary, false, paused);

    if (hit)
    {
        Game.resetWaitressPointerMovement();
    }
    return hit;
}

/// <summary>
/// Returns 0L, meaning no element, for a null label. With an outfit, the size is its tile plus 48
/// pixels each way; with text, it is the string width plus 48, by a fixed 82 pixels. Bottom
/// placement puts primary at the left and secondary at the right. Example: a 100-pixel-wide text
/// gives (0, 398, 148, 82) for primary and (652, 398, 148, 82) for secondary.
/// </summary>
internal static long getSoftkeyButtonElement(bool primary, string str, int font, int outfit)
{
    if (str == null)
    {
        return 0L;
    }

    int width, height;

    if (outfit != -1)
    {
        width = OutfitSupport.getOutfit(outfit).getTileWidth() + UIPrimitives.SOFTKEY_LABEL_PADDING;
        height = OutfitSupport.getOutfit(outfit).getTileHeight() + UIPrimitives.SOFTKEY_LABEL_PADDING;
    }
    else
    {
        width = FontSupport.stringWidth(font, str) + UIPrimitives.SOFTKEY_LABEL_PADDING;
        height = 82;
    }

    if (softkeysOnRight())
    {
        int x = 800 - width;

        if (primary)
        {
            return LayoutSupport.defineElement(x, 480 - height, width, height);
        }
        else
        {
            return LayoutSupport.defineElement(x, 0, width, height);
        }
    }
    else
    {
        int y = 480 - height;

        if (primary)
        {
            return LayoutSupport.defineElement(0, y, width, height);
        }
        else
        {
            return LayoutSupport.defineElement(800 - width, y, width, height);
        }
    }
}

/// <summary>
/// Asks StateMachineSupport for the command bound to the primary or secondary softkey.
/// </summary>
internal static int getSoftKeyCommand(bool primary)
{
    int res = -128;

    res = primary ? StateMachineSupport.getPrimarySoftKeyCommand()
        : StateMachineSupport.getSecondarySoftKeyCommand();
  
    return res;
}

/// <summary>
/// Returns the state machine's label for the same slot that was asked for.
/// </summary>
internal static string getSoftKeyLabel(bool primary)
{
    bool forceMenuMode = false;

    if (forceMenuMode)
    {
        if (!primary)
        {                    
            return StateMachineSupport.getPrimarySoftKeyLabel();
        }
        else
        {
            return StateMachineSupport.getSecondarySoftKeyLabel();
        }
    }
    else
    {
        if (!primary)
        {
            return StateMachineSupport.getSecondarySoftKeyLabel();
        }
        else
        {
            return StateMachineSupport.getPrimarySoftKeyLabel();
        }
    }
}

/// <summary>
/// Draws nothing and reports no hit.
/// </summary>
private static bool paintPointerStyleSoftkeys(bool forceListMode, int theme, string primary, string secondary,
                                       int primaryCommand, int secondaryCommand, bool paused)
{
    return false;
}

/// <summary>
/// Draws nothing and reports no hit.
/// </summary>
internal static bool paintPointerIcon(int iconCommand, int iconWidth, int icon)
{
    NimbusGraphics g = LayoutSupport.graphics;

    return false;
}

private static bool paintSoftkeysAsList(string primary, string secondary, int primaryCommand, int secondaryCommand, bool dontTrigger)
{
    NimbusGraphics g = LayoutSupport.graphics;

    return false;
}

/// <summary>
/// Paints one softkey as an outfit or an upper-cased text label, resolves pointer input over its
/// rectangle, and triggers the command when activated, returning whether it was hit. When paused,
/// text is always used instead of artwork.
/// </summary>
internal static bool paintButton(int theme, int command, string text, bool primary, bool paused)
{
    int overrideOutfit = getOutfitForSoftkey(command);

    if (paused)
    {
        overrideOutfit = -1;
    }
    
    if (text != null && overrideOutfit == -1)
    {
        text = FontSupport.toUpperCase(text);
    }

    int font = getButtonFont(theme, false);
    int highlightedFont = getButtonFont(theme, true);
    long buttonElement = getSoftkeyButtonElement(primary, text, font, overrideOutfit);

    // Outfit 73 ignores the computed size and uses a fixed 96x96 rectangle at the top-right
    // corner, where 704+96=800.
    if (overrideOutfit == 73)
    {
        buttonElement = LayoutSupport.defineElement(704, 0, 96, 96);
    }

    // With no label, PLATFORM_START paints itself again as a primary button with string 238 as its
    // text.
    if (text == null && command == CCommands.PLATFORM_START)
    {
        buttonElement = LayoutSupport.defineElement(263, 398, 291, 72);
        return paintButton(theme, command, StringSupport.getString(238), true, paused);
    }

    // Nothing is painted, and false is returned, unless there is both a label and a rectangle.
    if (text != null && buttonElement != 0L)
    {
    bool hit = false;

    NimbusGraphics g = LayoutSupport.graphics;

    g.enterElement(buttonElement);
    int action = PointerActionsSupport.resolvePointerActions(
                                    buttonElement, buttonElement,
                                    false, false, false, true);

    bool hightlighted = (action & 1) != 0; 

        // Text labels lift 6 pixels when highlighted, then 2 is subtracted for bottom placement.
        // Example: highlighted text gives up = 4 and unhighlighted text gives -2; outfits always
        // get -2.
        int up = (hightlighted && overrideOutfit == -1) ? 6 : 0;
    if (!(softkeysOnRight()))
        up -= 2;
    // A child element nested in the button element. The two exitElement calls below close it first
    // and then the button element.
    g.enterRelativeElement(0, up, g.getClipWidth(),
                         g.getClipHeight());
    
    if (overrideOutfit != -1)
    {
        if (overrideOutfit == 73)
        {
            // Special huge spice logo
            Viewport.paintSpiceIndicator(g, g.getElementWidth() / 2 - 32, g.getElementHeight() / 2 - 32, hightlighted);
        }
        else
        {
            int y = g.getClipHeight() >> 1;
            g.drawOutfit(overrideOutfit, g.getClipWidth() >> 1, y, hightlighted ? 1 : 0);
        }
    }
    else
    {
        g.drawStringInElement(hightlighted ? highlightedFont : font,
                                FontSupport.toUpperCase(text),
                                getButtonLabelAlignment(theme, primary));
    }

    g.exitElement();

    // An activation still counts as a hit while the application is suspended, but the command is
    // only triggered when it is not suspended.
    if ((action & 2) != 0)
    {
        hit = true;
        if (!(LifetimeSupport.isApplicationSuspended()))
        {
            StateMachineSupport.trigger(command);
        }
    }

    g.exitElement();

    return hit;
}
else
{
return false;
}
}

/// <summary>
/// Theme 10 labels are centred vertically and left-aligned; every other theme centres them.
/// </summary>
internal static int getButtonLabelAlignment(int theme, bool primary)
{
    return theme == 10 ? UIPrimitives.CENTERED_LEFT : UIPrimitives.CENTERED;
}

/// <summary>
/// Theme 10 uses font 0 once the platform is initialised and outfit 27 is loaded, and otherwise a
/// platform font chosen by the highlight flag. Other themes always use font 0.
/// </summary>
internal static int getButtonFont(int theme, bool highLighted)
{
    int fontBase = 0;

    if (theme == 10)
    {
        if (LifetimeSupport._platformInitialized)
        {
            Outfit settings = OutfitSupport.getOutfit(27);
            if ((settings != null) && settings.isCurrentlyLoaded())
            {
                return fontBase;
            }
        }

        return FontSupport._getPlatformFont(!highLighted);
    }

    return fontBase;
}

/// <summary>
/// Builds an element at (x, y) sized to the outfit's tile. A negative id, or an id OutfitSupport
/// returns null for, gives 0L.
/// </summary>
internal static long elementByOutfit(int x, int y, int outfit)
{
    if (outfit < 0)
    {
        return 0L;
    }

    Outfit o = OutfitSupport.getOutfit(outfit);

    if (o == null)
    {
        return 0L;
    }

    return LayoutSupport.defineElement(x, y, o.getTileWidth(), o.getTileHeight());
}

/// <summary>
/// Moves x by leftAdd and y by topAdd. Width changes by rightAdd minus leftAdd and height by
/// bottomAdd minus topAdd, and each result passes through GamePrimitives.positive. Example: (10,
/// 10, 100, 50) with top 2, right 3, bottom 4 and left 5 becomes (15, 12, 98, 52).
/// </summary>
internal static long expandElement(long element, int topAdd, int rightAdd, int bottomAdd, int leftAdd)
{
    int x = LayoutSupport.elementX(element);
    int y =    LayoutSupport.elementY(element);
    int w = LayoutSupport.elementWidth(element);
    int h = LayoutSupport.elementHeight(element);

    x = GamePrimitives.positive(x + leftAdd);
    y = GamePrimitives.positive(y + topAdd);
    w = GamePrimitives.positive(w - leftAdd + rightAdd);
    h = GamePrimitives.positive(h - topAdd + bottomAdd);
    
    return LayoutSupport.defineElement(x, y, w, h);
}

/// <summary>
/// Draws three squares in a row, centred in a fixed element. One full square walks from left to
/// right while the others show a shrunken inner square, with the phase taken from the time spent in
/// the current state.
/// </summary>
public void paintNewProgressBar()
{
    NimbusGraphics g = LayoutSupport.graphics;
    int progress = StateMachineSupport.getCurrentStateTimePassed();

    g.enterElement(20548364832669773L);
    int w = g.getElementWidth();
    int h = g.getElementHeight();
    
    // The square side is a third of the height, and the gap and inset are each a third of the
    // side. Example: h 30 gives side 10, gap 3 and inset 3, so a shrunken square is 4 by 4.
    int size = (h / 3) ;
    int padding = size / 3; // padding between squares
    int strokeSize = size / 3;	

    // Three squares and two gaps span 3*size + 2*padding, so starting half that width left of the
    // centre centres the row.
    int x = (w >> 1) - ((size * 3) / 2 + padding); //First square x value
    int y = Math.Abs(h - size) / 2; //First square y value

    g.setColor(16777215);

    // Calculate opacity of the squares
    // 100 = visibility width
    int opacity = (progress >> 3) % 100;

    // Square i sees the phase minus 33*i and is full only for values 1 to 33. Example: progress
    // 400 gives phase 50, so square 0 sees 50, square 1 sees 17 and square 2 sees -16, and only
    // the middle square is full. A phase of 0 leaves all three shrunken.
    for (int i = 0; i < 3; i++)
    {
        if (opacity > 0 && opacity <= 33) // Show full square during 1/3 the visibility time
        {
            g.fillRect(x, y, size, size);
        }
        else // Simulate decreasing sequared opacity during 2/3 of the visibility time
        {
            g.fillRect(x + strokeSize, y + strokeSize, size - (strokeSize << 1), size - (strokeSize << 1)); //The square becomes smaller
        }

        x += size + padding;
        opacity -= 33;
    }
    g.exitElement();
}
}
