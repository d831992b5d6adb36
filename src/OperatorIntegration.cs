/// <summary>
/// Abstract class that extends OperatorHighscore without adding any members.
/// </summary>
abstract class OperatorIntegration : OperatorHighscore
{
}
