/*
 * Adds a cheat layer beneath Game. initCheats reads the Enable-Cheats application property, and
 * cheat() does nothing unless the trimmed value equals TRUE. Accepted codes either act on
 * Game.cantina at once (moods, ending the level, combo spice) or set static flags that other game
 * code reads later, such as cheatNextCustomer and cheatHutInNextLevel. cheatsUsed records that any
 * recognised code fired and is saved by storeGameCheats. The class also supplies the list hooks
 * for the jump-to-career-day screen, which lists every career day and copies the selection into
 * GameModes.careerModeDay.
 */
using System;
internal abstract class GameCheats : GameScoring {
    private const int CHEAT_MOOD_INCREASE_BY_1 = 26182;
    private const int CHEAT_MOOD_DECREASE_BY_1 = 26163;
    private const int CHEAT_MOOD_FILL = 26164;
    private const int CHEAT_FINISH_CURRENT_DAY = 13923;
    private const int CHEAT_GO_TO_THE_LAST_DAY = 13411;
    private const int CHEAT_UNLOCK_ALL_ITEMS_AND_UPGRADES = 17539;
    private const int CHEAT_NEXT_CUSTOMER_FARMERS = 13952;
    private const int CHEAT_NEXT_CUSTOMER_JAWAS = 13953;
    private const int CHEAT_NEXT_CUSTOMER_BOUNTY_HUNTERS = 13954;
    private const int CHEAT_NEXT_CUSTOMER_SMUGGLERS = 13955;
    private const int CHEAT_NEXT_CUSTOMER_GAMORREANS = 13956;
    private const int CHEAT_NEXT_CUSTOMER_STORMTROOPERS = 13958;
    private const int CHEAT_HUT_IN_NEXT_LEVEL = 18568;
    private const int CHEAT_FLAVOR_SYRUP = 31095;
    private const int CHEAT_JUMP_TO_ANY_CAREER_DAY = 26214;
    private const int CHEAT_TOGGLE_DEMO = 33638;
    private const int CHEAT_EXPIRE_DEMO = 13158;
    private const int CHEAT_TOGGLE_GMG_SIMPLE = 33892;
    private const int CHEAT_TOGGLE_GMG_SIMPLE_USE_IMAGE = 33894;
    private const int CHEAT_TOGGLE_GMG_CATALOGUE = 33890;
    private const int CHEAT_TOGGLE_NO_EXIT_ON_OUTRO = 26723;
    private const int CHEAT_TOGGLE_SAVE_FAIL = 34600;
    private const int CHEAT_STATEMACHINE_IS_LAST_DAY = 39313;
    private const int CHEAT_STATEMACHINE_DAY_TYPE_NORMAL = 39314;
    private const int CHEAT_STATEMACHINE_DAY_TYPE_STORY = 39315;
    private const int CHEAT_STATEMACHINE_DAY_TYPE_UPGRADE = 39316;
    /// <summary>
    /// State machine event that ends a trial game whose time is over (Cantina fires it too).
    /// </summary>
    internal const int STATE_GAME_CHEAT_EXPIRE_DEMO = 71;
    private static readonly string JAD_PROPERTY_ENABLE_CHEATS = "Enable-Cheats";
    private static readonly string JAD_VALUE_ENABLE_CHEATS_TRUE = "TRUE";
    /// <summary>
    /// Set only by initCheats. While it is false, cheat() returns before looking at the code.
    /// </summary>
    internal static bool useCheats;
    /// <summary>
    /// Sticky: cheat() can only set it, and only resetCheats or restoreGameCheats clear it.
    /// </summary>
    internal static bool cheatsUsed;
    internal static bool noExitOnOutro;
    /// <summary>
    /// -1 means no customer type has been forced. The cheat cases store a customer type index here.
    /// </summary>
    internal static int cheatNextCustomer;
    internal static bool cheatIsLastDay;
    internal static int cheatDayType;
    internal static bool cheatHutInNextLevel;
    internal static bool cheatJumpToCareerDayEnabled;

    internal static void initCheats() {
        String jadProperty = SpecialFunctions.getApplicationProperty(JAD_PROPERTY_ENABLE_CHEATS);
        // The null check comes before Trim, so a missing property disables cheats. Surrounding
        // whitespace is ignored, but string.Equals is case-sensitive, so "true" does not enable
        // them.
        useCheats = jadProperty != null && JAD_VALUE_ENABLE_CHEATS_TRUE.Equals(jadProperty.Trim());
        // initCheats clears the pending requests but leaves cheatsUsed alone.
        cheatNextCustomer = -1;
        cheatHutInNextLevel = false;
        cheatJumpToCareerDayEnabled = false;
    }

