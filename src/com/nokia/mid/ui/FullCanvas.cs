/*
 * A Canvas whose paint, addCommand and setCommandListener do nothing, so any commands and listener
 * passed to it are dropped. It also adds device key codes as constants.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using javax.microedition.lcdui;

namespace com.nokia.mid.ui
{
    public class FullCanvas : Canvas
	{
		/// <summary>
		/// These key codes are negative, unlike the character-valued KEY_NUM codes in Canvas.
		/// </summary>
		public const int KEY_DOWN_ARROW = -2;
		public const int KEY_END = -11;
		public const int KEY_LEFT_ARROW = -3;
		public const int KEY_RIGHT_ARROW = -4;
		public const int KEY_SEND = -10;
		public const int KEY_SOFTKEY1 = -6;
		public const int KEY_SOFTKEY2 = -7;
		public const int KEY_SOFTKEY3 = -5;
		public const int KEY_UP_ARROW = -1;

		protected override void paint(Graphics g)
		{
		}

		public override void addCommand(Command cmd)
		{
		}

		public override void setCommandListener(CommandListener l)
		{
		}
	}
}
