/// <summary>
/// Font identifiers numbered consecutively from 0; COUNT, equal to 6, is the number of fonts.
/// </summary>
internal sealed class CFonts
{
    internal const int MEDIUM = 0;
    internal const int MEDIUM_YELLOW = MEDIUM + 1;
    internal const int SMALL_BLUE = MEDIUM_YELLOW + 1;
    internal const int SMALL_DARK = SMALL_BLUE + 1;
    internal const int SMALL_HEADER_LIGHT = SMALL_DARK + 1;
    internal const int SMALL_LIGHT = SMALL_HEADER_LIGHT + 1;
    internal const int COUNT = SMALL_LIGHT + 1;
}
