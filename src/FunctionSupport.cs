/// <summary>
/// Empty abstract class inheriting every helper from SpecialFunctions unchanged.
/// </summary>
internal abstract class FunctionSupport : SpecialFunctions
{
}
