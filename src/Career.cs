/*
 * Holds the numeric ids of career-mode states; the values are not contiguous and two of them are
 * negative.
 */
using javax.microedition.lcdui;

internal class Career
{

	internal const int CSTATE_INTRODUCE_CUSTOMER_TYPE = 12;

	internal const int CSTATE_UPGRADE_MENU_TUTORIAL = 23;

	internal const int CSTATE_UPGRADE_INFO = 25;


	internal const int CSTATE_SHOW_STORY = 20;

	internal const int CSTATE_STORY_FADE = 19;

	internal const int CSTATE_CONTINUE_CAREER_QUERY = 13;

	internal const int CSTATE_REMOVE_SAVE_QUERY = 14;

	internal const int CSTATE_SAVE_AND_LOAD_PROLOGUE = 15;

	internal const int CSTATE_LEVEL_RESULT_SCREEN_CAREER = 31;

	internal const int CSTATE_UPGRADE_MENU = 24;


	internal const int CSTATE_STORY_INTRO = 18;

	internal const int CSTATE_UPGRADE_MENU_GOT_ALL = 26;


	/// <summary>
	/// The two negative ids, -2 and -5, lie outside the positive range used by the other states.
	/// </summary>
	internal const int CSTATE_CAREER_HIGH_SCORE_LIST = -2;

	internal const int CSTATE_ENTER_CAREER_HIGH_SCORE_NAME = -5;



	internal const int CSTATE_LOAD_LEVEL_INTRO = 35;



}
