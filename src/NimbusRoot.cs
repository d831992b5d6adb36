/*
 * Holds the single Main instance, its display and its canvas as static state; _initializeRoot must
 * run before anything reads them.
 */
using javax.microedition.lcdui;

abstract class NimbusRoot : NimbusMIDlet, _IMainControl
{
	internal static void _initializeRoot(Main main)
	{
		NimbusRoot.Instance = main;
		NimbusRoot.display = Display.getDisplay(NimbusRoot.Instance.getMIDlet());
		NimbusRoot.appCanvas = new AppCanvas();
	}

	public abstract void _initializeMainControl();

	public abstract void _paintFrame(NimbusGraphics arg1, int arg2, int arg3);

	public abstract void _pauseMainLoop();

	public abstract void _startMainLoop();

	public abstract void _stopMainLoop();

	internal static void _toggleTestMode()
	{
		// Each call flips between allocating a 2048-byte block and releasing it, then stamps the
		// toggle time and asks for a full repaint.
		if (NimbusRoot._testModeOverHead == null)
		{
			NimbusRoot._testModeOverHead = new byte[2048];
		}
		else
		{
			NimbusRoot._testModeOverHead = null;
		}
		NimbusRoot._testModeToggleTime = StateMachineSupport.getGlobalTime();
		StateMachineSupport.requestFullRepaint();
	}

	public static readonly object NIMBUS_LOCK = new object();

	/// <summary>
	/// RepaintTicker waits four of these before its run.
	/// </summary>
	internal static int tickInterval = 33;

	public static AppCanvas appCanvas;

	public static Display display;

	internal static Main Instance;

	internal static int _testModeToggleTime;

	internal static byte[] _testModeOverHead;
}
