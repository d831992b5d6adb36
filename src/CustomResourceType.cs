/// <summary>
/// Bounds of the custom resource ids (StateMachineHooks), the rows of database table 9: the first
/// id and one past the last.
/// </summary>
internal sealed class CustomResourceType
{
	internal const int CUSTOM_RESOURCE_TYPE_BACKGROUND = 0;
	internal const int CUSTOM_RESOURCE_TYPE_END = 7;
}
