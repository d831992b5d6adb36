/// <summary>
/// Class for directions. Sides have number&lt;&lt;1.
/// </summary>
internal sealed class CDirections
{
	/// <summary>
	/// Each direction is one bit, so directions combine with OR and ALL_DIRECTIONS is all four
	/// bits.
	/// </summary>
	internal const int NORTH = 0x01;
	internal const int EAST = 0x02;
	internal const int SOUTH = 0x04;
	internal const int WEST = 0x08;
		
	internal const int NO_DIRECTION = 0x00;
	internal const int ALL_DIRECTIONS = 0x0f;
}
