/*
 * Declares a custom-font contract: build font data from a font id, draw one character at a
 * position and layer, and measure its width.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface IFontSupport{
	FontData create_CustomFont(int font);
	void  drawChar_CustomFont(NimbusGraphics g, int font, int c, int x, int y, int layer);
	int charWidth_CustomFont(int font, int c);
}
