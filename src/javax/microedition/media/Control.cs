namespace javax.microedition.media
{
	/// <summary>
	/// Marker for the controls a Controllable hands out, such as VolumeControl.
	/// </summary>
	public interface Control
	{
	}
}
