/*
 * Manages game audio through static state shared by every subclass: a table of sound descriptions
 * read from the "/audio" resource, a parallel table of player chains, and the on/off switches and
 * volume levels for music, ambience and effects. Loading runs in a set order: _loadAudioData
 * parses the descriptions once, _prepareSoundResourceLoading disposes players for sounds no longer
 * needed and counts the needed ones, then repeated _loadNextSound calls create one player per
 * step. playMusic only queues a track change; _tickAudioCommands later starts the queued track
 * once the old one has stopped, and ticks every playing player. Sound effects reuse an idle player
 * in a sound's chain or append a new one.
 */
using System;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

abstract class SoundSupport : MainControl
{
  /// <summary>
  /// Type codes compared with AudioFile._getType() to sort sounds into the music, effect and
  /// ambience groups.
  /// </summary>
  internal const int EFFECT = 0;
  internal const int MUSIC = 1;
  internal const int AMBIENCE = 2;

  /// <summary>
  /// Volume and fade delay saved by playMusic for the queued track; _tickAudioCommands applies them
  /// when that track actually starts.
  /// </summary>
  static int  _nextMusicVolume;
  static int  _nextMusicDelay;
  /// <summary>
  /// Tick number last seen by playSoundEffect; when LifetimeSupport.tickNumber differs from it, all
  /// per-tick flags are cleared.
  /// </summary>
  static int  _lastTickNumber;

  /// <summary>
  /// Marker for "no sound" held in _currentMusic and _nextMusic; it is also passed to
  /// AudioPlayer.setVolume in place of a volume or level argument.
  /// </summary>
  protected const int _SOUND_NONE = -1;

  internal const int _SND_NUMBER_OF_SOUNDS = 46;

  protected static readonly String _AUDIO_RESOURCE_NAME = "/audio";


  /// <summary>
  /// _currentMusic is the track whose player is active and _nextMusic the requested one; they
  /// differ only while a change is pending, and _tickAudioCommands makes them equal.
  /// </summary>
  static int              _currentMusic                 = -1;
  static int              _nextMusic                    = -1;
  
  /// <summary>
  /// Stored levels survive switching a group off, because the getters report SoundVolume.NO_VOLUME
  /// instead of changing these fields.
  /// </summary>
  static int              _musicVolumeLevel             = 1;
  static int              _ambienceVolumeLevel          = 1;
  static int              _effectVolumeLevel            = 1;

  /// <summary>
  /// Set once _loadAudioData has parsed the resource, so parsing happens only once;
  /// _tickAudioCommands does nothing until it is set.
  /// </summary>
  static bool             _soundsInitialized            = false;
  /// <summary>
  /// Set by _pauseBackgroundSounds and cleared by _resumeBackgroundSounds; while set, playMusic and
  /// playSoundEffect return without playing.
  /// </summary>
  static bool             _soundSystemPaused            = false;
  static bool             _musicOn                      = true;
  static bool             _ambienceOn                   = true;
  static bool             _effectsOn                    = true;

  /// <summary>
  /// Indexed by sound number; an entry stays null when that sound's descriptor flag byte reads
  /// false.
  /// </summary>
  static AudioFile[]      _soundFiles                   = new AudioFile[
                                                            _SND_NUMBER_OF_SOUNDS];
  /// <summary>
  /// Each entry is the head of a chain of players linked through getNextPlayer(); it stays null
  /// until _loadNextSound creates it.
  /// </summary>
  static AudioPlayer[]    _soundPlayers                 = new AudioPlayer[
                                                            _SND_NUMBER_OF_SOUNDS];

  // Little optimization: a local array that remembers whether a sound was called on this tick
  static readonly bool[]  _soundStartedOnThisTick       = new bool[46];

  /* STATIC METHODS */

  public static int getCurrentMusic()
  {
    // Returns the requested track, so a track queued by playMusic counts as current before
    // _tickAudioCommands starts it, and after stopMusic this reports -1 even while the old track
    // fades out.
    return _nextMusic;
  }

