/*
 * Declares one parameterless hook for repainting the canvas graphics.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface _IAppCanvas{
	void  _repaintGraphics();
}
