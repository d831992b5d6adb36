/*
 * Wraps one media player loaded from a resource path built from the audio file's index and suffix,
 * and appends each new instance to the tail of a singly linked list of players. setVolume computes
 * a target volume and either jumps straight to it or starts a linear fade, which tick advances on
 * each call. pause and resume nest through a counter, so only the first pause stops playback and
 * only the matching last resume restarts it.
 */
using System;

using javax.microedition.media.control;


internal class AudioPlayer
{
	internal const int EFFECT = 0;
	internal const int MUSIC = 1;
	internal const int AMBIENCE = 2;
	
	private static readonly string _AUDIO_RESOURCE_PREFIX = "/au";

	private javax.microedition.media.Player _player;
	private AudioPlayer _nextPlayer;
	private bool _paused;
	private int _pausedCount;
	private int _startVolume;
	private int _currentVolume;
	private int _targetVolume;
	private long _fadeStartTime;
	private int _fadeLen;
	private int _playerVolume = 100;
	
	private int _volumeLevel = 1;
	
	internal AudioPlayer(AudioFile file, AudioPlayer p)
	{
		// load player
		string resource = _AUDIO_RESOURCE_PREFIX + file._getAudioObjectIdx() + file._getAudioFileSuffix();
		_player = javax.microedition.media.Manager.createPlayer(resource);
		_player.prefetch();
		
		// A loop count of -1 repeats the sound indefinitely, and 1 plays it once.
		_player.setLoopCount(file._isLooped()? -1 : 1);

		// add player to the linked list
		if (p != null)
		{
			// Walks from p to the last node, so the new player always joins the tail of the list.
			for (; p._nextPlayer != null; p = p._nextPlayer)
			{
			}
			p._nextPlayer = this;
		}
	}
	
	internal virtual AudioPlayer getNextPlayer()
	{
		return _nextPlayer;
	}
	
	internal virtual void play(bool startPaused)
	{
		if (startPaused)
		{
			_pausedCount = 1;
			_paused = true;
		}
		else
		{
			_pausedCount = 0;
			_paused = false;
			_setPlayerVolume(_currentVolume);
			_player.start();
		}
	}
	
	internal virtual void stop()
	{
		_player.stop();
		_player.setMediaTime(0);
		_paused = false;
		_pausedCount = 0;
	}
	
	internal virtual bool isPlaying()
	{
		return _player != null && _player.getState() == javax.microedition.media.Player.STARTED;
	}
	
	internal virtual void pause()
	{
		if (_pausedCount++ == 0)
		{
			if (isPlaying())
			{
				_player.stop();
				_paused = true;
			}
		}
	}
	
	internal virtual void resume()
	{
		if (--_pausedCount == 0 && _paused)
		{
			_setPlayerVolume(_currentVolume);
			_player.start();
			_paused = false;
		}
	}
	
	internal virtual void setVolume(int volume, int level, int fade)
	{
		if (volume != -1)
			_playerVolume = volume;
		if (level != -1)
			_volumeLevel = level;
		
		// The level scales the base volume in halves and the result is clamped: with volume 80,
		// level 1 gives 40, level 2 gives 80 and level 3 gives 120, which is clamped to 100.
		_targetVolume = MathFunctions.limitBetween(_playerVolume * _volumeLevel / 2, 0, 100);

		if (fade == 0)
		{
			_currentVolume = _targetVolume;
		}
		else
		{
			// A player that is not running fades up from 1, because a current volume of 0 would
			// make _setPlayerVolume stop the player.
			if (!isPlaying())
				_currentVolume = 1;
			
			_startVolume = _currentVolume;
			_fadeStartTime = com.ixvivio.util.Time.currentTimeMillis();
			_fadeLen = fade;
		}
		_setPlayerVolume(_currentVolume);
	}
	
	internal virtual void _setPlayerVolume(int volume)
	{
		if (_player.getState() != javax.microedition.media.Player.UNREALIZED)
		{
			// Zero volume stops and rewinds the player instead of setting level 0.
			if (volume == 0)
			{
				stop();
				return;
			}
			javax.microedition.media.Control v = _player.getControl("VolumeControl");
			
			if (v != null)
			{
				VolumeControl vc = (VolumeControl)v;
				vc.setLevel(volume);
			}
		}
	}
	
	internal virtual void tick()
	{
		if (_currentVolume != _targetVolume)
		{
			int dt = MathFunctions.min(_fadeLen, (int) (com.ixvivio.util.Time.currentTimeMillis() - _fadeStartTime));
			// dt is capped at _fadeLen, so the fade lands exactly on the target. For example,
			// start 20, target 80, length 1000 and 500 ms elapsed give 20 + 500*60/1000 = 50.
			_currentVolume = _startVolume + dt*(_targetVolume - _startVolume) / _fadeLen;
			_setPlayerVolume(_currentVolume);
		}
	}
	
	internal virtual void dispose()
	{
		if (_player != null)
		{
			_player.close();
		}
		_player = null;
	}
	
	internal static bool canPlayMp3()
	{
        string[] supportedTypes = javax.microedition.media.Manager.getSupportedContentTypes(null);
        for (int i = 0; i < supportedTypes.Length; i++)
        {
            if ("audio/mpeg".Equals(supportedTypes[i]))
            {
                return true;
            }
        }
        return false;
	}
	
	internal static void setCanPlayMp3(bool value)
	{
		javax.microedition.media.Manager.playTone(-1, value? 1 : 0, 0);
	}
}
