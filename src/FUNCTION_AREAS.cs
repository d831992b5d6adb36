/// <summary>
/// Function areas of the screen. A no-softkeys layout sets bit 1 &lt;&lt; area for the areas driven by
/// key selection rather than touch; for the list that is CNoSoftkeysLayout.FORCE_LIST_SELECTION.
/// </summary>
internal sealed class FUNCTION_AREAS
{
	internal const int FA_LIST = 2;
}
