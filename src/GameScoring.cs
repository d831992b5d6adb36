/*
 * Declares the high-score layout as two top-10 lists in flat arrays of 20 scores and 20 names,
 * plus name-input state, while the methods here return fixed values. Store and restore give back
 * the offset they receive, so they add no bytes to the save data; updateHighScore returns -1 and
 * the text getters return null or an empty string.
 */
using System;
using javax.microedition.lcdui;
using BattleHop;

abstract class GameScoring : GameUnlocks
{
	internal const int HIGH_SCORE_CATEGORY_COUNT = 2;

	internal const int SCORE_TOP_LIST_COUNT = 10;
	internal const int SCORE_NAME_LENGHT = 5;
	internal const int LETTERS_IN_ALPHABET = 26;

	/// <summary>
	/// getHighScoreTableOffset maps game mode 0 to indexes 10 to 19 and any other mode to indexes 0
	/// to 9.
	/// </summary>
	internal static int[] highScores = new int[SCORE_TOP_LIST_COUNT + SCORE_TOP_LIST_COUNT];
	internal static String[] highScoresNames = new String[SCORE_TOP_LIST_COUNT + SCORE_TOP_LIST_COUNT];

	internal static int currentHighScoreNameIndex;
	internal static char [] lastHighScoreName = new char [SCORE_NAME_LENGHT];

	internal static Boolean needToResetHighscore;

	public static int storeGameScoring(byte[] data, int offset)
	{
		return offset;
	}
	
	public static int restoreGameScoring(byte[] data, int offset)
	{
		return offset;
	}

	public void hook_enterHighScoreNameInput()
	{
	}

	public bool hook_highScoreNameInputMoreAvailable()
	{
		return false;
	}

	public void hook_highScoreNameInputNextItem()
	{
	}
	
	internal static void checkHighScoreNameInputBoundaries()
	{
	}
	
	public void hook_tickEnterHighScoreName()
	{
	}
	
	internal static void tickHighScoreNameInput()
	{
	}
	
	internal static void moveHighScoreNameInputLetter(int deltaX)
	{
	}
	
	internal static void changeHighScoreNameInputLetter(int deltaY)
	{
	}
	
	internal static void paintHighScoreNameInputHighEnd(NimbusGraphics g, int x, int y)
	{
	}

	internal static void paintHighScoreNameInput(NimbusGraphics g, int x, int y)
	{
	}
	
	internal static int updateHighScore(int gameMode, int score)
	{
		return -1;
	}

	internal static int getHighScoreTableOffset(int gameMode)
	{
		if(gameMode == 0)
			return SCORE_TOP_LIST_COUNT;
		return 0;
	}

	public void hook_updateHighScoreName()
	{
	}
	
	internal static void resetHighScore()
	{
	}

	internal static void resetGameScoring()
	{
	}
	
	public String getTextForState_LocalHighScore()
	{
		return null;
	}

	public String getTextForState_CareerHighScoreList()
	{
		return null;
	}

	public String getTextForState_LevelResultScreenEndlessShift()
	{
		return null;
	}

	public String getHighScoreList(int mode, int highlight)
	{
		return null;
	}
	
	public String getListItemLabel_LocalHighScore(int index)
	{
		return String.Empty;
	}
}
