/*
 * Declares per-list callbacks for menu screens, grouped by list. A full group pairs a populate
 * hook, named after the state it fills, with a paint-item hook, an item-height hook and forward
 * and backward arrow painters. The paint and height hooks take the same item arguments (id, type,
 * cmd, data, selected), so an item's size is worked out from the same inputs it is drawn from.
 * LanguageSelection declares only its populate hook.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface IListSupport
{
    // Methods for JumpToCareerDayList
    void populateListForState_JumpToCareerDay();
    /// <summary>
    /// Draws one item into g. The selected flag separates the highlighted form from the normal one,
    /// and the other arguments match those given to the height hook below.
    /// </summary>
    void paintListItem_JumpToCareerDayList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    /// <summary>
    /// Returns the height of one item from the same arguments as the paint hook, with no graphics
    /// object, so it can be asked for before anything is drawn.
    /// </summary>
    int getListItemHeight_JumpToCareerDayList(int id, int type, int cmd, object data, bool selected);
    /// <summary>
    /// The active and disabled flags are passed separately, so an arrow painter gets both states of
    /// the arrow in one call.
    /// </summary>
    void paintListForwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled);

    // Methods for GameModeList
    void populateListForState_GameModeMenu();
    void paintListItem_GameModeList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    int getListItemHeight_GameModeList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled);

    // Methods for HelpList
    void populateListForState_HelpMenu();
    void paintListItem_HelpList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    int getListItemHeight_HelpList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled);

    // Methods for LanguageList
    void populateListForState_LanguageMenu();
    void paintListItem_LanguageList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    int getListItemHeight_LanguageList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled);

    // Methods for LanguageSelectionList
    void populateListForState_LanguageSelection();

    // Methods for MainMenuList
    void paintListItem_MainMenuList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    /// <summary>
    /// This group and the three after it begin at the paint hook and have no populate method; each
    /// still has the height hook and both arrow painters.
    /// </summary>
    int getListItemHeight_MainMenuList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled);

    // Methods for OptionsList
    void paintListItem_OptionsList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    int getListItemHeight_OptionsList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled);

    // Methods for PauseList
    void paintListItem_PauseList(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    int getListItemHeight_PauseList(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled);

    // Methods for PlatformLanguage
    void paintListItem_PlatformLanguage(NimbusGraphics g, int id, int type, int cmd, object data, bool selected);
    /// <summary>
    /// PlatformLanguage follows the same four-hook shape as MainMenuList, OptionsList and
    /// PauseList.
    /// </summary>
    int getListItemHeight_PlatformLanguage(int id, int type, int cmd, object data, bool selected);
    void paintListForwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled);
    void paintListBackwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled);
}
