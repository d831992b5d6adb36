/*
 * Packs rectangles into single long values and unpacks them, and switches the display orientation
 * through the app canvas. It also brackets each paint pass: _prePaint publishes the frame's
 * graphics in the static graphics field, and _postPaint draws a temporary test-mode overlay and
 * then clears that field. Code that reads graphics, such as pointer action resolution, must run
 * between those two calls.
 */
using System;


internal abstract class LayoutSupport : BrowserSupport
{
    internal const int ORIENTATION_DEFAULT     = 0;
    internal const int ORIENTATION_ROTATED_90  = 1;
    internal const int ORIENTATION_ROTATED_180 = 2;
    internal const int ORIENTATION_ROTATED_270 = 3;

    /// <summary>
    /// Non-null only between _prePaint and _postPaint.
    /// </summary>
    public static NimbusGraphics graphics = null;

    private static int _FRAME_RATE_TIME_STAMP_COUNT;

    private static int _frameCount = 0;
    private static int[] _frameRateTimeStamps;
    private static int _nextFrameRateTimeStampIndex = 0;
    private static int _frameRate = 0;
    private static String _frameRateStr;
    private static int _firstStatusPaintTime = 0;

    static LayoutSupport()
    {
    }

    /// <summary>
    /// x and y occupy the top two 16-bit fields and read back signed, while w and h read back as
    /// 0..65535. For example, defineElement(-1, 10, 20, 30) unpacks to x -1, y 10, width 20 and
    /// height 30; values outside these ranges do not round-trip.
    /// </summary>
    internal static long defineElement(int x, int y, int w, int h)
    {
        return ((long)(x & 0xffff) << 48) | ((long)(y & 0xffff) << 32) | ((uint)(w << 16) & 0xffffffff) | ((uint)h & 0xffffffff);
    }

    internal static int elementX(long element)
    {
        return (short)(element >> 48);
    }

    internal static int elementY(long element)
    {
        return (short)(element >> 32);
    }

    internal static int elementWidth(long element)
    {
        return (int)(element >> 16) & 0xffff;
    }

    internal static int elementHeight(long element)
    {
        return (int)(element & 0xffff);
    }

    internal static void changeDisplayOrientation(int orientation)
    {
        NimbusRoot.appCanvas._changeDisplayOrientation(orientation);
    }

    public void _prePaint(NimbusGraphics g)
    {
        graphics = g;
        g._initElementStack();
        // Resets the clip to the full 800x480 surface, so clipping from the previous frame does
        // not carry over.
        g.setClip(0, 0, 800, 480);
    }


    public void _postPaint()
    {
        if (NimbusRoot._testModeToggleTime > 0)
        {
            // The overlay lasts 2500 ms from the toggle time: toggled at 10000, it still shows at
            // 12000 (10000 >= 9500) but not at 12600, when the toggle time is zeroed and the check
            // stops.
            if (NimbusRoot._testModeToggleTime >= StateMachineSupport.getGlobalTime() - 2500)
            {
                // draw test mode ON text
                int font = FontSupport._getPlatformFont(true);
                graphics.setColor(0xffffff);
                graphics.fillRect(0, 0, 800, 480);
                graphics.drawString(font, "TST " + (NimbusRoot._testModeOverHead != null), 800 / 2, 480 / 2, 17);
                // Forces further frames so the overlay keeps being drawn until it expires.
                StateMachineSupport.requestFullRepaint();
            }
            else
            {
                NimbusRoot._testModeToggleTime = 0;
            }
        }

        // Cleared so that graphics is not reachable outside a paint pass.
        graphics = null;
    }

    private static void _calculateFrameRate()
    {
        var currentTime = (int)Clock.getCurrentTime();
        _frameRateTimeStamps[_nextFrameRateTimeStampIndex++] = currentTime;
        if (_nextFrameRateTimeStampIndex == _FRAME_RATE_TIME_STAMP_COUNT)
        {
            _nextFrameRateTimeStampIndex = 0;
        }
        _frameCount++;
        if (_frameCount > _FRAME_RATE_TIME_STAMP_COUNT)
        {
            var timeStampCountBefore = _frameRateTimeStamps[(_nextFrameRateTimeStampIndex + _FRAME_RATE_TIME_STAMP_COUNT) % _FRAME_RATE_TIME_STAMP_COUNT];
            var calcFrameRate = _FRAME_RATE_TIME_STAMP_COUNT * 1000 / (currentTime - timeStampCountBefore);
            if (calcFrameRate != _frameRate)
            {
                _frameRate = calcFrameRate;
                _frameRateStr = _frameRate.ToString();
            }
        }
    }
}
