/*
 * Drives the running game through the shared GameHost to check what the host layer does around
 * play: window focus loss and return, a service-demanded update, an award reported to the gamer
 * service, save and restore, held Back, and a keypad cheat. Focus changes are made by invoking the
 * XNA Game's activation handlers by reflection on the game's instance. Cases that need a fresh
 * program start run in a separate `dotnet test` process through child, which picks a ChildRun case
 * with T3_CHILD and gives it its own data directory. Tests that change global state put it back in
 * finally blocks, because later tests in the collection share it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using javax.microedition.lcdui;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

/// <summary>What the phone host does to the game: focus, update, awards, start-up failures, saves.</summary>
[Collection("game")]
public class HostTests
{
	/// <summary>
	/// Reaches non-public and static members as well as public instance ones, which the reflection
	/// calls here need for protected handlers and private fields.
	/// </summary>
	const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	readonly GameHost host;
	public HostTests(GameHost host) { this.host = host; }

	/// <summary>Calls the game's window-focus handler as the window does.</summary>
	static void focus(string handler)
	{
		// The handler is looked up on the XNA Game base type and called with a null sender and
		// empty arguments, as the window's own event would pass them.
		typeof(Microsoft.Xna.Framework.Game).GetMethod(handler, ANY).Invoke(XnaGame.instance, new object[] { null, EventArgs.Empty });
	}

	/// <summary>
	/// Captures everything written to Console.Out while the action runs; the previous writer is
	/// restored even when the action throws, so later output is not left going into a discarded
	/// buffer.
	/// </summary>
	internal static string console(Action a)
	{
		TextWriter was = Console.Out;
		StringWriter shown = new StringWriter();
		Console.SetOut(shown);
		try { a(); }
		finally { Console.SetOut(was); }
		return shown.ToString();
	}

	[Fact]
	public void losingTheWindowInAShiftSuspendsTheGameUntilItComesBack()
	{
		FlowTests.trial(host, true);
		FlowTests.shift(host);
		host.run(() => focus("OnDeactivated"));
		int t = host.run(() => Game.cantina.getLevelTimePassed());
		// The level clock was read after focus was lost, so 30 more frames must leave it unchanged
		// while the state stays GAME: the game is suspended, not moved to another screen.
		host.frames(30);
		Assert.True(host.run(() => LifetimeSupport.isApplicationSuspended()));
		Assert.Equal(t, host.run(() => Game.cantina.getLevelTimePassed()));
		Assert.Equal(CStates.GAME, host.state);
		// Giving focus back resumes the clock, so it must move past the reading taken while
		// suspended.
		host.run(() => focus("OnActivated"));
		host.frames(30);
		Assert.True(host.run(() => Game.cantina.getLevelTimePassed()) > t);
		FlowTests.quit(host);
	}

	[Fact]
	public void anUpdateRequiredByTheServiceIsAskedForAndYesOpensTheMarketplace()
	{
		FlowTests.trial(host, true);
		// Set before the game reaches the update prompt, this static makes the service component
		// report that an update is required; the finally block undoes it so later tests start
		// without the prompt.
		GamerServicesComponent.updateRequired = true;
		try
		{
			host.reach(CStates.MANDATORY_UPDATE);
			// Choosing YES returns to the main menu; the marketplace opening is checked only as
			// text written to the console meanwhile.
			Assert.Contains("Marketplace", console(() => FlowTests.go(host, FlowTests.YES, FlowTests.KEYS, CStates.MAIN_MENU)));
		}
		finally
		{
			GamerServicesComponent.updateRequired = false;
			// The game keeps its own updateRequired flag and a service component found through a
			// private field, so both are reset on the game thread as well.
			host.run(() =>
			{
				XnaGame.instance.xnaLive.updateRequired = false;
				((GamerServicesComponent)typeof(XnaGame).GetField("gamerServiceInstance", ANY).GetValue(XnaGame.instance)).Enabled = true;
			});
		}
	}

	[Fact]
	public void theDrinkThatReachesTheCountEarnsItsAwardAtTheService()
	{
		host.start(GameModes.GAME_MODE_CAREER);
		host.open();
		// The private served-drink counter is set to 799, so 799 plus the one drink served in this
		// shift reaches the award's count.
		host.run(() => typeof(GameAchievementsAndLeaderBoard).GetField("drinksServed", ANY).SetValue(null, 799));
		CustomerGroup g = null;
		Assert.True(host.until(() => (g = Game.cantina.getQueueOfCustomers().getFirstCustomerGroup()) != null && g.isWaitingInQueue()));
		host.queue();
		// Finds the group's table index by scanning the cantina's tables for the one the group was
		// seated at; the loop ends only on a match.
		int t = host.game(c => { for (int i = 0; ; i++) if (c.getTable(i) == g.getTable()) return i; });
		Assert.True(host.until(() => g.isReadyForOrder()));
		host.table(t);
		Assert.True(host.until(() => Game.cantina.getBeverageDispenser().hasReadyDrinks()));
		host.dispenser();
		Func<bool> earned = () => XnaGame.instance.xnaLive.getAchievementByIdentifier("ACHIEVEMENT_X_DRINKS_SERVED").IsEarned;
		// Fetching the drink is not enough: the award stays unearned until the drink is handed
		// over at the table.
		Assert.False(host.run(earned));
		host.table(t);
		Assert.True(host.run(earned));
		FlowTests.quit(host);
	}

	[Fact]
	public void whatTheGameStoresItsRestoreReadsBackAlsoOnTheNextStart()
	{
		host.reach(CStates.MAIN_MENU);
		// A separate temporary directory gets copies of the stored files, so the child process can
		// start with them as its save data.
		string next = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t3" + Guid.NewGuid())).FullName;
		IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
		Func<string, byte[]> file = name => { using (Stream s = store.OpenFile(name, FileMode.Open)) { byte[] b = new byte[s.Length]; s.Read(b, 0, b.Length); return b; } };
		host.run(() =>
		{
			NimbusRoot.Instance.execute_store();
			// The store's bytes before the test are kept so they can be written back and later
			// tests see the save as it was.
			byte[] was = file("dashgd");
			GameModes.careerModeDay = 5;
			GameModes.endlessModeDay = 4;
			GameModes.careerModeTotalScore = 12345;
			NimbusRoot.Instance.execute_store();
			byte[] stored = file("dashgd");
			File.WriteAllBytes(Path.Combine(next, "dashgd"), stored);
			File.WriteAllBytes(Path.Combine(next, "dashla"), file("dashla"));
			// Options are reset first, and the restore must then give back 5, 4 and 12345.
			Options.resetOptions();
			NimbusRoot.Instance.execute_restore();
			Assert.Equal(new[] { 5, 4, 12345 }, new[] { GameModes.careerModeDay, GameModes.endlessModeDay, GameModes.careerModeTotalScore });
			// Storing again right after the restore must give byte-identical data, so a
			// store-restore round trip neither loses nor changes anything.
			NimbusRoot.Instance.execute_store();
			Assert.Equal(stored, file("dashgd"));
			// FileMode.Create truncates the file, so the earlier bytes replace the test values;
			// the restore then loads them into the running game.
			using (Stream s = store.OpenFile("dashgd", FileMode.Create)) s.Write(was, 0, was.Length);
			NimbusRoot.Instance.execute_restore();
		});
		// A fresh start in the child process reads the copied files and expects the same three
		// values at its main menu.
		child("restore", next);
	}

	[Fact]
	public void backHeldForSeveralFramesLeavesTheScreenOnceAndTheProgramRuns()
	{
		FlowTests.trial(host, false);
		// Each pair is the value passed with FlowTests.ROW and the state that tap should reach.
		foreach (int[] row in new[] { new[] { 384, CStates.OPTIONS_MENU }, new[] { 168, CStates.MEET_THE_CAST_VIEW }, new[] { 240, CStates.ACHIEVEMENTS } })
		{
			FlowTests.go(host, FlowTests.ROW, row[0], row[1]);
			// Back is held for six frames; one exit means the main menu is reached and not left,
			// and the program is not destroyed.
			host.back(6);
			Assert.Equal(CStates.MAIN_MENU, host.state);
			Assert.False(host.destroyed);
		}
		FlowTests.trial(host, true);
	}

	[Fact]
	public void theHiddenKeypadTypesACheatInAShiftStaysThroughFocusLossAndOkClosesIt()
	{
		FlowTests.trial(host, true);
		FlowTests.shift(host);
		// The cheat switch is saved and turned on for this test; the finally block sets it back.
		bool cheats = host.run(() => GameCheats.useCheats);
		host.run(() => GameCheats.useCheats = true);
		try
		{
			host.keypad("*3663#");
			// The typed sequence must end the shift and open the career level result screen, which
			// focus loss and return must not drop.
			Assert.True(host.until(() => StateMachineSupport.getCurrentState() == CStates.LEVEL_RESULT_SCREEN_CAREER));
			host.run(() => focus("OnDeactivated"));
			host.run(() => focus("OnActivated"));
			host.keypad("o");
			// After OK the private pointer-cheat state is back at 0.
			Assert.Equal(0, host.run(() => typeof(LifetimeSupport).GetField("_pointerCheatState", ANY).GetValue(null)));
		}
		finally { host.run(() => GameCheats.useCheats = cheats); }
		// Leaves the result screen, then resets the career so the cheat's progress does not carry
		// into later tests.
		host.left();
		host.reach(CStates.MAIN_MENU);
		host.run(() => GameModes.resetCareer());
	}

	/// <summary>
	/// Each of these runs one ChildRun case in a new process, named by the string passed to child.
	/// </summary>
	[Fact]
	public void aFreshStartWaitsOnTheSplashAndBackOnTheMainMenuLeaves() { child("start"); }

	[Fact]
	public void aStoreThatCannotBeWrittenIsToldAtTheFirstMenu() { child("nospace"); }

	[Fact]
	public void achievementsAskedForBeforeAnySignInSayNoneAreThere() { child("early"); }

	[Fact]
	public void aMissingDemoModeFileShowsTheFailureAndOkLeaves() { child("demofail"); }

	/// <summary>Runs ChildRun.run in a new test process with its own save store (XDG_DATA_HOME).</summary>
	static void child(string mode, string data = null)
	{
		// Without a given directory a new empty one is made, so the child starts as on a first
		// run.
		data = data ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t3" + Guid.NewGuid())).FullName;
		// The child runs this same test assembly, filtered down to ChildRun.run; stdout is
		// redirected so it can be checked and shown on failure.
		ProcessStartInfo p = new ProcessStartInfo("dotnet", "test \"" + typeof(HostTests).Assembly.Location + "\" --filter FullyQualifiedName=ChildRun.run") { UseShellExecute = false, RedirectStandardOutput = true };
		p.Environment["XDG_DATA_HOME"] = data;
		p.Environment["T3_CHILD"] = mode;
		using (Process run = Process.Start(p))
		{
			// Output is read fully before WaitForExit, so a full pipe buffer cannot stall the
			// child.
			string output = run.StandardOutput.ReadToEnd();
			run.WaitForExit();
			// The data directory is deleted after the run, including the one passed in by the
			// restore test.
			Directory.Delete(data, true);
			// Both a zero exit code and the runner's Passed! text are required; the output becomes
			// the failure message.
			Assert.True(run.ExitCode == 0 && output.Contains("Passed!"), output);
		}
	}
}

/// <summary>A second start of the program, run by HostTests.child in its own process; does nothing otherwise.</summary>
[Collection("game")]
public class ChildRun
{
	readonly GameHost host;
	public ChildRun(GameHost host) { this.host = host; }

	[Fact]
	public void run()
	{
		IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
		string demo = Path.Combine(AppContext.BaseDirectory, "Content/resources/demo-mode.txt");
		switch (Environment.GetEnvironmentVariable("T3_CHILD"))
		{
			case "restore":
				foreach (string f in Directory.GetFiles(Environment.GetEnvironmentVariable("XDG_DATA_HOME")))
					using (Stream s = store.OpenFile(Path.GetFileName(f), FileMode.Create)) s.Write(File.ReadAllBytes(f), 0, (int)new FileInfo(f).Length);
				// With a language choice among the copied files, the start must go to the splash
				// screen and not to language selection.
				host.until(() => StateMachineSupport.getCurrentState() == CStates.SPLASH_SCREEN || StateMachineSupport.getCurrentState() == CStates.LANGUAGE_SELECTION);
				Assert.Equal(CStates.SPLASH_SCREEN, host.state);
				host.reach(CStates.MAIN_MENU);
				Assert.Equal(new[] { 5, 4, 12345 }, host.run(() => new[] { GameModes.careerModeDay, GameModes.endlessModeDay, GameModes.careerModeTotalScore }));
				break;
			case "start":
				Assert.False(host.run(() => XnaGame.instance.tombstoning));
				// Once shown, the splash must still be up 150 frames later: it waits and does not
				// move on by itself.
				host.reach(CStates.SPLASH_SCREEN, 300);
				host.frames(150);
				Assert.Equal(CStates.SPLASH_SCREEN, host.state);
				host.reach(CStates.MAIN_MENU);
				host.back();
				Assert.True(host.destroyed);
				break;
			case "nospace":
				// A directory under the save file's name makes writing that file impossible, which
				// the game reports with the saving-not-possible alert.
				store.CreateDirectory("dashgd");
				host.reach(CStates.SAVING_NOT_POSSIBLE_ALERT);
				FlowTests.go(host, FlowTests.YES, FlowTests.KEYS, CStates.MAIN_MENU);
				break;
			case "demofail":
				// The demo-mode file is moved away to make start-up fail, and moved back in
				// finally even if reaching the failure state fails.
				File.Move(demo, demo + ".away");
				try { host.reach(CStates.INITIALIZATION_FAILED); }
				finally { File.Move(demo + ".away", demo); }
				// The failure screen must show exactly the message the game holds for it.
				Assert.Equal(host.run(() => Main.initFailedMessage), FlowTests.shown(host));
				host.tap(FlowTests.YES, FlowTests.KEYS);
				Assert.True(host.destroyed);
				break;
			case "early":
				// A required update with trial mode off, answered NO, reaches the main menu with
				// no sign-in; achievements opened then must show the empty text and raise no
				// general error.
				GamerServicesComponent.updateRequired = true;
				Guide.IsTrialMode = false;
				host.reach(CStates.MANDATORY_UPDATE);
				FlowTests.go(host, FlowTests.NO, FlowTests.KEYS, CStates.MAIN_MENU);
				FlowTests.go(host, FlowTests.ROW, 240, CStates.ACHIEVEMENTS);
				host.frames(5);
				Assert.Equal("No achievements available.", FlowTests.shown(host));
				Assert.False(host.run(() => XnaGame.instance.xnaLive.generalError));
				break;
		}
	}
}
