/*
 * Base class for screen canvases. It holds game action and key code constants, plus input,
 * visibility and paint hooks that do nothing by default, so subclasses override only the events
 * they handle. getGameAction returns 0, which matches none of the game action constants, and
 * repaint is non-virtual and empty.
 */
namespace javax.microedition.lcdui
{
    public abstract class Canvas : Displayable
	{
		public const int DOWN = 6;
		public const int FIRE = 8;
		public const int GAME_A = 9;
		public const int GAME_B = 10;
		public const int GAME_C = 11;
		public const int GAME_D = 12;
		/// <summary>
		/// Key codes equal the codes of their characters, so KEY_NUM0 is 48, KEY_POUND is 35 and
		/// KEY_STAR is 42.
		/// </summary>
		public const int KEY_NUM0 = '0';
		public const int KEY_NUM1 = '1';
		public const int KEY_NUM2 = '2';
		public const int KEY_NUM3 = '3';
		public const int KEY_NUM4 = '4';
		public const int KEY_NUM5 = '5';
		public const int KEY_NUM6 = '6';
		public const int KEY_NUM7 = '7';
		public const int KEY_NUM8 = '8';
		public const int KEY_NUM9 = '9';
		public const int KEY_POUND = '#';
		public const int KEY_STAR = '*';
		public const int LEFT = 2;
		public const int RIGHT = 5;
		public const int UP = 1;
        protected abstract void paint(Graphics g);

		public virtual int getGameAction(int keyCode)
		{
			return 0;
		}

		public virtual void  keyPressed(int keyCode)
		{
		}

		public virtual void  keyReleased(int keyCode)
		{
		}

		public virtual void showNotify()
		{
		}

		public virtual void hideNotify()
		{
		}

		public void  repaint()
		{
		}

		public virtual void  pointerDragged(int x, int y)
		{
		}

		public virtual void  pointerPressed(int x, int y)
		{
		}

		public virtual void  pointerReleased(int x, int y)
		{
		}

		/// <summary>
		/// A second set of pointer hooks with an extra id; neither set calls the other, so a
		/// subclass must override whichever set its input source invokes.
		/// </summary>
		public virtual void  pointerDragged(int x, int y, int id)
		{
		}

		public virtual void  pointerPressed(int x, int y, int id)
		{
		}

		public virtual void  pointerReleased(int x, int y, int id)
		{
		}

		public virtual void  setFullScreenMode(bool mode)
		{
		}
    }
}
