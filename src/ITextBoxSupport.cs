/*
 * Declares sixteen parameterless getters, one per text-box state. Each returns the string for its
 * state, and together they cover about, story, tutorial, upgrade, demo, help, leaderboard and cast
 * screens.
 */
using Nimbus;
using com.galbetra.rennezocantina;
using org.teldemex;
using javax.microedition.media;
using javax.microedition.rms;

internal interface ITextBoxSupport{
	/// <summary>
	/// Each name is getTextForState_ followed by its state. Because no arguments are passed, any
	/// state data must come from the implementer itself.
	/// </summary>
	string getTextForState_AboutView();
	string getTextForState_Achievements();
	string getTextForState_OpenBrowserConfirm();
	string getTextForState_BrowserMessage();
	string getTextForState_ExitToOpenBrowserConfirm();
	string getTextForState_IntroduceCustomerType();
	string getTextForState_StoryFade();
	string getTextForState_ShowStory();
	string getTextForState_UpgradeMenuTutorial();
	string getTextForState_UpgradeInfo();
	string getTextForState_UpgradeMenuGotAll();
	string getTextForState_DemoOver();
	string getTextForState_HelpView();
	string getTextForState_Leaderboard();
	string getTextForState_MeetTheCastView();
	string getTextForState_TutorialMessage();
}
