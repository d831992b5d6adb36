/*
 * Schedules a repaint task on a timer. When the task runs while the application is suspended, it
 * forces a full redraw of the canvas.
 */
using Microsoft.Xna.Framework;
using com.ixvivio.util;

sealed class RepaintTicker
{
	internal RepaintTicker()
	{
	}

	public void run()
	{
		// Nothing happens unless the ticker flag is still set, so a run after _stopRepaintTimer
		// does no drawing.
		if (RepaintTicker._repaintTickerRunning && LifetimeSupport.isApplicationSuspended())
		{
			StateMachineSupport.requestFullRepaint();
			AppCanvas._shouldRefreshGraphics = true;
			NimbusRoot.appCanvas._repaintGraphics();
			NimbusRoot.appCanvas.repaint();
		}
	}

	internal static void _startRepaintTimer()
	{
		// The lock serializes restarts, and any running timer is cancelled first, so this class
		// keeps one timer and one ticker at a time.
		lock (RepaintTicker.TIMER_LOCK)
		{
			if (RepaintTicker._repaintTickerRunning)
			{
				RepaintTicker._stopRepaintTimer();
			}
			RepaintTicker._repaintTickerRunning = true;
			RepaintTicker._timer = new UniTimer();
			RepaintTicker._repaintTicker = new RepaintTicker();
			RepaintTicker._timer.schedule(RepaintTicker._repaintTicker, NimbusRoot.tickInterval * 4);
		}
	}

	static void _stopRepaintTimer()
	{
		if (RepaintTicker._timer != null)
		{
			RepaintTicker._timer.cancel();
		}
		RepaintTicker._timer = null;
		RepaintTicker._repaintTicker = null;
		RepaintTicker._repaintTickerRunning = false;
	}

	static readonly object TIMER_LOCK = new object();

	static bool _repaintTickerRunning = false;

	static volatile UniTimer _timer;

	static RepaintTicker _repaintTicker;
}
