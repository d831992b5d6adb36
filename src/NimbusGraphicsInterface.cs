/*
 * Declares a drawing surface that covers primitives, images, outfits and text, along with clip and
 * translation state and a nested element frame. The enterElement overloads take either a long
 * element handle or an explicit x, y, w, h box, optionally with offsets and a clip mode.
 * exitElement pairs with them, and the getElement and isInsideElement calls query the current
 * element. saveClip and restoreClip form a second pairing for the clip rectangle.
 */
using System;
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface NimbusGraphicsInterface {
	void drawArc(int x, int y, int width, int height, int startAngle, int degrees);
	void drawEllipse(int x, int y, int width, int height);
	void drawHorizontalLine(int x1, int y, int x2);
	void drawImage(javax.microedition.lcdui.Image image, int x, int y, int alignment);
	void drawImage(NimbusGraphics image, int x, int y, int alignment);
	void drawLine(int x1, int y1, int x2, int y2);
	/// <summary>
	/// Receives a bounding box of w by h along with a default font and a default alignment for the
	/// multi-line string.
	/// </summary>
	void drawMultiLineString(int x, int y, int w, int h, int defaultFont, String str, int defaultAlignment);
	void drawOutfit(int outfit, int x, int y);
	void drawOutfit(int outfit, int x, int y, int timer);
	void drawOutfit(int outfit, int x, int y, int w, int h, int timer);
	void drawRect(int x, int y, int w, int h);
	void drawRoundRect(int x, int y, int width, int height , int arcWidth, int arcHeight);
	/// <summary>
	/// Unlike the other draw calls, drawString and drawSubstring return an int. drawSubstring
	/// selects its characters through offset and len.
	/// </summary>
	int drawString(int font, String str, int x, int y, int alignment);
	int drawSubstring(int font, String str, int offset, int len, int x, int y, int alignment);
	void drawVerticalLine(int x, int y1, int y2);
	void fillArc(int x, int y, int width, int height, int startAngle, int degrees);
	void fillEllipse(int x, int y, int width, int height);
	void fillRect(int x, int y, int w, int h);
	void fillRoundRect(int x, int y, int width, int height , int arcWidth, int arcHeight);
	void setColor(int color);
	void fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3);
	void fillTransparentRect(int x, int y, int width , int height, int argb);
	void setARGBColor(int argb);
	void drawRGB(int[] rgbData, int offset, int scanlength, int x, int y, int width, int height, bool processAlpha);
	void setClip(int x, int y, int width, int height);
	void clipRect(int x, int y, int width, int height);
	void translate(int x, int y);
	/// <summary>
	/// Neither call takes arguments, so they must be paired in order around any clip change for
	/// restoreClip to bring back the intended rectangle.
	/// </summary>
	void saveClip();
	void restoreClip();
	int getClipX();
	int getClipY();
	int getClipWidth();
	int getClipHeight();
	int getElementWidth();
	int getElementHeight();
	int getElementX();
	int getElementY();
	int getTranslateX();
	int getTranslateY();
	/// <summary>
	/// The long overloads address an element by handle and can shift it by offsets. Where clipMode
	/// is given, it travels with the element.
	/// </summary>
	void enterElement(long element);
	void enterElement(long element, int clipMode);
	void enterElement(long element, int xOffset, int yOffset);
	void enterElement(long element, int xOffset, int yOffset, int clipMode);
	void enterElement(int x, int y, int w, int h);
	void enterElement(int x, int y, int w, int h, int clipMode);
	void enterRelativeElement(int x, int y, int w, int h);
	void enterRelativeElement(int x, int y, int w, int h, int clipMode);
	void exitElement();
	void fillClip(int color);
	void fillElement(int color);
	bool isInsideElement(int x, int y);
	bool isInsideElement(int x, int y, int buffer);
	/* Method added for setting a string inside an element (to allow word scrolling) */	
	int drawStringInElement(int font, String str, int align);
}
