using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace javax.microedition.lcdui
{

	/// <summary>
	/// Wraps sign-in, achievement and leaderboard access; gamestate goes WaitingForSignIn,
	/// SignedIn, WaitingForAchievements, Ready, and trigger(77) tells the state machine an async
	/// step has finished.
	/// </summary>
	public class XnaLive
	{
		public enum GameState
		{
			Error,
			WaitingForSignIn,
			SignedIn,
			WaitingForAchievements,
			Ready
		}

        public object achievementsLockObject = new object();
		public AchievementCollection achievements;
		public int earnedGamerScore;
		public int maxGamerScore;
		public SignedInGamer gamer;
		public bool generalError;
		public bool liveConnection;
		public bool updateRequired;
		public bool isTrialMode;

		public object leaderboardLockObject = new object();
		public List<LeaderboardEntry> leaderboardEntries0 = new List<LeaderboardEntry>();
		public List<LeaderboardEntry> leaderboardEntries1 = new List<LeaderboardEntry>();
		public bool leaderboard0Read;

		public XnaLive.GameState gamestate = XnaLive.GameState.WaitingForSignIn;

		public void Init()
		{
			// Register to hear about gamers signing in
			SignedInGamer.SignedIn += GamerSignedInCallback;
		}

		/// <summary>
		/// Function triggered when a gamer has signed in to the game.
		/// </summary>
		/// <param name="sender">Object that triggered the sign in event.</param>
		/// <param name="args">SignedIn event args.</param>
		protected void GamerSignedInCallback(Object sender, SignedInEventArgs args)
		{
			//If we don't have general errors, save our signed in gamer and move onto the next state
			if (!updateRequired && !generalError)
			{
				try
				{
					gamer = args.Gamer;
					// Only the first sign-in while waiting moves the state forward; later sign-ins
					// just replace the stored gamer.
					if (gamer != null && gamestate == XnaLive.GameState.WaitingForSignIn)
					{
						liveConnection = gamer.IsSignedInToLive;
						gamestate = XnaLive.GameState.SignedIn;
						ReadAchievements();
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}

			// The trial flag is refreshed even when an update is required or an error is set.
			isTrialMode = Guide.IsTrialMode;
		}

		/// <summary>
		/// Starts retrieving the achievements of the signed in gamer.
		/// </summary>
		public void ReadAchievements()
		{
			//If we don't have general errors, setup the achievement state machine
			if (!updateRequired && !generalError)
			{
				try
				{
					//If we have a signed in gamer, start the retrieval of achievements
					if (gamer != null)
					{
						// A new read starts only from SignedIn or Ready, so a read already in
						// progress is not started twice.
						if ((gamestate == XnaLive.GameState.SignedIn) ||
							(gamestate == XnaLive.GameState.Ready))
						{
							liveConnection = gamer.IsSignedInToLive;
							isTrialMode = Guide.IsTrialMode;
							gamestate = XnaLive.GameState.WaitingForAchievements;
							gamer.BeginGetAchievements(GetAchievementsCallback, gamer);
							// Returning here skips the trigger below; the callback sends it when
							// the read completes.
							return;
						}
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}

			//Survived so far - call falls through if there aren't any gamers signed in.
			StateMachineSupport.trigger(77);
		}

		/// <summary>
		/// Function triggered when the system has finished retrieving achievements.
		/// </summary>
		/// <param name="result">Result object that holds achievement data.</param>
		protected void GetAchievementsCallback(IAsyncResult result)
		{
			//If we don't have general errors, process the main achievement list and move onto the next state
			if (!updateRequired && !generalError)
			{
				try
				{
					SignedInGamer gamer = result.AsyncState as SignedInGamer;
					if (gamer == null)
					{
						return;
					}

					// The lock keeps AwardAchievement from iterating while the collection and
					// scores are replaced.
					lock (achievementsLockObject)
					{
                        //Reset the scores
                        maxGamerScore = 0;
                        // Both totals are rebuilt from scratch on every read; for example,
                        // achievements worth 10, 20 and 30 with only the 20 earned give max 60 and
                        // earned 20.
                        earnedGamerScore = 0;
                        
                        //End the retrieval of the achievements
						achievements = gamer.EndGetAchievements(result);

						//Update our max and current gamer score
						for (int i = 0; i < achievements.Count; i++)
						{
							Achievement currentAchievement = achievements[i];
							maxGamerScore += currentAchievement.GamerScore;
							if (currentAchievement.IsEarned)
							{
								earnedGamerScore += currentAchievement.GamerScore;
							}
						}

						//Move onto the retrieval state
						if (gamestate == XnaLive.GameState.WaitingForAchievements)
						{
							gamestate = XnaLive.GameState.Ready;
							StateMachineSupport.trigger(77);
						}
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}
		}

		/// <summary>
		/// Function triggered when the system has finished awarding an achievement.
		/// </summary>
		/// <param name="result">Result object of the award event.</param>
		protected void AwardAchievementCallback(IAsyncResult result)
		{
			//If we don't have general errors, end the award achievment event
			if (!updateRequired && !generalError)
			{
				try
				{
					SignedInGamer gamer = result.AsyncState as SignedInGamer;
					if (gamer != null)
					{
						gamer.EndAwardAchievement(result);
						return;
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}
		}

		/// <summary>
		/// Function to award an achievement by name.
		/// </summary>
		/// <param name="achievementKey">Name of achievement to be awarded.  This must correspond
		/// exactly to the name of an achievement.</param>
		public void AwardAchievement(string achievementKey)
		{
			//If we don't have general errors, check our award table and fire off events as necessary
			if (!updateRequired && !generalError)
			{
				try
				{
					SignedInGamer gamer = Gamer.SignedInGamers[PlayerIndex.One];
					if (gamer == null)
					{
						return;
					}

					lock (achievementsLockObject)
					{
						if (achievements != null)
						{
							foreach (Achievement a in achievements)
							{
								// Keys must match exactly; an already earned achievement is not
								// sent again, and an unknown key does nothing.
								if (a.Key == achievementKey)
								{
									if (!a.IsEarned)
									{
										gamer.BeginAwardAchievement(achievementKey, AwardAchievementCallback, gamer);
									}

									return;
								}
							}
						}
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}
		}

		/// <summary>
		/// Return the achievement specified by the ID string
		/// </summary>
		public Achievement getAchievementByIdentifier(string id)
		{
			// Expects achievements to have been read already and does no locking.
			foreach (Achievement a in achievements)
			{
				if (a.Key.Equals(id))
				{
					return a;
				}
			}

			return null;
		}

		/// <summary>
		/// Function to add leaderboard entries
		/// </summary>
		/// <param name="rating">Score/rating of the leaderboard entry</param>
		/// <param name="gameMode">Game mode of the leaderboard entry</param>
		public void AddLeaderboardEntry(long rating, int gameMode)
		{
			//If we don't have general errors, update/add our rating to the leaderboard
			if (!updateRequired && !generalError)
			{
				try
				{
					// Any failure here, including no signed-in gamer, is swallowed by the general
					// catch.
					SignedInGamer gamer = Gamer.SignedInGamers[PlayerIndex.One];
					LeaderboardIdentity lid = LeaderboardIdentity.Create(LeaderboardKey.BestScoreLifeTime, gameMode);
					LeaderboardWriter lbw = gamer.LeaderboardWriter;
					LeaderboardEntry l = lbw.GetLeaderboard(lid);
					l.Rating = rating;
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
				catch (Exception)
				{
					//Do nothing...ignore any other issues
				}
			}
		}

		/// <summary>
		/// Function to read leaderboard entries
		/// </summary>
		public void ReadLeaderboardEntries(int gameMode)
		{
			//If we don't have general errors, read in our leaderboard state machine
			if (!updateRequired && !generalError)
			{
				try
				{
					//If we have a signed in gamer, start the retrieval of leaderboards
					SignedInGamer gamer = Gamer.SignedInGamers[PlayerIndex.One];
					if (gamer != null)
					{
						liveConnection = gamer.IsSignedInToLive;
						isTrialMode = Guide.IsTrialMode;

						// Reading mode 0 starts a fresh two-part read: the callback then chains a
						// read of mode 1 into the second list.
						if (gameMode == 0)
						{
							leaderboard0Read = false;
						}

						LeaderboardIdentity lid = LeaderboardIdentity.Create(LeaderboardKey.BestScoreLifeTime, gameMode);	
						// Up to 50 entries are requested, with the gamer passed as async state for
						// the callback.
						LeaderboardReader.BeginRead(lid, gamer, 50, LeaderboardReadCallback, gamer);
						return;
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
			}

			//Survived so far - call falls through if there aren't any gamers signed in.
			StateMachineSupport.trigger(77);
		}

		private void LeaderboardReadCallback(IAsyncResult result)
		{
			if (!updateRequired && !generalError)
			{
				try
				{
					SignedInGamer gamer = result.AsyncState as SignedInGamer;
					if (gamer != null)
					{
						lock (leaderboardLockObject)
						{
							// Both lists are cleared only at the start of the mode 0 pass, so the
							// mode 1 pass does not wipe the first list.
							if (!leaderboard0Read)
							{
								leaderboardEntries0.Clear();
								leaderboardEntries1.Clear();
							}

							LeaderboardReader lr = LeaderboardReader.EndRead(result);
							foreach (LeaderboardEntry entry in lr.Entries)
							{
								if (leaderboard0Read)
								{
									leaderboardEntries1.Add(entry);
								}
								else
								{
									leaderboardEntries0.Add(entry);
								}
							}

							if (!leaderboard0Read)
							{
								leaderboard0Read = true;
								ReadLeaderboardEntries(1);
								// The trigger is left to the mode 1 callback, so the state machine
								// hears once after both reads.
								return;
							}
						}
					}
				}
				catch (GameUpdateRequiredException e)
				{
					XnaGame.instance.HandleGameUpdateRequired(e);
				}
				catch (Exception)
				{
					//Do nothing...ignore any other issues
				}
			}

			// Also reached after errors or a missing gamer, so a waiting screen always moves on.
			StateMachineSupport.trigger(77);
		}

	}
}
