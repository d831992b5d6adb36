/// <summary>
/// Class for tips. Defines type for each tip.
/// </summary>
internal sealed class CTips
{
    /***** GENEROSITY *****/

    internal const int GENEROSITY_1 = 0;
    /// <summary>
    /// Generosity indices run from 0 to 4, so COUNT of 5 covers exactly these five values.
    /// </summary>
    internal const int GENEROSITY_2 = 1;
    internal const int GENEROSITY_3 = 2;
    internal const int GENEROSITY_4 = 3;
    internal const int GENEROSITY_5 = 4;
    internal const int COUNT = 5;

    /***** FIELD *****/

    internal const int FIELD_DRINK_DELIVERY_MOOD_1TO_2 = 0;
    internal const int FIELD_DRINK_DELIVERY_MOOD_3TO_4 = 1;
    internal const int FIELD_DRINK_DELIVERY_MOOD_5 = 2;
    /// <summary>
    /// FIELD indices also start at 0 and share values with the generosity ones, so a value alone
    /// does not tell which group it belongs to; drink delivery uses 0 to 2 and final check uses 3
    /// to 5.
    /// </summary>
    internal const int FIELD_FINAL_CHECK_MOOD_1TO_2 = 3;
    internal const int FIELD_FINAL_CHECK_MOOD_3TO_4 = 4;
    internal const int FIELD_FINAL_CHECK_MOOD_5 = 5;
}
