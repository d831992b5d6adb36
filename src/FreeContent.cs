/// <summary>
/// Holds the resource names and static fields for a free-content feature, but every method is a
/// stub. initFreeContent and both void hooks do nothing, isFreeContentMenuItem and both bool hooks
/// return false, and getFreeContentMenuItem returns null. None of the static fields is assigned in
/// this class, so any caller sees the feature as off and with no menu label.
/// </summary>
internal abstract class FreeContent : GetMoreGamesCatalogue {
    internal static readonly string FREE_CONTENT_RESOURCE_FILE = "/free-content.txt";
    internal static readonly string FREE_CONTENT_ENABLED_PROPERTY = "FreeContentEnabled";
    internal static readonly string FREE_CONTENT_SET_ENABLED_PROPERTY_VALUE = "TRUE";
    internal static readonly string FREE_CONTENT_MENU_ITEM_PROPERTY_PREFIX = "MenuItem-";
    internal static readonly string FREE_CONTENT_URL_PROPERTY_PREFIX = "Url-";

    internal static bool freeContentEnabled;
    internal static string freeContentMenuItem;
    internal static string freeContentUrl;

    internal static int freeContentBrowserSessionId;

    internal static void initFreeContent() { }
    internal static bool isFreeContentMenuItem(int cmd)
    {
        return false;
    }
    internal static string getFreeContentMenuItem() {
        return null;
    }

    public void hook_enterBrowserFromFreeContent() { }
    public bool hook_wasBrowserEnteredFromFreeContent()
    {
        return false;
    }
    public void hook_exitBrowserFromFreeContent() { }
    public bool hook_isFreeContentEnabled()
    {
        return false;
    }
}
