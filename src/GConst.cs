/// <summary>
/// This class contains constants for that doesn't fit into any other category, 
/// most notably the txt indexes.
/// </summary>
internal class GConst
{
	/// <summary>
	/// Time resolution, tick is 1/30 seconds, therefore millis 1000*1/30
	/// </summary>
	internal const int MILLIS_IN_SECOND = 1000;
	/// <summary>
	/// At 30 ticks per second one tick is about 33 ms.
	/// </summary>
	internal const int TICKS_PER_SECOND = 30;
	// *
	//*  Statistic bar values
	//*
	public const int SCORE_BAR_HEIGHT = 71;
	public const int SCORE_BAR_WIDTH = 188;

	public const int JAWAS = 0;
	public const int BOUNTY_HUNTERS = 1;
	public const int GAMORREANS = 2;
	public const int STORMTROOPERS = 3;
	public const int FARMERS = 4;
	public const int SMUGGLERS = 5;
	public const int WUNDA_HUT = 6;
	/// <summary>
	/// Counts every type before WUNDA_HUT, which comes last at index 6.
	/// </summary>
	public const int CUSTOMER_TYPE_COUNT_NO_HUT = 6;
	public const int CUSTOMER_TYPE_COUNT = 7;

	public const int CAREER_STAT_CUSTOMERS = 0;
	public const int CAREER_STAT_DRINKS = 1;
	public const int CAREER_STAT_SYRUP = 2;
	public const int CAREER_STAT_LOST_CUSTOMERS = 3;
	public const int CAREER_STAT_TABLES_BROKEN = 4;
	public const int CAREER_STAT_FIREFIGHTS = 5;
	public const int CAREER_STAT_COUNT = 6;

	// *
	//*   Constants for CUSTOMER_GROUPS and CUSTOMER
	//*

	public const int DEFAULT_PATIENCE = 2;
	public const int DEFAULT_GENEROSITY = 2;
	public const int DEFAULT_THIRST = 2;
	public const int DEFAULT_HASTINESS = 2;

	public const int ENDLESS_SHIFT_CUSTOMER_LEAVES = 5;
	public const int TABLES_WHEN_NO_CAREER = 4;
	public const int MAX_CUSTOMERS = 3;
	public const int CUSTOMERS_IN_TUTORIAL_GROUP = 2;

	internal static readonly string EMPTY_STRING = string.Empty;

	/// <summary>
	/// The order count is meant to stay a power of two.
	/// </summary>
	public const int MAX_DRINK_ORDERS = 32;     //	Should remain power of 2
		public const int MAX_READY_DRINKS = 4;
	/// <summary>
	/// 60 ticks is two seconds at 30 ticks per second.
	/// </summary>
	public const int DRINK_PRODUCE_DURATION_TICKS = 60;
	public const int DRINK_PRODUCE_REDUCTION_TICKS = 22;

	public const int MAX_GROUPS = 4;
	/// <summary>
	/// Three customers in each of four groups fill the twelve queue slots.
	/// </summary>
	public const int MAX_QUEUE_SLOTS = 12;

	/// <summary>
	/// Group intervals are in game-time units compared with getGameTime(), 2000 to 6000.
	/// </summary>
	public const int GROUP_GENERATE_INTERVAL_MIN = 2000;
	public const int GROUP_GENERATE_INTERVAL_MAX = 6000;

	public const int ENDLESS_SHIFT_GROUP_GENERATE_DECREASE_INTERVAL_MIN_PER_GROUP = 50;
	public const int ENDLESS_SHIFT_GROUP_GENERATE_DECREASE_INTERVAL_MAX_PER_GROUP = 20;

	//* Layout nodes and CANTINA constants

	/// <summary>
	/// Each layout node is packed to this amounth of integers.
	/// </summary>
	internal const int LAYOUT_NODE_NUM_PARAMS = 8;
	internal const int LAYOUT_NODE_NUM_TYPE_SPECIFIC_PARAMS = 4;

	/// <summary>
	/// The image has been drawn to CD at scale 83*9 : 54*9 this means
	/// CD resolution. Cantina sprites must be drawn to these positions
	/// multiplied by 9.
	/// </summary>
	internal const int CANTINA_HALL_HEIGHT = 792;
	internal const int CANTINA_HALL_WIDTH = 648;

	/// <summary>
	/// CANTINA_X * LAYOUT_NODES_MUL / LAYOUT_NODES_DIV
	/// </summary>
	internal const int LAYOUT_NODES_MUL = 792;
	/// <summary>
	/// Node coordinates are scaled by 792/548, e.g. x = 274 becomes 396.
	/// </summary>
	internal const int LAYOUT_NODES_DIV = 548;

	/// <summary>
	/// Node types.
	/// </summary>
	internal const int NOTHING = 0;   // The place is empty
	internal const int MOVE_NODE = 1;   // Magic box - customer can apss
	internal const int TABLE = 2;   // used to check if empty
	internal const int BEVERAGE_DISPENSER = 3;
	internal const int QUEUE_OF_CUSTOMERS = 4;
	internal const int WASHING_MACHINE = 5;
	internal const int TABLE_AREA_NODE = 6;   // Are node used for when customes are returning from the table
	internal const int CUSTOMER_QUEUE_NODE = 7;   // Nodes for the customerQueue
	internal const int OUTFIT = 8;   // Just a purchased Outfit
	internal const int DRINK_SLOT = 9;
	internal const int QUEUE_NODE = 10;  // The queue entry points
	internal const int BAR_COUNTER_NODE = 11;  // The bar counter nodes (for cantina expansions)
									
	/// <summary>
	/// Directions that that are used when the customer can choose
	/// his target.
	/// </summary>
	internal const int ANGLE_NORTH = 128;
	internal const int ANGLE_EAST = 0;
	internal const int ANGLE_SOUTH = 384;
	internal const int ANGLE_WEST = 256;

	// *
	//*   Directions that are used when drawing customers
	//*
	internal const int DIR_NORTH = 0x01; //up
	internal const int DIR_NORTHEAST = 0x03;
	internal const int DIR_EAST = 0x02; //right
	internal const int DIR_SOUTHEAST = 0x06; // b0110
	internal const int DIR_SOUTH = 0x04; //down
	internal const int DIR_SOUTHWEST = 0x0c;
	internal const int DIR_WEST = 0x08; //left
	internal const int DIR_NORTHWEST = 0x09; // b1001
	internal const int DIR_NONE = 0x00; // 0
	internal const int DIR_ALL = 0x0f; //  b1111

	//*
	//* Cantina objects and tables
	//*
	public const int MAX_OBJECTS = 40;      // Max extra objects (interior decorations) in cantina
	public const int MIN_TABLES = 2;        // At start
	public const int MAX_TABLES = 6;        // And the possible max

	/// <summary>
	/// Each table added by an upgrade uses four layout nodes.
	/// </summary>
	public const int TABLE_UPGRADE_COUNT = 4;        // number of nodes that a table requires
	public const int TABLE_COUNT_IN_TUTORIAL = 2;        // Tables in the Tutorial
}
