/*
 * Supplies game-specific callbacks for persistence, the primary softkey, startup and
 * initialization failure. Storing and restoring pick a handler by record store name: the language
 * store goes to this class's own language methods, the game store to Options, and each passes the
 * byte array and index through and returns what the handler returns. A failed initialization keeps
 * its message in static fields, triggers 73 on the state machine, and later serves that message as
 * the failure state's text.
 */
using System;
using javax.microedition.rms;

internal class Main : TextInputMethod
{
    internal static bool initFailed;
    internal static string initFailedMessage;
    public sealed override void restoringPersistentDataFailed(string name, int reason)
    {
        // The two stores are told apart by exact name; failures in any other store are ignored, as
        // are all storing failures below.
        if (name.Equals(PersistenceBase.LANGUAGE_DATA_STORE))
        {
            this.restoringLanguageFailed();
            return;
        }
        if (name.Equals(PersistenceBase.GAME_DATA_STORE))
        {
            Options.restoringOptionsFailed();
        }
    }
    public sealed override void storingPersistentDataFailed(string name, int reason)
    {
    }
    public sealed override System.Int32 restorePersistentData(string recordStoreName, System.Byte[] data, System.Int32 index)
    {
        if (recordStoreName.Equals(PersistenceBase.LANGUAGE_DATA_STORE))
        {
            return this.restoreLanguage(data, index);
        }
        if (recordStoreName.Equals(PersistenceBase.GAME_DATA_STORE))
        {
            return Options.restoreOptions(data, index);
        }
        // Unknown store names restore nothing and return 0, as storing does for them.
        return 0;
    }
    public sealed override System.Int32 storePersistentData(string recordStoreName, System.Byte[] data, System.Int32 index)
    {
        if (recordStoreName.Equals(PersistenceBase.LANGUAGE_DATA_STORE))
        {
            index = this.storeLanguage(data, index);
        }
        else if (recordStoreName.Equals(PersistenceBase.GAME_DATA_STORE))
        {
            index = Options.storeOptions(data, index);
        }
        else
        {
            index = 0;
        }
        return index;
    }
    public sealed override System.Boolean hook_isEnoughSpaceForSaving()
    {
        try
        {
            RecordStore recordStore = RecordStore.openRecordStore(Config.PROJECT_NAME + PersistenceBase.GAME_DATA_STORE, true);
            System.Boolean flag = false;
            if (recordStore != null)
            {
                // Requires more than 1000 bytes free in the store the game saves to (with the
                // project prefix); opening it with create set to true creates a missing store.
                flag = recordStore.getSizeAvailable() > 1000L;
                recordStore.closeRecordStore();
            }
            return flag;
        }
        catch
        {
            // Any exception while opening or querying the store reports no room to save instead of
            // propagating.
            return false;
        }
    }
    public sealed override void hook_activatePrimarySoftkey()
    {
        System.Int32 primarySoftKeyCommand = StateMachineSupport.getPrimarySoftKeyCommand();
        // A result of -128 is skipped, so trigger only ever receives other command values.
        if (primarySoftKeyCommand != -128)
        {
            StateMachineSupport.trigger(primarySoftKeyCommand);
        }
    }
    public sealed override void initializeAtPlatformStartup()
    {
        UIList.initUIList();
        HighEndMenu.setBgBoxTarget(true);
    }
    public sealed override void hook_initialize()
    {
        LayoutConstants.updateLayoutDependentValues();
        GameCheats.initCheats();
        OperatorHighscore.initOperatorIntegration();
        GameModes.initGameModes();
        GameUnlocks.initGameUnlocks();
        Outro.willSkipOutro = false;
    }
    public static void initializationFailed(System.String message)
    {
        // The message is set before the trigger so it is already in place if the triggered state
        // asks getTextForState_InitializationFailed for its text.
        Main.initFailed = true;
        Main.initFailedMessage = message;
        StateMachineSupport.trigger(73);
    }
    public sealed override System.String getTextForState_InitializationFailed()
    {
        return Main.initFailedMessage;
    }
    public sealed override void hook_initializationFailed()
    {
        Outro.skipOutro();
    }
    public sealed override void hook_stopAllSounds()
    {
        SoundSupport.stopAllSounds();
    }
}
