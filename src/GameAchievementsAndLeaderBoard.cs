/*
 * Tracks gameplay counters toward fifteen achievements, unlocks them through NimbusRoot, and reads
 * achievement and leaderboard data held by XnaGame.instance.xnaLive for the game's text and paint
 * states. Gameplay calls community_customerLeftTable and community_drinkServed, which raise
 * counters and call community_setAchievementGained once a threshold is reached. That method sets a
 * bit in the achievements mask, calls execute_store and sends the unlock by identifier. Reads of
 * xnaLive's achievement and leaderboard lists take that object's matching lock object. Counters
 * and mask are saved and loaded by community_storeAchievements and community_restoreAchievements
 * in one fixed order.
 */
using System;
using javax.microedition.lcdui;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using BattleHop;

abstract class GameAchievementsAndLeaderBoard : GameModes
{
	/// <summary>
	/// When true, getAchievementString returns a fixed placeholder instead of the description for
	/// achievements not yet earned.
	/// </summary>
	public static bool ACHIEVEMENTS_KEEP_LOCKED_AS_SECRET = false;

    /// <summary>
    /// Leaderboard identifiers for the online high-score call: game mode 0 posts to the first, any
    /// other mode to the second.
    /// </summary>
    static private readonly string LEADER_BOARD_ID_CAREER = "LEADERBOARD_CAREER";
    static private readonly string LEADER_BOARD_ID2_ENDLESS_SHIFT = "LEADERBOARD_ENDLESS_SHIFT";

	/// <summary>
	/// Indexed by the achievement constants below, so each string's position must equal its
	/// constant and its bit in the achievements mask; getAchievementOrder searches this array to
	/// map a live achievement back to that position.
	/// </summary>
	private static readonly string[] ACHIEVEMENT_ID = new string[]
    { "ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_1_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_2_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_3_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_4_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_5_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_TYPE_6_CUSTOMERS_SERVED",
	  "ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW",
	  "ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW",
	  "ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW",
	  "ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW",
	  "ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW",
	  "ACHIEVEMENT_X_CORRECT_DRINKS_SERVED",
	  "ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW",
	  "ACHIEVEMENT_X_DRINKS_SERVED",
	};
	/// <summary>
	/// Matches the length of ACHIEVEMENT_ID; loops over achievements run from 0 to
	/// ACHIEVEMENT_COUNT - 1, and 15 bits fit in the int mask.
	/// </summary>
	public const int ACHIEVEMENT_COUNT = 15;
	const int ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED            = 0;
	const int ACHIEVEMENT_X_HAPPY_TYPE_1_CUSTOMERS_SERVED     = 1;
	const int ACHIEVEMENT_X_HAPPY_TYPE_2_CUSTOMERS_SERVED     = 2;
	const int ACHIEVEMENT_X_HAPPY_TYPE_3_CUSTOMERS_SERVED     = 3;
	const int ACHIEVEMENT_X_HAPPY_TYPE_4_CUSTOMERS_SERVED     = 4;
	const int ACHIEVEMENT_X_HAPPY_TYPE_5_CUSTOMERS_SERVED     = 5;
	const int ACHIEVEMENT_X_HAPPY_TYPE_6_CUSTOMERS_SERVED     = 6;
	const int ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW          = 7;
	const int ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW          = 8;
	const int ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW          = 9;
	const int ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW          = 10;
	const int ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW          = 11;
	const int ACHIEVEMENT_X_CORRECT_DRINKS_SERVED             = 12;
	const int ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW    = 13;
	const int ACHIEVEMENT_X_DRINKS_SERVED                     = 14;

	/// <summary>
	/// Thresholds are checked with &gt;=, so an achievement is requested on the call that reaches
	/// the value and on every later call; community_setAchievementGained skips ones the service
	/// already reports as earned. The five in-a-row values are nested, so a streak of 30 requests
	/// both the 10 and the 30 achievements.
	/// </summary>
	const int ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED_VALUE        = 1000;
	const int ACHIEVEMENT_X_HAPPY_TYPE_N_CUSTOMERS_SERVED_VALUE = 300;
	const int ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW_VALUE      = 10;
	const int ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW_VALUE      = 30;
	const int ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW_VALUE      = 50;
	const int ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW_VALUE      = 100;
	const int ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW_VALUE      = 150;
	const int ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_VALUE         = 300;
	const int ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW_VALUE= 40;
	const int ACHIEVEMENT_X_DRINKS_SERVED_VALUE                 = 800;

