/*
 * Holds the per-state text box and list components and routes each request about them to code for
 * the current state. _initComponentSupport builds seven text boxes and eleven lists and stores
 * them in two static arrays, indexed by slot and by state number. For the state that
 * StateMachineSupport reports, the switch methods in CustomComponentSupport pick an abstract hook
 * for text, list items, item heights or list arrows, or one of four arrow painters on
 * NimbusRoot.Instance. _setUpTextBoxForCurrentState and _setUpListForCurrentState hand the chosen
 * component to StateMachineSupport and fill it through these switches. Slots stay null until
 * _initComponentSupport runs, and _reinitComponentSupport skips null slots, so calling it first
 * changes nothing.
 */
using System;

/// <summary>
/// Declares one abstract hook per state and list kind, and maps state numbers to those hooks in
/// switch statements. A state with no case gets null text, item height 0, no population hook, or no
/// painting. When a state is added or moved, update the matching switches together, because each
/// switch repeats its own copy of the mapping.
/// </summary>
internal abstract class CustomComponentSupport : SoundSupport, _ITextBoxSupport, ITextBoxSupport, IListSupport
{
    /// <summary>
    /// Text hooks, one per text box state. _getCustomTextBoxText calls them when a state's database
    /// record gives string id 0. Each hook's result goes straight to TextBox.setText.
    /// </summary>
    public abstract String getTextForState_AboutView();
    public abstract String getTextForState_Achievements();
    public abstract String getTextForState_BrowserMessage();
    public abstract String getTextForState_DemoOver();
    public abstract String getTextForState_InitializationFailed();
    public abstract String getTextForState_ExitToOpenBrowserConfirm();
    public abstract String getTextForState_HelpView();
    public abstract String getTextForState_IntroduceCustomerType();
    public abstract String getTextForState_Leaderboard();
    public abstract String getTextForState_MeetTheCastView();
    public abstract String getTextForState_OpenBrowserConfirm();
    public abstract String getTextForState_ShowStory();
    public abstract String getTextForState_StoryFade();
    public abstract String getTextForState_TutorialMessage();
    public abstract String getTextForState_UpgradeInfo();
    public abstract String getTextForState_UpgradeMenuGotAll();
    public abstract String getTextForState_UpgradeMenuTutorial();
    /// <summary>
    /// Item height hooks. They take the same id, type, cmd, data and selected values as the paint
    /// hooks, so the height an implementation returns can depend on the same item data it paints
    /// from. _getListItemHeight returns their result unchanged.
    /// </summary>
    public abstract int getListItemHeight_GameModeList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_HelpList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_JumpToCareerDayList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_LanguageList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_MainMenuList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_OptionsList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_PauseList(int id, int type, int cmd, System.Object data, bool selected);
    public abstract int getListItemHeight_PlatformLanguage(int id, int type, int cmd, System.Object data, bool selected);
    /// <summary>
    /// Scroll arrow hooks for lists. The active and disabled flags pass through unchanged from
    /// _paintListBackwardArrow and _paintListForwardArrow.
    /// </summary>
    public abstract void paintListBackwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListBackwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_GameModeList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_HelpList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_JumpToCareerDayList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_LanguageList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_MainMenuList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_OptionsList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_PauseList(NimbusGraphics g, bool active, bool disabled);
    public abstract void paintListForwardArrow_PlatformLanguage(NimbusGraphics g, bool active, bool disabled);
    /// <summary>
    /// Item paint hooks, chosen per state by _paintListItem. Several states can share one hook,
    /// such as the three states that share the OptionsList hooks.
    /// </summary>
    public abstract void paintListItem_GameModeList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_HelpList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_JumpToCareerDayList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_LanguageList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_MainMenuList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_OptionsList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_PauseList(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    public abstract void paintListItem_PlatformLanguage(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected);
    /// <summary>
    /// Population hooks, one for each of the five states that _populateList handles. Every other
    /// state goes to StateMachineSupport.resetListItemsForCurrentState.
    /// </summary>
    public abstract void populateListForState_GameModeMenu();
    public abstract void populateListForState_HelpMenu();
    public abstract void populateListForState_JumpToCareerDay();
    public abstract void populateListForState_LanguageMenu();
    public abstract void populateListForState_LanguageSelection();
    /// <summary>
    /// Builds each component once and stores it through the static helpers. Text boxes go into
    /// slots 0 to 6, and each list is stored under the state number given as its second argument.
    /// Each call passes three element values, the content, forward and backward elements, which the
    /// component's own _initTextBox or _initList receives. Text boxes also get a more command.
    /// Slots 0 and 1 come from createTextBox_Pixel and slots 2 to 6 from createTextBox_Page.
    /// Calling this again replaces every stored component with a new instance.
    /// </summary>
    internal void _initComponentSupport()
    {
        // Slots 0, 4 and 6 get the same three element values. Slot 0 differs from slot 6 only in
        // its factory, Pixel against Page.
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Pixel(), 0, 50103138589212931L,
                                      107806432206061589L, 107805410003845140L, -128);
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Pixel(), 1, 49540446333960364L,
                                      144961331002081360L, 47852464036380752L, -128);
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Page(), 2, 30962732807487594L,
                                      195625680046784574L, 20548244532625470L, -128);
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Page(), 3, 50947533454115028L,
                                      99925111387062312L, 99923986105630761L, -128);
        // Slot 4 is the one text box given 13 as its more command instead of -128.
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Page(), 4, 50103138589212931L,
                                      107806432206061589L, 107805410003845140L, 13);
        // Slot 5 repeats slot 3's values exactly, so the two boxes differ only as separate
        // instances.
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Page(), 5, 50947533454115028L,
                                      99925111387062312L, 99923986105630761L, -128);
        ComponentSupport._initTextBox(NimbusRoot.Instance.createTextBox_Page(), 6, 50103138589212931L,
                                      107806432206061589L, 107805410003845140L, -128);
        // The second argument is a state number. _setUpListForCurrentState looks up _lists by the
        // current state, so a state gets this list only if its number matches. Each number must be
        // below CStates.COUNT, or the store in _initList throws IndexOutOfRangeException. States 4
        // to 8, 49 and 57 share one set of element values, 38 and 45 share another, and 39 and 87
        // a third.
        ComponentSupport._initList(new List(), 4, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 5, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 6, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 7, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 8, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 38, 72058143827886319L, 144960978811158574L, 144959926544171054L);
        ComponentSupport._initList(new List(), 39, 110619665873895904L, 126102292809777211L, 126100811046060079L);
        ComponentSupport._initList(new List(), 45, 72058143827886319L, 144960978811158574L, 144959926544171054L);
        ComponentSupport._initList(new List(), 49, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 57, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._initList(new List(), 87, 110619665873895904L, 126102292809777211L, 126100811046060079L);
    }
    
    /// <summary>
    /// Applies the element values again to the components already stored, without making new ones.
    /// References already handed to StateMachineSupport therefore still point at the same objects.
    /// The values here repeat those in _initComponentSupport, so a change in one method has to be
    /// made in the other, or a component's setup will change after reinit.
    /// </summary>
    internal void _reinitComponentSupport()
    {
        ComponentSupport._reinitTextBox(0, 50103138589212931L, 107806432206061589L, 107805410003845140L, -128);
        ComponentSupport._reinitTextBox(1, 49540446333960364L, 144961331002081360L, 47852464036380752L, -128);
        ComponentSupport._reinitTextBox(2, 30962732807487594L, 195625680046784574L, 20548244532625470L, -128);
        ComponentSupport._reinitTextBox(3, 50947533454115028L, 99925111387062312L, 99923986105630761L, -128);
        ComponentSupport._reinitTextBox(4, 50103138589212931L, 107806432206061589L, 107805410003845140L, 13);
        ComponentSupport._reinitTextBox(5, 50947533454115028L, 99925111387062312L, 99923986105630761L, -128);
        ComponentSupport._reinitTextBox(6, 50103138589212931L, 107806432206061589L, 107805410003845140L, -128);
        // Each list is re-set only through _initList. _reinitList does not call _setSelectCommand,
        // so nothing here changes a list's select command.
        ComponentSupport._reinitList(4, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(5, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(6, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(7, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(8, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(38, 72058143827886319L, 144960978811158574L, 144959926544171054L);
        ComponentSupport._reinitList(39, 110619665873895904L, 126102292809777211L, 126100811046060079L);
        ComponentSupport._reinitList(45, 72058143827886319L, 144960978811158574L, 144959926544171054L);
        ComponentSupport._reinitList(49, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(57, 98516671374426492L, 152842329696501805L, 152841354738925614L);
        ComponentSupport._reinitList(87, 110619665873895904L, 126102292809777211L, 126100811046060079L);
    }

    /// <summary>
    /// Gives the text for states whose record has string id 0 by calling the matching text hook. It
    /// returns null for any other state, including every state that has no hook here.
    /// </summary>
    public String _getCustomTextBoxText()
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.ABOUT_VIEW:
                return this.getTextForState_AboutView();
            case CStates.ACHIEVEMENTS:
                return this.getTextForState_Achievements();
            case CStates.OPEN_BROWSER_CONFIRM:
                return this.getTextForState_OpenBrowserConfirm();
            case CStates.BROWSER_MESSAGE:
                return this.getTextForState_BrowserMessage();
            case CStates.EXIT_TO_OPEN_BROWSER_CONFIRM:
                return this.getTextForState_ExitToOpenBrowserConfirm();
            case CStates.INTRODUCE_CUSTOMER_TYPE:
                return this.getTextForState_IntroduceCustomerType();
            case CStates.STORY_FADE:
                return this.getTextForState_StoryFade();
            case CStates.SHOW_STORY:
                return this.getTextForState_ShowStory();
            case CStates.UPGRADE_MENU_TUTORIAL:
                return this.getTextForState_UpgradeMenuTutorial();
            case CStates.UPGRADE_INFO:
                return this.getTextForState_UpgradeInfo();
            case CStates.UPGRADE_MENU_GOT_ALL:
                return this.getTextForState_UpgradeMenuGotAll();
            // State 43 is matched by its bare number and gets the demo-over text. Both text-box
            // arrow switches also match 43 and give it the message-box arrows.
            case 43:
                return this.getTextForState_DemoOver();
            case CStates.HELP_VIEW:
                return this.getTextForState_HelpView();
            // INITIALIZATION_FAILED has a text hook but no case in either text-box arrow switch.
            // Those switches fall to their empty default for it, so no text-box arrows are painted
            // in that state.
            case CStates.INITIALIZATION_FAILED:
                return this.getTextForState_InitializationFailed();
            case CStates.LEADERBOARD:
                return this.getTextForState_Leaderboard();
            case CStates.MEET_THE_CAST_VIEW:
                return this.getTextForState_MeetTheCastView();
            case CStates.TUTORIAL_MESSAGE:
                return this.getTextForState_TutorialMessage();
        }
        return null;
    }
    
    /// <summary>
    /// Fills the current state's list before it is shown. _setUpListForCurrentState calls this
    /// after _setList, so the list for the state is already handed over when a population hook
    /// runs.
    /// </summary>
    public void _populateList()
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.JUMP_TO_CAREER_DAY:
                this.populateListForState_JumpToCareerDay();
                break;
            case CStates.GAME_MODE_MENU:
                this.populateListForState_GameModeMenu();
                break;
            case CStates.HELP_MENU:
                this.populateListForState_HelpMenu();
                break;
            case CStates.LANGUAGE_MENU:
                this.populateListForState_LanguageMenu();
                break;
            case CStates.LANGUAGE_SELECTION:
                this.populateListForState_LanguageSelection();
                break;
            // Every other state, including OPTIONS_MENU, PAUSE_MENU and MAIN_MENU, gets no
            // population hook and goes to the state machine's reset.
            default:
                StateMachineSupport.resetListItemsForCurrentState();
                break;
        }
    }
    
    /// <summary>
    /// Paints one list item with the hook for the current state. OPTIONS_MENU, VOLUME_CHANGE and
    /// VOLUME_CHANGE_LONG share the OptionsList hook, and PAUSE_MENU and VOLUME_CHANGE_PAUSE share
    /// the PauseList hook. This switch lists the same eleven states as _getListItemHeight and both
    /// list arrow switches. If a state were added to only some of them, it could, for example,
    /// paint items whose height comes back as 0.
    /// </summary>
    public void _paintListItem(NimbusGraphics g, int id, int type, int cmd, System.Object data, bool selected)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.OPTIONS_MENU:
                this.paintListItem_OptionsList(g, id, type, cmd, data, selected);
                break;
            case CStates.VOLUME_CHANGE:
                this.paintListItem_OptionsList(g, id, type, cmd, data, selected);
                break;
            case CStates.VOLUME_CHANGE_LONG:
                this.paintListItem_OptionsList(g, id, type, cmd, data, selected);
                break;
            case CStates.PAUSE_MENU:
                this.paintListItem_PauseList(g, id, type, cmd, data, selected);
                break;
            case CStates.VOLUME_CHANGE_PAUSE:
                this.paintListItem_PauseList(g, id, type, cmd, data, selected);
                break;
            case CStates.JUMP_TO_CAREER_DAY:
                this.paintListItem_JumpToCareerDayList(g, id, type, cmd, data, selected);
                break;
            case CStates.MAIN_MENU:
                this.paintListItem_MainMenuList(g, id, type, cmd, data, selected);
                break;
            case CStates.GAME_MODE_MENU:
                this.paintListItem_GameModeList(g, id, type, cmd, data, selected);
                break;
            case CStates.HELP_MENU:
                this.paintListItem_HelpList(g, id, type, cmd, data, selected);
                break;
            case CStates.LANGUAGE_MENU:
                this.paintListItem_LanguageList(g, id, type, cmd, data, selected);
                break;
            case CStates.LANGUAGE_SELECTION:
                // LANGUAGE_SELECTION is served by the PlatformLanguage hooks, not the LanguageList
                // hooks that LANGUAGE_MENU uses.
                this.paintListItem_PlatformLanguage(g, id, type, cmd, data, selected);
                break;
        }
    }
    
    /// <summary>
    /// Returns the height of one item, as the current state's hook reports it. The arguments pass
    /// through unchanged, so the hook sees the same values as the paint hook for that item.
    /// </summary>
    public int _getListItemHeight(int id, int type, int cmd, System.Object data, bool selected)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.OPTIONS_MENU:
                return this.getListItemHeight_OptionsList(id, type, cmd, data, selected);
            case CStates.VOLUME_CHANGE:
                return this.getListItemHeight_OptionsList(id, type, cmd, data, selected);
            case CStates.VOLUME_CHANGE_LONG:
                return this.getListItemHeight_OptionsList(id, type, cmd, data, selected);
            case CStates.PAUSE_MENU:
                return this.getListItemHeight_PauseList(id, type, cmd, data, selected);
            case CStates.VOLUME_CHANGE_PAUSE:
                return this.getListItemHeight_PauseList(id, type, cmd, data, selected);
            case CStates.JUMP_TO_CAREER_DAY:
                return this.getListItemHeight_JumpToCareerDayList(id, type, cmd, data, selected);
            case CStates.MAIN_MENU:
                return this.getListItemHeight_MainMenuList(id, type, cmd, data, selected);
            case CStates.GAME_MODE_MENU:
                return this.getListItemHeight_GameModeList(id, type, cmd, data, selected);
            case CStates.HELP_MENU:
                return this.getListItemHeight_HelpList(id, type, cmd, data, selected);
            case CStates.LANGUAGE_MENU:
                return this.getListItemHeight_LanguageList(id, type, cmd, data, selected);
            case CStates.LANGUAGE_SELECTION:
                return this.getListItemHeight_PlatformLanguage(id, type, cmd, data, selected);
        }
        // States with no case get height 0. A list drawn in such a state would give its items no
        // height.
        return 0;
    }
    
    /// <summary>
    /// Paints the list's forward arrow with the current state's hook. Its case set and the
    /// state-to-hook pairing match _paintListItem.
    /// </summary>
    public void _paintListForwardArrow(NimbusGraphics g, bool active, bool disabled)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.OPTIONS_MENU:
                this.paintListForwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE:
                this.paintListForwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE_LONG:
                this.paintListForwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.PAUSE_MENU:
                this.paintListForwardArrow_PauseList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE_PAUSE:
                this.paintListForwardArrow_PauseList(g, active, disabled);
                break;
            case CStates.JUMP_TO_CAREER_DAY:
                this.paintListForwardArrow_JumpToCareerDayList(g, active, disabled);
                break;
            case CStates.MAIN_MENU:
                this.paintListForwardArrow_MainMenuList(g, active, disabled);
                break;
            case CStates.GAME_MODE_MENU:
                this.paintListForwardArrow_GameModeList(g, active, disabled);
                break;
            case CStates.HELP_MENU:
                this.paintListForwardArrow_HelpList(g, active, disabled);
                break;
            case CStates.LANGUAGE_MENU:
                this.paintListForwardArrow_LanguageList(g, active, disabled);
                break;
            case CStates.LANGUAGE_SELECTION:
                this.paintListForwardArrow_PlatformLanguage(g, active, disabled);
                break;
        }
    }
    
    /// <summary>
    /// Mirror of _paintListForwardArrow for the backward arrow, with the same states and pairings.
    /// Keep the two switches in step.
    /// </summary>
    public void _paintListBackwardArrow(NimbusGraphics g, bool active, bool disabled)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.OPTIONS_MENU:
                this.paintListBackwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE:
                this.paintListBackwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE_LONG:
                this.paintListBackwardArrow_OptionsList(g, active, disabled);
                break;
            case CStates.PAUSE_MENU:
                this.paintListBackwardArrow_PauseList(g, active, disabled);
                break;
            case CStates.VOLUME_CHANGE_PAUSE:
                this.paintListBackwardArrow_PauseList(g, active, disabled);
                break;
            case CStates.JUMP_TO_CAREER_DAY:
                this.paintListBackwardArrow_JumpToCareerDayList(g, active, disabled);
                break;
            case CStates.MAIN_MENU:
                this.paintListBackwardArrow_MainMenuList(g, active, disabled);
                break;
            case CStates.GAME_MODE_MENU:
                this.paintListBackwardArrow_GameModeList(g, active, disabled);
                break;
            case CStates.HELP_MENU:
                this.paintListBackwardArrow_HelpList(g, active, disabled);
                break;
            case CStates.LANGUAGE_MENU:
                this.paintListBackwardArrow_LanguageList(g, active, disabled);
                break;
            case CStates.LANGUAGE_SELECTION:
                this.paintListBackwardArrow_PlatformLanguage(g, active, disabled);
                break;
        }
    }
    
    /// <summary>
    /// Paints the text box forward arrow in one of four shared styles on NimbusRoot.Instance:
    /// Section, MessageBox, TextBox or TextBoxStory. No per-state hook is involved. Many more
    /// states appear here than in _getCustomTextBoxText, such as CONTINUE_CAREER_QUERY and the save
    /// and load failure states. Those states get no custom text, so their text has to come from a
    /// string id other than 0.
    /// </summary>
    public void _paintTextBoxForwardArrow(NimbusGraphics g, bool active, bool disabled)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.ABOUT_VIEW:
                NimbusRoot.Instance.paintTextBoxForwardArrow_Section(g, active, disabled);
                break;
            case CStates.ACHIEVEMENTS:
                NimbusRoot.Instance.paintTextBoxForwardArrow_Section(g, active, disabled);
                break;
            case CStates.OPEN_BROWSER_CONFIRM:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.BROWSER_MESSAGE:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.EXIT_TO_OPEN_BROWSER_CONFIRM:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.INTRODUCE_CUSTOMER_TYPE:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.CONTINUE_CAREER_QUERY:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.REMOVE_SAVE_QUERY:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVE_AND_LOAD_PROLOGUE_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            // STORY_FADE and SHOW_STORY are the only states that use the TextBoxStory arrows.
            case CStates.STORY_FADE:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBoxStory(g, active, disabled);
                break;
            case CStates.SHOW_STORY:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBoxStory(g, active, disabled);
                break;
            case CStates.SAVE_AND_LOAD_EPILOGUE_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.UPGRADE_MENU_TUTORIAL:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.UPGRADE_INFO:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.UPGRADE_MENU_GOT_ALL:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.LOAD_SUMMARY_RESOURCES_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.LOAD_LEVEL_INTRO_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case 43:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.HELP_VIEW:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.LEADERBOARD:
                NimbusRoot.Instance.paintTextBoxForwardArrow_Section(g, active, disabled);
                break;
            case CStates.MEET_THE_CAST_VIEW:
                NimbusRoot.Instance.paintTextBoxForwardArrow_Section(g, active, disabled);
                break;
            case CStates.MANDATORY_UPDATE:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESET_GAME_CONFIRM:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESTART_CONFIRM:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.QUIT_CONFIRM:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVING_NOT_POSSIBLE_ALERT:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVE_OPTIONS_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.QUIT_TO_MENU_SAVE_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESET_GAME_FAILED:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.START_TUTORIAL_QUERY:
                NimbusRoot.Instance.paintTextBoxForwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.TUTORIAL_MESSAGE:
                NimbusRoot.Instance.paintTextBoxForwardArrow_TextBox(g, active, disabled);
                break;
            // A state not listed here paints no forward arrow and raises no error.
            default:
                break;
        }
    }
    
    /// <summary>
    /// Mirror of _paintTextBoxForwardArrow, with the same states and the same style for each. Keep
    /// the two switches in step.
    /// </summary>
    public void _paintTextBoxBackwardArrow(NimbusGraphics g, bool active, bool disabled)
    {
        int currentState = StateMachineSupport.getCurrentState();
        switch (currentState)
        {
            case CStates.ABOUT_VIEW:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_Section(g, active, disabled);
                break;
            case CStates.ACHIEVEMENTS:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_Section(g, active, disabled);
                break;
            case CStates.OPEN_BROWSER_CONFIRM:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.BROWSER_MESSAGE:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.EXIT_TO_OPEN_BROWSER_CONFIRM:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.INTRODUCE_CUSTOMER_TYPE:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.CONTINUE_CAREER_QUERY:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.REMOVE_SAVE_QUERY:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVE_AND_LOAD_PROLOGUE_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.STORY_FADE:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBoxStory(g, active, disabled);
                break;
            case CStates.SHOW_STORY:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBoxStory(g, active, disabled);
                break;
            case CStates.SAVE_AND_LOAD_EPILOGUE_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.UPGRADE_MENU_TUTORIAL:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.UPGRADE_INFO:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.UPGRADE_MENU_GOT_ALL:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.LOAD_SUMMARY_RESOURCES_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.LOAD_LEVEL_INTRO_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case 43:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.HELP_VIEW:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            case CStates.LEADERBOARD:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_Section(g, active, disabled);
                break;
            case CStates.MEET_THE_CAST_VIEW:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_Section(g, active, disabled);
                break;
            case CStates.MANDATORY_UPDATE:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESET_GAME_CONFIRM:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESTART_CONFIRM:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.QUIT_CONFIRM:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVING_NOT_POSSIBLE_ALERT:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.SAVE_OPTIONS_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.QUIT_TO_MENU_SAVE_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.RESET_GAME_FAILED:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.START_TUTORIAL_QUERY:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_MessageBox(g, active, disabled);
                break;
            case CStates.TUTORIAL_MESSAGE:
                NimbusRoot.Instance.paintTextBoxBackwardArrow_TextBox(g, active, disabled);
                break;
            default:
                break;
        }
    }
}

