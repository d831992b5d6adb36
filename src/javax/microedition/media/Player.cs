/*
 * Declares the MIDP media player contract: abstract lifecycle, timing and control methods, plus
 * state values that rise from CLOSED at 0 through UNREALIZED, REALIZED and PREFETCHED to STARTED
 * at 400. TIME_UNKNOWN is -1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone;


using java.io;
namespace javax.microedition.media
{
	public abstract class Player : Controllable
	{
		public const int CLOSED = 0;

		public const int PREFETCHED = 300;

		public const int REALIZED = 200;

		public const int STARTED = 400;
        internal const long TIME_UNKNOWN = -1L;
		public const int UNREALIZED = 100;

		public abstract void close();

		public abstract int getState();

		public abstract void prefetch();

		public abstract void setLoopCount(int count);

		public abstract long setMediaTime(long now);

		public abstract void start();

		public abstract void stop();

		public abstract Control getControl(string controlType);

		public abstract Control[] getControls();
	}
}