	/// <summary>
	/// Acquired point total that the current playerGamePointString was built from; the -1 start
	/// makes the first comparison see a change for any non-negative total.
	/// </summary>
	public static int playerGamePoints = -1;
	
	public static String playerGamePointString;

	/// <summary>
	/// Total over all achievements, earned or not, filled at type initialization; it is 0 if
	/// achievements are not yet available at that point, since getAchivementGamePoints then returns
	/// 0.
	/// </summary>
	public static int totalGamePoints = community_getTotalGPS(false);
	
	/// <summary>
	/// Bit n is set when achievement n is gained here and is persisted with the counters, while
	/// community_isAchievementGained reads the live service instead of this mask.
	/// </summary>
	private static int achievements;

	private static int happyCustomersServed;
	/// <summary>
	/// One counter per customer type, indexed directly by the type argument of
	/// community_customerLeftTable, so type must be 0 to 6.
	/// </summary>
	private static int[] happyTypeNCustomersServed = new int[7];
	private static int happyCustomersInARow;
	private static int correctDrinksServed;
	private static int correctDrinksInARowServed;
	private static int drinksServed;

	/// <summary>
	/// Selection whose name is cached in ac_string; -1 matches no selection, so the first paint
	/// with achievements available fetches it.
	/// </summary>
	static private int ac_onScreen = -1;
	static private String ac_string;

	/// <summary>
	/// Leaderboard 0 reads the first entry list, any other value reads the second. The count can
	/// change as soon as the lock is released, so a caller that indexes the list holds the lock.
	/// </summary>
	internal static int community_getLeaderBoardEntryCount(Int32 gameMode)
	{
        int c;
        lock (XnaGame.instance.xnaLive.leaderboardLockObject)
        {
            if (gameMode == 0)
            {
                c = XnaGame.instance.xnaLive.leaderboardEntries0.Count;
            }
            else
            {
                c = XnaGame.instance.xnaLive.leaderboardEntries1.Count;
            }
        }
        return c;
	}

    /// <summary>
    /// True only once xnaLive's gamestate is Ready; getAchivementGamePoints and both IsEarned
    /// checks return 0 or false until then instead of touching the list.
    /// </summary>
    internal static Boolean community_isAchievementsAvailable()
	{	
		return XnaGame.instance.xnaLive.gamestate == XnaLive.GameState.Ready;
	}
	
	internal static Boolean community_isLiveConnectionAvailable()
	{	
		return XnaGame.instance.xnaLive.liveConnection;
	}
	
	internal static String community_getPlayerName()
	{
		var LIB_GLOBAL_PLAYER_NAME_LENGTH_MAX = 16;
		// Without a live connection the name comes from string table entry 10 rather than the
		// signed-in gamer's tag; either way it is cut to 16 characters, so a 20-character name
		// keeps only its first 16.
		var s = community_isLiveConnectionAvailable() ? SignedInGamer.SignedInGamers[PlayerIndex.One].Gamertag : StringSupport.getString(10);
		if(s.Length <= LIB_GLOBAL_PLAYER_NAME_LENGTH_MAX)
			return s;
		else
			return s.Substring(0, LIB_GLOBAL_PLAYER_NAME_LENGTH_MAX);
	}

	/// <summary>
	/// Reads the gamertag at entryIndex from the list chosen the same way as in
	/// community_getLeaderBoardEntryCount; entryIndex must be below that count, read under the same
	/// lock.
	/// </summary>
	internal static String community_getLeaderBoardName(int leaderBoardIndex, int entryIndex)
	{
		String entryName;
        lock (XnaGame.instance.xnaLive.leaderboardLockObject)
        {
            if (leaderBoardIndex == 0)
            {
                entryName = XnaGame.instance.xnaLive.leaderboardEntries0[entryIndex].Gamer.Gamertag;
            }
            else
            {
                entryName = XnaGame.instance.xnaLive.leaderboardEntries1[entryIndex].Gamer.Gamertag;
            }
        }
        return entryName;
	}