/// <summary>
/// Owns the storage behind the component layer: a fixed array of text box slots and an array of
/// lists indexed by state. It also has the static helpers that fill, re-set, look up and clear
/// them. Both arrays are static, so every instance and every caller shares the same components.
/// </summary>
internal abstract class ComponentSupport : CustomComponentSupport
{
    /// <summary>
    /// Seven text box slots, 0 to 6, filled by _initTextBox. Any slot number of 7 or more, from a
    /// caller or from a state record, throws IndexOutOfRangeException.
    /// </summary>
    private static readonly TextBox[] _textBoxes = new TextBox[7];
    /// <summary>
    /// One list slot per state number, CStates.COUNT in all. Only the states passed to _initList
    /// get a list; every other entry stays null.
    /// </summary>
    private static readonly List[] _lists = new List[CStates.COUNT];
    /// <summary>
    /// The three factories differ only in the int passed to the TextBox constructor: 0 for Page, 1
    /// for Pixel and 2 for Speak.
    /// </summary>
    internal TextBox createTextBox_Page()
    {
        return new TextBox(0);
    }
    
    internal TextBox createTextBox_Pixel()
    {
        return new TextBox(1);
    }
    
    internal TextBox createTextBox_Speak()
    {
        return new TextBox(2);
    }
    
