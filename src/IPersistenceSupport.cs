/*
 * Declares record-store persistence hooks. Store and restore work on a byte buffer from a start
 * index and return an int, and the failure callbacks receive a reason code.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface IPersistenceSupport{
	int storePersistentData(string recordStoreName, byte[] data, int index);
	int restorePersistentData(string recordStoreName, byte[] data, int index);
	void  restoringPersistentDataFailed(string recordStoreName, int reason);
	void  storingPersistentDataFailed(string recordStoreName, int reason);
}
