/// <summary>
/// Saves, restores and resets the persisted settings, and handles the options menu's audio toggles
/// and language selection. storeOptions and restoreOptions pass one offset through eight sections
/// in the same fixed order (cheats, audio, tutorial, game, game modes, unlocks, scoring,
/// achievements), and each section returns the offset just past its data, so the two lists must
/// stay in step. isOptionsSaveRequired is set by each toggle, cleared only by storeOptions and
/// reported by hook_isOptionsSaveRequired. The toggle hooks read the command of the selected list
/// item and map ids 31, 32 and 33 to all sounds, music and effects.
/// </summary>
internal abstract class Options : DemoModeBase {

    internal static bool isOptionsSaveRequired = false;

	// language specific; the identifier of the selected language in list
	internal static int selectedLanguage;

    public static int storeOptions(byte[] data, int offset) {
        offset = GameCheats.storeGameCheats(data, offset);
        offset = Audio.storeAudio(data, offset);
        offset = Tutorial.storeTutorial(data, offset);
        offset = Game.storeGame(data, offset);
        offset = GameModes.storeGameModes(data, offset);
        offset = GameUnlocks.storeGameUnlocks(data, offset);
        offset = GameScoring.storeGameScoring(data, offset);
        offset = GameAchievementsAndLeaderBoard.community_storeAchievements(data, offset);
        // Cleared only after all eight sections have been written.
        isOptionsSaveRequired = false;
        return offset;
    }

    public static int restoreOptions(byte[] data, int offset) {
        offset = GameCheats.restoreGameCheats(data, offset);
        // Must keep the same position it has in storeOptions, since each restore starts at the
        // offset the one before it returned.
        offset = Audio.restoreAudio(data, offset);
        offset = Tutorial.restoreTutorial(data, offset);
        offset = Game.restoreGame(data, offset);
        offset = GameModes.restoreGameModes(data, offset);
        offset = GameUnlocks.restoreGameUnlocks(data, offset);
        offset = GameScoring.restoreGameScoring(data, offset);
        offset = GameAchievementsAndLeaderBoard.community_restoreAchievements(data, offset);
        return offset;
    }

    /** Check current options are OK, and enforce required restrictions */
    public static void restoringOptionsFailed() {
        // only reset if restoring completely failed
        resetOptions();
    }

    /// <summary>
    /// Unlike store and restore, this calls resetCareerUnlocks before the scoring reset and
    /// resetGameUnlocks after it.
    /// </summary>
    public static void resetOptions() {
        GameCheats.resetCheats();
        Audio.resetAudio();
        Tutorial.resetTutorial();
        Game.resetGame();
        GameModes.resetGameModes();
        GameUnlocks.resetCareerUnlocks();
        GameScoring.resetGameScoring();
        GameUnlocks.resetGameUnlocks();
        GameAchievementsAndLeaderBoard.community_resetAchievements();
    }

	/**
	 * Returns whether options have been changed such that they need to be saved
	 * when we go back to the title screen.
	 */
	public sealed override bool hook_isOptionsSaveRequired() {
        return isOptionsSaveRequired;
	}

	/**
	 * Whether the Options menu Reset option should be shown -- not in demo mode.
	 */
	public sealed override bool hook_isResetInOptionsMenu() {
	    return DemoModeOperatorBase.isResetInOptionsMenuAllowedByDemoMode();
	}

    public sealed override bool hook_isSelectedItemTogglable() {
        List menu = StateMachineSupport.getListComponent();
        int curSelection = menu.getSelectedItem();
        int cmd = menu.getCommand(curSelection);
        // Only items that UIList classifies as audio list items can be toggled.
        return UIList.isAudioListItem(cmd);
    }

    public sealed override void hook_handleToggling() {
        List menu = StateMachineSupport.getListComponent();
        int curSelection = menu.getSelectedItem();
        int cmd = menu.getCommand(curSelection);
        // 32 toggles music, 31 all sound and 33 effects; any other command is ignored.
        if (cmd == 32) {
            hook_toggleMusic();
        } else if (cmd == 31) {
            hook_toggleSounds();
        } else if (cmd == 33) {
            hook_toggleEffects();
        }
    }

    public sealed override bool hook_isVolumeControlInPauseMenu() {
        return (true);        
    }    

    public bool hook_hasSound()
    {
      return (true);
    }

