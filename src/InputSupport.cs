/*
 * Keypad input stubs: both key-press checks report no key pressed, the two-argument form ignores
 * keyCode, and resetting a key returns false.
 */
using System;
using Exception = System.Exception;
using InvalidOperationException = System.InvalidOperationException;
using Math = System.Math;
using IndexOutOfBoundsException = System.ArgumentOutOfRangeException;

internal abstract class InputSupport : PersistenceSupport {
    internal static bool _isKeyPressed_KeypadInput(int key) {
    return false;
  }
    internal static bool _isKeyPressed_KeypadInput(int key, int keyCode) {
    return _isKeyPressed_KeypadInput(key);
  }
    internal static bool _resetKey_KeypadInput(int key) {
    return false;
  }
}
