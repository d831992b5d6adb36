/*
 * Walks the menus by tapping screen positions through the shared GameHost and checks states, shown
 * text and stored records. Row taps are computed from the list element's position, the list's item
 * offset and a 72-pixel row pitch, so a change to that layout moves every tap. Text box content is
 * read from a private field by reflection, and saved settings are read straight from the dashla
 * and dashgd record stores. Most tests end back at the main menu so the next test in the shared
 * collection starts from there.
 */
using System.Linq;
using System.Reflection;
using javax.microedition.lcdui;
using javax.microedition.rms;
using Xunit;

/// <summary>Menus, lists, text pages, language, sound and reset, driven by taps and the Back key.</summary>
[Collection("game")]
public class MenuTests
{
	readonly GameHost host;
	public MenuTests(GameHost host) { this.host = host; }

	/// <summary>
	/// The list component of the current state; read only inside host.run, on the game thread.
	/// </summary>
	static List list { get { return StateMachineSupport.getListComponent(); } }

	/// <summary>
	/// Reads the current text box's private _text field on the game thread.
	/// </summary>
	string text { get { return host.run(() => (string)typeof(TextBox).GetField("_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ComponentSupport.getTextBoxComponent())); } }

	/// <summary>Taps the list row with this index, or with this command when cmd is given.</summary>
	void tapRow(int i, int cmd = -1)
	{
		// One frame first so the list of a newly entered state is laid out before its position is
		// read.
		host.frames(1);
		// With cmd given, i moves up from the given index to the first row holding that command,
		// stopping at 8.
		int y = host.run(() =>
		{
			while (cmd >= 0 && i < 8 && list.getCommand(i) != cmd) i++;
			// Taps the row's vertical middle: with the element at y 100 and an item offset of 20,
			// row 2 gives 100 + 20 + 144 + 36 = 300.
			return LayoutSupport.elementY(list._element) + UIList.listItemsOffset + 72 * i + 36;
		});
		host.tap(600, y);
	}

	void backButton() { host.tap(50, 63); }

	/// <summary>
	/// Sends key code 4 as a press and release straight to the app canvas, then gives two frames
	/// for the state change.
	/// </summary>
	void backKey() { host.run(() => { NimbusRoot.appCanvas.keyPressed(4); NimbusRoot.appCanvas.keyReleased(4); }); host.frames(2); }

	/// <summary>Taps the forward or backward page arrow of a section page (About, Meet the Cast).</summary>
	void turnPage(bool forward) { host.tap((forward ? 585 : 236) + host.run(() => HighEndMenu.getHighEndTextBoxXOffset()), 452); }

	/// <summary>
	/// Opens options by its command rather than a fixed row, so the main menu's row order does not
	/// matter.
	/// </summary>
	void options()
	{
		host.reach(CStates.MAIN_MENU);
		tapRow(0, CCommands.HELP_AND_OPTIONS_LIST_ITEM);
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
	}

	/// <summary>
	/// Reads the first 8 bytes of record 1 from the named record store; tests look at single bytes
	/// of it.
	/// </summary>
	byte[] record(string name) { return host.run(() => { byte[] b = new byte[8]; RecordStore.openRecordStore(name, false).getRecord(1, b, 0); return b; }); }

	[Fact]
	public void mainMenuListsTheTrialRowsAndOpensHelpAndOptions()
	{
		host.reach(CStates.MAIN_MENU);
		Assert.Equal(new[] { CCommands.PLAY_DEMO_LIST_ITEM, CCommands.MEET_THE_CAST_LIST_ITEM, CCommands.UNLOCK_FULL_GAME_LIST_ITEM, CCommands.HELP_AND_OPTIONS_LIST_ITEM },
			host.run(() => new[] { list.getCommand(0), list.getCommand(1), list.getCommand(2), list.getCommand(3) }));
		tapRow(3);
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
		Assert.Equal(5, host.run(() => list.getItemCount()));
		backButton();
		Assert.Equal(CStates.MAIN_MENU, host.state);
	}

	[Fact]
	public void aboutShowsTheVersionAndPages()
	{
		options();
		tapRow(0, CCommands.ABOUT_LIST_ITEM);
		Assert.Equal(CStates.ABOUT_VIEW, host.state);
		Assert.StartsWith("RenneZo Cantina\uF004Version 1.0.0", text);
		// Turning back on the first page stays at page 0.
		turnPage(false);
		Assert.Equal(0, host.run(() => UITextBox.selectedAboutView));
		turnPage(true);
		Assert.StartsWith("Design, code, art and sound", text);
		// Turning forward past the last page keeps index 1, so About has two pages.
		turnPage(true);
		Assert.Equal(1, host.run(() => UITextBox.selectedAboutView));
		turnPage(false);
		Assert.StartsWith("RenneZo Cantina", text);
		// Two back taps: About to options, options to the main menu.
		backButton();
		backButton();
		Assert.Equal(CStates.MAIN_MENU, host.state);
	}

	[Fact]
	public void helpChapterShowsItsText()
	{
		options();
		tapRow(0, CCommands.HELP_LIST_ITEM);
		Assert.Equal(CStates.HELP_MENU, host.state);
		// Row 2 opens the third help chapter, whose text starts with the mood line.
		tapRow(2);
		Assert.Equal(CStates.HELP_VIEW, host.state);
		Assert.StartsWith("The meter above each group shows its mood.", text);
		backButton();
		Assert.Equal(CStates.HELP_MENU, host.state);
		backButton();
		backButton();
		Assert.Equal(CStates.MAIN_MENU, host.state);
	}

	[Fact]
	public void meetTheCastPagesThroughTheCast()
	{
		host.reach(CStates.MAIN_MENU);
		tapRow(0, CCommands.MEET_THE_CAST_LIST_ITEM);
		Assert.Equal(CStates.MEET_THE_CAST_VIEW, host.state);
		string first = text;
		Assert.Equal(host.run(() => StringSupport.getString(151)), first);
		turnPage(true);
		Assert.Equal(host.run(() => StringSupport.getString(152)), text);
		turnPage(false);
		Assert.Equal(first, text);
		backButton();
		Assert.Equal(CStates.MAIN_MENU, host.state);
	}

	/// <summary>
	/// The section pages start their text below the section header, and in every language
	/// each list row's label, as it shows and upper-cased while pressed, fits its row on one line.
	/// </summary>
	[Fact]
	public void sectionTextStaysBelowItsHeaderAndListRowsFitInEveryLanguage()
	{
		const long TITLE = 45036473046532180L; // UIElements.paintSectionHeader's title; the text box takes the same offsets
		// Parallel arrays: each command opens the page at the same index; About, the last, is
		// reached from options, the others from the main menu.
		int[] rows = { CCommands.MEET_THE_CAST_LIST_ITEM, CCommands.ACHIEVEMENTS_LIST_ITEM, CCommands.LEADERBOARD_LIST_ITEM, CCommands.ABOUT_LIST_ITEM };
		int[] pages = { CStates.MEET_THE_CAST_VIEW, CStates.ACHIEVEMENTS, CStates.LEADERBOARD, CStates.ABOUT_VIEW };
		FlowTests.trial(host, false);
		for (int i = 0; i < 4; i++)
		{
			if (i == 3) options();
			tapRow(0, rows[i]);
			host.reach(pages[i]);
			// Text must start at or below the header's bottom edge, the title's y plus its height.
			Assert.True(host.run(() => LayoutSupport.elementY(ComponentSupport.getTextBoxComponent()._element) >= LayoutSupport.elementY(TITLE) + LayoutSupport.elementHeight(TITLE)), "state " + pages[i]);
			backButton();
		}
		// Main menu (trial, full), mode, help, pause and options rows: string ids in row order. A row's room is its
		// content element less the label's inset in UIList.paintListItemHighEnd: 48 px from the right in the main
		// and mode lists, 24 px in help and pause, 96 px left of the middle onwards in the options; odd rows 12 px on.
		int[][] lists = { new[] { 168, 169, 172, 174 }, new[] { 50, 169, 170, 171, 174 }, new[] { 101, 102, 103 }, new[] { 104, 105, 106, 107, 108 }, new[] { 53, 167, 173, 178 }, new[] { 167, 173, 175, 176, 177, 179 } };
		// After About's back tap the options menu is showing, as the loop needs; going from 4 down
		// to 0 ends on language 0, the English one.
		for (int language = 4; language >= 0; language--)
		{
			tapRow(0, CCommands.LANGUAGE_LIST_ITEM);
			tapRow(language);
			host.reach(CStates.OPTIONS_MENU);
			// type is 0 for the two main lists, 1 for the mode list and 2 for help, pause and
			// options; r * 12 % 24 is 12 on odd rows, 0 on even. Example: an options row 1 with
			// content width 600 has 600 - 300 + 96 - 12 = 384 pixels. String 167 is formatted as
			// the sounds row; overflowing labels are collected, so a failure names them.
			Assert.Empty(host.run(() =>
				from l in Enumerable.Range(0, lists.Length) from r in Enumerable.Range(0, lists[l].Length) from pressed in new[] { false, true }
				let type = l < 2 ? 0 : l == 2 ? 1 : 2
				let w = LayoutSupport.elementWidth(UIList.getListElement_ItemContent(type, false, pressed))
				let room = type < 2 ? w - 48 + r * 12 % 24 : l < 5 ? w - 24 - r * 12 % 24 : w - (w >> 1) + 96 - r * 12 % 24
				let label = UIList.formatListLabelForPaint(lists[l][r] == 167 ? CCommands.SOUNDS_LIST_ITEM : CCommands.NONE, StringSupport.getString(lists[l][r]), pressed)
				where FontSupport.stringWidth(0, label) > room
				select label).ToList());
		}
		// Back from options to the main menu, then trial mode on again as before.
		backButton();
		FlowTests.trial(host, true);
	}

	[Fact]
	public void firstRunLanguageChoiceIsStored()
	{
		host.reach(CStates.MAIN_MENU);
		// Byte 0 of dashla's record 1 holds the language index; 0 goes with code en.
		Assert.Equal(0, record("dashla")[0]);
		Assert.Equal("en", host.run(() => NimbusRoot.Instance.getLanguageCode()));
	}

	[Fact]
	public void languageSwitchReloadsTheStringsAndStoresTheChoice()
	{
		options();
		tapRow(0, CCommands.LANGUAGE_LIST_ITEM);
		Assert.Equal(CStates.LANGUAGE_MENU, host.state);
		tapRow(1);
		host.reach(CStates.OPTIONS_MENU);
		// String 173 reads Aide once language 1 is chosen, showing the strings were reloaded, and
		// the index is stored.
		Assert.Equal("Aide", host.run(() => StringSupport.getString(173)));
		Assert.Equal(1, record("dashla")[0]);
		tapRow(0, CCommands.LANGUAGE_LIST_ITEM);
		// Row 0 puts the first language back so later tests read English text.
		tapRow(0);
		host.reach(CStates.OPTIONS_MENU);
		Assert.Equal("Help", host.run(() => StringSupport.getString(173)));
		Assert.Equal(0, record("dashla")[0]);
		backButton();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void soundsToggleShowsOffAndIsSavedOnLeaving()
	{
		options();
		tapRow(0, CCommands.SOUNDS_LIST_ITEM);
		Assert.False(host.run(() => SoundSupport.isSoundOn()));
		// The painted label built from the row's data must read Sound: Off.
		Assert.Equal("Sound: Off", host.run(() => UIList.formatListLabelForPaint(CCommands.SOUNDS_LIST_ITEM, (string)list.getData(0), false)));
		backButton();
		host.reach(CStates.MAIN_MENU);
		// Byte 1 of dashgd's record is the sound setting, saved on leaving options: 0 after
		// turning it off, 1 after turning it on again.
		Assert.Equal(0, record("dashgd")[1]);
		options();
		tapRow(0, CCommands.SOUNDS_LIST_ITEM);
		Assert.True(host.run(() => SoundSupport.isSoundOn()));
		backButton();
		host.reach(CStates.MAIN_MENU);
		Assert.Equal(1, record("dashgd")[1]);
	}

	[Fact]
	public void resetAsksFirstThenClearsTheProgress()
	{
		options();
		// Both flags start at non-reset values so the reset's effect shows.
		host.run(() => { Tutorial.tutorialPromptShown = true; GameModes.freshGame = false; });
		tapRow(0, CCommands.RESET_GAME_LIST_ITEM);
		Assert.Equal(CStates.RESET_GAME_CONFIRM, host.state);
		// This tap returns to options with the tutorial flag kept: the reset is declined.
		host.tap(76, 423);
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
		Assert.True(host.run(() => Tutorial.tutorialPromptShown));
		tapRow(0, CCommands.RESET_GAME_LIST_ITEM);
		// This tap accepts: the game goes to the main menu with the tutorial flag cleared and
		// freshGame set.
		host.tap(730, 423);
		host.reach(CStates.MAIN_MENU);
		Assert.False(host.run(() => Tutorial.tutorialPromptShown));
		Assert.True(host.run(() => GameModes.freshGame));
	}

	[Fact]
	public void backKeyStepsBackThroughTheMenus()
	{
		options();
		tapRow(0, CCommands.HELP_LIST_ITEM);
		tapRow(0);
		Assert.Equal(CStates.HELP_VIEW, host.state);
		backKey();
		Assert.Equal(CStates.HELP_MENU, host.state);
		backKey();
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
		tapRow(0, CCommands.RESET_GAME_LIST_ITEM);
		// Back also closes the reset confirmation, returning to options.
		backKey();
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
		backKey();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void pickingTheCurrentLanguageSkipsTheReload()
	{
		options();
		tapRow(0, CCommands.LANGUAGE_LIST_ITEM);
		tapRow(0);
		// Checked at once without host.reach: picking the language in use returns straight to
		// options.
		Assert.Equal(CStates.OPTIONS_MENU, host.state);
		backButton();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void pageBoxTurnsPagesOnlyWithinItsText()
	{
		options();
		tapRow(0, CCommands.HELP_LIST_ITEM);
		tapRow(0);
		// Thirty lines of text make the box several pages long, so paging can be checked at both
		// ends.
		host.run(() => ComponentSupport.getTextBoxComponent().setText(string.Concat(Enumerable.Repeat("A line of help text.\uF004", 30))));
		host.frames(10);
		int last = 0;
		// Paging back at the top keeps position 0.
		host.tap(425, 137);
		Assert.Equal(0, host.run(() => ComponentSupport.getTextBoxComponent().getPositionPixels()));
		for (int i = 0; i < 4; i++)
		{
			host.tap(425, 375);
			int pos = host.run(() => ComponentSupport.getTextBoxComponent().getPositionPixels());
			// Each forward tap must move down except the fourth, which must stay where the third
			// left it: the end of the text.
			Assert.True(i == 3 ? pos == last : pos > last, "page " + i + " at " + pos);
			last = pos;
		}
		// A backward tap at the end moves up again.
		host.tap(425, 137);
		Assert.True(host.run(() => ComponentSupport.getTextBoxComponent().getPositionPixels()) < last);
		backButton();
		backButton();
		backButton();
		host.reach(CStates.MAIN_MENU);
	}

	[Fact]
	public void draggedListScrollsWithoutFiringAndTapsFollowTheScroll()
	{
		options();
		tapRow(0, CCommands.HELP_LIST_ITEM);
		// Rows 5 to 7 are added so the help list is long enough to scroll; they are cleared before
		// leaving.
		host.run(() => { for (int i = 5; i < 8; i++) list.addItem(i, 0, CCommands.NONE, "More"); });
		host.frames(1);
		// Press at 400, drags of 40 pixels a frame from 380 to 220, then release: a 180-pixel
		// upward drag.
		host.run(() => NimbusRoot.appCanvas.pointerPressed(600, 400, 0));
		for (int y = 380; y >= 220; y -= 40)
		{
			host.frames(1);
			host.run(() => NimbusRoot.appCanvas.pointerDragged(600, y, 0));
		}
		host.frames(1);
		host.run(() => NimbusRoot.appCanvas.pointerReleased(600, 220, 0));
		host.frames(30);
		Assert.Equal(CStates.HELP_MENU, host.state);
		// The drag fires no row, the state stays HELP_MENU, and thirty frames let the list settle
		// at 8 * 72 - 380 = 196 pixels.
		Assert.Equal(8 * 72 - 380, host.run(() => list.getPositionPixels()));
		host.tap(600, 233);
		Assert.Equal(CStates.HELP_VIEW, host.state);
		// A tap after scrolling opens chapter 4, so hit testing follows the scrolled position.
		Assert.Equal(4, host.run(() => UITextBox.selectedHelpChapter));
		backButton();
		backButton();
		// The added rows are removed from the help menu's list so later visits see only the real
		// chapters.
		host.run(() => ComponentSupport.getListComponent(CStates.HELP_MENU).clear());
		backButton();
		host.reach(CStates.MAIN_MENU);
	}
}
