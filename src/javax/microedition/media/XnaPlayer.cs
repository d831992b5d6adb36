/*
 * Plays one audio resource through XNA behind the MIDP Player and VolumeControl interfaces. The
 * constructor drops the last four characters of the locator, puts the resources folder name in
 * front, and loads a .wav as a SoundEffect with its own instance or an .mp3 as a Song. For
 * example, "/theme.mp3" loads "resources/theme". Every audio call does nothing unless
 * MediaPlayer.GameHasControl, although _state still changes. Songs play through the one shared
 * MediaPlayer, so stop or close on any song player stops whichever song is playing.
 */
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace javax.microedition.media
{
    public class XnaPlayer : Player, javax.microedition.media.control.VolumeControl
    {
        public XnaPlayer(string locator)
        {
            // The player is its own and only control, so getControls and getControl both hand back
            // this instance.
            _controls = new Control[] { this };

            string locator2 = RESOURCE_DIR_NAME + locator.Remove(locator.Length - 4);

            // When the game lacks control of media playback, nothing is loaded and both asset
            // fields stay null, which turns every later audio call into a no-op.
            if (MediaPlayer.GameHasControl)
            {
                if (locator.EndsWith(".wav"))
                {
                    soundEffect = javax.microedition.lcdui.XnaGame.contentManager.Load<SoundEffect>(locator2);
                    soundEffectInstance = soundEffect.CreateInstance();
                }
                else if (locator.EndsWith(".mp3"))
                {
                    song = javax.microedition.lcdui.XnaGame.contentManager.Load<Song>(locator2);
                }
            }
        }

        public override void close()
        {
            _state = 0;

            if (MediaPlayer.GameHasControl)
            {
                // Only one asset kind is ever loaded, so the else branch covers song players.
                if (soundEffect != null)
                {
                    soundEffect.Dispose();
                    soundEffect = null;
                    soundEffectInstance = null;
                }
                else if (song != null)
                {
                    MediaPlayer.Stop();
                    song.Dispose();
                    song = null;
                }
            }
        }

        public override int getState()
        {
            return _state;
        }

        public override void prefetch()
        {
            _state = PREFETCHED;
        }

        public override void setLoopCount(int count)
        {
            if (MediaPlayer.GameHasControl)
            {
                if (soundEffectInstance != null)
                {
                    // Any count other than 1 loops without end, including -1 and counts such as 3.
                    soundEffectInstance.IsLooped = count != 1;
                }
                else if (song != null)
                {
                    // Only stored here; start copies it into MediaPlayer.IsRepeating just before
                    // playing.
                    repeating = count != 1;
                }
            }
        }

        public override long setMediaTime(long now)
        {
            // Nothing is sought; the requested time comes back unchanged.
            return now;
        }

        public override void start()
        {
            _state = STARTED;

            if (MediaPlayer.GameHasControl)
            {
                if (soundEffectInstance != null)
                {
                    soundEffectInstance.Play();
                }
                else if (song != null)
                {
                    try
                    {
                        // Set before Play because MediaPlayer's repeat flag is shared by all
                        // songs, and another player may have changed it.
                        MediaPlayer.IsRepeating = repeating;
                        MediaPlayer.Play(song);
                    }
                    catch (Exception) 
                    {
                        // Not an error
                    }
                }
            }
        }

        public override void stop()
        {
            _state = PREFETCHED;
            if (MediaPlayer.GameHasControl)
            {
                if (soundEffectInstance != null)
                {
                    soundEffectInstance.Stop();
                }
                else if (song != null)
                {
                    MediaPlayer.Stop();
                }
            }
        }

        public override Control getControl(string controlType)
        {
            // Ignores the requested type and returns this player as its single control.
            return this;
        }

        public override Control[] getControls()
        {
            return _controls;
        }

        public int setLevel(int level)
        {
            // Clamps to 0..100, so 150 is stored as 100 and -5 as 0.
            if (level < 0) level = 0;
            else if (level > 100) level = 100;

            _volume = level;

            if (MediaPlayer.GameHasControl)
            {
                float xnaLevel = level / 100f;

                if (soundEffectInstance != null)
                {
                    // Sound effects take the linear 0..1 value directly.
                    soundEffectInstance.Volume = xnaLevel;
                }
                else if (song != null)
                {
                    //fix for lower channels being too loud. transformed linear amplitude to logarithmic
                    double volume = ((96.0d + Math.Log(xnaLevel) / Math.Log(10.0d) * 20.0d) / 96.0d);
                    // For level 50: 20 × log10(0.5) ≈ -6.02, and (96 - 6.02) / 96 ≈ 0.94. Level
                    // 100 gives 1. Level 0 takes the log of 0, which is negative infinity, so the
                    // result is negative and clamped to 0.
                    MediaPlayer.Volume = volume < 0 ? 0f : (float) volume;
                }
            }

            // Returns the clamped level, not the value handed to XNA.
            return _volume;
        }

        private int _state = 100;
        private int _volume;
        private Control[] _controls;
        private SoundEffect soundEffect;
        private SoundEffectInstance soundEffectInstance;
        private Song song;
        private bool repeating;
        internal static readonly string RESOURCE_DIR_NAME = "resources";

    }

   
}
