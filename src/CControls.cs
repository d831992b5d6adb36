/// <summary>
/// Integer identifiers for four controls, numbered 0 to 3.
/// </summary>
internal sealed class CControls
{
    internal const int MENU_SCROLL = 0;
    internal const int MENU_SELECTION = 1;
    internal const int MOVE = 2;
    internal const int SHOOT = 3;
}
