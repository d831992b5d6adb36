/*
 * Positions and paints the sliding background box and the central text box of the menu screens,
 * choosing offsets from the current state of the state machine. Each frame,
 * paintHighEndMenuBackground calls setBgBoxTarget to pick a fixed-point target for the box. It
 * then calls interpolateBgBox to ease the position toward that target, and draws the background
 * layers, an animated character and a speedometer for a few states. The box position, target and
 * the highEndTBoxMoving and isAlertBox flags are static fields of the base class UIElements and
 * are shared. paintHighEndMenuTextBox holds the text box back while the last background paint left
 * highEndTBoxMoving set. An isAlertBox flag set by paintAlertBox zeroes the offsets until a text
 * box is actually drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

// ===========================================================================
//  HighEndMenu
// ===========================================================================

/// <summary>
/// Draws the high end menu view.
/// </summary>
internal abstract class HighEndMenu : UIElements {

    /// <summary>
    /// Frame index of outfit 128 on the main, game mode and help menus; it is advanced modulo 4, so
    /// it stays in 0..3.
    /// </summary>
    private  static int character;
    /// <summary>
    /// State time at the last character frame change; a new change happens once the state time
    /// exceeds this by more than 3000.
    /// </summary>
    private  static int last_character_change_time;



    #region Methods
    #region Box Methodes
    /// <summary>
    /// Sets the highEnd Target for the Background Box
    /// </summary>
    internal static void setBgBoxTarget( bool noTransition ) {
        // Targets are fixed-point values from intToFixed, not pixels; the default branch and the
        // long list below keep the box at the origin.
        int targetX = 0, targetY = 0;

        switch( StateMachineSupport.getCurrentState() ) {
            case CStates.ENTER_ENDLESS_SHIFT_HIGH_SCORE_NAME:
            case CStates.ENTER_CAREER_HIGH_SCORE_NAME:
                targetX = FixedPointFunctions.intToFixed( -96 );
                targetY = -FixedPointFunctions.intToFixed( 24 );
                break;
            case CStates.CAREER_HIGH_SCORE_LIST:
            case CStates.ABOUT_VIEW:
            case CStates.EXIT_TO_OPEN_BROWSER_CONFIRM:
            case CStates.INTRODUCE_CUSTOMER_TYPE:
            case CStates.CONTINUE_CAREER_QUERY:
            case CStates.REMOVE_SAVE_QUERY:
            case CStates.SAVE_AND_LOAD_PROLOGUE:
            case CStates.UPGRADE_MENU_TUTORIAL:
            case CStates.UPGRADE_INFO:
            case CStates.UPGRADE_MENU_GOT_ALL:
            case CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT:
            case CStates.HELP_VIEW:
            case CStates.LOCAL_HIGH_SCORE:
            case CStates.RESET_GAME_CONFIRM:
            case CStates.RESTART_CONFIRM:
            case CStates.QUIT_CONFIRM:
            case CStates.RESET_GAME:
            case CStates.START_TUTORIAL_QUERY:
            case CStates.TUTORIAL_MESSAGE:
                targetX = 0;
                targetY = 0;
                break;
            case CStates.OPTIONS_MENU:
            case CStates.PAUSE_MENU:
                targetX = FixedPointFunctions.intToFixed( -384 );
                targetY = FixedPointFunctions.intToFixed( 24 );
                break;
            case CStates.STORY_INTRO:
            case CStates.UPGRADE_MENU:
            case CStates.LEVEL_RESULT_SCREEN_CAREER:
            case CStates.ENDLESS_SHIFT_CASH_EARNED:
            case CStates.LEVEL_RESULT_SCREEN_TUTORIAL:
                // An x target of -10000 pixels sends the box far past the left edge, so it slides
                // out of view in these states.
                targetX = FixedPointFunctions.intToFixed( -10000 );
                targetY = 0;
                break;
            case CStates.STORY_FADE:
            case CStates.SHOW_STORY:
                targetX = 0;
                targetY = -FixedPointFunctions.intToFixed( 12 );
                break;
            case CStates.MEET_THE_CAST_VIEW:
                targetX = FixedPointFunctions.intToFixed( -144 );
                targetY = FixedPointFunctions.intToFixed( 24 );
                break;
            default:
                targetX = 0;
                targetY = 0;
                break;
        }

        // HELP_MENU falls into the default (0, 0) above; while a game is running it overrides that
        // with the same target as the options and pause menus.
        if ( StateMachineSupport.getCurrentState() == CStates.HELP_MENU && Game.isInGameState() ) {
                targetX = FixedPointFunctions.intToFixed( -384 );
                targetY = FixedPointFunctions.intToFixed( 24 );
        }




        // Set new targets
        if( (targetX != highEndBgBoxTargetXF)
            || (targetY != highEndBgBoxTargetYF) ) {

                // Targets are rewritten only when they differ, so calling this every frame does
                // not disturb an ongoing slide.
                highEndBgBoxTargetXF   = targetX;
                highEndBgBoxTargetYF   = targetY;

                // Snapping makes the position equal the target, so the next interpolateBgBox sees
                // zero difference and clears the moving flag; it only applies on a target change,
                // so a box still easing toward an unchanged target keeps easing.
                if ( noTransition ) {
                    highEndBgBoxXF = highEndBgBoxTargetXF;
                    highEndBgBoxYF = highEndBgBoxTargetYF;
                }
        }
    }//end setBgBoxTarget()




    /// <summary>
    /// Sets the highEnd Target for the textbox / listactor in the middle !
    /// Use this to adjust the major interface design.
    /// </summary>
    internal static int getHighEndTextBoxXOffset() {
        // Returns a plain pixel offset, not fixed point; paintHighEndMenuTextBox and
        // UIElements.paintSectionHeader both use it, so text boxes and section headers shift
        // together.
        int targetX = 0;

        switch( StateMachineSupport.getCurrentState() ) {
            case CStates.ABOUT_VIEW:
            case CStates.HELP_VIEW:
            case CStates.LOCAL_HIGH_SCORE:
                targetX = Game.isInGameState() ? 0 : 24;
                break;

            case CStates.UPGRADE_MENU_GOT_ALL:
                targetX = 24;
                break;

            case CStates.INTRODUCE_CUSTOMER_TYPE:
            case CStates.STORY_FADE:
            case CStates.SHOW_STORY:
            case CStates.UPGRADE_MENU_TUTORIAL:
            case CStates.UPGRADE_INFO:
                targetX = 16;
                break;

            case CStates.CAREER_HIGH_SCORE_LIST:
            case CStates.LEVEL_RESULT_SCREEN_ENDLESS_SHIFT:
                targetX = 16;
                break;

            default:
                // Outside a game the box moves 137 pixels left; inside a game it stays unshifted.
                targetX = Game.isInGameState() ? 0 : -137;
                break;
        }

        // The alert flag overrides every state case, so alert boxes are never shifted
        // horizontally.
        if ( isAlertBox ) {
           targetX = 0;
        }

        return targetX;
    }//end getHighEndTextBoxXOffset()


    /// <summary>
    /// Vertical counterpart: 0 for an alert box or during a game, 12 in menus.
    /// </summary>
    internal static int getHighEndTextBoxYOffset() {
        if ( isAlertBox )
            return 0;
        else
            return Game.isInGameState() ? 0 : 12;
    }//end getHighEndTextBoxYOffset()
    #endregion








	/// <summary>
	/// Paints a text box of the high end menu together with its scroll indicator.
	/// </summary>
	internal static void paintHighEndMenuTextBox( int theme, TextBox tbox, long element, int yOffset, bool horizontal ) {
        // Offsets are read before the null check and before isAlertBox is cleared below, so an
        // alert box painted this frame still gets zero offsets.
        int tboxType = UITextBox.getTextBoxType( tbox );
        int xOffset = getHighEndTextBoxXOffset();
        // The caller's offset and the state offset add up; for example, a caller value of 10 in a
        // menu becomes 22.
        yOffset += getHighEndTextBoxYOffset();

        if (tbox == null)
            return;

        // Since && binds tighter than ||, this reads (t > DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS) or
        // (t > 50 and the box is not moving). Until then nothing is drawn, and isAlertBox stays
        // set.
        if ( StateMachineSupport.getCurrentStateTimePassed() > DEMO_ENDLESSSHIFT_TIMELIMIT_SECONDS ||
             StateMachineSupport.getCurrentStateTimePassed() > 50 && !highEndTBoxMoving ) { //< prevents the box from being drawn for the first frames
            NimbusGraphics g = LayoutSupport.graphics;

			tbox.paint( g, xOffset, yOffset );
            // The flag is cleared only when a box is actually drawn, so an alert flag outlives
            // frames in which the time gate holds the box back.
            isAlertBox = false;
			long textElement= tbox._element;

			if ( !horizontal ) {
                // The indicator sits at element x - 15 + 32 + xOffset, that is element x + 17 +
                // xOffset. With element x 100 and offset 24 it is at 141. It is 15 pixels wide,
                // starts 12 below the text element and matches its height.
                int space = 32;
				long scrollIndicatorElement = LayoutSupport.defineElement(
						LayoutSupport.elementX( element ) - 15 + space + xOffset,
						LayoutSupport.elementY( textElement ) + 12,
						15,
                        LayoutSupport.elementHeight( textElement ) );
				// The bar colour is black for the arena theme and white for every other theme.
				UIElements.paintScrollIndicator( tbox, scrollIndicatorElement, horizontal, theme == (int)Game.ThemeMode.ARENA ? 0 : 0xffffff );
			}
		}
	}//end paintHighEndMenuTextBox







    /// <summary>
    /// Returns true only when the state has a title outfit, which in this switch is MAIN_MENU with
    /// outfit 132. false tells paintTitleBarByTheme to draw the ordinary title bar instead.
    /// </summary>
    internal static bool paintHighEndMenuTitle( string title ) {
        NimbusGraphics g = LayoutSupport.graphics;

        int outfit = -1;

        switch ( StateMachineSupport.getCurrentState() ) {
            case CStates.MAIN_MENU:
                outfit = 132;
                break;
            default:
                break;
        }

        if ( outfit == -1 )
            return false;



        //Oben links
        int x = 0;

        //Outfit 143 = Banner
        if ( outfit == 143 ) {
            // A banner with a null title counts as handled without drawing, so no ordinary title
            // bar follows either.
            if ( title == null ) {
                return true;
            }

            // Horizontal placement is half the element width minus 226; with an 800-wide element,
            // x is 174.
            x = ( g.getElementWidth() >> 1 ) - 226;
        }
        g.drawOutfit( outfit, x, 0 );


        if ( title != null ) {
            if ( outfit == 141 ) {
                int y = 20;
                int anchor = 1;

                FormattedString.drawMultiLineString( LayoutSupport.graphics,
                                                     48,
                                                     24,
                                                     g.getClipWidth(),
                                                     g.getClipHeight(),
                                                     anchor, FontSupport.toUpperCase( title ), y );

            }

            if ( outfit == 143 ) {
                int y = 17;
                int anchor = 1;




                FormattedString.drawMultiLineString( LayoutSupport.graphics,
                                                     0,
                                                     6,
                                                     g.getClipWidth(),
                                                     g.getClipHeight(),
                                                     anchor, FontSupport.toUpperCase( title ), y );

            }
        }

        return true;
    }//end paintHighEndMenuTitle




    /// <summary>
    /// Each call removes 3/5 of the remaining gap, truncated toward zero. A gap of 1000 becomes
    /// 400, then 160, then 64. A gap of 1 yields 3/5 = 0, so the box can rest one unit from the
    /// target.
    /// </summary>
    internal static void interpolateBgBox() {

		int xdiff = highEndBgBoxXF - highEndBgBoxTargetXF;
		int ydiff = highEndBgBoxYF - highEndBgBoxTargetYF;

		highEndBgBoxXF -= xdiff * 3 / 5 ;
		highEndBgBoxYF -= ydiff * 3 / 5 ;
		// The moving flag is judged on the gap before this step's move and is true while either
		// axis is more than 1 unit away.
		highEndTBoxMoving = false;
		if ( MathFunctions.abs( xdiff ) > 1 || MathFunctions.abs( ydiff ) > 1 )
			highEndTBoxMoving = true;
	}






    /// <summary>
    /// Paint the high End background with two different graphics layers
    /// </summary>
	internal static void paintHighEndMenuBackground( bool inGame ) {
        // With inGame set, the solid fill, layer 131 and bubbles are skipped, so the game viewport
        // painted beforehand stays visible. While the application is suspended only the fill is
        // drawn.
        NimbusGraphics g = LayoutSupport.graphics;

        //Fill the background with fun colors.
        if ( !inGame )
            g.fillElement( 0x68acec );

		// #### Background Bubbles ####
		if( LifetimeSupport.isApplicationSuspended() )
			return;
		// ############################

        if ( LifetimeSupport._platformInitialized && OutfitSupport.getOutfit( 130 ).isCurrentlyLoaded() &&
             OutfitSupport.getOutfit( 136 ).isCurrentlyLoaded() ) {

            //Set Target
            bool noTrans = false;
            // These two states snap the box to its target instead of sliding it.
            if ( StateMachineSupport.getCurrentState() == CStates.UPGRADE_MENU_TUTORIAL ||
                 StateMachineSupport.getCurrentState() == CStates.INTRODUCE_CUSTOMER_TYPE ) {
                noTrans = true;
            }
		    // The target must be set before interpolating so this frame's step heads toward the
		    // current state's target.
		    setBgBoxTarget( noTrans );
		    interpolateBgBox();

		    //Fixpoint
		    int x =  FixedPointFunctions.fixedToInt( highEndBgBoxXF );
		    // The fixed-point position is converted to whole pixels only for drawing; the field
		    // keeps its fractional precision.
		    int y =  FixedPointFunctions.fixedToInt( highEndBgBoxYF );

            //#### Hintergrundgrafiken #####!
            if ( !inGame )
                if( OutfitSupport.getOutfit( 131 ).isCurrentlyLoaded() )
                    g.drawOutfit( 131, 0, 0);

		    // The box layer is drawn after layer 131, so it appears on top of it.
		    g.drawOutfit( 130, x, y );


            if ( OutfitSupport.getOutfit( 128 ).isCurrentlyLoaded() ) {
            if ( StateMachineSupport.getCurrentState() == CStates.MAIN_MENU
                    || StateMachineSupport.getCurrentState() == CStates.GAME_MODE_MENU
                    || StateMachineSupport.getCurrentState() == CStates.HELP_MENU ) {
                // The character is drawn at the left edge, 395 pixels above the bottom of the
                // screen.
                int res_y = Config.SCREEN_HEIGHT;
                int x_pos = 0;
                int y_pos = res_y - 395;

                int t = StateMachineSupport.getCurrentStateTimePassed();

                // While the state time is under 33, every paint advances the frame and records the
                // time; afterwards the frame changes only when more than 3000 has passed since the
                // last change.
                if ( t < 33 ) {
                    last_character_change_time = t;
                    character = ( character + 1 ) % 4;
                } else {
                    if ( t - last_character_change_time > 3000 ) {
                        last_character_change_time = t;
                        character = ( character + 1 ) % 4;
                    }
                }

                g.drawOutfit( 128, x_pos, y_pos, character );
            }
            }

            // The speedometer uses frame 0 on the leaderboard and the selected about view index on
            // the cast view.
            if ( StateMachineSupport.getCurrentState() == CStates.MEET_THE_CAST_VIEW ||
                StateMachineSupport.getCurrentState() == CStates.LEADERBOARD ) {

                // It is placed 234 pixels in from the right clip edge and 98 above the vertical
                // centre.
                int w = g.getClipWidth();
                int h = g.getClipHeight();

                //Draw speedometer
                g.drawOutfit( 129,
                              ( ( w - 234 ) ), ( ( h >> 1 ) - 98 ),
                              ( CStates.LEADERBOARD == StateMachineSupport.getCurrentState() ? 0 : UITextBox.selectedAboutView ) );
            }

		}

        // Bubbles are drawn last, over all other layers, and even when the outfits checked above
        // are not loaded.
        if ( !inGame )
            paintMenuBackgroundBubbles();
	}//end paintHighEndMenuBackground
    #endregion

}//end HighEndMenu
