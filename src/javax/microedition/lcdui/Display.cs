/*
 * Keeps one shared Display, and the current Displayable is a single static field. getDisplay
 * ignores its MIDlet argument, and vibrate always returns false.
 */
using javax.microedition.midlet;


namespace javax.microedition.lcdui
{
	public class Display
	{
		private static Display _display = new Display();
		
		private static Displayable _displayable;
		
		public virtual Displayable getCurrent()
		{
			return _displayable;
		}

		public static Display getDisplay(MIDlet m)
		{
			return _display;
		}
		
		public virtual void  setCurrent(Displayable nextDisplayable)
		{
			_displayable = nextDisplayable;
		}
		
		internal virtual bool vibrate(int duration)
		{
			return false;
		}
	}
}