    internal static void resetCheats() {
        cheatsUsed = false;
    }

    /// <summary>
    /// restoreGameCheats advances one byte, matching the single boolean written here.
    /// </summary>
    public static int storeGameCheats(byte[] data, int offset) {
        offset = PersistenceBase.writeBoolean(data, offset, cheatsUsed);
        return offset;
    }

    public static int restoreGameCheats(byte[] data, int offset) {
        cheatsUsed = PersistenceBase.readBoolean(data, offset);
        offset += 1;
        return offset;
    }

    public static bool getCheatsUsed() {
        return useCheats;
    }

    public sealed override void cheat(int code) {
        if (!useCheats) {
            return;
        }
        // Every listed case counts as a used cheat. Only an unknown code, through default, clears
        // the local flag, and the |= below never turns cheatsUsed back to false.
        bool cheatUsed = true;
        switch (code) {
            case CHEAT_MOOD_DECREASE_BY_1:
                Game.cantina.addToAllMoods(-1);
                break;
            case CHEAT_MOOD_FILL:
                Game.cantina.addToAllMoods(5);
                break;
            case CHEAT_FINISH_CURRENT_DAY:
                // If the score is below level property 3, it is topped up to that value plus 100
                // before the level ends. For example, score 400 with minimum 1000 adds 700, giving
                // 1100.
                int levelScore = Game.cantina.getLevelScore();
                int minScore = GameModes.getCurrentLevelProperty(3);
                if (levelScore < minScore) {
                    Game.cantina.addToLevelScore((minScore - levelScore) + 100);
                }
                Game.cantina.endLevel();
                break;
            case CHEAT_GO_TO_THE_LAST_DAY:
                // Day indices start at 0, so CAREER_NUM_DAYS - 1 is the final career day.
                GameModes.careerModeDay = (CAREER_NUM_DAYS - 1);
                break;
            case CHEAT_UNLOCK_ALL_ITEMS_AND_UPGRADES:
                // 0x3ff sets the low ten bits, one per upgrade.
                GameUnlocks.unlockedUpgrades = 0x3ff; // set all bits for 10 upgrades
                GameUnlocks.unlockedEndlessShiftUpgrades = 0x3ff; // set all bits for 10 endless shift upgrades
                // Marks achievement ids 0 through 14 as gained.
                for (int i = 0; i < 15; i++) GameAchievementsAndLeaderBoard.community_setAchievementGained(i);
                break;
            case CHEAT_NEXT_CUSTOMER_FARMERS:
                cheatNextCustomer = 4;
                break;
            case CHEAT_NEXT_CUSTOMER_JAWAS:
                cheatNextCustomer = 0;
                break;
            case CHEAT_NEXT_CUSTOMER_BOUNTY_HUNTERS:
                cheatNextCustomer = 1;
                break;
            case CHEAT_NEXT_CUSTOMER_SMUGGLERS:
                cheatNextCustomer = 5;
                break;
            case CHEAT_NEXT_CUSTOMER_GAMORREANS:
                cheatNextCustomer = 2;
                break;
            case CHEAT_NEXT_CUSTOMER_STORMTROOPERS:
                cheatNextCustomer = 3;
                break;
            case CHEAT_HUT_IN_NEXT_LEVEL:
                cheatHutInNextLevel = true;
                break;
            case CHEAT_MOOD_INCREASE_BY_1:
                Game.cantina.addToAllMoods(1);
                break;
            case CHEAT_FLAVOR_SYRUP:
                if (Game.cantina != null) // for safety if someone spams cheat codes in menu
                {
                    Game.cantina.makeComboSpiceAvailable();
                }
                break;
            case CHEAT_JUMP_TO_ANY_CAREER_DAY:
                cheatJumpToCareerDayEnabled = true;
                break;

            default:
                cheatUsed = false;
                break;
        }
        cheatsUsed |= cheatUsed;
    }

    /// <summary>
    /// Expiring the demo enables demo mode before raising the expire event. Toggling refreshes the
    /// commands so they match the new demo state. Every path returns false.
    /// </summary>
    private static bool developmentCheat(int code) {
        switch (code) {
            case CHEAT_EXPIRE_DEMO:
                DemoModeBase.demoModeEnabled = true;
                StateMachineSupport.trigger(STATE_GAME_CHEAT_EXPIRE_DEMO);
                break;
            case CHEAT_TOGGLE_DEMO:
                DemoModeBase.demoModeEnabled = !DemoModeBase.demoModeEnabled;
                StateMachineSupport.refreshCommands();
                break;
            case CHEAT_TOGGLE_NO_EXIT_ON_OUTRO:
                noExitOnOutro = !noExitOnOutro;
                break;
            default:
                break; // Ignoring various global cheat keys intentionally. No real need to react to them
        }
        return false;
    }

