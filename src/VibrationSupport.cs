/// <summary>
/// Vibrates the device for the given duration, in milliseconds per MIDP Display.vibrate, through
/// the Display of the root's MIDlet.
/// </summary>
internal abstract class VibrationSupport : CustomLifetimeSupport
{
    public static
    void vibrate( int duration )
    {
        javax.microedition.lcdui.Display.getDisplay( NimbusRoot.Instance.getMIDlet() ).vibrate( duration );
    } // vibrate
} // VibrationSupport