  public static int getCurrentAmbience()
  {
    return _SOUND_NONE;
  }

  public static void playMusic(
    int music,
    int volume,
    int delay)
  {
    // If the sound system is paused we don't interrupt any built-in THEME music
    if (_soundSystemPaused)
    {
      return;
    }

    // For the same track only the volume is changed, and the player is restarted only if it has
    // stopped; a playing track is not interrupted.
    if (music == _currentMusic)                         // Music track is already playing?
    {
      _nextMusic = music;

      _soundPlayers[_currentMusic].setVolume(volume, -1, delay);

      if (!_soundPlayers[_currentMusic].isPlaying())
      {
        _soundPlayers[_currentMusic].play(!_musicOn);   // Start playing again - if the sound system is turned off the sound stops immediately
      }
    }
    else                                                // Music track is not yet playing
    {
      // For a different track the old one stops at once and the new one is only recorded. Example:
      // track 3 playing, playMusic(5, v, d) stops player 3 and sets _nextMusic to 5; on the next
      // tick _tickAudioCommands sees player 3 idle, sets _currentMusic to 5 and plays it with v
      // and d.
      stopMusic(0);

      _nextMusic = music;                               // Mark new music to be played

      _nextMusicVolume = volume;
      _nextMusicDelay = delay;
    }
  }


  public static void stopMusic(
    int delay)
  {
    // Clearing the request first cancels any queued track, even when nothing is playing yet.
    _nextMusic = _SOUND_NONE;
    if (_currentMusic == _SOUND_NONE)
    {
      return;
    }

    if (_soundPlayers[_currentMusic] != null)
    {
      if (delay == 0)
      {
        _soundPlayers[_currentMusic].stop();
      }
      else
      {
        // With a delay the volume is faded to 0 instead of stopping; _currentMusic is left as is
        // until _tickAudioCommands finds the player no longer playing.
        _soundPlayers[_currentMusic].setVolume(0, _SOUND_NONE, delay);
      }
    }
  }

  public static void playAmbience(
    int ambience,
    int volume,
    int delay)
  {
    return;
  }

  public static void stopAmbience(
    int delay)
  {
    return;
  }

  public static void playSoundEffect(
    int effect,
    int volume)
  {
    // Optimization: Only start the sound if it is not already started for this tick
    if (LifetimeSupport.tickNumber != _lastTickNumber)
    {
      _lastTickNumber = LifetimeSupport.tickNumber;
      for (int index = _SND_NUMBER_OF_SOUNDS - 1; index >= 0; index--)
      {
        _soundStartedOnThisTick[index] = false;
      }
    }
    // A second request for the same effect in one tick is dropped, even when the first did not
    // play because of a pause or effects being off, since the flag is set before those checks.
    if (_soundStartedOnThisTick[effect])
    {
      return;
    }
    _soundStartedOnThisTick[effect] = true;

    if (!_soundSystemPaused && _effectsOn)
    {
      // Returns null when the sound has no player chain, i.e. it was not loaded.
      AudioPlayer player = getFreePlayer(effect);
      if (player != null)
      {
        player.setVolume(volume, _effectVolumeLevel, 0);
        player.play(false);
      }
    }
  }

