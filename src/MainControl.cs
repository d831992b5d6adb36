using java.lang;
using java.util;
using javax.microedition.lcdui;

// This class implements the main application "control", i.e. the
// call backs for starting, pausing, resuming the game
// and for painting frames.

internal abstract class MainControl : MainLoop {
  private com.ixvivio.util.UniTimer _timer;
  private TickerTask _task;

  public sealed override void _initializeMainControl() { 
    _timer = new com.ixvivio.util.UniTimer();
  }

  public sealed override void _startMainLoop() { 
    _task = new TickerTask();
    // The first tick and the repeat both use NimbusRoot.tickInterval.
    _timer.schedule(_task, NimbusRoot.tickInterval, NimbusRoot.tickInterval);
  }

  /// <summary>
  /// Cancelling and dropping the task lets _startMainLoop schedule a new one without doubling the
  /// ticks.
  /// </summary>
  public sealed override void _pauseMainLoop() { 
    if (_task != null) {
      _task.cancel();
      _task = null;
    }
  }

  public sealed override void _stopMainLoop() { 
    if (_task != null) {
      _task.cancel();
      _task = null;
    }
  }

  public sealed override void _paintFrame(NimbusGraphics g, int w, int h) { 
    _tickAndPaint(g, w, h);
  }
}
