/*
 * Declares the abstract DirectGraphics surface: constants for flips, rotations and pixel formats,
 * plus triangle filling and ARGB colour setting left to subclasses.
 */
using com.nokia.mid.ui;

namespace com.nokia.mid.ui
{
	public abstract class DirectGraphics
	{
		/// <summary>
		/// Flip values are single bits (8192 = 1 &lt;&lt; 13, 16384 = 1 &lt;&lt; 14), while
		/// rotations are given in degrees.
		/// </summary>
		public const int FLIP_HORIZONTAL = 8192;

		public const int FLIP_VERTICAL = 16384;

		public const int ROTATE_180 = 180;

		public const int ROTATE_270 = 270;

		public const int ROTATE_90 = 90;

		public const int TYPE_BYTE_1_GRAY = 1;

		public const int TYPE_BYTE_1_GRAY_VERTICAL = -1;

		public const int TYPE_BYTE_2_GRAY = 2;

		public const int TYPE_BYTE_332_RGB = 332;

		public const int TYPE_BYTE_4_GRAY = 4;

		public const int TYPE_BYTE_8_GRAY = 8;

		public const int TYPE_INT_888_RGB = 888;

		public const int TYPE_INT_8888_ARGB = 8888;

		public const int TYPE_USHORT_1555_ARGB = 1555;

		public const int TYPE_USHORT_444_RGB = 444;

		public const int TYPE_USHORT_4444_ARGB = 4444;

		public const int TYPE_USHORT_555_RGB = 555;

		public const int TYPE_USHORT_565_RGB = 565;

		protected DirectGraphics()
		{
		}

		public abstract void fillTriangle(int x1, int y1, int x2, int y2, int x3, int y3, int argbColor);

		public abstract void setARGBColor(int argbColor);
	}
}
