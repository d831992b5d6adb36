/*
 * Paints one screen per state-machine state: most paintState_ methods hand a UIScreens layout a
 * theme number, a title or message string id and extra flags, then log the state name through
 * Debug.DBGSTATE. Loading and saving states share the progress layout, mostly with string 117, and
 * failure states share the alert layout, so many screens differ only in their log label. A few
 * methods do more: the main menu adds a demo title, the endless-shift result toggles UIScreens
 * flags around a viewport paint, the achievements loader animates its shading from the state
 * timer, and the mandatory-update entry fires a trigger. Several states draw nothing.
 */
using com.garnovia.MicroEditionHelper;

using javax.microedition.lcdui;

/// <summary>
/// Its sealed overrides cannot be overridden again by subclasses such as PlatformScreens, so those
/// screens can be changed only here.
/// </summary>
internal abstract class UserInterface : FreeContent
{
	/// <summary>
	/// The pause and in-game screens below pass the literal 1 rather than this constant, so
	/// changing it alone does not change their theme.
	/// </summary>
	internal const int PAUSE_THEME = 1;

	public override sealed void paintState_Intro()
	{
		UIScreens.paintScreen_Blank(0, null, null);
		Debug.DBGSTATE("Intro");
	}

	/// <summary>
	/// Logs the state only; nothing is drawn.
	/// </summary>
	public void paintState_EnterSplashScreens()
	{
		Debug.DBGSTATE("EnterSplashScreens");
	}

