/// <summary>
/// Gives each data table a fixed index: the fifteen tables from STATE at 0 to UPGRADES at 14 are
/// numbered consecutively, with the three per-kind resource group tables at 5–7 followed by
/// RESOURCE_GROUP_MAP and CUSTOM_RESOURCE_GROUPS. HIGHSCORES is -1, outside that range.
/// </summary>
internal sealed class CTables {

	internal  const System.Int32 STATE = 0;
	internal  const System.Int32 COMMAND = 1;
	internal  const System.Int32 JUNCTION = 2;
	internal  const System.Int32 JUNCTION_CASES = 3;
	internal  const System.Int32 TRANSITION = 4;
	internal  const System.Int32 STRING_RESOURCE_GROUPS = 5;
	internal  const System.Int32 OUTFIT_RESOURCE_GROUPS = 6;
	internal  const System.Int32 SOUND_RESOURCE_GROUPS = 7;
	internal  const System.Int32 RESOURCE_GROUP_MAP = 8;
	internal  const System.Int32 CUSTOM_RESOURCE_GROUPS = 9;
	internal  const System.Int32 CUSTOMER_INTRODUCTIONS = 10;
	internal  const System.Int32 CUSTOMER_TYPES = 11;
	internal  const System.Int32 LEVELS = 12;
	internal  const System.Int32 TIPS = 13;
	internal  const System.Int32 UPGRADES = 14;
	internal const System.Int32 HIGHSCORES = -1;
}
