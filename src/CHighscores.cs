/*
 * Declares integer identifiers for ten endless and ten career name slots, a count and a score
 * field, all as compile-time constants with no instance state. Each name slot and FIELD_SCORE
 * holds -1, so they all share one value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Phone;

using javax.microedition.lcdui;



internal sealed class CHighscores
{
    internal const int ENDLESS_NAME_1 = -1;
    internal const int ENDLESS_NAME_2 = -1;
    internal const int ENDLESS_NAME_3 = -1;
    internal const int ENDLESS_NAME_4 = -1;
    internal const int ENDLESS_NAME_5 = -1;
    internal const int ENDLESS_NAME_6 = -1;
    internal const int ENDLESS_NAME_7 = -1;
    internal const int ENDLESS_NAME_8 = -1;
    internal const int ENDLESS_NAME_9 = -1;
    internal const int ENDLESS_NAME_10 = -1;
    internal const int CAREER_NAME_1 = -1;
    internal const int CAREER_NAME_2 = -1;
    internal const int CAREER_NAME_3 = -1;
    internal const int CAREER_NAME_4 = -1;
    internal const int CAREER_NAME_5 = -1;
    internal const int CAREER_NAME_6 = -1;
    internal const int CAREER_NAME_7 = -1;
    internal const int CAREER_NAME_8 = -1;
    internal const int CAREER_NAME_9 = -1;
    internal const int CAREER_NAME_10 = -1;
    /// <summary>
    /// With COUNT at 0, a loop bounded by it runs no iterations and an array sized by it has no
    /// elements.
    /// </summary>
    internal const int COUNT = 0;
    internal const int FIELD_SCORE = -1;


}
