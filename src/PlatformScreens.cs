/*
 * Paints the startup and system screens as the subclass of UserInterface: blank waits, the loading
 * bar, the legal screen, language and sound choice, a timed splash sequence and the suspended
 * curtain. Each splash has load, paint and unload methods sharing one static image: a loader fills
 * it, paintSimpleSplash draws it and reports when its time is up, and the unloader clears it. The
 * four splash loaders skip loading while tombstoning, and the painter then shows a blank screen
 * and reports the splash done.
 */
using com.garnovia.MicroEditionHelper;

using javax.microedition.lcdui;

internal abstract class PlatformScreens : UserInterface
{
    /// <summary>
    /// These durations are compared by paintSimpleSplash with the splashShown timer passed to each
    /// splash painter; all three are 2000, in that timer's units.
    /// </summary>
    private const int FENRARO_SPLASH_DURATION = 2000;
    private const int IXVIVIO_SPLASH_DURATION = 2000;
    private const int GAME_SPLASH_DURATION = 2000;

    private static readonly string FENRARO_SPLASH_FILE = "/splash-fenraro.png";
    private static readonly string IXVIVIO_SPLASH_FILE = "/splash-uni.png";
    private static readonly string LICENSOR_SPLASH_FILE = "/splash-licensor.png";
    private static readonly string GAME_SPLASH_FILE = "/splash-game.png";

    private static readonly string OUTRO_SPLASH_FILE = FENRARO_SPLASH_FILE;

    /// <summary>
    /// Only one splash image is held at a time: each loader replaces it, each unloader sets it to
    /// null, and a null value makes paintSimpleSplash blank the screen and report the splash done.
    /// </summary>
    public static Image splash;
    public static int splashIndex = 0;

    public override sealed void paintState_InitialWait()
    {
        UIScreens.paintScreen_Blank(0, null, null);
    }

    public override sealed void paintState_InitialLoad()
    {

        UIElements.paintBackground(0);
        paintNewProgressBar();
    }

    public override void paintLegalScreen(Image legalImage)
    {
        UIScreens.paintScreen_Blank(0, null, null);

        NimbusGraphics ng = LayoutSupport.graphics;
        ng.enterElement(52429280);
        ng.drawImage(legalImage, ng.getClipWidth() >> 1, ng.getClipHeight() >> 1, Graphics.HCENTER | Graphics.VCENTER);
        ng.exitElement();
        UIPrimitives.paintButtons(0);
    }

    public override void paintState_LanguageSelection()
    {
        UIElements.paintBackground(11);


        // Theme 10 is passed for the highlighted row's background and theme 0 for the list
        // background.
        int languageSelectionHighlightBackgroundThemeIndex = 10;
        int listBackgroundThemeIndex = 0;

        UIList.paintListBox(languageSelectionHighlightBackgroundThemeIndex, listBackgroundThemeIndex, 0);
    }

    public override void paintState_LoadResourcesAfterSelectingLanguage()
    {
        UIScreens.paintScreen_Blank(0, null, null);
    }

    public void paintState_SoundSelection()
    {
        int themeIndex = 0;

        // The shared text box is emptied first so the selection box shows no leftover text; the
        // prompt string 232 is then drawn centred in its own element, shifted by globalXOffset.
        ComponentSupport.getTextBoxComponent().setText(string.Empty);
        UIScreens.paintScreen_SelectionBox(themeIndex, null, false);

        NimbusGraphics ng = LayoutSupport.graphics;
        int currentXOffset = UIScreens.globalXOffset;
        ng.enterElement(50947533454115028L, currentXOffset, 0);
        ng.drawMultiLineString(0, 0, ng.getClipWidth(), ng.getClipHeight(), 4, StringSupport.getString(232), Graphics.HCENTER | Graphics.VCENTER);
        ng.exitElement();
    }


    public override sealed void paintState_LoadSplashScreens()
    {
        UIScreens.paintScreen_Blank(0, null, null);
    }

    public override sealed void paintState_StartSplashShow()
    {
        UIScreens.paintScreen_Blank(0, null, null);
    }
    /// <summary>
    /// While tombstoning the image is not loaded; paintSimpleSplash also checks tombstoning and
    /// paints a blank screen instead, so the splash sequence can still advance.
    /// </summary>
    public override sealed void loadSplash_FENRARO()
    {
        if(XnaGame.instance.tombstoning)
            return;

        splash = GraphicsSupport.loadImage(FENRARO_SPLASH_FILE);
    }

    public override sealed void loadSplash_Ixvivio()
    {
        if (XnaGame.instance.tombstoning)
            return;

        splash = GraphicsSupport.loadImage(IXVIVIO_SPLASH_FILE);
    }

