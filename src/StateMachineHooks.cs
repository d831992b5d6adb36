/// <summary>
/// Ids of the custom resources the loader runs as code hooks. Each id is a row of database table 9
/// (CTables.CUSTOM_RESOURCE_GROUPS), which gives the resource groups the hook loads with.
/// </summary>
internal sealed class StateMachineHooks
{
	internal const int EXECUTE_STORE = 0;
	internal const int EXECUTE_RESTORE = 1;
	internal const int EXECUTE_RESET = 2;
	internal const int EXECUTE_CHANGE_LANGUAGE = 3;
	internal const int EXECUTE_LOAD_OUTRO_SPLASH = 4;
	internal const int EXECUTE_INITIALIZE_DEMO_MODE = 5;
	internal const int EXECUTE_INITIALIZE_GENERATED_RESOURCES = 6;
}
