/// <summary>
/// Declares the four thread entry points that the concrete root class implements. _runningThread
/// maps a CThreads id to the matching method on NimbusRoot.Instance. An id that matches no case
/// does nothing, and a subclass such as BrowserSupport seals its own override.
/// </summary>
internal abstract class CustomThreadSupport : StateMachineSupport, IThreadSupport
{
    public abstract void runThread_Initialization();
    public abstract void runThread_OpenBrowser();
    public abstract void runThread_ResourceLoader();
    public abstract void runThread_VmStopDetection();

    internal static void _runningThread(int thread)
    {
        switch (thread)
        {
            case CThreads.OPEN_BROWSER:
                NimbusRoot.Instance.runThread_OpenBrowser();
                break;
            case CThreads.VM_STOP_DETECTION:
                NimbusRoot.Instance.runThread_VmStopDetection();
                break;
            case CThreads.RESOURCE_LOADER:
                NimbusRoot.Instance.runThread_ResourceLoader();
                break;
            case CThreads.INITIALIZATION:
                NimbusRoot.Instance.runThread_Initialization();
                break;
        }
    }
}
