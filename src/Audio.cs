/**
* Sound support constants.
*/

internal abstract class Audio : StringPrimitives {

    /**
    * Currently sound array size == default sound levels count.
    */
    internal const int VOLUME_LEVEL_COUNT = 2;

    /** 
    * There are two sounds effect bits and music bits
    * doing volume like with music and BGM would introduce
    * two new options in option menu with two sound level
    * each. So there are 4 additional volume options.
    */
    internal const bool USE_ONE_SOUND_OPTION = true;

    /// <summary>
    /// Leaves the sound settings as they are; Options.resetOptions calls it alongside the other
    /// section resets.
    /// </summary>
    internal static void resetAudio() {
	}

    /// <summary>
    /// Writes two fields in order, a boolean for whether music is on and one byte for the music
    /// volume level, and returns the offset just past them; restoreAudio must read them back in the
    /// same order.
    /// </summary>
    internal static int storeAudio(byte[] data, int offset) {
        offset = PersistenceBase.writeBoolean(data, offset, SoundSupport.isMusicOn());
        offset = PersistenceBase.writeByte(data, offset, (byte)SoundSupport.getMusicVolumeLevel());
        return offset;
    }

    /// <summary>
    /// Reads the two fields written by storeAudio and applies the one flag and the one level to
    /// both music and sound effects, so the two channels always come back with equal settings.
    /// </summary>
    internal static int restoreAudio(byte[] data, int offset) {
        bool on = PersistenceBase.readBoolean(data, offset);
        // readBoolean does not return a new offset, so the position is advanced by hand; the
        // boolean takes one byte.
        offset++;

        int level = PersistenceBase.readByte(data, offset);
        if (SoundSupport.isSoundOn() && level == 0) {
            // fix for migrating from release 1.0.4 to 1.0.5, where
            // music and sound effects were separated
            level = 1;
        }
        offset++;

        // Example: stored on=true and level=0 while sound is on gives level 1 and on for both
        // music and effects.
        SoundSupport.setMusicVolumeLevel(level);
        SoundSupport.setMusicOn(on);

        SoundSupport.setSoundEffectVolumeLevel(level);
        SoundSupport.setSoundEffectsOn(on);

        return offset;
    }

    public void playMenuMusic() {
        SoundSupport.playMusic(37,
            100, 1000);
    }
    public void playGameMusic() {
        if (GameModes.isTutorial()) {
            SoundSupport.playMusic(39,
                100, 1000);
        } else {
            // The track is 38 plus the game's music index; an index of 1 gives 39, the same track
            // the tutorial and upgrade menu use.
            SoundSupport.playMusic(38 + Game.getGameMusicIndex(),
                100, 1000);
        }
    }

    public static void playDayEndSuccessJingle() {
        // Passes 0 to stopMusic before the jingle, where fadeOutSounds passes 1000.
        SoundSupport.stopMusic(0);
        SoundSupport.playMusic(41,
            100, 100);
    }

    public static void playDayEndFailJingle() {
        SoundSupport.stopMusic(0);
        SoundSupport.playMusic(40,
            100, 100);
    }

    public void playUpgradeMenuMusic() {
        SoundSupport.playMusic(39,
            100, 1000);
    }

    public void fadeOutSounds() {
        SoundSupport.stopMusic(1000);
    }

    public static void playFireworksEffect() {
        SoundSupport.playSoundEffect(35, 100);
    }
    public static void playFireworksEffect2() {
        SoundSupport.playSoundEffect(36, 100);
    }
    public static void playWundaScreamEffect() {
        SoundSupport.playSoundEffect(34, 100);
    }
    public static void playCollectCashEffect(int customerCount) {
        // The index works out to customerCount itself; 3 customers plays effect 3.
        SoundSupport.playSoundEffect(1 + customerCount - 1, 100);
    }
    public static void playColorMatchEffect() {
        // Alternates between effects 4 and 5 on the low bit of the tick counter: even ticks give
        // 4, odd ticks give 5.
        SoundSupport.playSoundEffect(4 + (LifetimeSupport.tickNumber & 1), 100);
    }
    public static void playCreditDemandFulfilledEffect() {
        SoundSupport.playSoundEffect(6, 100);
    }
    public static void playDishesEffect() {
        SoundSupport.playSoundEffect(7, 100);
    }
    public static void playCustomerHappyEffect(int type) {
        // The effect is 21 plus type; the happy and upset ranges start 7 apart, at 21 and 28.
        SoundSupport.playSoundEffect(21 + type, 100);
    }
    public static void playCustomerUpsetEffect(int type) {
        SoundSupport.playSoundEffect(28 + type, 100);
    }
    public static void playFirefightEffect() {
        SoundSupport.playSoundEffect(0, 100);
    }
    public static void playFixTableEffect() {
        SoundSupport.playSoundEffect(8, 100);
    }
    public static void playMenuMoveEffect() {
        SoundSupport.playSoundEffect(9, 100);
    }
    public static void playMenuSelectEffect() {
        SoundSupport.playSoundEffect(10, 100);
    }
    public static void playNewCustomizationEffect() {
        SoundSupport.playSoundEffect(11, 100);
    }
    public static void playNiaMoveEffect() {
        // Picks effect 12, 13 or 14 by tick number modulo 3; tick 7 gives 13.
        SoundSupport.playSoundEffect(12 +
            (LifetimeSupport.tickNumber % 3), 100);
    }
    public static void playServeDrinkEffect() {
        // Picks effect 15 or 16 depending on whether the tick number is even or odd.
        SoundSupport.playSoundEffect(15 +
            (LifetimeSupport.tickNumber % 2), 100);
    }
    public static void playSyrupActiveEffect() {
        SoundSupport.playSoundEffect(17, 100);
    }
    public static void playSyrupUseEffect() {
        SoundSupport.playSoundEffect(20, 100);
    }
    public static void playTakeGlassEffect() {
        // Picks effect 18 or 19 depending on whether the tick number is even or odd.
        SoundSupport.playSoundEffect(18 +
            (LifetimeSupport.tickNumber % 2), 100);
    }

    /// <summary>
    /// Routes the base class's menu-select hook to effect 10, the same one playMenuSelectEffect
    /// plays; sealed, so subclasses cannot change it.
    /// </summary>
    public sealed override void hook_playMenuSelectSoundEffect() {
        playMenuSelectEffect();
    }
}