    public sealed override void hook_toggleSounds() {
        isOptionsSaveRequired = true;
        // When turning sound on, any zero level is first raised to 1; music 0 and effects 1 become
        // 1 and 1. Turning sound off leaves the levels unchanged.
        bool isOn = !SoundSupport.isSoundOn();
        if (isOn && SoundSupport.getMusicVolumeLevel() == 0) {
            SoundSupport.setMusicVolumeLevel(1);
        }
        if (isOn && SoundSupport.getSoundEffectVolumeLevel() == 0) {
            SoundSupport.setSoundEffectVolumeLevel(1);
        }
        SoundSupport.setSoundOn(isOn);
    }

    public void hook_toggleMusic() {
        isOptionsSaveRequired = true;
        bool isOn = !SoundSupport.isMusicOn();
        if (isOn && SoundSupport.getMusicVolumeLevel() == 0) {
            SoundSupport.setMusicVolumeLevel(1);
        }
        SoundSupport.setMusicOn(isOn);
    }

    public void hook_toggleEffects() {
        isOptionsSaveRequired = true;
        bool isOn = !SoundSupport.isSoundEffectsOn();
        if (isOn && SoundSupport.getSoundEffectVolumeLevel() == 0) {
            SoundSupport.setSoundEffectVolumeLevel(1);
        }
        SoundSupport.setSoundEffectsOn(isOn);
        // Plays the menu-select effect after the change, through the sealed hook in Audio.
        hook_playMenuSelectSoundEffect();
    }

    internal static bool canAdjustVolumeLeft(int cmd) {
        return false;
    }

    internal static bool canAdjustVolumeRight(int cmd) {
        return false;
    }

    internal static void adjustVolume(int itemId, int delta) {
    }

    /// <summary>
    /// Wraps within 0..VOLUME_LEVEL_COUNT-1, which is 0..1 with the count of 2: 1 + 1 becomes 0,
    /// and 0 - 1 becomes 1.
    /// </summary>
    private static int adjustVolumeByDelta(int volume, int delta) {
        volume += delta;
        if (volume >= VOLUME_LEVEL_COUNT) {
            volume = 0;
        }
        if (volume < 0) {
            volume = 1;
        }
        return volume;
    }

    /// <summary>
    /// Sets the level only on the channels whose flag is true.
    /// </summary>
    private static void setVolumeLevelFor(int volume, bool music, bool ambience, bool effects) {
        if (music) {
            SoundSupport.setMusicVolumeLevel(volume);
        }
        if (effects) {
            SoundSupport.setSoundEffectVolumeLevel(volume);
        }
    }

    private static void setAudioOnFor(bool on, bool music, bool ambience, bool effects) {
        if (music) {
            SoundSupport.setMusicOn(on);
        }
        if (effects) {
            SoundSupport.setSoundEffectsOn(on);
        }
    }

    public sealed override void hook_adjustSelectedOption() {
        if (UIList.isListSelectionChanged()) {
            // it might be that one of the volume controls turned out off. in that case,
            // the left-right controls must be hidden. we need to refresh the menu.
            StateMachineSupport.refreshCommands();
            UIList.listSelectionChangeHandled();
        }

        // Left/right adjusts the volume
        int deltaX = DirectionFunctions.getDeltaX(ControlSupport.getControl(0));
        if (deltaX != 0)
            adjustVolume(-1, deltaX);
    }

    // dynamic language support
    public sealed override bool hook_isDynamicLanguageChangeSupported()
    {
        // A language change is offered only when more than one language is available.
        return NimbusRoot.Instance.getLanguageCount() > 1;
    }

    public override void hook_languageChanged()
    {
        DemoModeBase.initDemoMode(); // init the language-specific demo info
        playMenuMusic(); // language-specific menu track
    }

    public override void hook_prepareLanguageMenu()
    {
        UIList.changeSelectedListItemIndex(getSelectedLanguageIndex());
    }

    public override void hook_saveSelectedLanguage()
    {
        // Stores the raw list index of the selected item.
        Options.selectedLanguage = StateMachineSupport.getListComponent().getSelectedItem();
    }

    public override bool hook_isLanguageChangeNeeded()
    {
        // A change is needed when the resolved list index differs from the index of the current
        // language.
        return ! (UIList.resolveSelectedListItemIndex() == getSelectedLanguageIndex());
    }
}
