/// <summary>
/// Adds the ICustomOutfitSupport interface above PNGSupport; the custom outfit drawing method has
/// an empty body.
/// </summary>
abstract class CustomOutfitSupport : PNGSupport, ICustomOutfitSupport
{
    internal static void _drawCustomOutfit(int customIdx, NimbusGraphics g, int x, int y, int w, int h, int timer)
    {
    }
}
