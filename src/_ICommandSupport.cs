/*
 * Declares command hooks for setup, soft-key handling that returns a bool, change notification and
 * running buffered commands.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _ICommandSupport{
	void  _initializeCommandSupport();
	bool _handleSoftKey(int keyCode);
	void  _commandsChanged();
	void  _performBufferedCommands();
}
