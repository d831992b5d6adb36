/// <summary>
/// Marks the class that draws custom outfits. The drawing itself is the static
/// CustomOutfitSupport._drawCustomOutfit, so the interface declares no members.
/// </summary>
internal interface ICustomOutfitSupport
{
}
