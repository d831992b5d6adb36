using System.Text;

/// <summary>
/// Shared builders avoid per-call allocation, so no two callers can hold a result from sb at the
/// same time.
/// </summary>
internal abstract class StringPrimitives : LayoutConstants
{

    private const int OPTIMAL_STRING_BUFFER_CAPACITY = 1000;

    /** This is a static singleton instance of StringBuffer */
    internal static StringBuilder sb = new StringBuilder(OPTIMAL_STRING_BUFFER_CAPACITY);
    /// <summary>
    /// Sized up front to 1000 chars so typical text needs no regrowth.
    /// </summary>
    internal static StringBuilder sb2 = new StringBuilder(OPTIMAL_STRING_BUFFER_CAPACITY);

    /** Fills 'sb' with the initial value. */
    internal static StringBuilder initStringBuffer(string initialValue)
    {
        // Clearing sb discards anything a caller still holds in it; copy the result out with
        // ToString first.
        sb.Length = 0;
        // A null value leaves sb empty instead of appending anything.
        if (initialValue != null)
            sb.Append(initialValue);
        return sb;
    }

    /** Fills 'sb' with the initial value. */
    internal static StringBuilder initStringBufferInt(int initialValue)
    {
        sb.Length = 0;
        sb.Append(initialValue);
        return sb;
    }

    /** Fills 'sb' with the value of the string whose index this is. */
    internal static StringBuilder initStringBufferStrId(int stringId)
    {
        return initStringBuffer(StringSupport.getString(stringId));
    }

    /** Expands a <tag> inside a template StringBuilder with the int's string version. Returns the template. */
    internal static StringBuilder expandTagInt(StringBuilder template, int tag, int @string)
    {
        // Replaces the numbered tag, so a tag of 2 and a value of 15 put "15" in the slot for tag
        // 2.
        SpecialFunctions.expandTag(template, tag, @string.ToString());
        return template;
    }

    /** Insert a string to another one */
    internal static string insertToString(string strToInsert, string strToInsertTo)
    {
        // Uses sb, so a reference from an earlier init call gets overwritten here.
        initStringBuffer(strToInsertTo);
        // Prepends, so inserting "A" into "BC" gives "ABC".
        sb.Insert(0, strToInsert);
        return sb.ToString();
    }

    /** Inserts <tags> to an i18n template string and returns the result. */
    internal static string getExpandedString(int template,
                                    string tag0, string tag1, string tag2, string tag3,
                                    string tag4, string tag5, string tag6, string tag7)
    {
        // Each tag slot is expanded only when its argument is non-null; null ones stay as literal
        // tags in the text.
        sb.Length = 0;
        sb.Append(StringSupport.getString(template));
        if (tag0 != null) SpecialFunctions.expandTag(sb, 0, tag0);
        if (tag1 != null) SpecialFunctions.expandTag(sb, 1, tag1);
        if (tag2 != null) SpecialFunctions.expandTag(sb, 2, tag2);
        if (tag3 != null) SpecialFunctions.expandTag(sb, 3, tag3);
        if (tag4 != null) SpecialFunctions.expandTag(sb, 4, tag4);
        if (tag5 != null) SpecialFunctions.expandTag(sb, 5, tag5);
        if (tag6 != null) SpecialFunctions.expandTag(sb, 6, tag6);
        if (tag7 != null) SpecialFunctions.expandTag(sb, 7, tag7);
        return sb.ToString();
    }
}