    /// <summary>
    /// Returns the text box that the current state's database record names, or null when the
    /// record's kind byte isn't the text box kind.
    /// </summary>
    internal static TextBox getTextBoxComponent()
    {
        // Reads the per-state record from database table 0, column 2, as a packed int. The low
        // byte is a kind flag, where 1 means this state shows a text box. Bits 8-15 are the text
        // box slot, and bits 16-23 are a string id, read by _setUpTextBoxForCurrentState. For
        // example, component = 0x00030201 gives kind 1, slot 2 and string id 3.
        int component = DatabaseSupport.readDatabase(CTables.STATE, StateMachineSupport.getCurrentState(), CStates.FIELD_COMPONENT);
        if ((component & 255) != StateMachineSupport.COMPONENT_TYPE_TEXT_BOX)
        {
            return null;
        }
        // The slot byte can hold values up to 255, but only 0 to 6 are valid indexes into
        // _textBoxes.
        return ComponentSupport._textBoxes[(component >> 8) & 255];
    }
    
    /// <summary>
    /// Direct lookup by slot, with no state check. It returns null for a slot that hasn't been
    /// initialized yet.
    /// </summary>
    internal static TextBox getTextBoxComponent(int id)
    {
        return ComponentSupport._textBoxes[id];
    }
    
