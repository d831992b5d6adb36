namespace javax.microedition.lcdui
{
	/// <summary>
	/// Receives command actions from a Displayable. Commands are ignored in this port, so nothing
	/// calls it.
	/// </summary>
	public interface CommandListener
	{
		void commandAction(Command c, Displayable d);
	}
}
