/// <summary>
/// Integer ids 0 to 14 name the unlockable cantina upgrades, and COUNT holds their total of 15.
/// NEW_TABLE_3 to NEW_TABLE_6 are consecutive, so code can reach each of them by adding an offset
/// to NEW_TABLE_3. The FIELD_ constants are a separate set of indices that start again at zero.
/// </summary>
internal sealed class CUpgrades
{
	internal const int POTTED_PLANTS		= 0;
	internal const int AIR_CONDITIONING		= 1;
	internal const int LIGHTS				= 2;
	internal const int HOLOCHESS_TABLES		= 3;
	internal const int WATER_COOLER			= 4;
	internal const int LUGJACK_MACHINE		= 5;
	internal const int BEVERAGE_DISPENSER_1	= 6;
	internal const int BEVERAGE_DISPENSER_2	= 7;
	internal const int WAITER_SKILLS_1		= 8;
	internal const int WAITER_SKILLS_2		= 9;
	internal const int CANTINA_BAND			= 10;
	internal const int NEW_TABLE_3			= 11;
	internal const int NEW_TABLE_4			= 12;
	internal const int NEW_TABLE_5			= 13;
	internal const int NEW_TABLE_6			= 14;
	internal const int COUNT				= 15;

	internal const int FIELD_INTRODUCE_LEVEL		= 0;
	internal const int FIELD_AFFECTS_CUSTOMER_TYPE_1= 1;
	internal const int FIELD_AFFECTS_CUSTOMER_TYPE_2= 2;
}
