/// <summary>
/// Paints each full screen of the state machine by calling shared painters in layer order.
/// Background and title usually come first, then the screen's own content, then the buttons, which
/// are painted last so they sit on top. Story, upgrade, level and high-score screens hand their
/// content to Viewport, GameScoring and the story painters inherited from UIStoryScreens. The flags
/// inUpgradeMenu, inLevelResultScreen and hideScoreIndicator are true only while their screen
/// paints, so code called during that paint can tell which screen it serves. The story fade screens
/// read dontFadeNextScreen, which paintStory sets earlier in the same call, and fire trigger 77
/// once the fade is done.
/// </summary>
internal abstract class UIScreens : UIStoryScreens
{
    /// <summary>
    /// Horizontal shift for the basic high-score layout; determineGlobalXOffset keeps it at 0.
    /// </summary>
    internal static int globalXOffset = 0;
    internal static bool inUpgradeMenu = false;
    internal static bool inLevelResultScreen = false;
    internal static bool hideScoreIndicator = false;

    internal static void determineGlobalXOffset()
    {
        globalXOffset = 0;
    }

    internal static void paintScreen_MainMenu(int theme, string title, string subTitle)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        // The list box's second argument is 1 when a title is shown and 0 when there is none.
        UIList.paintListBox(theme, title == null ? 0 : 1, 0);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_GameModeMenu(int theme, string title, string subTitle)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIList.paintListBox(theme, 1, 0);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_VerticalList(int theme, string title,
                                                           string subTitle)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIList.paintFullSizeListBox(theme);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_FullScreenTextBox(int theme,
                                                                string title, string subTitle)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UITextBox.paintFullScreenTextBox(theme);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_HorizontalListWithTextBox(int theme, string title,
                                                                        string sectionTitle, int pageIndex, int pageCount)
    {
        // The text box text is refreshed before any layer is painted, so this frame draws the
        // updated text.
        UITextBox.updateTextBoxText();
        UIElements.paintBackgroundAndTitle(theme, title);
        UITextBox.paintSectionTextBox(theme);
        UIElements.paintSectionHeader(sectionTitle, pageIndex, pageCount);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_NoUpdate(int theme, string title, string subTitle)
    {
        // Outside suspension, this screen paints nothing at all.
        if (LifetimeSupport.isApplicationSuspended())
        {
            UIElements.paintPlatformBackground();
        }
    }

    internal static void paintScreen_Progress(int theme, string title,
                                                       string progressBarText, bool overrideStep, int step, int stepCount, bool simple, bool useAdd)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        progressBarText = null;
        UIPrimitives.paintProgressBar(theme, progressBarText, overrideStep, step, stepCount, simple, useAdd);
    }

    /// <summary>
    /// Shorthand for a plain progress bar: no step override, step 0 of 0, not simple, useAdd true.
    /// </summary>
    internal static void paintScreen_Progress(int theme, string title,
                                                       string progressBarText)
    {
        paintScreen_Progress(theme, title, progressBarText, false, 0, 0, false, true);
    }

