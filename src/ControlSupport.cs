using System;
using java.lang;
using Exception = System.Exception;
using Math = System.Math;
using java.util;

// This class provides internal game control support.

internal abstract /* platform */ class ControlSupport : InputSupport {

  // Returns the platform-independent defined control for a
  // platform-dependent control.
  internal static int getControl(int control) {
    // Every control maps to 0 on this platform.
    switch (control) {
      case 0:
        return 0;

      case 1:
        return 0;

      case 2:
        return 0;
      
      case 3:
        return 0;
        
      default:
        return 0;
    }
  }

  // Returns the platform-independent control information for a
  // particular control and keyCode values.
  internal static int getControlForKeyCode(int control, int keyCode) {
    switch (control) {
      case 0:
        return 0;

      case 1:
        return 0;

      case 2:
        return 0;

      case 3:
        return 0;
        
      default:
        return 0;
    }
  }

  // Resets the control of a certain action
  internal static void resetControl(int control) {
    // Nothing is kept per control, so there is nothing to reset.
    switch (control) {
      case 0:
      case 1:
      case 2:
      case 3:
        break;

      default:
        break;
    }
  }
}
