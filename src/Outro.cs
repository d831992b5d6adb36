/// <summary>
/// Ends the outro through trigger 77 once skipOutro has set the skip flag or the current state has
/// run past the time limit.
/// </summary>
internal abstract class Outro : PlatformScreens {

	internal const int OUTRO_FULL_DURATION_MILLIS = 3000;

	internal const int OUTRO_SIMPLE_DURATION_MILLIS = 100;

	internal static bool willSkipOutro;

	public static bool isFullOutro() {
		return true;
    }

    public static void skipOutro() {
		Outro.willSkipOutro = true;
    }

    public sealed override void hook_tickOutro() {
		// isFullOutro always returns true, so the limit is 3000 ms.
		if (Outro.willSkipOutro || StateMachineSupport.getCurrentStateTimePassed() > (Outro.isFullOutro() ? Outro.OUTRO_FULL_DURATION_MILLIS : Outro.OUTRO_SIMPLE_DURATION_MILLIS)) {
            StateMachineSupport.trigger(77);
        }
    }
}
