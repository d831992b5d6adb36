using javax.microedition.lcdui;
using com.nokia.mid.ui;
using javax.microedition.lcdui.game;

/// <summary>
/// Class providing the interface with the LCDUI GameCanvas.
/// </summary>
internal sealed class AppCanvas : GameCanvas, _IAppCanvas
{
	private static bool _orientationChanged;
	internal static bool _shouldRefreshGraphics;

	/// <summary>
	/// The application's graphics interface.
	/// </summary>
	internal readonly NimbusGraphics _graphics = new NimbusGraphics();

	/// <summary>
	/// Only contructor: switches the canvas to full screen mode.
	/// </summary>
	internal AppCanvas() : base(false)
	{
		// We don't really use framework controls in this game.
		setFullScreenMode(true);
	}

	/// <summary>
	/// Event receiver when this canvas is shown. Starts the game.
	/// </summary>
	public sealed override void showNotify()
	{
		LifetimeSupport._showNotify();
	}

	/// <summary>
	/// Event receiver when this canvas is hidden. Suspends the game.
	/// </summary>
	public sealed override void hideNotify()
	{
		LifetimeSupport._hideNotify();
	}

	/// <summary>
	/// Event receiver for key press events. Introduces changes in the session state.
	/// </summary>
	/// <param name="keyCode">the key pressed</param>
	public sealed override void keyPressed(int keyCode)
	{
		KeySupport._keyPressed(keyCode);
	}

	/// <summary>
	/// Event receiver for key release events. Introduces changes in the session state.
	/// </summary>
	/// <param name="keyCode">the key released</param>
	public sealed override void keyReleased(int keyCode)
	{
		KeySupport._keyReleased(keyCode);
	}

	/// <summary>
	/// Event receiver fired when the canvas is resized.
	/// </summary>
	/// <param name="w">the new canvas width</param>
	/// <param name="h">the new canvas height</param>
	protected sealed override void sizeChanged(int w, int h)
	{
		lock (NimbusRoot.NIMBUS_LOCK)
		{
		}
	}

	public void _changeDisplayOrientation(int orientation)
	{

	}

	/// <summary>
	/// Resposible for refreshing this canvas by repainting the session graphics and telling the LCDUI to flush them.
	/// </summary>
	public void _repaintGraphics()
	{
		// The graphics are rebound after a refresh request or on first use, but only while this
		// canvas is shown.
		if (_shouldRefreshGraphics || !_graphics._isBound())
		{
			if (NimbusRoot.display.getCurrent() != this)
			{
				return;
			}
			_graphics._bind(getGraphics());
			// Held keys and pointer state are cleared on rebinding, so input from before the
			// rebind does not leak into the new session.
			KeySupport.resetAllKeys();
			KeySupport.resetAllActions();
			PointerSupport.resetPointerInput();
			_shouldRefreshGraphics = false;
		}

		// Pointer state is not advanced while suspended, but painting still happens.
		if (!LifetimeSupport.isApplicationSuspended())
			PointerSupport._updatePointerState();
		LifetimeSupport._paintAppCanvas(_graphics, getWidth(), getHeight());
		// Flushing comes after painting so the finished frame is presented.
		flushGraphics();
	}

	public sealed override void pointerPressed(int x, int y)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_PRESSED);
	}

	public sealed override void pointerReleased(int x, int y)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_RELEASED);
	}

	public sealed override void pointerDragged(int x, int y)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_DOWN);
	}

	public override void pointerPressed(int x, int y, int id)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_PRESSED, id);
	}

	public override void pointerReleased(int x, int y, int id)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_RELEASED, id);
	}

	public override void pointerDragged(int x, int y, int id)
	{
		PointerSupport._setPointer(x, y, PointerSupport.POINTER_DOWN, id);
	}

	internal void _makeCurrent(Display display)
	{
		display.setCurrent(this);
	}
}
