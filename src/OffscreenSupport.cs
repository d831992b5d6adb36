/*
 * Keeps the offscreen-image interface for one full-screen slot, with every method left empty.
 * Requests and updates do nothing, and both paint methods return false, reporting that nothing was
 * painted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

internal abstract class OffscreenSupport : Pointer {
    /// <summary>
    /// Stays null because makeOffscreenImages creates nothing.
    /// </summary>
    internal static NimbusGraphics[] offscreenGraphics = null;
    internal static NimbusGraphics tmpGraphics = null;
    internal const int OFFSCREEN_IMAGE_FULL_SCREEN = 0;

    internal const int OFFSCREEN_IMAGE_COUNT = 1;

    internal static byte offscreenImageUpdateRequests = 0;
    internal static bool paintingToOffscreen = false;

    internal static void makeOffscreenImages() {
    }

    internal static void disposeOffscreenImages() {
    }

    /// <summary>
    /// -1 means no theme has been recorded.
    /// </summary>
    internal static int lastFullscreenImageTheme = -1;

    internal static void requestOffscreenImageUpdateFull() {
    }

    internal static void requestOffscreenImageUpdate(int offscreenImageIdx) {
    }

    internal static bool paintOffscreenImageFullScreen(int theme) {
        return false;
    }

    internal static bool paintOffscreenImage(int i, int theme) {
        return false;
    }

    internal static void updateOffscreenImage(int idx, int x, int y, int theme) {
    }

    protected OffscreenSupport() {
    }
}
