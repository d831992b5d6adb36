// Stand-in for Microsoft.Xna.Framework.GamerServices (the phone's online gamer service; MonoGame has none).
// One local gamer signs in on the first update of the GamerServicesComponent. Begin... calls complete at once
// and call back; awarded achievements and leaderboard writes are kept in memory for this run, so later reads
// see them. Only the members the game calls are here.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
	public static class Guide
	{
		/// <summary>The game is unpaid: true until a test's own call sets it otherwise.</summary>
		public static bool IsTrialMode { get; set; } = true;

		/// <summary>Opens nothing and buys nothing; it only tells what it would show.</summary>
		public static void ShowMarketplace(PlayerIndex player)
		{
			Console.WriteLine("Marketplace: would show this game's purchase page for " + player);
		}
	}

	public class GamerServicesComponent : GameComponent
	{
		public GamerServicesComponent(Game game) : base(game) { }

		/// <summary>Set by a test: the service then says that a newer version of the title must be installed.</summary>
		public static bool updateRequired;

		public override void Update(GameTime gameTime)
		{
			if (updateRequired)
				throw new GameUpdateRequiredException();
			if (Gamer.SignedInGamers[PlayerIndex.One] == null)
				SignedInGamer.signIn(new SignedInGamer());
			base.Update(gameTime);
		}
	}

	public class GameUpdateRequiredException : Exception { }

	public class SignedInEventArgs : EventArgs
	{
		public SignedInEventArgs(SignedInGamer gamer) { Gamer = gamer; }
		public SignedInGamer Gamer { get; private set; }
	}

	public class SignedOutEventArgs : EventArgs
	{
		public SignedInGamer Gamer { get; private set; }
	}

	public abstract class Gamer
	{
		public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
		public string Gamertag { get; protected set; }
	}

	public class SignedInGamerCollection
	{
		internal readonly List<SignedInGamer> gamers = new List<SignedInGamer>();
		public SignedInGamer this[PlayerIndex index] { get { return (int)index < gamers.Count ? gamers[(int)index] : null; } }
	}

	public class SignedInGamer : Gamer
	{
		public static event EventHandler<SignedInEventArgs> SignedIn;
		public static event EventHandler<SignedOutEventArgs> SignedOut;

		/// <summary>The service's list, in the game's key order; each starts unearned.</summary>
		static readonly AchievementCollection achievements = new AchievementCollection(
			"ACHIEVEMENT_X_HAPPY_CUSTOMERS_SERVED", "ACHIEVEMENT_X_HAPPY_TYPE_1_CUSTOMERS_SERVED",
			"ACHIEVEMENT_X_HAPPY_TYPE_2_CUSTOMERS_SERVED", "ACHIEVEMENT_X_HAPPY_TYPE_3_CUSTOMERS_SERVED",
			"ACHIEVEMENT_X_HAPPY_TYPE_4_CUSTOMERS_SERVED", "ACHIEVEMENT_X_HAPPY_TYPE_5_CUSTOMERS_SERVED",
			"ACHIEVEMENT_X_HAPPY_TYPE_6_CUSTOMERS_SERVED", "ACHIEVEMENT_X_HAPPY_CUSTOMERS_IN_A_ROW",
			"ACHIEVEMENT_Y_HAPPY_CUSTOMERS_IN_A_ROW", "ACHIEVEMENT_Z_HAPPY_CUSTOMERS_IN_A_ROW",
			"ACHIEVEMENT_U_HAPPY_CUSTOMERS_IN_A_ROW", "ACHIEVEMENT_V_HAPPY_CUSTOMERS_IN_A_ROW",
			"ACHIEVEMENT_X_CORRECT_DRINKS_SERVED", "ACHIEVEMENT_X_CORRECT_DRINKS_SERVED_IN_A_ROW",
			"ACHIEVEMENT_X_DRINKS_SERVED");

		internal SignedInGamer()
		{
			Gamertag = "Player";
			LeaderboardWriter = new LeaderboardWriter(this);
		}

		internal static void signIn(SignedInGamer gamer)
		{
			SignedInGamers.gamers.Add(gamer);
			SignedIn?.Invoke(null, new SignedInEventArgs(gamer));
		}

		/// <summary>A local profile: there is no online service behind this stand-in.</summary>
		public bool IsSignedInToLive { get { return false; } }
		public LeaderboardWriter LeaderboardWriter { get; private set; }

		public IAsyncResult BeginGetAchievements(AsyncCallback callback, object state)
		{
			return AsyncResult.complete(achievements, callback, state);
		}

		public AchievementCollection EndGetAchievements(IAsyncResult result)
		{
			return (AchievementCollection)((AsyncResult)result).value;
		}

		public IAsyncResult BeginAwardAchievement(string key, AsyncCallback callback, object state)
		{
			return AsyncResult.complete(key, callback, state);
		}

		public void EndAwardAchievement(IAsyncResult result)
		{
			foreach (Achievement a in achievements)
				if (a.Key == (string)((AsyncResult)result).value)
					a.IsEarned = true;
		}
	}

	public class Achievement
	{
		internal Achievement(string key) { Key = Name = Description = HowToEarn = key; GamerScore = 10; }
		public string Key { get; private set; }
		public string Name { get; private set; }
		public string Description { get; private set; }
		public string HowToEarn { get; private set; }
		public int GamerScore { get; private set; }
		public bool IsEarned { get; internal set; }
	}

	public class AchievementCollection : IEnumerable<Achievement>
	{
		readonly List<Achievement> list = new List<Achievement>();
		internal AchievementCollection(params string[] keys) { foreach (string k in keys) list.Add(new Achievement(k)); }
		public int Count { get { return list.Count; } }
		public Achievement this[int index] { get { return list[index]; } }
		public IEnumerator<Achievement> GetEnumerator() { return list.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	public enum LeaderboardKey { BestScoreLifeTime }

	public struct LeaderboardIdentity
	{
		internal LeaderboardKey Key;
		internal int GameMode;
		public static LeaderboardIdentity Create(LeaderboardKey key, int gameMode)
		{
			return new LeaderboardIdentity { Key = key, GameMode = gameMode };
		}
	}

	public class LeaderboardEntry
	{
		long rating;
		internal LeaderboardEntry(Gamer gamer) { Gamer = gamer; }
		public Gamer Gamer { get; private set; }
		/// <summary>A best-score board keeps the highest rating written.</summary>
		public long Rating { get { return rating; } set { rating = Math.Max(rating, value); } }
	}

	public class LeaderboardWriter
	{
		/// <summary>Every board's entries, shared by writers and readers.</summary>
		internal static readonly Dictionary<LeaderboardIdentity, List<LeaderboardEntry>> boards = new Dictionary<LeaderboardIdentity, List<LeaderboardEntry>>();
		readonly Gamer gamer;
		internal LeaderboardWriter(Gamer gamer) { this.gamer = gamer; }

		public LeaderboardEntry GetLeaderboard(LeaderboardIdentity id)
		{
			if (!boards.ContainsKey(id))
				boards[id] = new List<LeaderboardEntry>();
			LeaderboardEntry entry = boards[id].Find(e => e.Gamer == gamer);
			if (entry == null)
				boards[id].Add(entry = new LeaderboardEntry(gamer));
			return entry;
		}
	}

	public class LeaderboardReader
	{
		public IEnumerable<LeaderboardEntry> Entries { get; private set; }

		/// <summary>Reads up to pageSize entries, best first (the single local gamer is always on that page).</summary>
		public static IAsyncResult BeginRead(LeaderboardIdentity id, Gamer pivot, int pageSize, AsyncCallback callback, object state)
		{
			List<LeaderboardEntry> entries = LeaderboardWriter.boards.ContainsKey(id) ? new List<LeaderboardEntry>(LeaderboardWriter.boards[id]) : new List<LeaderboardEntry>();
			entries.Sort((a, b) => b.Rating.CompareTo(a.Rating));
			entries = entries.GetRange(0, Math.Min(pageSize, entries.Count));
			return AsyncResult.complete(new LeaderboardReader { Entries = entries }, callback, state);
		}

		public static LeaderboardReader EndRead(IAsyncResult result)
		{
			return (LeaderboardReader)((AsyncResult)result).value;
		}
	}

	/// <summary>A call that has finished when Begin... returns; the callback runs on the caller's thread.</summary>
	class AsyncResult : IAsyncResult
	{
		internal object value;
		public object AsyncState { get; private set; }
		public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
		public bool CompletedSynchronously { get { return true; } }
		public bool IsCompleted { get { return true; } }

		internal static IAsyncResult complete(object value, AsyncCallback callback, object state)
		{
			AsyncResult result = new AsyncResult { value = value, AsyncState = state };
			if (callback != null)
				callback(result);
			return result;
		}
	}
}
