/// <summary>
/// Holds two independent sets of integer constants: seven customer-type ids numbered 0 to 6, with
/// COUNT equal to 7, and four field indices numbered 0 to 3.
/// </summary>
internal sealed class CCustomerTypes
{
    internal const int JAWAS = 0;
    internal const int BOUNTY_HUNTERS = 1;
    internal const int GAMORREANS = 2;
    internal const int STORMTROOPERS = 3;
    internal const int FARMERS = 4;
    internal const int SMUGGLERS = 5;
    internal const int WUNDA_HUT = 6;
    internal const int COUNT = 7;

    internal const int FIELD_PATIENCE = 0;
    internal const int FIELD_GENEROSITY = 1;
    internal const int FIELD_THIRST = 2;
    internal const int FIELD_HASTINESS = 3;
} // CCustomerTypes
