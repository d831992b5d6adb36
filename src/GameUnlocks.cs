/*
 * Keeps upgrade state as three bitmasks: upgrades that can be picked now, upgrades unlocked in
 * career, and upgrades unlocked for endless shift. unlockUpgrade sets the bit in both unlocked
 * masks and clears it from the available mask, and isUpgradeUnlocked reads the career or endless
 * mask by game mode. resetCareerUnlocks leaves the endless mask, while resetGameUnlocks clears all
 * three; the three ints are saved and loaded in the same order.
 */
using System;
using javax.microedition.lcdui;
using BattleHop;

abstract class GameUnlocks : GameAchievementsAndLeaderBoard
{
    internal const int UPGRADE_SELECTABLE_FIRST = 0;        // included
    internal const int UPGRADE_SELECTABLE_LAST = 10;         // included
    internal const int UPGRADE_SCRIPTED_FIRST = 11;         // included
    internal const int UPGRADE_SCRIPTED_LAST = 14;          // included
    /// <summary>
    /// 2047 is 2^11 - 1, bits 0 to 10, the eleven selectable upgrades;
    /// getNumberOfSelectedUnlockedUpgrades uses it to leave out scripted bits 11 to 14.
    /// </summary>
    internal const int UPGRADE_SELECTABLE_MASK = 2047;
    internal const int UPGRADE_SELECTABLE_COUNT = 11;

	internal static int availableUpgrades;
	internal static int unlockedUpgrades;
    internal static int unlockedEndlessShiftUpgrades;

	internal static void initGameUnlocks()
	{
		resetGameUnlocks();
	}

	public static int storeGameUnlocks(byte[] data, int offset)
	{
		offset = PersistenceBase.writeInt(data, offset, availableUpgrades);
		offset = PersistenceBase.writeInt(data, offset, unlockedUpgrades);
        offset = PersistenceBase.writeInt(data, offset, unlockedEndlessShiftUpgrades);
		return offset;
	}
	
	public static int restoreGameUnlocks(byte[] data, int offset)
	{
		availableUpgrades = PersistenceBase.readInt(data, offset);
		offset += 4;
		unlockedUpgrades = PersistenceBase.readInt(data, offset);
		offset += 4;
        unlockedEndlessShiftUpgrades = PersistenceBase.readInt(data, offset);
		offset += 4;
		return offset;
	}

	internal static void resetCareerUnlocks()
	{        
        availableUpgrades = 0;
        unlockedUpgrades = 0;
	}

	internal static void resetGameUnlocks()
	{
        availableUpgrades = 0;
        unlockedEndlessShiftUpgrades = 0;
		unlockedUpgrades = 0;
	}

	internal static void setUpgradeAvailability(int upgrade, Boolean available)
	{
		availableUpgrades = GamePrimitives.setBit(availableUpgrades, upgrade, available);
	}

	internal static Boolean isUpgradeAvailable(int upgrade)
	{
		return GamePrimitives.checkBit(availableUpgrades, upgrade);
	}

	internal static int getNumberOfAvailableUpgrades()
	{
		return GamePrimitives.countBits(availableUpgrades);
	}

	internal static int getNumberOfSelectedUnlockedUpgrades()
	{
		return GamePrimitives.countBits(unlockedUpgrades & UPGRADE_SELECTABLE_MASK);
	}

	internal static int getAvailableUpgrade(int index)
	{
		return GamePrimitives.getNthWithStatus(availableUpgrades, index, 15, 15, true);
	}

	internal static void unlockUpgrade(int upgrade)
	{
		unlockedUpgrades = GamePrimitives.setBit(unlockedUpgrades, upgrade, true);
        unlockedEndlessShiftUpgrades = GamePrimitives.setBit(unlockedEndlessShiftUpgrades, upgrade, true);
		
		setUpgradeAvailability(upgrade, false);
	}
	
	/// <summary>
	/// Recomputes availability of each selectable upgrade from its introduce level in the UPGRADES
	/// table: at level 3 an upgrade introduced at level 5 is unavailable, and one introduced at
	/// level 3 is available unless already unlocked. Upgrade 9 is then kept unavailable until
	/// upgrade 8 is unlocked.
	/// </summary>
	internal static void updateAvailableUpgrades(Int32 level)
	{
		for(int i = UPGRADE_SELECTABLE_FIRST; i <= UPGRADE_SELECTABLE_LAST; ++i)
		{
			var upgradeLevel = DatabaseSupport.readDatabase(CTables.UPGRADES, i, CUpgrades.FIELD_INTRODUCE_LEVEL);
			// may be unlocked by script
			setUpgradeAvailability(i, level >= upgradeLevel && !isUpgradeUnlocked(i));
		}
		
		if(!isUpgradeUnlocked(8))
			setUpgradeAvailability(9, false);
	}
	
	/// <summary>
	/// Scripted upgrades 11 to 14 are unlocked outright once level reaches their introduce level; a
	/// repeat call sets the same bits again.
	/// </summary>
	internal static void unlockScriptedUpgrades(Int32 level)
	{
		for(int i = UPGRADE_SCRIPTED_FIRST; i <= UPGRADE_SCRIPTED_LAST; ++i)
		{
			var upgradeLevel = DatabaseSupport.readDatabase(CTables.UPGRADES, i, CUpgrades.FIELD_INTRODUCE_LEVEL);
			if(level >= upgradeLevel)
				unlockUpgrade(i);
		}
	}

	internal static Boolean isUpgradeUnlocked(int upgrade)
	{
	   return GameModes.isCareerMode() ? GamePrimitives.checkBit(unlockedUpgrades, upgrade):
           GamePrimitives.checkBit(unlockedEndlessShiftUpgrades, upgrade);
	}
}
