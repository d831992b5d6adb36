/// <summary>
/// Routes the MIDlet's startApp and destroyApp to LifetimeSupport's locked start and destroy logic,
/// and leaves the pause and resume notifications abstract.
/// </summary>
internal abstract class MidletSupport : LifetimeSupport, ICustomLifetimeSupport
{
    public override
    void destroyApp( bool unconditional ) // MIDlet
    {
        _nimbusDestroyApp( unconditional );
    } // destroyApp


    public override
    void startApp() // MIDlet
    {
        _nimbusStartApp();
    } // startApp


    public abstract void applicationPaused  ();
    public abstract void applicationResumed ();
} // MidletSupport
