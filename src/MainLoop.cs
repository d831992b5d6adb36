using System;
using javax.microedition.lcdui;
using Exception = System.Exception;
using InvalidOperationException = System.InvalidOperationException;
using Math = System.Math;
using java.lang;

// This class implements the main game loop.

internal abstract /* platform */ class MainLoop : ControlSupport {
  internal static int _accumulator = 0;
  internal static int physicsTime = 0; 
  private static long _lastCallTime = -1;

  internal static void _tickAndPaintSimple(NimbusGraphics g, int w, int h) {
    if (!LifetimeSupport.isApplicationSuspended()) {
      _tickLogic();
    }
    _paintLogic(g, w, h);
    StateMachineSupport._executeLastTrigger();
  }

  internal static void _tickAndPaint(NimbusGraphics g, int w, int h) {
    long currentTime = Clock.getCurrentTime();
    if (_lastCallTime == -1) {
      // Treats the first call as one tick in the past, so the game steps once right away.
      _lastCallTime = currentTime - 33;
    }
    int elapsedTimeInMs = (int)(currentTime - _lastCallTime);
    _lastCallTime = currentTime;
    // Cap the max amount of time to catch up for
    if (elapsedTimeInMs > 33 * 4) {
      elapsedTimeInMs = 33;
    }

    if (!LifetimeSupport.isApplicationSuspended()) {
      // While starting up or loading, it ticks once per frame no matter how much time passed.
      if (!LifetimeSupport._platformInitialized || ResourceSupport._isResourceLoadingActive()) {        
        _tickLogic();
        // Even if this is a bit cheeky, it correctly handles cutscene
        // timing & transition durations (which are implemented using
        // the Clock class.)
        physicsTime += 33;

        // throw away all remaining time, so that game tick rate won't be 
        // hurt by catching up.
        _accumulator = 0;
      }
      else {
        _accumulator += elapsedTimeInMs;
        // Fixed 33 ms steps; whatever is left over carries into the next frame. For example 50 ms
        // runs one tick and keeps 17.
        while (_accumulator >= 33 && !ResourceSupport._isResourceLoadingActive()) {
          // Phycial time passed by. If we lag too far behind, we'll try
          // and catch up while still allowing the game loop to overflow
          _tickLogic();
          // Record the amount of time passed so that the Clock and thus
          // all physics time based events like cutscenes can progress.    
          physicsTime += 33;
          _accumulator -= 33;
        }
      }
    }
    _paintLogic(g, w, h);
    // Runs after painting so the frame just drawn reflects the state from before the trigger.
    StateMachineSupport._executeLastTrigger();
  }

  private static void _tickLogic() {
    LifetimeSupport._tick();
    StateMachineSupport._updateStateMachineClock();
    StateMachineSupport._tickStateMachine();
    KeySupport._commitKeyReleases();
  }

  private static void _paintLogic(NimbusGraphics g, int w, int h) {
    g.setClip(0, 0, w, h);
    StateMachineSupport._paintView(g);
  }
}
