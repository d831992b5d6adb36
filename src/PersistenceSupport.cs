/*
 * Saves and restores game state as one record in a MIDP RecordStore, named from the project name
 * plus a store suffix. NimbusRoot.Instance does the serialization through storePersistentData and
 * restorePersistentData, using the shared ResourceSupport.resourceBuffer as scratch space.
 * Failures go to the matching failed callback with a PersistenceBase error code.
 */
using System;
using java.io;
using javax.microedition.lcdui;
using Exception = System.Exception;
using javax.microedition.midlet;
using javax.microedition.rms;

// This class provides access to the persistence storage.

internal abstract /* platform */ class PersistenceSupport : PersistenceBase, IPersistenceSupport {
  public abstract int restorePersistentData(String recordStoreName, byte[] data, int offset);
  public abstract void restoringPersistentDataFailed(String recordStoreName, int error);
  public abstract int storePersistentData(String recordStoreName, byte[] data, int offset);
  public abstract void storingPersistentDataFailed(String recordStoreName, int error);

  internal static void restoreGameData() {
    restoreGameData(PersistenceBase.GAME_DATA_STORE);
  }

  internal static void restoreGameData(String recordStoreName) {
    String recordStoreApiName = Config.PROJECT_NAME + recordStoreName;
    try {
      // Passing false opens the store without creating it.
      RecordStore recordStore = RecordStore.openRecordStore(recordStoreApiName, false);
      if (recordStore == null) {
        NimbusRoot.Instance.restoringPersistentDataFailed(recordStoreName, 5);
      }
      else {
        // An existing store with no records is reported as PERSISTENCE_NOT_INITIALIZED (3), and a
        // null store is reported as PERSISTENCE_NO_SPACE (5).
        if (recordStore.getNumRecords() == 0) {
          NimbusRoot.Instance.restoringPersistentDataFailed(recordStoreName, 3);
        } else {
          // Only record id 1 is used, and it is read into the start of the shared buffer.
          recordStore.getRecord(1, ResourceSupport.resourceBuffer, 0);
          NimbusRoot.Instance.restorePersistentData(recordStoreName, ResourceSupport.resourceBuffer, 0);
        }
        recordStore.closeRecordStore();
      }
    }
    catch (Exception) {
      // Any exception while opening or reading is reported as PERSISTENCE_UNKNOWN_ERROR.
      NimbusRoot.Instance.restoringPersistentDataFailed(recordStoreName, PersistenceBase.PERSISTENCE_UNKNOWN_ERROR);
    }
  }

  internal static void storeGameData() {
    storeGameData(PersistenceBase.GAME_DATA_STORE);
  }

  internal static void storeGameData(String recordStoreName) {
    String recordStoreApiName = Config.PROJECT_NAME + recordStoreName;
    int length = 0;
    // The callback serializes from offset 0 and returns the end offset, which becomes the record
    // length.
    length = NimbusRoot.Instance.storePersistentData(recordStoreName, ResourceSupport.resourceBuffer, length);
    
    RecordStore recordStore = RecordStore.openRecordStore(recordStoreApiName, true);
    // The required free space is read from the MIDlet-Data-Size application property, which must
    // parse as an integer.
    int totalSaveSize = int.Parse((NimbusRoot.Instance.getAppProperty("MIDlet-Data-Size")));
    if (recordStore == null) {
      ResourceSupport.saveFailed = true;
      NimbusRoot.Instance.storingPersistentDataFailed(recordStoreName, PersistenceBase.PERSISTENCE_NO_SPACE);
    }
    else if (recordStore.getSizeAvailable() < totalSaveSize) {
      recordStore.closeRecordStore();
      ResourceSupport.saveFailed = true;
      NimbusRoot.Instance.storingPersistentDataFailed(recordStoreName, PersistenceBase.PERSISTENCE_NO_SPACE);
    }
    else {
      // The first save adds the record, which becomes id 1, and later saves overwrite record 1.
      if (recordStore.getNumRecords() == 0) {
        recordStore.addRecord(ResourceSupport.resourceBuffer, 0, length);
      }
      else {
        recordStore.setRecord(1, ResourceSupport.resourceBuffer, 0, length);
      }
      recordStore.closeRecordStore();
    }
  }
}