    public void loadSplash_Licensor()
    {
        if (XnaGame.instance.tombstoning)
            return;

        splash = GraphicsSupport.loadImage(LICENSOR_SPLASH_FILE);
    }

    public override sealed void loadSplash_Game()
    {
        if (XnaGame.instance.tombstoning)
            return;

        splash = GraphicsSupport.loadImage(GAME_SPLASH_FILE);
    }

    /// <summary>
    /// Loads the outro image, the same file as the first splash, only when the outro will not be
    /// skipped and is the full variant; otherwise splash keeps its current value.
    /// </summary>
    internal static void loadOutroSplash()
    {
        if(!Outro.willSkipOutro && Outro.isFullOutro())
			splash = GraphicsSupport.loadImage(OUTRO_SPLASH_FILE);
    }

    public override sealed bool paintSplash_FENRARO(int splashShown)
    {
        return paintSimpleSplash(FENRARO_SPLASH_DURATION, splashShown, 0x45AAFF);
    }

    public override sealed bool paintSplash_Ixvivio(int splashShown)
    {
        return paintSimpleSplash(IXVIVIO_SPLASH_DURATION, splashShown, 0x45AAFF);
    }

    /// <summary>
    /// Uses the same 2000 duration as the other splashes but a different background fill value.
    /// </summary>
    public bool paintSplash_Licensor(int splashShown)
    {
        return paintSimpleSplash(IXVIVIO_SPLASH_DURATION, splashShown, 0xFFFFFF);
    }

    public override sealed bool paintSplash_Game(int splashShown)
    {
        return paintSimpleSplash(GAME_SPLASH_DURATION, splashShown, 0x45AAFF);
    }
    public override sealed void unloadSplash_FENRARO()
    {
        splash = null;
    }

    public override sealed void unloadSplash_Ixvivio()
    {
        splash = null;
    }
    public void unloadSplash_Licensor()
    {
        splash = null;
    }
    public override sealed void unloadSplash_Game()
    {
        splash = null;
    }
    /// <summary>
    /// Returns true once timer reaches duration; with no image loaded or while tombstoning it
    /// blanks the screen and returns true at once.
    /// </summary>
    private static bool paintSimpleSplash(int duration, int timer, int bgColor)
    {
        if (XnaGame.instance.tombstoning || splash == null)
        {
            UIScreens.paintScreen_Blank(0, null, null);
            return true;
        }

        NimbusGraphics ng = LayoutSupport.graphics;

        // Background, image and buttons are drawn only on a full repaint; other frames leave them
        // as they are and only check input and time.
        if (StateMachineSupport.isFullRepaint())
        {
            ng.fillElement(bgColor);
			ng.drawImage(splash, ng.getElementWidth() >> 1, ng.getElementHeight() >> 1, Graphics.HCENTER | Graphics.VCENTER);
            UIPrimitives.paintButtons(0);
        }

        // A tap fires PLATFORM_START at once, without waiting for the duration to end.
        if (PointerSupport.isPointerReleased())
        {
            StateMachineSupport.trigger(CCommands.PLATFORM_START);
        }

        // With duration 2000, timer 1500 gives false and timer 2000 or more gives true.
        return timer >= duration;
    }

    public override sealed void paintState_SplashScreensShown()
    {
        UIScreens.paintScreen_Blank(0, null, null);
    }

	public override sealed void paintSuspendedCurtain (bool paintButtons)
	{
		UIElements.paintBackground (0);

        NimbusGraphics ng = LayoutSupport.graphics;
        ng.enterElement(43629055214223642L);
		ng.fillElement (3170918);

		// The platform font is the default; font 5 is used only once the platform is initialized
		// and outfit 33 is currently loaded.
		int suspendedTextFont = FontSupport._getPlatformFont (false);

		if (LifetimeSupport._platformInitialized) {
			Outfit suspended = OutfitSupport.getOutfit (33);
			if (suspended != null && suspended.isCurrentlyLoaded ()) {
				suspendedTextFont = 5;
			}
		}

        ng.drawStringInElement(suspendedTextFont, _getPlatformString (3), Graphics.HCENTER | Graphics.VCENTER);

		ng.exitElement ();

		if(paintButtons)
		{
			// paintButtons returns true when the resume button is chosen; the curtain then resumes
			// the application and clears pointer, action and key state so input given on the
			// curtain is not read again after resuming.
			bool blnResume = UIPrimitives.paintButtons(10, _getPlatformString(0), null, true, true);
			if (blnResume) 
				{
				LifetimeSupport._resumeFromSuspendedState ();
					PointerSupport.resetPointerInput ();
					KeySupport.resetAllActions ();
					KeySupport.resetAllKeys ();
				}
		}
	}
}
