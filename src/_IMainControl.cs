/*
 * Declares the main loop lifecycle: initialize, start, pause and stop, plus painting one frame
 * into g at width w and height h.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _IMainControl{
	void  _initializeMainControl();
	void  _startMainLoop();
	void  _pauseMainLoop();
	void  _stopMainLoop();
	void  _paintFrame(NimbusGraphics g, int w, int h);
}
