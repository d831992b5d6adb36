internal sealed class CDrinkColors
{
	public const int RED = 0;
	public const int GREEN = 1;
	public const int YELLOW = 2;
	public const int BLUE = 3;
	public const int BLACK = 4;
	/// <summary>
	/// Anything sized by COUNT leaves out ANY, so ANY must stay the last value.
	/// </summary>
	public const int ANY = 5;		//	Not an actual drink color! Used to indicate that the order has not been confirmed. Must always be the final drink color.
	/// <summary>
	/// Equal to ANY because the colors run from 0.
	/// </summary>
	public const int COUNT = ANY;		//	The number of colors not including ANY
}
