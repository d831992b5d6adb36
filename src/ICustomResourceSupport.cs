/*
 * Declares parameterless hooks to store, restore and reset data, change language, load the outro
 * splash and set up demo mode and generated resources.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface ICustomResourceSupport{
	void  execute_store();
	void  execute_restore();
	void  execute_reset();
	void  execute_changeLanguage();
	void  execute_loadOutroSplash();
	void  execute_initializeDemoMode();
	void  execute_initializeGeneratedResources();
}
