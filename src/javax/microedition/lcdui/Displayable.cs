/*
 * Base for screens. It has empty command and size-change hooks, and size queries that read the XNA
 * graphics device's current viewport on each call, so the results follow viewport changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace javax.microedition.lcdui
{
	public abstract class Displayable
	{
		public virtual void  addCommand(Command cmd)
		{
		}

		public virtual void  setCommandListener(CommandListener l)
		{
		}

		protected virtual void  sizeChanged(int w, int h)
		{
		}

		public virtual int getWidth()
		{
			// The viewport is read, not the back buffer, so a reduced viewport reports the smaller
			// size.
			Microsoft.Xna.Framework.Graphics.Viewport vp = XnaGame.graphicsManager.GraphicsDevice.Viewport;
			return vp.Width;
		}

		public virtual int getHeight()
		{
			Microsoft.Xna.Framework.Graphics.Viewport vp = XnaGame.graphicsManager.GraphicsDevice.Viewport;
			return vp.Height;
		}
	}
}
