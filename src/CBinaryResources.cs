/*
 * Holds one named resource path constant, with COUNT recording that one entry exists.
 */
using System;
using javax.microedition.lcdui;
using com.nokia.mid.iap;
using com.nokia.mid.impl.isa.io;
using com.nokia.mid.impl.isa.util;
using System.IO.IsolatedStorage;

internal sealed class CBinaryResources
{
    internal const String ARRAYCONTENT = "/ArrayContentGenerator";

    internal const int COUNT = 1;
}
