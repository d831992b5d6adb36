using javax.microedition.lcdui;

namespace javax.microedition.lcdui.game
{
	public abstract class GameCanvas : Canvas
	{
		private Graphics _graphics;

		/// <summary>
		/// suppressKeyEvents is ignored. One Graphics is created here and reused for every frame.
		/// </summary>
		protected GameCanvas(bool suppressKeyEvents)
		{
			_graphics = new Graphics();
		}

		public virtual void flushGraphics()
		{
		}

		/// <summary>
		/// Gets a Graphics object to proceed rendering on this GameCanvas instance.
		/// </summary>
		protected virtual Graphics getGraphics()
		{
			return _graphics; 
		}

		protected override void paint(Graphics g)
		{
		}


	}
}
