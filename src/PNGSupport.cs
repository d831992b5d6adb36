/// <summary>
/// Adds no members; only links ChecksumSupport into the chain toward CustomOutfitSupport.
/// </summary>
abstract class PNGSupport : ChecksumSupport
{
}
