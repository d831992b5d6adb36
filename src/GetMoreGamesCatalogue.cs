/// <summary>
/// Supplies catalogue entry points that have no effect: isGetMoreGamesCatalogueItem returns false
/// for every command and getGMGCatalogueMenuItem returns null. The init, load, unload, paint and
/// toggle methods have empty bodies, so calling them in any order changes nothing.
/// </summary>
internal abstract class GetMoreGamesCatalogue : GetMoreGamesSimple
{
    internal static bool isGetMoreGamesCatalogueItem(int cmd)
    {
        return false;
    }

    internal static string getGMGCatalogueMenuItem()
    {
        return null;
    }

    internal static void initGetMoreGamesCatalogue()
    {
    }
    internal static void loadGetMoreGamesCatalogueResources()
    {
    }
    internal static void unloadGetMoreGamesCatalogueResources()
    {
    }
    internal static void paintGetMoreGamesCatalogueBackground()
    {
    }
    internal static void paintGetMoreGamesCatalogue()
    {
    }

    internal static void toggleGMGCatalogue() { }
}
