/*
 * Declares a clock and input service with a time source, init and stop, key logging with recording
 * and playback queries, and controls for screen and video frame capture.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

public interface ClockExtension
{
    long getSystemTime();

    void init();
    void stop();

    void addToKeyLog(int keyCode, int vkey, char c, bool pressed);

    bool isRecording();
    bool isPlaying();
    void tickKeys();

    void setKeySupport(object support);
    void setVideoCapturing(bool b);
    bool isVideoCapturing();
    void startScreenCapture(int count);
    int setScreenCaptureCount();
    void captureScreenImage();
    void captureVideoFrame();
}