	/// <summary>
	/// The 11 from STATE_EXIT_TO_OPEN_BROWSER_CONFIRM fills the first (theme) argument here, in the
	/// failed-init text box, in every progress screen and in every alert except the browser
	/// message.
	/// </summary>
	public override sealed void paintState_SavingNotPossibleAlert()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("SavingNotPossibleAlert");
	}

	public override sealed void paintState_InitializationFailed()
	{
		UIScreens.paintScreen_FullScreenTextBox(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, null);
		Debug.DBGSTATE("InitializationFailed");
	}

	public override sealed void paintState_MainMenu()
	{
		UIScreens.paintScreen_MainMenu(0, null, null);
		// The demo title is drawn after the menu so it lies on top, at the fixed coordinates 442,
		// 83 with width 24, which are not scaled to the clip size.
		if (DemoModeBase.isDemoModeEnabled())
		{
			int xCoordinate = 442;
			int yCoordinate = 83;
			int width = 24;
			LayoutSupport.graphics.drawString(1, DemoModeOperatorBase
					.getDemoModeMainMenuTitle(), xCoordinate, yCoordinate, width);
		}

        Debug.DBGSTATE("MainMenu");
    }

	/// <summary>
	/// Also painted by paintState_MandatoryUpdate, so changes here show on both screens.
	/// </summary>
	public void paintState_ExitConfirm()
	{
		UIScreens.paintScreen_SelectionBox(0, null, false);
        Debug.DBGSTATE("ExitConfirm");
    }

    /// <summary>
    /// The theme comes from UIElements.getThemeByState, so it follows the current state instead of
    /// being a fixed literal as on most other screens.
    /// </summary>
    public override sealed void paintState_HelpMenu()
	{
		UIScreens.paintScreen_VerticalList(UIElements.getThemeByState(), StringSupport
				.getString(65), null);
        Debug.DBGSTATE("HelpMenu");
    }

    public override sealed void paintState_HelpView()
	{
		UIScreens.paintScreen_FullScreenTextBox(UIElements.getThemeByState(), StringSupport.getString(123), null);
        Debug.DBGSTATE("HelpView");
    }

    public override sealed void paintState_AboutView()
	{
		// About and Meet the Cast share this layout and the page index
		// UITextBox.selectedAboutView; they differ in title string, page-title source and the last
		// argument, 2 here and 11 there.
		UIScreens.paintScreen_HorizontalListWithTextBox(UIElements.getThemeByState(), StringSupport.getString(124), getCurrentAboutPageTitle(), UITextBox.selectedAboutView, 2);
        Debug.DBGSTATE("AboutView");
    }

    public override sealed void paintState_MeetTheCastView()
    {
		UIScreens.paintScreen_HorizontalListWithTextBox(UIElements.getThemeByState(), StringSupport.getString(78), getCurrentMeetTheCastPageTitle(), UITextBox.selectedAboutView, 11);
        Debug.DBGSTATE("MeetTheCastView");
    }

    /// <summary>
    /// Empty body: this state draws nothing and logs nothing.
    /// </summary>
    public override sealed void paintState_LocalHighScore()
    {
    }

    public override sealed void paintState_OptionsMenu()
	{
		UIScreens.paintScreen_VerticalList(UIElements.getThemeByState(), StringSupport.getString(66), null);
        Debug.DBGSTATE("OptionsMenu");
    }

    public override sealed void paintState_VolumeChange()
    {
        // The list is drawn only while the application is suspended; otherwise the state only
        // logs.
        if(LifetimeSupport.isApplicationSuspended())
        {
            UIScreens.paintScreen_VerticalList(UIElements.getThemeByState(), StringSupport.getString(61), null);
        }
        Debug.DBGSTATE("VolumeChange");
    }
    /// <summary>
    /// Always draws the options list with string 66, and logs the same label as
    /// paintState_VolumeChange.
    /// </summary>
    public override sealed void paintState_VolumeChangeLong()
    {
        UIScreens.paintScreen_VerticalList(UIElements.getThemeByState(), StringSupport.getString(66), null);
        Debug.DBGSTATE("VolumeChange");
    }

    /// <summary>
    /// Progress screens choose their message by string id: 118 for saving options and summary
    /// resources, 119 for resetting, and 117 for most loading states.
    /// </summary>
    public override sealed void paintState_SaveOptions()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(118));
		Debug.DBGSTATE("SaveOptions");
	}

	public override sealed void paintState_SaveOptionsFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, StringSupport.getString(66));
		Debug.DBGSTATE("SaveOptionsFailed");
	}

	/// <summary>
	/// Menu-side confirmations pass false as the last argument; the in-game restart, quit and exit
	/// confirmations pass true with theme 1.
	/// </summary>
	public override sealed void paintState_ResetGameConfirm()
	{
		UIScreens.paintScreen_SelectionBox(0, StringSupport.getString(66), false);
		Debug.DBGSTATE("ResetGameConfirm");
	}

	public override sealed void paintState_ResetGame()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(119));
		Debug.DBGSTATE("ResetGame");
	}

	public override sealed void paintState_ResetGameFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, StringSupport.getString(121));
		Debug.DBGSTATE("ResetGameFailed");
	}

	public override sealed void paintState_LanguageMenu()
	{
		UIScreens.paintScreen_VerticalList(0, StringSupport.getString(71), null);
		Debug.DBGSTATE("LanguageMenu");
	}

	public override sealed void paintState_LanguageSwitch()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LanguageSwitch");
	}

	public override sealed void paintState_GameModeMenu()
	{
		UIScreens.paintScreen_GameModeMenu(0, StringSupport.getString(60), null);
		Debug.DBGSTATE("GameModeMenu");
	}

	/// <summary>
	/// Draws exactly what paintState_GameModeMenu draws; only the logged label differs.
	/// </summary>
	public override sealed void paintState_JumpToCareerDay()
	{
		UIScreens.paintScreen_GameModeMenu(0, StringSupport.getString(60), null);
		Debug.DBGSTATE("JumpToCareerDay");
	}

	public override sealed void paintState_ContinueCareerQuery()
	{
		UIScreens.paintScreen_SelectionBox(0, null, false);
		Debug.DBGSTATE("ContinueCareerQuery");
	}

	public override sealed void paintState_RemoveSaveQuery()
	{
		UIScreens.paintScreen_SelectionBox(0, null, false);
		Debug.DBGSTATE("RemoveSaveQuery");
	}

	/// <summary>
	/// Both unload states show the progress layout with no message string.
	/// </summary>
	public override sealed void paintState_UnloadApplication()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, null);
		Debug.DBGSTATE("UnloadApplication");
	}

	public override sealed void paintState_UnloadApplicationAndSaveOptions()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, null);
		Debug.DBGSTATE("UnloadApplicationAndSaveOptions");
	}

	public override sealed void paintState_Outro()
	{
		// The outro is the only screen here that uses theme 3.
		UIScreens.paintScreen_Outro(3, null, null);
		Debug.DBGSTATE("Outro");
	}

	public override void paintState_StartTutorialQuery()
	{
		UIScreens.paintScreen_SelectionBox(0, null, false);
		Debug.DBGSTATE("StartTutorialQuery");
	}

	public override void paintState_TutorialMessage()
	{
		UIScreens.paintScreen_FullScreenTextBox(1, null, null);
		Debug.DBGSTATE("TutorialMessage");
	}

	public override void paintState_LoadLevelIntro()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadLevelIntro");
	}

	public override void paintState_LoadLevelIntroFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("LoadLevelIntroFailed");
	}

	public override sealed void paintState_LevelIntro()
	{
		UIScreens.paintScreen_LevelIntro(17);
		Debug.DBGSTATE("LevelIntro");
	}

	public override void paintState_LoadGame()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadGame");
	}

	public override void paintState_LoadTutorial()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadTutorial");
	}

	public override sealed void paintState_IntroduceCustomerType()
	{
		// The string id is offset by customer type, so type 0 shows string 79 and type 2 shows
		// string 81; each type needs its own string at 79 plus its number.
		UIScreens.paintScreen_FullScreenTextBox(1, StringSupport.getString(79
				+ Game.getCustomerTypeToIntroduce()), null);
		Debug.DBGSTATE("IntroduceCustomerType");
	}

    /// <summary>
    /// Game, PauseGame and ResumeGame paint the same game screen with theme 1; the pause menu
    /// itself is the separate PauseMenu state.
    /// </summary>
    public override sealed void paintState_Game()
    {
        UIScreens.paintScreen_Game(1, null, null);
        Debug.DBGSTATE("Game");
    }

    public override sealed void paintState_LevelResultScreenCareer()
	{
        UIScreens.paintScreen_LevelResultScreen(1, null, null);
        Debug.DBGSTATE("LevelResultScreenCareer");
    }

    public override sealed void paintState_EndlessShiftCashEarned()
    {
        UIScreens.paintScreen_LevelResultScreen(1, null, null);
        Debug.DBGSTATE("EndlessShiftCashEarned");
    }

    public override sealed void paintState_LevelResultScreenEndlessShift()
    {
        // The score indicator is hidden only while the viewport paints and is shown again
        // afterwards, and inLevelResultScreen is cleared on every frame of this state.
        UIScreens.hideScoreIndicator = true;
        Viewport.paintViewport();
        UIPrimitives.paintButtons(1);
        UIScreens.inLevelResultScreen = false;
        UIScreens.hideScoreIndicator = false;
        Debug.DBGSTATE("LevelResultScreenEndlessShift");
    }

    /// <summary>
    /// Unlike the endless-shift result, this screen leaves the score indicator flag untouched.
    /// </summary>
    public override sealed void paintState_LevelResultScreenDemo()
    {
        Viewport.paintViewport();
		UIPrimitives.paintButtons(1);
        Debug.DBGSTATE("LevelResultScreenDemo");
    }

    public override sealed void paintState_LevelResultScreenTutorial()
	{
        UIScreens.paintScreen_LevelResultScreen(1, null, null);
		Debug.DBGSTATE("LevelResultScreenTutorial");
	}

	public void paintState_EnterEndlessShiftHighScoreName()
	{
		// Endless-shift name entry uses theme 1; the career version below uses theme 12.
		UIScreens.paintScreen_HighScoreNameInputScreen(1);
		Debug.DBGSTATE("EnterEndlessShiftHighScoreName");
	}
	
	public void paintState_EnterCareerHighScoreName()
	{
		UIScreens.paintScreen_HighScoreNameInputScreen(12);
		Debug.DBGSTATE("EnterCareerHighScoreName");
	}

	public override void paintState_SaveAndLoadPrologue()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("SaveAndLoadPrologue");
	}

	public override void paintState_SaveAndLoadPrologueFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("SaveAndLoadPrologueFailed");
	}

	public override void paintState_LoadStory()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadStory");
	}

	public override void paintState_ShowStory()
	{
		UIScreens.paintScreen_Story(12);
		Debug.DBGSTATE("ShowStory");
	}

	/// <summary>
	/// Entering the animation and running it call the same painter with opposite flag sets; only
	/// the entering frame adds buttons, and both log the same label.
	/// </summary>
	public override void paintState_EnterCareerEndAnimation()
	{
		UIStoryScreens.paintCareerEndAnimation(true, false, false);
		UIPrimitives.paintButtons(12);
		Debug.DBGSTATE("CareerEndAnimation");
	}

	public override void paintState_CareerEndAnimation()
	{
		UIStoryScreens.paintCareerEndAnimation(false, true, true);
		Debug.DBGSTATE("CareerEndAnimation");
	}

	public override void paintState_CareerEndStatistics()
	{
		UIStoryScreens.paintCareerEndStatistics();
		UIPrimitives.paintButtons(12);
		Debug.DBGSTATE("CareerEndStatistics");
	}

	/// <summary>
	/// The only story screen here that does not log its state.
	/// </summary>
	public override void paintState_StoryIntro()
	{
		UIScreens.paintScreen_StoryIntro();
	}

	public override void paintState_StoryFade()
	{
		UIScreens.paintScreen_StoryFade();
		Debug.DBGSTATE("paintState_StoryFade");
	}

	public override void paintState_SaveAndLoadEpilogue()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("SaveAndLoadEpilogue");
	}

	public override void paintState_SaveAndLoadEpilogueFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("SaveAndLoadEpilogueFailed");
	}

	public override sealed void paintState_CareerResults()
	{
		UIScreens.paintScreen_CareerResults(12);
		Debug.DBGSTATE("CareerResults");
	}
	
	public void paintState_CareerHighScoreList()
	{
		// Layers are painted back to front: the career-end animation frame first, then the menu
		// background, the title bar with string 114, the text box and finally the buttons.
		UIStoryScreens.paintCareerEndAnimation(false, false, false);
		HighEndMenu.paintHighEndMenuBackground(true);
		UIElements.paintTitleBarByTheme(StringSupport.getString(114), 12);
		UITextBox.paintFullScreenTextBox(0);
		UIPrimitives.paintButtons(12);
		Debug.DBGSTATE("CareerHighScoreList");
	}

	public override void paintState_SaveAndLoadSummaryResources()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(118));
		Debug.DBGSTATE("SaveAndLoadSummaryResources");
	}

	public override void paintState_LoadSummaryResourcesFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("LoadSummaryResourcesFailed");
	}

	public override sealed void paintState_GameSummary()
	{
		UIScreens.paintScreen_GameSummary(15);
		Debug.DBGSTATE("GameSummary");
	}

	/// <summary>
	/// Declared virtual here rather than overriding, so it first appears at this level and
	/// subclasses may override it.
	/// </summary>
	public virtual void paintState_LoadUpgradeMenu()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadUpgradeMenu");
	}

	public override void paintState_UpgradeMenu()
	{
		UIScreens.paintScreen_UpgradeMenu(14);
		Debug.DBGSTATE("UpgradeMenu");
	}

	public override void paintState_UpgradeInfo()
	{
		// The info text id is 206 plus the selected upgrade, so upgrade 3 shows string 209.
		int upgrade = GameModes.getCurrentlySelectedUpgrade();
		UIScreens.paintScreen_UpgradeInfo(14, StringSupport.getString(206
				+ upgrade));
		Debug.DBGSTATE("UpgradeInfo");
	}

	public override void paintState_UpgradeMenuTutorial()
	{
		// The tutorial and got-all states reuse the upgrade info layout with no text argument.
		UIScreens.paintScreen_UpgradeInfo(14, null);
		Debug.DBGSTATE("UpgradeMenuTutorial");
	}

	public override void paintState_UpgradeMenuGotAll()
	{
		UIScreens.paintScreen_UpgradeInfo(14, null);
		Debug.DBGSTATE("UpgradeMenuGotAll");
	}

	public override sealed void paintState_PauseGame()
	{
        UIScreens.paintScreen_Game(1, null, null);

        Debug.DBGSTATE("PauseGame");
    }

    public override sealed void paintState_VolumeChangePause()
    {
        // Draws the same list as paintState_PauseMenu and logs under the same "PauseMenu" label.
        UIScreens.paintScreen_VerticalList(1, StringSupport.getString(116), null);

        Debug.DBGSTATE("PauseMenu");
    }

    public override sealed void paintState_PauseMenu()
	{
        UIScreens.paintScreen_VerticalList(1, StringSupport.getString(116), null);

        Debug.DBGSTATE("PauseMenu");
	}

	public override sealed void paintState_ResumeGame()
	{
		UIScreens.paintScreen_Game(1, null, null);

		Debug.DBGSTATE("ResumeGame");
	}

	public override sealed void paintState_RestartConfirm()
	{
		UIScreens.paintScreen_SelectionBox(1, StringSupport.getString(116), true);
		Debug.DBGSTATE("RestartConfirm");
	}

	public override sealed void paintState_QuitConfirm()
	{
		UIScreens.paintScreen_SelectionBox(1, StringSupport.getString(116), true);
		Debug.DBGSTATE("QuitConfirm");
	}

	public void paintState_InGameExitConfirm ()
	{
		UIScreens.paintScreen_SelectionBox (1, StringSupport.getString (116), true);
		Debug.DBGSTATE ("InGameExitConfirm");
	}

	public override sealed void paintState_QuitToMainMenu()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("QuitToMainMenu");
	}

	public override sealed void paintState_QuitToMenuSaveFailed()
	{
		UIScreens.paintScreen_Alert(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null);
		Debug.DBGSTATE("QuitToMenuSaveFailed");
	}

	public override sealed void paintState_LoadMenu()
	{
		UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
		Debug.DBGSTATE("LoadMenu");
	}

	/// <summary>
	/// This state and the get-more-games paint states below have empty bodies and draw nothing.
	/// </summary>
	public void paintState_Debugger()
	{

	}

	public void paintState_LoadGetMoreGamesSimple()
	{

	}

	public void paintState_LoadMenuFromGetMoreGamesSimple()
	{

	}

	public void paintState_LoadGetMoreGamesCatalogue()
	{

	}

	public void paintState_GetMoreGamesCatalogue()
	{

	}

	public void paintState_BackFromGetMoreGamesCatalogue()
	{

	}

    public override sealed void paintState_OpenBrowserConfirm()
    {
        // Theme and title both come from Browser, so the open and exit-to-open confirmations look
        // the same.
        UIScreens.paintScreen_SelectionBox(Browser.getBrowserTheme(), Browser.getBrowserTitle(), false);
        Debug.DBGSTATE("OpenBrowserConfirm");
    }

    public override sealed void paintState_ExitToOpenBrowserConfirm()
    {
        UIScreens.paintScreen_SelectionBox(Browser.getBrowserTheme(), Browser.getBrowserTitle(), false);
        Debug.DBGSTATE("ExitToOpenBrowserConfirm");
    }

    public override sealed void paintState_BrowserMessage()
    {
        UIScreens.paintScreen_Alert(Browser.getBrowserTheme(), Browser.getBrowserTitle());
        Debug.DBGSTATE("BrowserMessage");
    }

    public void paintState_LoadDemoMode()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("LoadDemoMode");
    }

    public void paintState_LoadDemoIntro()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("LoadDemoIntro");
    }

    public void paintState_DemoIntro()
    {
        // The demo intro, exit and over screens all use theme 7 and title string 93; their loading
        // states use the shared progress layout.
        UIScreens.paintScreen_DemoIntro(7, StringSupport.getString(93), null);
        Debug.DBGSTATE("DemoIntro");
    }

    public void paintState_BackFromDemoIntro()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("BackFromDemoIntro");
    }

    public void paintState_LoadDemoOnExit()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("LoadDemoOnExit");
    }

    public void paintState_DemoOnExit()
    {
        UIScreens.paintScreen_DemoOnExit(7, StringSupport.getString(93), null);
        Debug.DBGSTATE("DemoOnExit");
    }

    public override sealed void paintState_DemoOverAndLoadMenu()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("DemoOverAndLoadMenu");
    }

    public override sealed void paintState_DemoOver()
    {
        UIScreens.paintScreen_DemoOver(7, StringSupport.getString(93), null);
        Debug.DBGSTATE("DemoOver");
    }

    public override sealed void paintState_BackFromDemoMode()
    {
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117));
        Debug.DBGSTATE("BackFromDemoMode");
    }

    /// <summary>
    /// Empty, like paintState_LoadMenuFromFreeContent below.
    /// </summary>
    public void paintState_LoadFreeContent()
    {
        
    }

    public void paintState_LoadMenuFromFreeContent()
    {
        
    }

    public override void paintState_EnterMandatoryUpdate()
    {
        // Fires trigger 77 on any paint once the time in this state is above zero, so a first
        // frame at zero passes without a transition.
        if(StateMachineSupport.getCurrentStateTimePassed() > 0)
            StateMachineSupport.trigger(77);
    }

    public override void paintState_LoadAchievements()
    {
        int progressTimer = StateMachineSupport.getCurrentStateTimePassed();
        // The state timer wraps every 3000 before scaling, so the shading repeats: at 4500 the
        // wrapped value is 1500, which passes half of CAMERA_SMOOTH_MAX to MathFunctions.sin.
        int progressShading = MathFunctions.sin((progressTimer % 3000) * CAMERA_SMOOTH_MAX / 3000, 3000);
        UIScreens.paintScreen_Progress(STATE_EXIT_TO_OPEN_BROWSER_CONFIRM, null, StringSupport.getString(117), true, progressShading, 3000, false, false);
    }

    public override void paintState_LoadLeaderboard()
    {
        // Shows the same animated loading screen as the achievements loader.
        this.paintState_LoadAchievements();
    }

    public override void paintState_MandatoryUpdate()
    {
        paintState_ExitConfirm();
    }
}
