/*
 * Sends achievements and leaderboard scores to XnaGame.instance.xnaLive, while the dashboard call
 * does nothing.
 */
using System;
using java.lang;
using java.io;
using javax.microedition.lcdui;
using Exception = System.Exception;
using Math = System.Math;

internal abstract class OpenFeintSupport : DatabaseSupport {
  internal virtual void openFeintLaunchDashboard() {
    // NO-OP
  }

  internal virtual void openFeintUnlockAchievement(String achievementId) {
    XnaGame.instance.xnaLive.AwardAchievement(achievementId);
  }

  /// <summary>
  /// The id "LEADERBOARD_CAREER" maps to leaderboard 0 and any other id maps to 1.
  /// </summary>
  internal virtual void openFeintSetHighScore(String leaderboardId, long score, String displayText, String customData) {
    XnaGame.instance.xnaLive.AddLeaderboardEntry(score, leaderboardId.Equals("LEADERBOARD_CAREER") ? 0: 1);
  }

}
