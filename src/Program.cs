using System.Runtime.CompilerServices;
using javax.microedition.lcdui;

[assembly: InternalsVisibleTo("RenneZoCantina.Tests")]

/// <summary>
/// Desktop start: the phone host created XnaGame itself. Here it runs in an 800x480 window,
/// the mouse stands for the touch panel and Escape for the Back button (see XnaGame).
/// </summary>
public static class Program
{
	public static void Main()
	{
		using (XnaGame game = new XnaGame())
		{
			XnaGame.graphicsManager.IsFullScreen = false;
			game.Run();
		}
	}
}
