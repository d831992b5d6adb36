using System;
using System.Collections.Concurrent;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Threading.Tasks;
using javax.microedition.lcdui;
using Xunit;

/// <summary>
/// The one game of this test run (the game keeps its state in statics), started as Program.Main
/// starts it, from a fresh save store, and owned by one thread (its GL context lives there).
/// Tests step its frames and tap through the canvas as the touch panel does.
/// </summary>
public sealed class GameHost : IDisposable
{
	readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
	XnaGame game;
	Exception firstThrown, lastThrown;

	public GameHost()
	{
		Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
		// The game catches every error itself; the first and last thrown are told when a test fails.
		AppDomain.CurrentDomain.FirstChanceException += (s, e) => { if (Thread.CurrentThread == thread) { firstThrown = firstThrown ?? e.Exception; lastThrown = e.Exception; } };
		thread.Start();
		run(() =>
		{
			IsolatedStorageFile.GetUserStoreForApplication().Remove();
			game = new XnaGame();
			XnaGame.graphicsManager.IsFullScreen = false;
		});
	}

	/// <summary>Runs f on the game's thread and waits for its result.</summary>
	public T run<T>(Func<T> f)
	{
		TaskCompletionSource<T> done = new TaskCompletionSource<T>();
		work.Add(() => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } });
		return done.Task.GetAwaiter().GetResult();
	}

	public void run(Action a) { run(() => { a(); return 0; }); }

	public int state { get { return run(() => StateMachineSupport.getCurrentState()); } }

	public void frames(int n) { run(() => { for (int i = 0; i < n; i++) game.RunOneFrame(); }); }

	/// <summary>
	/// Steps frames (30 a second) until the game is in the state; on the way it picks English on the
	/// first run's language list and taps on past the splash screen.
	/// </summary>
	public void reach(int wanted, int maxFrames = 1800)
	{
		for (int i = 0; i < maxFrames && state != wanted; i++)
		{
			if (state == CStates.LANGUAGE_SELECTION)
				tap(670, 96);
			if (state == CStates.SPLASH_SCREEN && i % 30 == 0)
				tap(400, 240);
			frames(1);
		}
		Assert.True(state == wanted, "in state " + state + ", not " + wanted + "; first error: " + firstThrown + "\nlast error: " + lastThrown);
	}

	public void tap(int x, int y)
	{
		run(() => NimbusRoot.appCanvas.pointerPressed(x, y, 0));
		frames(2);
		run(() => NimbusRoot.appCanvas.pointerReleased(x, y, 0));
		frames(2);
	}

	/// <summary>
	/// Opens the hidden keypad as a tester does (top-left: press, hold 3 s, release, tap) and taps the keys of its
	/// 3-column grid ('o' is its "ok", tapped at its left end).
	/// </summary>
	public void keypad(string keys)
	{
		run(() => NimbusRoot.appCanvas.pointerPressed(50, 30, 0));
		frames(2);
		Thread.Sleep(3100);
		run(() => NimbusRoot.appCanvas.pointerReleased(50, 30, 0));
		frames(2);
		tap(50, 30);
		foreach (char c in keys)
		{
			int k = "123456789*0#-o".IndexOf(c);
			tap(212 + 187 * (k % 3) - (c == 'o' ? 60 : 0), 100 + 70 * (k / 3));
		}
	}

	public void Dispose()
	{
		run(() => game.Dispose());
		work.CompleteAdding();
	}

	public bool destroyed { get { return run(() => NimbusRoot.Instance.isDestroyed); } }

	/// <summary>Presses the phone's Back button (Escape in the key list the window fills), holds it for frames and lets go.</summary>
	public void back(int held = 1)
	{
		var keys = (System.Collections.Generic.List<Microsoft.Xna.Framework.Input.Keys>)typeof(Microsoft.Xna.Framework.Input.Keyboard)
			.GetField("_keys", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		run(() => keys.Add(Microsoft.Xna.Framework.Input.Keys.Escape));
		frames(held);
		run(() => keys.Remove(Microsoft.Xna.Framework.Input.Keys.Escape));
		frames(3);
	}
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameHost> { }
