/*
 * Paints and drives text boxes: backgrounds chosen by box type and theme, page arrows, a blinking
 * paragraph highlight, horizontal page turning from the controls, and the strings each view shows.
 * paintTextBox draws the background first, then the TextBox, and for vertical boxes a scroll
 * indicator beside it. The static selectedHelpChapter and selectedAboutView choose which strings
 * the view and title getters return by offsetting fixed string ids.
 */
using System;

internal abstract class UITextBox : UIPrimitives
{
    internal const int ABOUT_VIEW_LEGALS_INDEX = 0;
    internal const int ABOUT_VIEW_CREDITS_INDEX = 1;

    /// <summary>
    /// selectedHelpChapter is added to the help text and title ids, and selectedAboutView to the
    /// about, high-score and cast ids.
    /// </summary>
    internal static int selectedHelpChapter;
    internal static int selectedAboutView;

    /// <summary>
    /// Style 1 blinks a filled rectangle over the paragraph area. It shows while bits 5 to 9 of the
    /// global time are below 6, which is 6 of every 32 steps of 32 time units. Other styles paint
    /// nothing.
    /// </summary>
    public void paintParagraphForeground(NimbusGraphics g,
        int x, int y, int w, int h, int style)
    {
        switch (style)
        {
        case 1:
            {
                if (((StateMachineSupport.getGlobalTime() >> 5) & 31) < 6)
                {
                    g.setColor(9687476);
                    g.fillRect(x, y, w, h);
                }
                break;
            }
        }
    }

    public void paintParagraphBackground(NimbusGraphics g, int x, int y, int w, int h, int style)
    {
    }

    public void paintSpeakFX(NimbusGraphics g, int x, int y, int style, char c, int timer)
    {
    }

    /// <summary>
    /// Forward arrows point in direction 4 and backward arrows in direction 1, as in the pairs
    /// below. A disabled arrow draws nothing.
    /// </summary>
    public void paintTextBoxForwardArrow_MessageBoxBig(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(4, active);
    }

    public void paintTextBoxBackwardArrow_MessageBoxBig(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(1, active);
    }

    public void paintTextBoxForwardArrow_TextBox(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(4, active);
    }

    public void paintTextBoxBackwardArrow_TextBox(NimbusGraphics g, bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(1, active);
    }

    public void paintTextBoxForwardArrow_TextBoxStory(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(4, active);
    }

    public void paintTextBoxBackwardArrow_TextBoxStory(NimbusGraphics g, bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(1, active);
    }

    public void paintTextBoxForwardArrow_MessageBox(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(4, active);
    }

    public void paintTextBoxBackwardArrow_MessageBox(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(1, active);
    }

    public void paintTextBoxForwardArrow_Section(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(4, active);
    }

    public void paintTextBoxBackwardArrow_Section(NimbusGraphics g, bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(1, active);
    }

    /// <summary>
    /// Summary arrows use direction 2 for forward and 8 for backward instead of 4 and 1.
    /// </summary>
    public void paintTextBoxForwardArrow_Summary(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(2, active);
    }