    /// <summary>
    /// The id is a state number, as used by _initList. It returns null for states that have no
    /// list.
    /// </summary>
    internal static List getListComponent(int id)
    {
        return ComponentSupport._lists[id];
    }
    
    /// <summary>
    /// Hands the current state's text box to StateMachineSupport, then reads the same database
    /// field a second time to get the string id from bits 16 to 23. For example, a field value of
    /// 0x00000101 gives kind 1, slot 1 and string id 0. Slot 1's box is handed over, and its text
    /// comes from _getCustomTextBoxText.
    /// </summary>
    internal static void _setUpTextBoxForCurrentState()
    {
        TextBox textBox = ComponentSupport.getTextBoxComponent();
        StateMachineSupport._setTextBox(textBox);
        int stringId = (DatabaseSupport.readDatabase(CTables.STATE, StateMachineSupport.getCurrentState(), CStates.FIELD_COMPONENT) >> 16) & 255;
        // When stringId is 0, the text comes from _getCustomTextBoxText. That returns null for any
        // state it doesn't map, so a state with string id 0 needs a case there.
        textBox.setText((stringId == 0) ? NimbusRoot.Instance._getCustomTextBoxText() : StringSupport.getString(stringId));
    }
    
    internal static void _setUpListForCurrentState()
    {
        // The list is looked up by the current state number, so a state without a list passes null
        // to _setList.
        StateMachineSupport._setList(ComponentSupport._lists[StateMachineSupport.getCurrentState()]);
        // Population runs after _setList and before the selection step, so the reset below acts on
        // the filled list.
        NimbusRoot.Instance._populateList();
        // If the no-softkeys layout has the FORCE_LIST_SELECTION bit set, the selection stays as
        // it is after population. Otherwise it is set to -1.
        if ((StateMachineSupport.getNoSoftkeysLayout() & CNoSoftkeysLayout.FORCE_LIST_SELECTION) == 0)
        {
            StateMachineSupport.getListComponent().setSelectedItem(-1);
        }
    }
    
