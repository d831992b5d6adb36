/// <summary>
/// Adds no members; it only extends DemoModeOperatorBase in the class chain.
/// </summary>
internal abstract class GetMoreGamesBase : DemoModeOperatorBase
{
}