    internal static void paintScreen_SelectionBox(int theme, string title, bool big)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIElements.paintAlertBox(theme, big);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_Alert(int theme, string title)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIElements.paintAlertBox(theme, false);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_Outro(int theme, string title, string subTitle)
    {
        // The whole element is first filled with one flat color. The splash, URL and summary are
        // added only for a full outro that is not being skipped, while the buttons are painted in
        // every case.
        LayoutSupport.graphics.fillElement(0x45AAFF);

        if (Outro.isFullOutro() && !Outro.willSkipOutro)
        {
            UIElements.paintOutroSplash();
            UIElements.paintOutroURL();
            UIElements.paintOutroSummary();
        }

        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_VerticalListWithSummaryBox(int theme, string title,
                                                                         string summaryBoxText)
    {
        // The summary text goes into text box component 2 before any layer is painted; the
        // info-box variant below passes its text straight to paintBottomText instead.
        UITextBox.updateTextBoxText(ComponentSupport.getTextBoxComponent(2), summaryBoxText);
        UIElements.paintBackgroundAndTitle(theme, title);
        UIList.paintBottomListBox(theme);
        UIElements.paintTopText(theme);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_VerticalListWithItemInfoBox(int theme,
                                                                          string title,
                                                                          string infoBoxText)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIList.paintTopListBox(theme);
        UIElements.paintBottomText(theme, infoBoxText);
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_Story(int theme)
    {
        // No separate background is painted, because paintStory fills the element itself before
        // drawing.
        paintStoryScreen();
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_StoryIntro()
    {
        // Theme 0 background with a full progress bar (step 1 of 1), then a black fade over the
        // whole graphics area unless dontFadeNextScreen is set.
        UIElements.paintBackgroundAndTitle(0, null);
        UIPrimitives.paintProgressBar(0, null, true, 1, 1, false, true);
        bool doneFading = true;
        if (!dontFadeNextScreen)
        {
            int time = StateMachineSupport.getCurrentStateTimePassed();
            // paintBlackFade returns whether the fade has finished for the elapsed state time.
            // When fading is skipped, doneFading stays true and the trigger fires at once.
            doneFading = UIPrimitives.paintBlackFade(LayoutSupport.graphics, 0, 0,
                LayoutSupport.graphics.getWidth(),
                LayoutSupport.graphics.getHeight(),
                time, 1000,
                500);
        }
        if (doneFading)
        {
            // Fires on every paint after the fade is over, not only on the first one.
            StateMachineSupport.trigger(77);
        }
    }

    internal static void paintScreen_StoryFade()
    {
        // paintStoryScreen must run first because it sets dontFadeNextScreen for the screen now
        // shown; the check below then reads that fresh value. Text screens, and screens followed
        // by a text screen, therefore skip the fade.
        paintStoryScreen();
        bool doneFading = true;
        if (!dontFadeNextScreen)
        {
            int time = StateMachineSupport.getCurrentStateTimePassed();
            doneFading = UIPrimitives.paintBlackFade(LayoutSupport.graphics, 0, 0,
                LayoutSupport.graphics.getWidth(),
                LayoutSupport.graphics.getHeight(),
                time, 600,
                100);
        }
        if (doneFading)
        {
            StateMachineSupport.trigger(77);
        }
    }

    internal static void paintScreen_UpgradeMenu(int theme)
    {
        // True only for the duration of this paint, so code called from here, such as Viewport,
        // can check it; it is cleared before returning.
        inUpgradeMenu = true;

        // The title is dropped once GameModes.upgradeMenuSelectionDone is true.
        UIElements.paintBackgroundAndTitle(theme, GameModes.upgradeMenuSelectionDone ? null : StringSupport.getString(230));

        Viewport.paintUpgradeMenuScreen();

        UIPrimitives.paintButtons(theme);

        inUpgradeMenu = false;
    }

    internal static void paintScreen_UpgradeInfo(int theme, string title)
    {
        inUpgradeMenu = true;

        UIElements.paintBackgroundAndTitle(theme, title);

        UITextBox.paintFullScreenTextBox(theme);

        UIPrimitives.paintButtons(theme);

        inUpgradeMenu = false;
    }

    internal static void paintScreen_LevelIntro(int theme)
    {
        UIElements.paintOutsideCantinaScenery(false);

        Viewport.paintLevelIntroScreen();
        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_Game(int theme, string title,
                                                   string subTitle)
    {
        Viewport.paintViewport();

        Game.checkWaitressPointerMovement();

        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_LevelResultScreen(int theme,
                                                                string title, string subTitle)
    {
        inLevelResultScreen = true;

        UIElements.paintBackgroundAndTitle(theme, title);

        Viewport.paintLevelResultScreen();

        UIPrimitives.paintButtons(theme);

        inLevelResultScreen = false;
    }

    internal static void paintScreen_HighScoreNameInputScreen(int theme)
    {
        // Always uses the high-end layout; the basic variant below is not reached from here.
        paintScreen_HighScoreNameInputScreen_highEnd(theme);
    }

    internal static void paintScreen_HighScoreNameInputScreen_highEnd(int theme)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        // Stays true only while this screen paints and is reset at the end.
        hideScoreIndicator = true;
        System.Console.Error.WriteLine("Here");

        // Theme 12 paints the career-end scene as the backdrop; any other theme paints the game
        // viewport.
        if (theme == 12)
        {
            UIStoryScreens.paintCareerEndAnimation(false, false, false);
        }
        else
        {
            Viewport.paintViewport();
        }

        HighEndMenu.paintHighEndMenuBackground(true);
        HighEndMenu.paintHighEndMenuTitle(null);

        // Both elements below are shifted by the same offset, so the prompt text and the name
        // input stay aligned with each other.
        int xOffset = -96;
        int yOffset = 48;

        g.enterElement(45036473046532180L, xOffset, yOffset);

        FormattedString.drawMultiLineString(LayoutSupport.graphics, 0, 0,
           g.getElementWidth(), g.getElementHeight(), 4, StringSupport.getString(-1), 3);
            g.exitElement();

        g.enterElement(49540446333960364L, xOffset, yOffset);
        GameScoring.paintHighScoreNameInputHighEnd(g, 0, 0);
        g.exitElement();

        UIPrimitives.paintButtons(theme);
        hideScoreIndicator = false;
    }

    internal static void paintScreen_HighScoreNameInputScreen_basic(int theme)
    {
        NimbusGraphics g = LayoutSupport.graphics;
        hideScoreIndicator = true;

        if (theme == 12)
        {
            UIStoryScreens.paintCareerEndAnimation(false, false, false);
        }
        else
        {
            Viewport.paintViewport();
        }

        UIElements.paintTitleBarByTheme(StringSupport.getString(-1),
            theme);

        UITextBox.paintTextBoxBackground(
            35184835981476156L,
        0, 0,
            true);

        // Here the shift is globalXOffset with no vertical offset, instead of the fixed high-end
        // offsets.
        g.enterElement(45036473046532180L, globalXOffset, 0);

        FormattedString.drawMultiLineString(LayoutSupport.graphics, 0, 0,
            g.getElementWidth(), g.getElementHeight(), 4, StringSupport.getString(-1), 3);
            g.exitElement();

        g.enterElement(49540446333960364L, globalXOffset, 0);
        GameScoring.paintHighScoreNameInput(g, 0,
        0);
        g.exitElement();

        UIPrimitives.paintButtons(theme);
        hideScoreIndicator = false;
    }

    internal static void paintScreen_GameSummary(int theme)
    {
        UIElements.paintOutsideCantinaScenery(true);

        Viewport.paintGameSummaryScreen();

        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_CareerResults(int theme)
    {
        // Runs the animation with hold, completion trigger and statistics all off; the results are
        // painted on top by Viewport.
        UIStoryScreens.paintCareerEndAnimation(false, false, false);
        Viewport.paintCareerResultsScreen();

        UIPrimitives.paintButtons(theme);
    }

    internal static void paintScreen_Blank(int theme, string title, string subTitle)
    {
        UIElements.paintBackgroundAndTitle(theme,  title);
    }

    internal static void paintScreen_PlatformProgress(int theme, string title,
                                                               string progressBarText)
    {
        UIElements.paintBackgroundAndTitle(theme, title);
        UIPrimitives.paintProgressBar(theme, progressBarText, false, 0, 0, false, true);
    }

    internal static void paintScreen_PlatformCatalogue(int theme, string title,
                                                                string subTitle)
    {

    }

    internal static void paintScreen_DemoIntro(int theme, string title, string subTitle)
    {
        // DemoModeOperatorBase reports no custom screen, so the default alert layout below is the
        // one drawn; the same holds for the two demo screens that follow.
        if (DemoModeOperatorBase.hasCustomDemoIntroScreen())
        {
            DemoModeOperatorBase.paintCustomDemoIntroScreen();
        }
        else
        {
            UIElements.paintBackgroundAndTitle(theme, title);
            UIElements.paintAlertBox(theme, false);
            UIPrimitives.paintButtons(theme);
        }
    }

    internal static void paintScreen_DemoOnExit(int theme, string title, string subTitle)
    {
        if (DemoModeOperatorBase.hasCustomDemoOnExitScreen())
        {
            DemoModeOperatorBase.paintCustomDemoOnExitScreen();
        }
        else
        {
            UIElements.paintBackgroundAndTitle(theme, title);
            UIElements.paintAlertBox(theme, false);
            UIPrimitives.paintButtons(theme);
        }
    }

    internal static void paintScreen_DemoOver(int theme, string title, string subTitle)
    {
        if (DemoModeOperatorBase.hasCustomDemoOverScreen())
        {
            DemoModeOperatorBase.paintCustomDemoOverScreen();
        }
        else
        {
            UIElements.paintBackgroundAndTitle(theme, title);
            UIElements.paintAlertBox(theme, false);
            UIPrimitives.paintButtons(theme);
        }
    }
}
