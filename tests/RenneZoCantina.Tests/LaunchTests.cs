/*
 * Checks that a normal start through the shared host reaches the main menu in trial mode.
 */
using javax.microedition.lcdui;
using Xunit;

[Collection("game")]
public class LaunchTests
{
	readonly GameHost host;
	public LaunchTests(GameHost host) { this.host = host; }

	[Fact]
	public void startsIntoTheTrialMainMenu()
	{
		host.reach(CStates.MAIN_MENU);
		Assert.True(host.run(() => XnaGame.instance.xnaLive.isTrialMode));
	}
}
