/// <summary>
/// Currently this is not used in the game, since arrow buttons and "yes" selection buttons 
/// are only available.
/// </summary>
internal sealed class CActions
{
	internal const int FIRE = 8;
	internal const int GAME_A = 9;
	internal const int GAME_B = 10;
	internal const int GAME_C = 11;
	internal const int GAME_D = 12;

	// Contains also the DIRECTIONS_KEY_PAD definitions so they can be inverted in myInvertActionCodes:n
	internal const int UP = 1;
	internal const int DOWN = 6;
	internal const int LEFT = 2;
	internal const int RIGHT = 5;

	internal const int BACK = 13;
}
