/*
 * Declares two callbacks for when the application is paused and resumed.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

public interface ICustomLifetimeSupport
{
    void applicationPaused();
    void applicationResumed();
}
