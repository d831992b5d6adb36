/// <summary>
/// Abstract subclass of OperatorIntegration with no members of its own.
/// </summary>
abstract class TextInput : OperatorIntegration
{
}
