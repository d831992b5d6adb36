/// <summary>
/// Volume level reported for a sound type that is switched off. It is never stored as a level.
/// </summary>
internal sealed class SoundVolume
{
	internal const int NO_VOLUME = -1;
}
