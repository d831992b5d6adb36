/// <summary>
/// Abstract subclass of TextInput with no members of its own.
/// </summary>
abstract class TextInputMethod : TextInput
{
}
