/*
 * Lets the MIDlet base return itself and shut down the shared instance by destroying it, then
 * notifying.
 */
using javax.microedition.lcdui;
using javax.microedition.midlet;

abstract class NimbusMIDlet : MIDlet
{
	public static void startDelegateGame(MIDlet midlet, Displayable mainDisplayable)
	{
	}

	internal MIDlet getMIDlet()
	{
		return this;
	}

	internal static void exitGame()
	{
		NimbusRoot.Instance.destroyApp(true);
		NimbusRoot.Instance.notifyDestroyed();
	}
}
