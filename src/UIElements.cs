/*
 * Paints shared interface pieces: theme backgrounds, title bars, scroll indicators, paged section
 * headers, outro screens, and top, bottom and alert text boxes. paintBackground dispatches on the
 * theme, either to HighEndMenu's menu background (with or without the game viewport under it) or
 * to local painters. paintBackgroundAndTitle pairs it with paintTitleBarByTheme, which first lets
 * HighEndMenu draw a title outfit. The static box and flag fields declared here are the state
 * HighEndMenu reads and updates each frame. Most painters draw through LayoutSupport.graphics
 * inside enterElement and exitElement pairs, which have to stay balanced, including when nested.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

// ===========================================================================
//  UIElements
// ---------------------------------------------------------------------------
//  Verweist auf
//    * HighEndMenu
// ===========================================================================

/// <summary>
/// Draws user interface elements like title bar, menu background.
///
/// \dependsOn HighEndMenu
/// </summary>
internal abstract class UIElements : UIList {

    /// <summary>
    /// Current background box position in fixed point, eased toward the target by
    /// HighEndMenu.interpolateBgBox.
    /// </summary>
    internal static int highEndBgBoxXF;
    internal static int highEndBgBoxYF;

    /// <summary>
    /// Background box target in fixed point, set by HighEndMenu.setBgBoxTarget according to state.
    /// </summary>
    internal static int highEndBgBoxTargetXF;
    internal static int highEndBgBoxTargetYF;
    /// <summary>
    /// True while the box was more than one fixed-point unit from its target in either axis at the
    /// last interpolation; it delays text box drawing.
    /// </summary>
    internal static bool highEndTBoxMoving;
    /// <summary>
    /// Set by paintAlertBox so text box offsets become zero; cleared once a high end text box is
    /// drawn.
    /// </summary>
    internal static bool isAlertBox;

    /// <summary>
    /// Paints the scroll indicator for the specified scrollable.
    /// </summary>
    /// <param name="scrollable">Scrollable</param>
    /// <param name="element">Target element</param>
    /// <param name="horizontal">Whether the indicator is horizontal</param>
    /// <param name="color">The color of the indicator bar</param>
    internal static void paintScrollIndicator( Scrollable scrollable, long element,
                                              bool horizontal, int color ) {
        NimbusGraphics graphics = LayoutSupport.graphics;
        
        // Scrollable pixel counts are scaled into the element. With a total of 1000, 250 visible,
        // position 500 and height 200, a vertical bar starts 100 down and is 50 tall. Its height
        // never drops below 2.
        int scrollLength    = scrollable.getTotalPixels();
        int scrollPixels    = scrollable.getVisiblePixels();
        int scrollPosition  = scrollable.getPositionPixels();
        // When all content is visible nothing is drawn, and no division by the total length
        // occurs.
        bool scrollable_   = scrollPixels < scrollLength;

        if ( scrollable_ ) {
            int width   = LayoutSupport.elementWidth( element );
            int height  = LayoutSupport.elementHeight( element );

            int x = LayoutSupport.elementX( element );
            int y = LayoutSupport.elementY( element );

            int barX = horizontal ? x + scrollPosition * width / scrollLength : x;
            int barY = horizontal ? y : y + scrollPosition * height / scrollLength;

            int barWidth  = horizontal ? scrollPixels * width / scrollLength : width;
            int barHeight = MathFunctions.max( horizontal ? height : scrollPixels * height / scrollLength, 2 );

            // Indicator passt seitlich 3 Pixel neben die ScrollBox
            int xOffset = 3;
            // The track is inset 3 pixels on each side, so it is 6 narrower than the element; the
            // bar itself spans the full width.
            graphics.enterElement( x + xOffset, y, width - ( xOffset << 1 ), height );
            graphics.fillElement( 0xeba85b );  // COLOR_SCROLLBAR_BACKGROUND
            graphics.exitElement();

            // The bar is drawn after the track so it covers it.
            graphics.enterElement( barX, barY, barWidth, barHeight );
            graphics.fillElement( color );  // COLOR_SCROLLBAR
            graphics.exitElement();
        }
    }





    /// <summary>
    /// Draws a page counter, the title and left and right arrows that also handle pointer input. A
    /// click on an arrow calls moveSectionPage with -1 or 1, but only when a page exists in that
    /// direction.
    /// </summary>
    internal static void paintSectionHeader( string title, int pageIndex, int pageCount ) {
        NimbusGraphics g = LayoutSupport.graphics;

        //----------------------------------------------------------------------
        //  Neu: Berechne Offset relativ zur Sichtbarkeit der SoftKeys:
        int XOffset = UIScreens.globalXOffset;

        int yOffset = 0;

        //------------------------------------------------
        //Auch eine art von High End Menu...
        XOffset = HighEndMenu.getHighEndTextBoxXOffset();
        // The header takes the same state-based offsets as the high end text box, so the two stay
        // aligned.
        yOffset = HighEndMenu.getHighEndTextBoxYOffset();

        // Tag 0 receives the one-based page number and tag 1 the count; page index 2 of 5 shows as
        // 3 and 5.
        StringPrimitives.initStringBufferStrId( 162 );
            StringPrimitives.expandTagInt( StringPrimitives.sb, 0, pageIndex + 1 );
            StringPrimitives.expandTagInt( StringPrimitives.sb, 1, pageCount );
        int y =  0;
        g.enterElement( 73466695516553260L, XOffset, yOffset + y);
        LayoutSupport.graphics.drawStringInElement( 3 ,StringPrimitives.sb.ToString(), 3 );
        g.exitElement();

        g.enterElement( 45036473046532180L, XOffset, yOffset);
        FormattedString.drawMultiLineString( LayoutSupport.graphics,
                                             0,
                                             0,
                                             g.getElementWidth(),
                                             g.getElementHeight(),
                                             4, title, 3 );
        g.exitElement();





        // Ist die Maus in einem der Pfeile?
        long n = 47852464036380752L;

        g.enterElement(n, XOffset, yOffset );
            // Bit value 1 of the result selects frame 1 of the arrow outfit; bit value 2 triggers
            // the page move.
            int actions = PointerActionsSupport.resolvePointerActions( n, n, false, false, false, true );
            bool fade = ( actions & 1 ) != 0;
            if( ( actions & 2 ) != 0 ) {
               // The guard keeps the index from going below page 0.
               if( pageIndex > 0 ) {
                    moveSectionPage( -1 );
                }

            }


            // Drawing uses the pageIndex passed in, so after a move the arrows still reflect the
            // old page this frame.
            if( pageIndex > 0 ) {
                UIPrimitives.drawOutfitIfLoaded( g,  154, 0, 0, fade ? 1 : 0  );
            }
        g.exitElement();


        n = 144961331002081360L;

        // Ist die Maus in einem der Pfeile?
        g.enterElement( n, XOffset, yOffset);
            actions = PointerActionsSupport.resolvePointerActions( n, n, false, false, false, true );
            fade = ( actions & 1 ) != 0;
            if( ( actions & 2 ) != 0 ) {
               // The guard keeps the index from passing the last page, pageCount - 1.
               if( pageIndex < pageCount - 1 ) {
                    moveSectionPage( 1 );
                }
            }

            if( pageIndex < pageCount - 1 ) {
                UIPrimitives.drawOutfitIfLoaded( g,  155, 0, 0, fade ? 1 : 0  );
            }
        g.exitElement();

    }








    /// <summary>
    /// Returns the theme for the current state.
    /// </summary>
    internal static int getThemeByState() {
        // Only two themes can come from here: the menu theme outside a game and the career theme
        // inside one.
        if (!Game.isInGameState())
            return (int)Game.ThemeMode.MENU;

        return (int)Game.ThemeMode.CAREER;
    }

    /// <summary>
    /// Paints the title bar of the current section.
    /// </summary>
    internal static void paintBackgroundAndTitle(int theme, string title ) {
        // The background is painted first so the title lands on top of it.
        paintBackground(theme);

        paintTitleBarByTheme( title, theme );
    }


    /// <summary>
    /// Paints the background for the specified theme.
    /// </summary>
    internal static void paintBackground(int theme) {
        // Themes without a case draw nothing. The career and training themes paint the viewport
        // first and then the high end overlay in game mode, which skips the solid fill.
        switch ( theme ) {
            case (int)Game.ThemeMode.MENU:
                HighEndMenu.paintHighEndMenuBackground(false);
                break;

            case (int)Game.ThemeMode.LOADING:
                paintLoadingBackground();
                break;

            case (int)Game.ThemeMode.CAREER:
            case (int)Game.ThemeMode.JEDI_TRAINING:
                Viewport.paintViewport();
                HighEndMenu.paintHighEndMenuBackground(true);
                break;

            case (int)Game.ThemeMode.PLATFORM:
                paintPlatformBackground();
                break;

            case (int)Game.ThemeMode.QUICK:
                paintMenuBackground();
                break;

            case (int)Game.ThemeMode.ATTRACT_MODE:
                paintMenuBackground();
                break;

            case (int)Game.ThemeMode.CAREER_RESULTS:
                paintCareerResultsBackground();
                break;

            case (int)Game.ThemeMode.ARENA:
                UIStoryScreens.paintStory(true);
                break;

            case (int)Game.ThemeMode.CANTINA_DAY:
            case (int)Game.ThemeMode.CANTINA_NIGHT:
                paintOutsideCantinaScenery( theme == (int)Game.ThemeMode.CANTINA_NIGHT );
                break;
        }
    }//end paintBackground



    /// <summary>
    /// Paints the main menu background.
    /// </summary>
    internal static void paintMenuBackground() {
        NimbusGraphics g = LayoutSupport.graphics;

        // A gradient fill is drawn, then bubbles unless the application is suspended.
        UIPrimitives.fillVerticalGradient(0x5b958e, 0x78b2b8, 0, g.getClipHeight() );

		// #### Background Bubbles ####
		if( LifetimeSupport.isApplicationSuspended() )
			return;
        paintMenuBackgroundBubbles();
        // ############################
    }//end paintMenuBackground


    internal static void paintLoadingBackground() {
        NimbusGraphics g = LayoutSupport.graphics;

        // Both gradient ends are the same colour, which gives the solid colour the high end menu
        // background uses.
        UIPrimitives.fillVerticalGradient(0x68acec, 0x68acec, 0, g.getClipHeight() );
    }//end paintLoadingBackground




    /// <summary>
    /// Helper function for menu background.
    /// </summary>
    internal static void paintMenuBackgroundBubbles() {
        // Nothing is drawn until the platform is initialised and outfit 117 is loaded.
        if (LifetimeSupport._platformInitialized) {
	
            Outfit ol = OutfitSupport.getOutfit( 117 );
            // beim ersten Programmstart waren die Bubbles in /content noch nicht da!:
            if( ol == null || !ol.isCurrentlyLoaded() ) {
                return;
            }

            NimbusGraphics g = LayoutSupport.graphics;

            // Take bubble i = 3: n is 6, s is 1 and duration is 2000 - 200 - 69 = 1731. Its base x
            // is 225. Its frame is 1*3 plus (animation/12 + 39) % 3, so s picks a group of three
            // frames.
            int bubbles = 8;
            int delta = 3;
            int steps = 5;
            int time = StateMachineSupport.getGlobalTime();
            int animation = LifetimeSupport.tickNumber * 30;

            // from y = -60 to y = 540, i.e. 600 steps
            int transY = -60;
            int transA = 600;

            for( int i = 0; i < bubbles ; ++i ) {
                int n           = i << 1;
                int s           = n % steps;
                int duration    = 2000 - s * 200 - i * 23;
                int x           = i * 75 % 800;
                // A sine term is added whose phase advances with time >> 3 and differs by 73 per
                // bubble; its second argument shrinks by 24 per bubble.
                int offset      = x + MathFunctions.sin( ( time >> 3 ) + i * 73, 114 - i * 24);
                // Each bubble moves from y 540 at the start of its cycle toward -60, then wraps;
                // the cycle position is (time >> 2) modulo its duration.
                int starty     = transY + transA - transA * ( ( time >> 2 ) % duration ) / duration;
                int imageIndex  = s * delta + ( animation / 12 + 13 * i ) % delta;
                g.drawOutfit( 117, offset, starty, imageIndex );
            }// bubble
        }
    }//end paintMenuBackgroundBubbles





//-----------------------------------------------------------------------------------
    internal static void paintCareerResultsBackground() {
        NimbusGraphics g = LayoutSupport.graphics;

        // The results background is a single solid fill of the current element.
        g.fillElement( 0xff00 );
    }



//-----------------------------------------------------------------------------------
    internal static void paintOutsideCantinaScenery( bool night ) {
        NimbusGraphics g = LayoutSupport.graphics;

        // Day values are the defaults and night overrides them; the building step is 72 in both.
        int topColor    = 0x88c6ff;
        int botColor    = 0xd3e8ff;

        int groundOutfit    = 88;
        int bldOutfit       = 94;
        int bldSize         = 72;

        if ( night ) {
            topColor    = 0x2e55c7;
            botColor    = 0x6c4ae2;

            groundOutfit    = 89;
            bldOutfit       = 93;
            bldSize         = 72;
        }

        // All drawing below happens in the full-screen element, so clip width and height are the
        // screen's.
        g.enterElement( 0x32001e0 ); //Full Screen
            int width   = g.getClipWidth();
            int height  = g.getClipHeight();

            //Sky
            UIPrimitives.fillVerticalGradient( topColor, botColor, 0, height );



            if ( night ) {
                //Mond
                int x = ( width >> 1 ) - 284;
                int y = GamePrimitives.negative( height - 275 - 333 );

                g.drawOutfit( 91, x, y );
                if ( width > 569 ) {
                    for( ; x > 0; x -= bldSize ) {
                        g.drawOutfit( 90, x - bldSize, y );
                    }

                    x = ( width >> 1 ) + 284;
                    for( ; x < width ; x += bldSize ) {
                        g.drawOutfit( 90, x, y );
                    }
                }
            }
            else {
                //Sonne
                g.drawOutfit( 92, width, 0 );
            }

            //Ground
            g.drawOutfit( groundOutfit, width, height );

            // Buildings step left by 72 from width - 569 while the value stays positive. Width 800
            // draws them at 231, 159, 87 and 15; widths up to 569 draw none.
            int extend = width - 569;
            while ( extend > 0 ) {
                g.drawOutfit( bldOutfit, extend, height );
                extend -= bldSize;
            }
        g.exitElement();
    }//end paintOutsideCantinaScenery




//-----------------------------------------------------------------------------------










    /// <summary>
    /// Paints the title bar of the current section.
    /// </summary>
    /// <param name="title">Menu title</param>
    /// <param name="theme">The current theme</param>
    internal static void paintTitleBarByTheme( string title, int theme ) {

        // Title an die gleiche Stelle zeichnen wie im HighEnd
        if( HighEndMenu.paintHighEndMenuTitle( title ) )
            return;

        // A null title draws nothing here, although HighEndMenu may already have drawn its title
        // outfit.
        if( title == null )
            return;


        //Sicherstellen, dass das UIList Global offset
        //der XOffset bestimmt wird
        UIScreens.determineGlobalXOffset();

        //-------------------------------------------------
        NimbusGraphics g = LayoutSupport.graphics;

        long titleBar = 0L;
        // With softkeys on the right, the bar is 82 tall, starts 6 in and is as wide as the
        // shorter screen side minus 6. Otherwise it spans the full screen width at 67 tall.
        if ( UIPrimitives.softkeysOnRight() ) {
            int height      = 82;
            int softMargin  = 6;
            titleBar = LayoutSupport.defineElement( softMargin, 0, MathFunctions.min( Config.SCREEN_WIDTH, Config.SCREEN_HEIGHT ) - softMargin, height );
        }
        else {
            titleBar = LayoutSupport.defineElement( 0, 0, Config.SCREEN_WIDTH, 67 );
        }

        g.drawOutfit( 142, 0, 0 );

        // The offsets are 15% and 1% of the element width measured before entering; 800 gives 120
        // and 8.
        g.enterElement( titleBar, ( g.getElementWidth()*15/100 ), g.getElementWidth()/100 );
            UIPrimitives.drawTitleBar( theme, title );
        g.exitElement();

    }//end paintTitleBarByTheme








    /// <summary>
    /// Paints the outro splash screen.
    /// </summary>
    internal static void paintOutroSplash() {
        NimbusGraphics g = LayoutSupport.graphics;

        g.enterElement( 69243428407345250L );
            // The splash image is drawn at the element's centre with anchor 3.
            g.drawImage( PlatformScreens.splash, g.getElementWidth() >> 1, g.getElementHeight() >> 1, 3 );
        g.exitElement();
    }//end paintOutroSplash

    /// <summary>
    /// Paints the outro URL
    /// </summary>
    internal static void paintOutroURL() {
        NimbusGraphics g = LayoutSupport.graphics;

        g.enterElement( 14074788263624746L );
            g.drawStringInElement( 3, StringSupport.getString( 163 ), 17 );
        g.exitElement();
    }//end paintOutroURL

    /// <summary>
    /// Paints the outro summary.
    /// </summary>
    internal static void paintOutroSummary() {
        NimbusGraphics g = LayoutSupport.graphics;

        string summary = StringSupport.getString( 164 );

        int anchor = 3;
        // The summary is measured at a width of 692. Any height beyond 60 grows both elements by
        // the excess while keeping the 10-pixel border; a height of 90 gives a 90-tall summary
        // inside a 110-tall background.
        int ownerHeight = FormattedString.getTextHeight( 692, 60, anchor, summary );

        long elementBackground = 12386320656105552L;
        long elementSummary = 15201113371574332L;
        if ( ownerHeight > 60 ) {
            int delta               = ownerHeight - 60;
            elementSummary          = LayoutSupport.defineElement( 54, 341, 692, 60 + delta );
            elementBackground       = LayoutSupport.defineElement( 44, 331, 712, 80 + delta );
        }

        // The summary element is nested inside the background, so both exits below are required.
        g.enterElement( elementBackground );

        g.enterElement( elementSummary );
        g.drawMultiLineString( 0, 0, g.getElementWidth(), g.getElementHeight(), anchor, summary, 3 );
        g.exitElement();

        g.exitElement();
    }//end paintOutroSummary



    internal static void paintBottomText( int theme, string text ) {
        int height = 149;
        // The background and the string share the vertical offset of 149, so the text stays on its
        // box.
        UITextBox.paintTextBoxBackground( theme, 2, 20548102839599234L, 0, height );

        NimbusGraphics g = LayoutSupport.graphics;
        g.enterElement( 30962732807487594L, 0, height );
        g.drawStringInElement( 3, text, 6 );
        g.exitElement();
    }//end paintBottomText


    internal static void paintTopText( int theme ) {
        // The top text comes from text box component 2 and is drawn in the same element the bottom
        // text box uses.
        UITextBox.paintTextBox( theme, ComponentSupport.getTextBoxComponent( 2 ), 20548102839599234L, 0, true );
    }

    internal static void paintAlertBox( int theme, bool big ) {
        // The flag is set before painting so this box and the offset lookups it triggers use zero
        // offsets.
        isAlertBox = true;
         UITextBox.paintTextBox( theme,
                                        43629055214223642L,
                                        99923986105630761L,
                                        99925111387062312L );
    }


    /// <summary>Restored full screen alert</summary>
    internal static void paintPlatformAlertBox( int theme ) {
        // A menu background with no title is drawn first, and the full-screen text box covers it.
        paintBackgroundAndTitle((int)Game.ThemeMode.MENU, null);
        UITextBox.paintFullScreenTextBox(theme);
    }


    /// <summary>
    /// Paints the platform background.
    /// </summary>
    internal static void paintPlatformBackground() {
        NimbusGraphics g = LayoutSupport.graphics;

        // The platform background fills the whole screen with white.
        g.enterElement( 0x32001e0 ); //Full Screen
            g.fillElement( 0xffffff );
        g.exitElement();
    }

}//end UIElements
