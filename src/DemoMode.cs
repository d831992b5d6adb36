/// <summary>
/// Adds no members; it only links DemoModeOperatorBase to Browser in the class chain.
/// </summary>
internal abstract class DemoMode : Browser
{
}
