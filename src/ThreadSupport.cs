/// <summary>
/// Adds no members; only places CustomThreadSupport beneath PointerSupport.
/// </summary>
internal abstract class ThreadSupport : CustomThreadSupport
{
}
