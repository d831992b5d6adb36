/*
 * Provides a static media entry point in which every player is an XnaPlayer built from the
 * locator, tone requests do nothing, and WAV and MPEG audio are reported as supported.
 */
using Microsoft.Xna.Framework.Media;

namespace javax.microedition.media
{
    public class Manager
    {
        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private Manager()
        {
        }
        internal static Player createPlayer(string locator)
        {
            return new XnaPlayer(locator);
        }
        internal static string[] getSupportedContentTypes(string protocol)
        {
            // The protocol argument is ignored, so every protocol gets the same two content types.
            return Manager.SUPPORTED_CONTENT_TYPES;
        }
        internal static void playTone(int note, int duration, int volume)
        {
        }
        public static readonly string TONE_DEVICE_LOCATOR = "device://tone";
        private static readonly string[] SUPPORTED_CONTENT_TYPES = new string[]
        {
            "audio/x-wav",
            "audio/mpeg"
        };
    }
}
