/*
 * Numbers seven customer groups 0 to 6 for indexing, with COUNT as the total, and names index 0 of
 * a per-entry field.
 */
using javax.microedition.lcdui;
using com.nokia.mid.iap;
using com.nokia.mid.impl.isa.io;
using com.nokia.mid.impl.isa.util;
using System.IO.IsolatedStorage;



internal sealed class CCustomerIntroductions
{
    internal const int JAWAS = 0;
    internal const int BOUNTY_HUNTERS = 1;
    internal const int GAMORREANS = 2;
    internal const int STORMTROOPERS = 3;
    internal const int FARMERS = 4;
    internal const int SMUGGLERS = 5;
    internal const int WUNDA_HUT = 6;


    /// <summary>
    /// One more than the highest id, so it can size arrays indexed by these ids.
    /// </summary>
    internal const int COUNT = 7;

    internal const int FIELD_INTRODUCE_LEVEL = 0;
}
