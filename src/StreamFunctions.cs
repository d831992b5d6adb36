/// <summary>
/// Adds no members; it only links MathFunctions to DebugSupport.
/// </summary>
abstract class StreamFunctions : DebugSupport
{
}