  /// <summary>
  /// The per-tick flags are cleared as well, so effects can be started again within the same tick
  /// after everything was stopped.
  /// </summary>
  internal static void _stopAllSoundsInstantly()
  {
    // Optimization         
    for (int iIndex = _SND_NUMBER_OF_SOUNDS - 1; iIndex >= 0; iIndex--)
    {
      _soundStartedOnThisTick[iIndex] = false;
    }

    // Walks every chain fully, including extra players appended by getFreePlayer.
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      for (AudioPlayer player = _soundPlayers[iSound];
        player != null;
        player = player.getNextPlayer())
      {
        player.stop();
      }
    }
  }


  public static void stopAllSounds()
  {
    _stopAllSoundsInstantly();
  }

  public static int getMusicVolumeLevel()
  {
    if (!_musicOn)
    {
      return SoundVolume.NO_VOLUME;
    }
    return _musicVolumeLevel;
  }

  public static int getAmbienceVolumeLevel()
  {
    if (!_ambienceOn)
    {
      return SoundVolume.NO_VOLUME;
    }
    return _ambienceVolumeLevel;
  }

  public static int getSoundEffectVolumeLevel()
  {
    if (!_effectsOn)
    {
      return SoundVolume.NO_VOLUME;
    }
    return _effectVolumeLevel;
  }

  public static void setMusicVolumeLevel(
    int level)
  {
    // SMS check - re-set same sound?
    if (getMusicVolumeLevel() == level)
    {
      return;
    }
    if (level == SoundVolume.NO_VOLUME)
    {
      return;
    }
    _musicVolumeLevel = level;
    // Applies the new level at once, with no delay, to every player of every loaded music sound.
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      if (_soundFiles[iSound] != null && _soundFiles[iSound]._getType() == MUSIC)
      {
        for (AudioPlayer player = _soundPlayers[iSound];
          player != null;
          player = player.getNextPlayer())
        {
          player.setVolume(_SOUND_NONE, level, 0);
        }
      }
    }
  }

  public static void setAmbienceVolumeLevel(
    int level)
  {
    // SMS check - re-set same sound?
    if (getAmbienceVolumeLevel() == level)
    {
      return;
    }
    if (level == SoundVolume.NO_VOLUME)
    {
      return;
    }
    _ambienceVolumeLevel = level;
    // Same walk as for music, limited to sounds typed AMBIENCE.
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      if (_soundFiles[iSound] != null && _soundFiles[iSound]._getType() == AMBIENCE)
      {
        for (AudioPlayer player = _soundPlayers[iSound];
          player != null;
          player = player.getNextPlayer())
        {
          player.setVolume(_SOUND_NONE, level, 0);
        }
      }
    }
  }

  public static void setSoundEffectVolumeLevel(
    int level)
  {
    // SMS check - re-set same sound?
    if (getSoundEffectVolumeLevel() == level)
    {
      return;
    }
    if (level == SoundVolume.NO_VOLUME)
    {
      return;
    }
    _effectVolumeLevel = level;
    // Same walk, limited to sounds typed EFFECT.
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      if (_soundFiles[iSound] != null && _soundFiles[iSound]._getType() == EFFECT)
      {
        for (AudioPlayer player = _soundPlayers[iSound];
          player != null;
          player = player.getNextPlayer())
        {
          player.setVolume(_SOUND_NONE, level, 0);
        }
      }
    }
  }

  internal static bool isMusic(
    int sound)
  {
    // The sound must have a descriptor, because its _soundFiles entry is dereferenced without a
    // null check.
    return _soundFiles[sound]._getType() == MUSIC;
  }

  internal static bool isAmbience(
    int sound)
  {
    return _soundFiles[sound]._getType() == AMBIENCE;
  }

  internal static bool isSoundEffect(
    int sound)
  {
    return _soundFiles[sound]._getType() == EFFECT;
  }

  internal static void setMusicOn(
    bool music)
  {
    // Nothing needs to be stopped/started
    if (_musicOn == music)
    {
      return;
    }

    _musicOn = music;

    // AudioPlayer receives the new switch value before any player is paused or resumed.
    AudioPlayer.setCanPlayMp3(music);
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      if (_soundFiles[iSound] != null && _soundFiles[iSound]._getType() == MUSIC)
      {
        for (AudioPlayer player = _soundPlayers[iSound];
          player != null;
          player = player.getNextPlayer())
        {
          // Music players are paused rather than stopped, so resume() can continue them when music
          // is switched back on.
          if (music)
          {
            player.resume();
          }
          else
          {
            player.pause();
          }
        }
      }
    }
  }

  internal static void setAmbienceOn(
    bool ambience)
  {
    // Only the flag is set; no players are touched, and isAmbienceOn does not read it.
    _ambienceOn = ambience;
  }

  internal static void setSoundEffectsOn(
    bool effects)
  {
    // Nothing needs to be stopped/started
    if (_effectsOn == effects)
    {
      return;
    }

    _effectsOn = effects;

    // Switching effects off stops every effect player; switching them on starts nothing, and
    // playSoundEffect simply works again.
    if (!effects)
    {
      for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
      {
        if (_soundFiles[iSound] != null && _soundFiles[iSound]._getType() == EFFECT)
        {
          for (AudioPlayer player = _soundPlayers[iSound];
            player != null;
            player = player.getNextPlayer())
          {
            player.stop();
          }
        }
      }
    }
  }

  internal static void setSoundOn(
    bool sound)
  {
    // Each setter returns early when its group already has the requested state.
    setMusicOn(sound);
    setAmbienceOn(sound);
    setSoundEffectsOn(sound);
  }

  internal static bool isSoundOn()
  {
    // Because isAmbienceOn returns false, the result depends only on the music and effect
    // switches.
    return isMusicOn() || isAmbienceOn() || isSoundEffectsOn();
  }

  internal static bool isMusicOn()
  {
    return _musicOn;
  }

  internal static bool isAmbienceOn()
  {
    return false;
  }

  internal static bool isSoundEffectsOn()
  {
    return _effectsOn;
  }

  internal static void _loadAudioData()
  {
    if (!_soundsInitialized)
    {
      Stream resourceStream = ResourceStreamSupport.getResourceStream(_AUDIO_RESOURCE_NAME);
      BinaryReader inputStream = new BinaryReader(resourceStream);

      // Layout: 3 skipped bytes, 1 count byte, then per sound 1 flag byte and, when the flag is
      // set, 6 bytes (looping, type, volume, balance, equalizer, data reference).
      ResourceSupport.skipBytes(inputStream, 3);                       // length

      int soundCount = inputStream.ReadByte();
      int offset = 4;

      for (int soundIndex = 0; soundIndex < soundCount; soundIndex++ )
      {
        // offset tracks the bytes consumed so far. Example: the first present entry gives 4 + 1 +
        // 6 = 11, the position just after its descriptor.
        offset += 1;
        if (inputStream.ReadBoolean())
        {
          bool looping = inputStream.ReadBoolean();

          int type = inputStream.ReadByte();
          int volume = inputStream.ReadByte();
          int balance = inputStream.ReadByte();
         
          bool withEqualizer = inputStream.ReadBoolean();
          int idRef = inputStream.ReadSByte();

          offset += 6;

          // A reference of -1 means the sound uses its own data; otherwise it reuses the offset of
          // the referenced sound, whose entry must already have been read earlier in the table.
          int audioObjectIdx = idRef;
          if (audioObjectIdx == -1)
          {
            audioObjectIdx = soundIndex;
          }

          int offsetUsed = offset;
          if (audioObjectIdx != soundIndex)
          {
            offsetUsed = _soundFiles[audioObjectIdx]._getOffset();
          }

          _soundFiles[soundIndex] = new AudioFile(
            soundIndex,
            type,
            volume,
            balance,
            looping,
            withEqualizer,
            audioObjectIdx,
            offsetUsed);
        }
      }

      inputStream.Close();
      resourceStream.Close();


      _soundsInitialized = true;
    }
  }

  public void _initSoundSupport()
  {
    _loadAudioData();
    // Set after loading, replacing the initial true with whether AudioPlayer can play MP3.
    _musicOn = AudioPlayer.canPlayMp3();
  }

  internal static int _prepareSoundResourceLoading()
  {
    // The count is the number of load steps; _loadNextSound advances _progressCurrentStep once for
    // each sound counted here.
    int cSoundsToLoad = 0;
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      if (_shouldLoadSound(iSound))                  // Load sound only if it is needed
      {
        cSoundsToLoad++;
      }
      else                                              // Free any already loaded sounds to save memory
      {
        // Requests for a sound being freed are cleared first, so _tickAudioCommands never looks up
        // its removed player.
        if (iSound == _currentMusic)                    // A song is already playing, stop it
        {
          _currentMusic = _SOUND_NONE;
        }
        if (iSound == _nextMusic)
        {
          _nextMusic = _SOUND_NONE;
        }
        for (AudioPlayer player = _soundPlayers[iSound];
          player != null;
          player = player.getNextPlayer())
        {
          player.dispose();
        }
        _soundPlayers[iSound] = null;
      }
    }
    return cSoundsToLoad;
  }

  internal static void _openSoundDataStreamIfNeeded()
  {
    // Opens the stream only once and resets the ResourceSupport counters, so _loadNextSound starts
    // again at sound 0.
    if (ResourceSupport._resourceReader == null)
    {
      // Open resource reader: cached in ResourceSupport
      ResourceSupport._resourceStream = ResourceStreamSupport.getResourceStream(_AUDIO_RESOURCE_NAME);
      ResourceSupport._resourceReader = new BinaryReader(ResourceSupport._resourceStream);
      ResourceSupport._alreadySkippedBytes = 0;
      ResourceSupport._nextResourceToLoad = 0;
    }
  }

  internal void _stopOldPlayer()
  {
    return;
  }

  internal void _detectSmsByMediaTime()
  {
    return;
  }

  /// <summary>
  /// True as soon as any player in any chain reports playing.
  /// </summary>
  internal bool _isAnySoundPlaying()
  {
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      for (AudioPlayer player = _soundPlayers[iSound];
        player != null;
        player = player.getNextPlayer())
      {
        if (player.isPlaying())
        {
          return true;
        }
      }
    }
    return false;
  }

  internal static void _tickAudioCommands()
  {
    if (!_soundsInitialized)
    {
      return;
    }


    // A pending change is dropped when the requested track has no player; otherwise the switch
    // waits, rechecked each tick, until the old player stops.
    if (_currentMusic != _nextMusic && _nextMusic != _SOUND_NONE)  // A NEW song?
    {
      // If a seekable player is assigned then fine, else SEEK is NOT possible
      if (_soundPlayers[_nextMusic] == null)
      {
        _nextMusic = _SOUND_NONE;                   // Nothing to do
      }
      else
      {
        // Check if the old track has finished
        if (_currentMusic != _SOUND_NONE)           // Music
        {
          if (!_soundPlayers[_currentMusic].isPlaying())
          {
            // Playing has finished
            _currentMusic = _nextMusic;
          }
        }
        else
        {
          _currentMusic = _nextMusic;               // No music is playing, set current to next track
        }

        // The queued track starts with the saved volume and delay and the current music level.
        if (_currentMusic == _nextMusic && _soundPlayers[_currentMusic] != null)
        {
          _soundPlayers[_currentMusic].setVolume(
            _nextMusicVolume,
            _musicVolumeLevel,
            _nextMusicDelay);

          _soundPlayers[_currentMusic].play(!_musicOn);   // Start playing again - if the sound system is turned off the sound stops immediately
        }
      }
    }
    else if (_currentMusic != _SOUND_NONE)          // ALREADY playing?
    {
      // Check if music has finished
      if (_currentMusic != _SOUND_NONE && !_soundPlayers[_currentMusic].isPlaying())
      {
        _currentMusic = _SOUND_NONE;
        _nextMusic = _SOUND_NONE;
      }
    }

    // Every playing player, effects included, is ticked on each call.
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      for (AudioPlayer player = _soundPlayers[iSound];
        player != null;
        player = player.getNextPlayer())
      {
        if (player.isPlaying())
        {
          player.tick();
        }
      }
    }
  }

  /* HELP FUNCTIONS */

  private static AudioPlayer getFreePlayer(int id)
  {
    // Returns the first idle player in the chain; when all are busy it builds a new AudioPlayer,
    // given the last player, so the chain grows and is not shrunk here. Example: A busy, then B
    // busy, gives a new C built with B.
    for (AudioPlayer player = _soundPlayers[id];
      player != null;
      player = player.getNextPlayer())
    {
      if (!player.isPlaying())
      {
        return player;
      }

      if (player.getNextPlayer() == null)             // All players are in use, add a new one to the end of the list
      {
        AudioFile file = _soundFiles[id];
        // A sound that references another sound's data is played from that sound's AudioFile.
        if (file._getAudioObjectIdx() != id)
        {
          file = _soundFiles[file._getAudioObjectIdx()];
        }

        return new AudioPlayer(file, player);
      }
    }

    return null;
  }

  /* STATIC PACKAGE METHODS */

  internal static bool _loadNextSound()
  {
    // Handles one sound per call so loading can be spread over frames, and returns true once all
    // sounds are processed; later calls keep returning true.
    if (ResourceSupport._nextResourceToLoad < _SND_NUMBER_OF_SOUNDS)
    {
      bool load = _shouldLoadSound(ResourceSupport._nextResourceToLoad);

      // An existing player is kept, so a sound loaded in an earlier pass is not created again.
      bool createNeeded = load &&
        _soundPlayers[ResourceSupport._nextResourceToLoad] == null;

      if (createNeeded)
      {
        AudioFile soundDataFile = _soundFiles[ResourceSupport._nextResourceToLoad];
        if (soundDataFile._getAudioObjectIdx() != ResourceSupport._nextResourceToLoad)
        {
          soundDataFile = _soundFiles[soundDataFile._getAudioObjectIdx()];
        }
        _soundPlayers[ResourceSupport._nextResourceToLoad] = new AudioPlayer(soundDataFile, null);
      }

      // Progress counts only sounds passing _shouldLoadSound, matching the count from
      // _prepareSoundResourceLoading.
      if (load)                                         // Only count up if any data was read
      {
        ResourceSupport._progressCurrentStep++;
      }

      ResourceSupport._nextResourceToLoad++;
    }

    if (ResourceSupport._nextResourceToLoad == _SND_NUMBER_OF_SOUNDS)
    {
      _closeSoundDataStreamIfExists();
      return true;
    }
    return false;
  }

  internal static void _closeSoundDataStreamIfExists()
  {
    if (ResourceSupport._resourceReader != null)
    {

      ResourceSupport._resourceReader.Close();
      ResourceSupport._resourceStream.Close();

      // Nulling the fields lets _openSoundDataStreamIfNeeded open a fresh stream next time.
      ResourceSupport._resourceReader = null;
      ResourceSupport._resourceStream = null;
    }
  }

  internal static void _pauseBackgroundSounds()
  {
    if (_soundSystemPaused)
    {
      return;
    }

    // The flag is set before the loop, and a repeated call returns early without touching players.
    _soundSystemPaused = true;                          
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      for (AudioPlayer player = _soundPlayers[iSound];
        player != null;
        player = player.getNextPlayer())
      {
        // Music is paused so it can be resumed; other sounds are stopped, and
        // _resumeBackgroundSounds resumes only music.
        if (_soundFiles[iSound]._getType() == MUSIC)
        {
          player.pause();
        }
        else
        {
          // All sounds are stopped after a pause which means no SEEK required
          player.stop();
        }
      }
    }
  }

  internal static void _resumeBackgroundSounds()
  {
    if (!_soundSystemPaused)
    {
      return;
    }

    _soundSystemPaused = false;
    for (int iSound = 0; iSound < _SND_NUMBER_OF_SOUNDS; iSound++)
    {
      for (AudioPlayer player = _soundPlayers[iSound];
        player != null;
        player = player.getNextPlayer())
      {
        if (_soundFiles[iSound]._getType() == MUSIC)
        {
          player.resume();
        }
      }
    }
  }

  private static bool _shouldLoadSound(
    int sound)
  {
    // Tested and found to be the fastest way of checking if a group(s) is to be loaded!
    if (_soundFiles[sound] != null && ResourceSupport.hasGroupsToLoad(
      DatabaseSupport.readDatabase(CTables.SOUND_RESOURCE_GROUPS, sound, 0)))
    {
      // True only when the sound has a descriptor and its group read from
      // CTables.SOUND_RESOURCE_GROUPS is one ResourceSupport reports as to be loaded.
      return true;
    }
    return false;
  }
}
