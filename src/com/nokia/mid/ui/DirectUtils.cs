/*
 * Exposes an lcdui Graphics as a DirectGraphics by returning the argument passed in.
 */
using com.nokia.mid.ui;

namespace com.nokia.mid.ui
{
	public class DirectUtils
	{
		public static DirectGraphics getDirectGraphics(javax.microedition.lcdui.Graphics g)
		{
			return g;
		}
	}
}
