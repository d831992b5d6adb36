/*
 * Declares lookup of media controls, either one by its type name or all of them as an array.
 */
using System;
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;

namespace javax.microedition.media
{
    public interface Controllable
    {
        
        Control getControl(System.String controlType);
        
        Control[] getControls();
    }
}
