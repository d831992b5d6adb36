/*
 * Defines id 0 as NONE, a total of 101 cases, and field index 0 for a case.
 */
using javax.microedition.lcdui;
using com.nokia.mid.iap;
using com.nokia.mid.impl.isa.io;
using com.nokia.mid.impl.isa.util;
using System.IO.IsolatedStorage;

internal sealed class CJunctionCases
{
    internal const int NONE = 0;

    internal const int COUNT = 101;

    internal const int FIELD_CASE = 0;
}