	/// <summary>
	/// Returns the entry's Rating as the score, with the same list choice and index rule as
	/// community_getLeaderBoardName.
	/// </summary>
	internal static Int64 community_getLeaderBoardScoreLong(Int32 leaderBoardIndex, Int32 entryIndex)
	{
        Int64 score;
        lock (XnaGame.instance.xnaLive.leaderboardLockObject)
        {
            if (leaderBoardIndex == 0)
            {
                score = XnaGame.instance.xnaLive.leaderboardEntries0[entryIndex].Rating;
            }
            else
            {
                score = XnaGame.instance.xnaLive.leaderboardEntries1[entryIndex].Rating;
            }
        }
        return score;
	}

	/// <summary>
	/// Does not check community_isAchievementsAvailable before indexing; paintState_Achievements
	/// checks it before calling.
	/// </summary>
	internal static String getAchievementName(int id)
	{
		String name;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            name = XnaGame.instance.xnaLive.achievements[id].Name;
        }
        return name;
	}

	/// <summary>
	/// An earned achievement shows its Description, an unearned one its HowToEarn text.
	/// </summary>
	internal static String getAchievementDescription(Int32 id, Boolean acquired)
	{
        String desc;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            if (acquired)
            {
                desc = XnaGame.instance.xnaLive.achievements[id].Description;
            }
            else
            {
                desc = XnaGame.instance.xnaLive.achievements[id].HowToEarn;
            }
        }
        return desc;
	}

	/// <summary>
	/// Returns the achievement's GamerScore, or 0 while achievements are unavailable, so totals
	/// built from it come out 0 before the service is ready.
	/// </summary>
	internal static int getAchivementGamePoints(Int32 id)
	{
        int score;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            score = community_isAchievementsAvailable() ? XnaGame.instance.xnaLive.achievements[id].GamerScore : 0;
        }
        return score;

    }

	/// <summary>
	/// Achievements are offered in every mode except demo mode; hook_isLeaderboardAvailable follows
	/// the same rule.
	/// </summary>
	public sealed override Boolean hook_isAchievementsAvailable()
	{
		return !DemoModeBase.isDemoModeEnabled();
	}

    public static String community_getPlayerGamePointString()
{
    int newTotalGPS = community_getTotalGPS(true);
    int newTotalPlayerGPS = community_getTotalGPS(false);
    // newTotalGPS counts only earned points and is compared with playerGamePoints,
    // newTotalPlayerGPS counts all points and is compared with totalGamePoints; format 6 is
    // expanded again only if either differs, so earning a 20-point achievement raises the earned
    // total by 20 and triggers a rebuild, otherwise the cached string is returned.
    if(newTotalPlayerGPS != totalGamePoints || newTotalGPS != playerGamePoints)
    {
	    playerGamePointString = StringPrimitives.getExpandedString(6, newTotalGPS + "", newTotalPlayerGPS + "", null, null, null, null, null, null);
        playerGamePoints = newTotalGPS;
        totalGamePoints = newTotalPlayerGPS;
    }
    return playerGamePointString;
}
	
	public static String community_getLiveConnectionString()
	{
		return StringSupport.getString(community_isLiveConnectionAvailable() ? 4 : 5);
	}
	
	/// <summary>
	/// Sums getAchivementGamePoints over all achievements, or with onlyAcquired only over those
	/// community_isAchievementGained reports earned; both give 0 when achievements are unavailable,
	/// and the descending loop order does not change the sum.
	/// </summary>
	internal static int community_getTotalGPS(Boolean onlyAcquired)
	{
		int totalGamePoints = 0;
		for(int i = ACHIEVEMENT_COUNT - 1; i >= 0; --i)
		{
			if(!onlyAcquired || community_isAchievementGained(i))
				totalGamePoints += getAchivementGamePoints(i);
		}
		return totalGamePoints;
	}
	
	/// <summary>
	/// A happy customer raises the overall, per-type and streak counters and checks each threshold;
	/// an unhappy one only resets the streak and leaves the totals.
	/// </summary>
	internal static void community_customerLeftTable(Int32 type, Boolean happy)
	{
		if(happy)
		{
			++happyCustomersServed;
			if(happyCustomersServed >= ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED_VALUE)
				community_setAchievementGained(ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED);
				
			// The per-type achievement id is 1 + type, so type 2 reaching 300 happy customers
			// requests achievement 3, the TYPE_3 entry.
			++happyTypeNCustomersServed[type];
			if(happyTypeNCustomersServed[type] >= ACHIEVEMENT_X_HAPPY_TYPE_N_CUSTOMERS_SERVED_VALUE)
				community_setAchievementGained(ACHIEVEMENT_X_HAPPY_TYPE_1_CUSTOMERS_SERVED + type);
			
			++happyCustomersInARow;
			if(happyCustomersInARow >= ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW_VALUE)
				community_setAchievementGained(ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW);
			if(happyCustomersInARow >= ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW_VALUE)
				community_setAchievementGained(ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW);
			if(happyCustomersInARow >= ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW_VALUE)
				community_setAchievementGained(ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW);
			if(happyCustomersInARow >= ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW_VALUE)
				community_setAchievementGained(ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW);
			if(happyCustomersInARow >= ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW_VALUE)
				community_setAchievementGained(ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW);
		}
		else
			happyCustomersInARow = 0;
	}

	/// <summary>
	/// Every drink counts toward drinksServed; a correct one also raises the correct total and
	/// streak, a wrong one resets the streak to 0. All three thresholds are rechecked on each call,
	/// so the streak achievement is first requested on the 40th correct drink in a row.
	/// </summary>
	internal static void community_drinkServed(Boolean correct)
	{
		++drinksServed;
		if(correct)
		{
			++correctDrinksServed;
			++correctDrinksInARowServed;
		}
		else
			correctDrinksInARowServed = 0;
		
		if(drinksServed >= ACHIEVEMENT_X_DRINKS_SERVED_VALUE)
			community_setAchievementGained(ACHIEVEMENT_X_DRINKS_SERVED);
		if(correctDrinksServed >= ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_VALUE)
			community_setAchievementGained(ACHIEVEMENT_X_CORRECT_DRINKS_SERVED);
		if(correctDrinksInARowServed >= ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW_VALUE)
			community_setAchievementGained(ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW);
	}

	/// <summary>
	/// Scores of 0 or less are not submitted; mode 0 posts to the career leaderboard, any other
	/// mode to the endless-shift one, with the score's decimal text as the display string.
	/// </summary>
	internal static void community_newScoreAdded(int gameMode, int score)
	{
		if (score > 0)
		{
            NimbusRoot.Instance.openFeintSetHighScore(gameMode == 0 ? LEADER_BOARD_ID_CAREER : LEADER_BOARD_ID2_ENDLESS_SHIFT, score, score + "", null);
		}
	}

	/// <summary>
	/// Writes 13 ints in a fixed order: mask, happy total, seven per-type counters, streak, correct
	/// total, correct streak, drink total, and returns the index after the last one.
	/// </summary>
	internal static int community_storeAchievements(byte[] data, int index)
	{
		index = PersistenceBase.writeInt(data, index, achievements);
		index = PersistenceBase.writeInt(data, index, happyCustomersServed);
		for(int i = 0; i < 7; ++i)
			index = PersistenceBase.writeInt(data, index, happyTypeNCustomersServed[i]);
		index = PersistenceBase.writeInt(data, index, happyCustomersInARow);
		index = PersistenceBase.writeInt(data, index, correctDrinksServed);
		index = PersistenceBase.writeInt(data, index, correctDrinksInARowServed);
		index = PersistenceBase.writeInt(data, index, drinksServed);
		return index;
	}
	
	/// <summary>
	/// Reads the 13 ints in the order community_storeAchievements writes them, stepping 4 bytes per
	/// int, and returns the index after them; a new field has to be added to both methods at the
	/// same position.
	/// </summary>
	internal static int community_restoreAchievements(byte[] data, int index)
	{
		achievements = PersistenceBase.readInt(data, index);
		index += 4;
		happyCustomersServed = PersistenceBase.readInt(data, index);
		index += 4;
		for(int i = 0; i < 7; ++i)
		{
			happyTypeNCustomersServed[i] = PersistenceBase.readInt(data, index);
			index += 4;
		}
		happyCustomersInARow = PersistenceBase.readInt(data, index);
		index += 4;
		correctDrinksServed = PersistenceBase.readInt(data, index);
		index += 4;
		correctDrinksInARowServed = PersistenceBase.readInt(data, index);
		index += 4;
		drinksServed = PersistenceBase.readInt(data, index);
		index += 4;
		return index;
	}

	/// <summary>
	/// Clears the local mask and every counter; the earned state held by the live service is not
	/// touched.
	/// </summary>
	internal static void community_resetAchievements()
	{
		achievements = 0;
		happyCustomersServed = 0;
		for(int i = 0; i < 7; ++i)
			happyTypeNCustomersServed[i] = 0;
		happyCustomersInARow = 0;
		correctDrinksServed = 0;
		correctDrinksInARowServed = 0;
		drinksServed = 0;
	}

	/// <summary>
	/// The work is skipped when the service already reports the achievement earned. While
	/// achievements are unavailable that check is false, so for a reached threshold the bit is set,
	/// execute_store is called and the unlock is sent on every call.
	/// </summary>
	public static void community_setAchievementGained(int achievement)
	{
        if (!community_isAchievementGainedByIdentifier(ACHIEVEMENT_ID[achievement]))
        {
            achievements |= 1 << achievement;
            NimbusRoot.Instance.execute_store();

            NimbusRoot.Instance.openFeintUnlockAchievement(ACHIEVEMENT_ID[achievement]);
        }
	}

	/// <summary>
	/// Indexes the live list by position, unlike community_isAchievementGainedByIdentifier, which
	/// looks the achievement up by its identifier; false while achievements are unavailable.
	/// </summary>
	public static Boolean community_isAchievementGained(int achievement)
	{
        Boolean isEarned;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            isEarned = community_isAchievementsAvailable() ? XnaGame.instance.xnaLive.achievements[achievement].IsEarned : false;
        }
        return isEarned;
	}

    public static Boolean community_isAchievementGainedByIdentifier(String id)
    {
        Boolean isEarned;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            isEarned = community_isAchievementsAvailable() ? XnaGame.instance.xnaLive.getAchievementByIdentifier(id).IsEarned : false;
        }
        return isEarned;
    }

	private static String community_getAchievementName(int achievement)
	{
		return getAchievementName(achievement);
	}

	/// <summary>
	/// Returns the full text from getAchievementString, points line included, not just the
	/// description.
	/// </summary>
	private static String community_getAchievementDescription(int achievement)
	{
		return getAchievementString(achievement);
	}
	
	public static String getAchievementString(Int32 id)
	{
		// Without achievements, or in secret mode for an unearned one, a fixed text is returned
		// and sb2 is left untouched.
		if(!community_isAchievementsAvailable())
            return "No achievements available."; // fixed value - not localized
		
		Boolean acquired = community_isAchievementGained(id);
		if(ACHIEVEMENTS_KEEP_LOCKED_AS_SECRET == true && !acquired)
            return "TODO: secret achievement."; // fixed value - not localized

		StringPrimitives.sb2.Length = 0;
		StringPrimitives.sb2.Append(getAchievementDescription(id, acquired));
		StringPrimitives.sb2.Append('\uF004');
		StringPrimitives.sb2.Append('\uF004');
		StringPrimitives.sb2.Append(StringPrimitives.getExpandedString(7, getAchivementGamePoints(id) + "",
			StringSupport.getString(acquired ? 9 : 8), null, null, null, null, null, null));

		return StringPrimitives.sb2.ToString();
	}
	
	public override String getTextForState_Achievements()
	{
		// UITextBox.selectedAboutView is used directly as the achievement index.
		return getAchievementString(UITextBox.selectedAboutView);
	}
	
	public override String getTextForState_Leaderboard()
	{
		StringPrimitives.sb2.Length = 0;
		var leaderBoardIndex = UITextBox.selectedAboutView;
		// The whole loop runs under the leaderboard lock so the count and the entries read by
		// index stay consistent; the helpers lock the same object again, which C#'s re-entrant
		// lock allows on the same thread, and returning from inside the block releases it.
		lock (XnaGame.instance.xnaLive.leaderboardLockObject)
		{
		var count = community_getLeaderBoardEntryCount(leaderBoardIndex);
		// An empty board returns string table entry 11 in place of a list.
		if(count == 0)
		    return StringSupport.getString(11);

		for(int i = 0; i < count; ++i)
        {
            bool ourselves = XnaGame.instance.xnaLive.gamer != null && community_getLeaderBoardName(leaderBoardIndex, i).Equals(XnaGame.instance.xnaLive.gamer.Gamertag);
        	StringPrimitives.sb2.Append(StringPrimitives.getExpandedString(139, ourselves ? "*" : "   ", community_getLeaderBoardName(leaderBoardIndex, i),
			    community_getLeaderBoardScoreLong(leaderBoardIndex, i) + "", null, null, null, null, null));
		    StringPrimitives.sb2.Append('\uF004');
        }
		}
        return StringPrimitives.sb2.ToString();
	}
	
	public override void paintState_Achievements()
	{
		// The name is fetched again only when the selection changes, and only once the
		// achievements have been read.
		if(ac_onScreen != UITextBox.selectedAboutView && community_isAchievementsAvailable())
		{
			ac_onScreen = UITextBox.selectedAboutView;
			ac_string = "\"" + getAchievementName(UITextBox.selectedAboutView) + "\"";
		}
		// The list shows ACHIEVEMENT_COUNT items with the selection as the current item; ac_string
		// is still null if achievements have never been available.
		UIScreens.paintScreen_HorizontalListWithTextBox(UIElements.getThemeByState(), StringSupport.getString(68), ac_string, UITextBox.selectedAboutView, ACHIEVEMENT_COUNT);		
		
		var g = LayoutSupport.graphics;
		var w = g.getElementWidth();
		var h = g.getElementHeight();
		
		var index = UITextBox.selectedAboutView;
		// Outfit 0 is drawn for an unearned achievement; an earned one uses 1 plus its
		// ACHIEVEMENT_ID position, so ACHIEVEMENT_X_DRINKS_SERVED at position 14 draws outfit 15,
		// and a key found nowhere (-1) also gives 0.
		var outfit = community_isAchievementGained(index) ? (1 + getAchievementOrder(index)) : 0;
		const int CS_X = 140;
		const int CS_Y = 60;
		const int CS_CUSTOMER = 100;
		// Places the outfit 1.4 tile widths in from the right edge and at 60% of the height: with
		// w 480, tile width 100 and h 800 that gives x 340 and y 480.
		g.drawOutfit(outfit, w - OutfitSupport.getOutfit(outfit).getTileWidth() * CS_X / CS_CUSTOMER, h * CS_Y / CS_CUSTOMER);
	}

	public override void paintState_Leaderboard()
	{
		// Two leaderboards are listed; the text under the list is string table entry 101 for the
		// first and 102 for the second.
		UIScreens.paintScreen_HorizontalListWithTextBox(UIElements.getThemeByState(), StringSupport.getString(69), StringSupport.getString(101 + UITextBox.selectedAboutView), UITextBox.selectedAboutView, 2);
	}

	public sealed override Boolean hook_isLeaderboardAvailable()
	{
		return !DemoModeBase.isDemoModeEnabled();
	}
	
	/// <summary>
	/// Draws a column at 67% of the width; with paintGPS the name moves up from 86% to 80% and the
	/// point string takes 86%, while the connection line stays at 92%.
	/// </summary>
	private void paintLiveStatus(Boolean paintGPS)
	{
		var g = LayoutSupport.graphics;
		var x = g.getElementWidth() * 67 / 100;
		g.drawString(3, community_getPlayerName(), x, g.getElementHeight() * (paintGPS ? 80 : 86) / 100, 20);
		if(paintGPS)
			g.drawString(3, community_getPlayerGamePointString(), x, g.getElementHeight() * 86 / 100, 20);
		g.drawString(3, community_getLiveConnectionString(), x, g.getElementHeight() * 92 / 100, 20);
	}
    
	/// <summary>
	/// Compares the Key of the live achievement at this list index with each ACHIEVEMENT_ID entry
	/// and returns the matching position, or -1 when none matches; the return inside the loop also
	/// leaves the lock.
	/// </summary>
	private int getAchievementOrder(Int32 achievement)
	{
        String key;
        lock (XnaGame.instance.xnaLive.achievementsLockObject)
        {
            key = XnaGame.instance.xnaLive.achievements[achievement].Key;
            for (int i = 0; i < ACHIEVEMENT_COUNT; ++i)
            {
                if (ACHIEVEMENT_ID[i].Equals(key))
                {
                    return i;
                }
            }
        }
		return -1;
	}
}
