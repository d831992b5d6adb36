using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;

namespace javax.microedition.media.control
{
    public interface VolumeControl : Control
    {
        
        /**
        * 
        * @param  level Desired value between 0 and 100 that corresponds to the
        * new volume setting.
        * @return  the level that was set;
        * this may differ from the requested level
        */
        int  setLevel(int level);
    }
}