    /// <summary>
    /// Sets the save-failure flag or one of the last-day and day-type overrides. Every path returns
    /// false.
    /// </summary>
    private static bool debugCheat(int code) {
        switch (code) {
            case CHEAT_TOGGLE_SAVE_FAIL:
                ResourceSupport.saveFailed = true;
                break;
            case CHEAT_STATEMACHINE_IS_LAST_DAY:
                cheatIsLastDay = true;
                break;
            case CHEAT_STATEMACHINE_DAY_TYPE_NORMAL:
                cheatDayType = CAREER_DAY_NORMAL;
                break;
            case CHEAT_STATEMACHINE_DAY_TYPE_STORY:
                cheatDayType = CAREER_DAY_STORY;
                break;
            case CHEAT_STATEMACHINE_DAY_TYPE_UPGRADE:
                cheatDayType = CAREER_DAY_UPGRADE;
                break;
        }
        return false;
    }

    public sealed override bool hook_isJumpToCareerDayCheatUsed() {
        return cheatJumpToCareerDayEnabled;
    }

    /// <summary>
    /// Each item is painted with the middle list location, whatever its position in the list.
    /// </summary>
    public override void paintListItem_JumpToCareerDayList(NimbusGraphics g, int id, int type, int cmd, Object data, bool selected) {
        UIList.paintListItem(g, UIList.LIST_ITEM_LOCATION_MIDDLE, id, type, cmd, (String)data, selected);
    }

    public override int getListItemHeight_JumpToCareerDayList(int id, int type, int cmd, Object data, bool selected) {
        // The height is measured on the same formatted label that the paint method draws, so
        // layout and painting agree.
        String label = UIList.formatListLabelForPaint(cmd, (String)data, selected);
        return UIList.getListItemHeight(UIList.LIST_ITEM_LOCATION_MIDDLE, type, label, selected);
    }

    public override void paintListForwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled) {
        UIPrimitives.drawListScrollArrow(active, disabled, CDirections.SOUTH);
    }

    public override void paintListBackwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled) {
        UIPrimitives.drawListScrollArrow(active, disabled, CDirections.NORTH);
    }

    public override void populateListForState_JumpToCareerDay() {
        List list = StateMachineSupport.getListComponent();
        // Fills the list only while it is empty, so returning to this state keeps the existing
        // items.
        if (list.getItemCount() == 0) {
            for (int day = 0; day < CAREER_NUM_DAYS; day++) {
                // Item ids are zero-based days and labels are one-based. Tags are appended in the
                // order Story, Upgrade, Hut, so day 6 as a story day would read "day: 7, Story,
                // Hut". The last day always gets Hut.
                int humanReadableDay = day + 1;
                StringPrimitives.initStringBuffer("day: ");
                StringPrimitives.sb.Append(humanReadableDay);
                if (GameModes.isDayOfType(day, GameModes.CAREER_DAY_STORY)) {
                    StringPrimitives.sb.Append(", Story");
                }
                if (GameModes.isDayOfType(day, GameModes.CAREER_DAY_UPGRADE)) {
                    StringPrimitives.sb.Append(", Upgrade");
                }
                if (day == 6 || day == (CAREER_NUM_DAYS - 1)) {
                    StringPrimitives.sb.Append(", Hut");
                }
                list.addItem(day, 0, CCommands.NONE, StringPrimitives.sb.ToString());
            }
        }
    }

    public sealed override void hook_tickJumpToCareerDay() {
        // The selected item goes into careerModeDay on every tick, so hook_jumpToCareerDay uses
        // whichever day was selected last.
        GameModes.careerModeDay = StateMachineSupport.getListComponent().getSelectedItem();
    }

    public sealed override void hook_jumpToCareerDay() {
        // NOTE: GameModes.careerModeDay will contain user chosen day so there is no need to modify it here
        GameModes.selectedGameMode = GameModes.GAME_MODE_CAREER;

        // since user may have chosen any day in career mode (not necesarily a day we jump to linearly)
        // need to recompute availbale upgrades and unlocked upgrades and store into corresponding global variables
        GameUnlocks.updateAvailableUpgrades(GameModes.careerModeDay);
        GameUnlocks.unlockScriptedUpgrades(GameModes.careerModeDay);
    }
}
