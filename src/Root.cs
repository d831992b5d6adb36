/// <summary>
/// Adds the start-up, legal-screen and suspended-curtain callbacks that the lifetime and legal code
/// call on NimbusRoot.Instance.
/// </summary>
internal abstract class Root : VibrationSupport, _IMainControl, _IGeneralCallbacks
{
    public abstract void initializeAtPlatformStartup();
    public abstract void paintLegalScreen( javax.microedition.lcdui.Image legal );
    public abstract void paintSuspendedCurtain( bool paintBackground );
} // Root