    /// <summary>
    /// Visits every state's slot and clears each list that exists, keeping its selection. Null
    /// slots are skipped, and most slots are null because only the states given to _initList have a
    /// list.
    /// </summary>
    internal static void _clearLists()
    {
        for (int i = 0; i < ComponentSupport._lists.Length; ++i)
        {
            if (ComponentSupport._lists[i] != null)
            {
                ComponentSupport._lists[i].clearButKeepSelection();
            }
        }
    }
    
    /// <summary>
    /// Configures the box before storing it. If tbox._initTextBox throws, the slot keeps its
    /// earlier value. Storing again into a slot that is already filled replaces the old box.
    /// </summary>
    internal static void _initTextBox(TextBox tbox, int tboxNum, long contentElement, long forwardElement,
                                      long backwardElement, int moreCommand)
    {
        tbox._initTextBox(contentElement, forwardElement, backwardElement, moreCommand);
        ComponentSupport._textBoxes[tboxNum] = tbox;
    }
    
    /// <summary>
    /// Re-runs setup on the box already in the slot, and does nothing when the slot is empty. The
    /// slot number must still be 0 to 6.
    /// </summary>
    internal static void _reinitTextBox(int tboxNum, long contentElement, long forwardElement, long backwardElement,
                                        int moreCommand)
    {
        TextBox b = ComponentSupport._textBoxes[tboxNum];
        if (b != null)
        {
            b._initTextBox(contentElement, forwardElement, backwardElement, moreCommand);
        }
    }
    
    /// <summary>
    /// Configures the list, then gives it -128 as its select command, then stores it under the
    /// state number. If either call throws, the slot keeps its earlier value. A second call for the
    /// same state replaces the earlier list.
    /// </summary>
    internal static void _initList(List list, int state, long contentElement, long forwardElement,
                                   long backwardElement)
    {
        list._initList(contentElement, forwardElement, backwardElement);
        list._setSelectCommand(-128);
        ComponentSupport._lists[state] = list;
    }
    
    /// <summary>
    /// Re-runs only _initList on the list already stored for the state, and does nothing when there
    /// is none. _setSelectCommand is not called again here.
    /// </summary>
    internal static void _reinitList(int state, long contentElement, long forwardElement, long backwardElement)
    {
        List a = ComponentSupport._lists[state];
        if (a != null)
        {
            a._initList(contentElement, forwardElement, backwardElement);
        }
    }
}
