/// <summary>
/// Gives the pause and resume callbacks empty, sealed bodies, so no subclass can add work to
/// either.
/// </summary>
internal abstract class CustomLifetimeSupport : MidletSupport
{
    public sealed override
    void applicationPaused() // ICustomLifetimeSupport
    {
    } // applicationPaused


    public sealed override
    void applicationResumed() // ICustomLifetimeSupport
    {
    } // applicationResumed
} // CustomLifetimeSupport
