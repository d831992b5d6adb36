/*
 * Declares platform callbacks for painting a legal screen from an image, startup initialization
 * and a suspended curtain with optional buttons.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _IGeneralCallbacks{
	void  paintLegalScreen(javax.microedition.lcdui.Image legalImage);
	void  initializeAtPlatformStartup();
	void  paintSuspendedCurtain(bool paintButtons);
}
