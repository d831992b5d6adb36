using System.Threading;

/// <summary>
/// CThreads determines what background threads exist in the game.
/// <para />
/// Not all threads are required in all builds. For example, currently the initialization thread
/// is only needed to initialize IDataMemoryManager. So it is not necessary in low memory builds, 
/// since it can be initialized in the AddressLimitedPool()
/// </summary>
internal sealed class CThreads
{
	/// <summary>
	/// Thread initialization constants.
	/// </summary>
	internal const int NONE = 255;
	/// <summary>
	/// The thread ids index an array sized by COUNT; NONE (255) lies outside that range.
	/// </summary>
	internal const int OPEN_BROWSER = 0;
	internal const int VM_STOP_DETECTION = 1;
	internal const int RESOURCE_LOADER = 2;
	internal const int INITIALIZATION = 3;
		
	internal const int COUNT = 4;
}
