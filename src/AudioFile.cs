/// <summary>
/// Holds the fixed description of one sound: its id, kind, priority, looping and replay flags, and
/// where its data sits (an audio-object index and an offset). The constructor sets all of these
/// once. Only the length can change afterwards, through _setLength, and it reads back as 0 until
/// then. The file-type code drives two switches that give the matching file suffix and MIME type.
/// </summary>
class AudioFile {
    /// <summary>
    /// File-type codes understood by _getAudioFileSuffix and _getAudioType; any other code makes
    /// both of them return null.
    /// </summary>
    internal const int FILE_TYPE_MIDI = 1;
    internal const int FILE_TYPE_WAV = 2;
    internal const int FILE_TYPE_MP3 = 3;
    internal const int FILE_TYPE_OGG = 4;

    private readonly int _soundId;
    private readonly int _fileType;
    private readonly int _type;
    private readonly int _priority;
    private readonly bool _looped;
    private readonly bool _restartOnReplay;
    private readonly int _audioObjectIdx;
    private readonly int _offset;
    /// <summary>
    /// The constructor does not take a length, so this stays 0 until _setLength is called.
    /// </summary>
    private int _length;
    
    internal AudioFile(int soundId, int type, int fileType, int priority, bool looped, bool restartOnReplay, int audioObjectIdx, int offset)
    {
        this._soundId = soundId;
        this._type = type;
        this._fileType = fileType;
        this._looped = looped;
        this._priority = priority;
        this._restartOnReplay = restartOnReplay;
        this._audioObjectIdx = audioObjectIdx;
        this._offset = offset;
    }

    public virtual int _getSoundId()
    {
        return _soundId;
    }
    
    public virtual int _getFileType()
    {
        return _fileType;
    }
    
    public virtual int _getType()
    {
        return _type;
    }

    public virtual int _getPriority()
    {
        return _priority;
    }

    public virtual bool _isLooped()
    {
        return _looped;
    }
    
    public virtual int _getOffset()
    {
        return _offset;
    }
    
    public virtual int _getAudioObjectIdx()
    {
        return _audioObjectIdx;
    }
    
    public virtual bool _shouldRestartOnReplay()
    {
        return _restartOnReplay;
    }

    public virtual void _setLength(int length)
    {
        _length = length;
    }

    public virtual int _getLength()
    {
        return _length;
    }

    /// <summary>
    /// Maps the file-type code to a suffix that includes its leading dot; for example,
    /// FILE_TYPE_MP3 (3) gives ".mp3". An unknown code gives null.
    /// </summary>
    public virtual string _getAudioFileSuffix()
    {
        switch (_fileType)
        {
            case FILE_TYPE_MIDI:
                return ".mid";
            case FILE_TYPE_WAV:
                return ".wav";
            case FILE_TYPE_MP3:
                return ".mp3";
            case FILE_TYPE_OGG:
                return ".ogg";
        }
        return null;
    }
    
    /// <summary>
    /// Uses the same switch as _getAudioFileSuffix but yields the MIME type; for example,
    /// FILE_TYPE_WAV (2) gives "audio/x-wav". An unknown code gives null, so callers must check the
    /// result.
    /// </summary>
    public virtual string _getAudioType()
    {
        switch (_fileType)
        {
            case FILE_TYPE_MIDI:
                return "audio/midi";
            case FILE_TYPE_WAV:
                return "audio/x-wav";
            case FILE_TYPE_MP3:
                return "audio/mpeg";
            case FILE_TYPE_OGG:
                return "audio/ogg";
        }
        return null;
    }
}
