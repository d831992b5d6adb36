/*
 * Declares four parameterless thread bodies for browser opening, VM stop detection, resource
 * loading and initialization.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface IThreadSupport{
	void  runThread_OpenBrowser();
	void  runThread_VmStopDetection();
	void  runThread_ResourceLoader();
	void  runThread_Initialization();
}
