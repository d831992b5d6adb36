/*
 * Measures elapsed milliseconds with paused spans left out, timed against system time or against
 * another Clock's last stored time, so clocks can be nested. start, pause, stop and update move it
 * between the stopped, running and paused states. getTime returns the value saved by the latest
 * update and does not read the time itself. Static members also hold a shared Random, which
 * setRandomSeed replaces with a seeded one.
 */
using System;

sealed class Clock
{
    private int _time;
    private long _totalPauseDuration;
    private long _pauseTime;
    private long _startTime;
    private int _state;

    /// <summary>
    /// When set, this clock advances only as far as the parent's stored time, and that value
    /// changes only when the parent itself is updated.
    /// </summary>
    private Clock _parentClock;

    private const int _STATE_STOPPED = 0;
    private const int _STATE_RUNNING = 1;
    private const int _STATE_PAUSED = 2;

    internal static long _lastSystemTime;
    internal static long _internalTime;
    internal static ClockExtension _clockExtension;
    internal static Random _Random = new Random();

    public Clock(Clock parentClock)
    {
        _parentClock = parentClock;
    }

    internal int getTime()
    {
        return _time;
    }

    internal static void updateCurrentTime()
    {
    }

    internal static long getCurrentTime()
    {
        return com.ixvivio.util.Time.currentTimeMillis();
    }

    internal static int nextRandomInt()
    {
        return _Random.Next();
    }

    internal static void setRandomSeed(int seed)
    {
        _Random = new Random(seed);
    }

    internal static void setClockExtension(ClockExtension extension)
    {
    }

    internal void start()
    {
        long fetchedTime = _getParentTime();
        switch (_state)
        {
            case _STATE_STOPPED:
                _startTime = fetchedTime;
                break;
            case _STATE_PAUSED:
                // Resuming adds the paused span: paused at 5000 and restarted at 5600 adds 600, so
                // update keeps leaving it out.
                _totalPauseDuration += fetchedTime - _pauseTime;
                break;
        }
        _state = _STATE_RUNNING;
        update();
    }
    internal void pause()
    {
        // Storing the time first freezes getTime at the moment of pausing, because update changes
        // nothing while the state is paused.
        update();
        _pauseTime = _getParentTime();
        _state = _STATE_PAUSED;
    }
    internal void stop()
    {
        _time = 0;
        _pauseTime = 0;
        _startTime = 0;
        _totalPauseDuration = 0;
        _state = _STATE_STOPPED;
    }
    internal void update()
    {
        if (_state == _STATE_RUNNING)
        {
            long fetchedTime = _getParentTime();
            // Example: a start at 1000, pauses totalling 600 and a current time of 4000 give 2400.
            _time = (int)(fetchedTime - _startTime - _totalPauseDuration);
        }
    }
    private long _getParentTime()
    {
        if (_parentClock == null)
        {
            return getCurrentTime();
        }
        return _parentClock.getTime();
    }
}