    public void paintTextBoxBackwardArrow_Summary(NimbusGraphics g,
        bool active, bool disabled)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawSmallArrow(8, active);
    }

    /// <summary>
    /// Turns a page when control 0 has a horizontal component: left goes back and right goes
    /// forward, each only if the box can scroll that way. Any horizontal input is then reset, even
    /// when no page turned.
    /// </summary>
    public static void tickHorizontalTextBox(TextBox tbox)
    {
        if (tbox == null)
        {
            return;
        }
        int a = DirectionFunctions.getDeltaX(ControlSupport.getControl(0));
        if (a != 0)
        {
            if (a < 0 && tbox.canScrollBackward())
            {
                tbox.previousPage();
            }
            else
            {
                if (a > 0 && tbox.canScrollForward())
                {
                    tbox.nextPage();
                }
            }

            ControlSupport.resetControl(0);
        }
    }

    internal static void updateTextBoxText()
    {
        updateTextBoxText(ComponentSupport.getTextBoxComponent(),
                        null);
    }

    /// <summary>
    /// Acts only when the list selection has changed. A null text invalidates the box; otherwise
    /// the text is replaced. The change is then marked handled, while a null box leaves the flag
    /// set for a later call.
    /// </summary>
    internal static void updateTextBoxText(TextBox tbox, string text)
    {
        if (tbox == null)
        {
            return;
        }

        if (UIList.isListSelectionChanged())
        {
            if (text == null)
            {
                tbox.invalidate();
            }
            else
            {
                tbox.setText(text);
            }
            UIList.listSelectionChangeHandled();
        }
    }

    /// <summary>
    /// Sets the global x offset before handing the current text box to HighEndMenu for painting.
    /// </summary>
    internal static void paintTextBox(int theme,
        long element,
        long upElement, long downElement)
    {
        UIScreens.determineGlobalXOffset();
        TextBox tbox = ComponentSupport.getTextBoxComponent();
        HighEndMenu.paintHighEndMenuTextBox(theme, tbox, element,
            0, false);
    }

    /// <summary>
    /// The background is painted before the null check, so it shows even when there is no text box.
    /// </summary>
    internal static void paintTextBox(int theme, TextBox tbox,
        long element, int yOffset, bool horizontal)
    {
        int type = getTextBoxType(tbox);
        int xOffset = UIScreens.globalXOffset;

        paintTextBoxBackground(theme, type, element, xOffset, yOffset);

        if (tbox == null)
        {
            return;
        }

        NimbusGraphics g = LayoutSupport.graphics;
        tbox.paint(g, xOffset, yOffset);
        long el = tbox._element;
        if (!(horizontal))
        {
            // A vertical box gets a 15-pixel scroll strip 8 pixels in from the right edge of
            // element, shifted by the same x offset and spanning the text box's own vertical
            // extent. Theme 12 draws it with colour 0.
            int dx = -8;

            long elScroll = LayoutSupport.defineElement(
                    LayoutSupport.elementX(element) + LayoutSupport.elementWidth(element) - 15 + dx + xOffset,
                    LayoutSupport.elementY(el),
                    15,
                    LayoutSupport.elementHeight(el));
            UIElements.paintScrollIndicator(tbox, elScroll, horizontal, theme == 12 ? 0 : 16777215);
        }
    }

    /// <summary>
    /// Uses a fixed element with no offset.
    /// </summary>
    internal static void paintBigmessageboxBackground(int theme)
    {
        paintMessageBoxBackground(theme, 35184835981476156L, 0, 0);
    }

    /// <summary>
    /// A 0L element paints nothing. Types 3 to 5 get the message-box look, and theme 12 otherwise
    /// paints no background. Any other case gets the plain fill, outlined for every type except 2.
    /// </summary>
    internal static void paintTextBoxBackground(int theme, int textBoxType, long element, int xOffset, int yOffset)
    {
        if (element != 0L)
        {
            if (isMessageboxType(textBoxType))
            {
                paintMessageBoxBackground(theme, element, xOffset, yOffset);
                return;
            }
            if (theme == 12)
            {
                return;
            }
            paintTextBoxBackground(element, xOffset, yOffset, textBoxType != 2);
        }
    }

    internal static void paintMessageBoxBackground(int theme, long element, 
                                            int xOffset, int yOffset)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement(element, xOffset, yOffset);

        // Theme 5 gets the notched fill and border from UIPrimitives; other themes get a flat fill
        // of the element.
        if (theme == 5)
        {
            UIPrimitives.drawRoundedFill(16777215);
            UIPrimitives.drawRoundedOutline(0);
        }
        else
        {
            g.fillElement(3170918);
        }

        g.exitElement();
    }

    /// <summary>
    /// Fills the element, draws two nested one-pixel frames inset 12 and 13 pixels, then fills
    /// inside them from an inset of 14. Example: a 200-pixel-wide element gets frame widths 175 and
    /// 173 and an inner fill 172 wide starting at x 14.
    /// </summary>
    internal static void paintStoryTextBoxBackground(long element, int xOffset, int yOffset)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement(element, xOffset, yOffset);

        int w = g.getClipWidth();
        int h = g.getClipHeight();

        g.fillElement(16777215);
        int mx = 12;

        g.setColor(0);
        g.drawRect(mx,
                   mx,
                   w - (mx << 1) - 1,
                   h - (mx << 1) - 1);

        g.drawRect(mx + 1,
                   mx + 1,
                   w - (mx << 1) - 3,
                   h - (mx << 1) - 3);

        g.setColor(9687476);
        g.fillRect(mx + 2,
                   mx + 2,
                   w - (mx << 1) - 4,
                   h - (mx << 1) - 4);
        g.exitElement();
    }

    internal static void paintTextBoxBackground(long element, int xOffset, int yOffset, bool paintOutline)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement(element, xOffset, yOffset);

        int w = g.getClipWidth();
        int h = g.getClipHeight();

        g.fillElement(9687476);
        if (paintOutline)
        {
            // The outline is inset 12 pixels from the top-left, and its width and height are the
            // element size minus 24.
            int mx = 12;

            g.setColor(16777215);
            g.drawRect(mx, mx, w - (mx << 1), h - (mx << 1));
        }

        g.exitElement();
    }

    /// <summary>
    /// Text box types 3, 4 and 5 count as message boxes.
    /// </summary>
    internal static bool isMessageboxType(int textBoxType)
    {
        switch (textBoxType)
        {
            case 3:
            case 4:
            case 5:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns the index, 0 to 6, of the component slot holding this box, or -1 for null or for a
    /// box found in no slot.
    /// </summary>
    internal static int getTextBoxType(TextBox tbox)
    {
        if (tbox != null)
        {
            for (int i = 0; i < 7; i++)
            {
                if (ComponentSupport.getTextBoxComponent(i) == tbox)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    internal static void paintFullScreenTextBox(int theme)
    {
        paintTextBox(theme, 35184835981476156L, 107805410003845140L, 107806432206061589L);
    }

    internal static void paintSectionTextBox(int theme)
    {
        paintTextBox(theme, 35184835981476156L, 107806118673448980L, 107806432206061589L);
    }

    /// <summary>
    /// Help text ids start at 109 and help titles at 104, both offset by the selected chapter.
    /// </summary>
    public sealed override string getTextForState_HelpView()
    {
        return StringSupport.getString(109 + selectedHelpChapter);
    }

    internal static string getCurrentHelpChapterTitle()
    {
        return StringSupport.getString(104 + selectedHelpChapter);
    }

    public string getCurrentAboutPageTitle()
    {
        return StringSupport.getString(selectedAboutView);
    }

    /// <summary>
    /// High-score titles start at id 101, cast titles at 140 and cast text at 151, each offset by
    /// selectedAboutView.
    /// </summary>
    public string getCurrentLocalHighScorePageTitle()
    {
        return StringSupport.getString(101 + selectedAboutView);
    }

    public string getCurrentMeetTheCastPageTitle()
    {
        return StringSupport.getString(140 + selectedAboutView);
    }

    /// <summary>
    /// The legals view starts the shared buffer from string id 2 and expands tag 0 with the version
    /// and tag 1 with the name. Any other view returns string 2 + view, so credits is string 3.
    /// </summary>
    public sealed override string getTextForState_AboutView()
    {
        int view = selectedAboutView;

        if (view == ABOUT_VIEW_LEGALS_INDEX)
        {
            StringPrimitives.initStringBufferStrId(2);
            SpecialFunctions.expandTag(StringPrimitives.sb, 0, getMidletVersion());
            SpecialFunctions.expandTag(StringPrimitives.sb, 1, getMidletName());
            return StringPrimitives.sb.ToString();
        }

        return StringSupport.getString(2 + view);
    }

    public sealed override string getTextForState_MeetTheCastView()
    {
        return StringSupport.getString(151 + selectedAboutView);
    }

    /// <summary>
    /// Reads the MIDlet-Version application property and falls back to the literal text when it is
    /// absent; getMidletName does the same for MIDlet-Name.
    /// </summary>
    internal static string getMidletVersion()
    {
        string version = SpecialFunctions.getApplicationProperty("MIDlet-Version");
        if (version == null)
        {
            version = "Not available";
        }
        return version;
    }

    internal static string getMidletName()
    {
        string name = SpecialFunctions.getApplicationProperty("MIDlet-Name");
        if (name == null)
        {
            name = "Not available";
        }
        return name;
    }

    /// <summary>
    /// Same rule as drawListScrollArrow: nothing when disabled, otherwise drawArrow with active as
    /// the highlight.
    /// </summary>
    internal static void drawTextBoxScrollArrow(bool active, bool disabled, int dir)
    {
        if (disabled)
        {
            return;
        }
        UIPrimitives.drawArrow(dir, active);
    }
}
