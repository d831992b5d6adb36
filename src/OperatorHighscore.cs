/// <summary>
/// Static methods with empty bodies, so calling any of them has no effect.
/// </summary>
internal abstract class OperatorHighscore : OperatorSubscription {

	internal static void notifyGameStart() {
	}

	internal static void notifyGameEnd() {
	}

	internal static void initOperatorIntegration() {
	}
}
