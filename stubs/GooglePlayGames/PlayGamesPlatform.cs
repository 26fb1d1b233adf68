// Stand-in for the Google Play Games plugin (the sign-in and achievements service is not rebuilt):
// a plain stand-in, not the real service. Sign-in always succeeds as a local player; scores,
// achievement progress and increments are kept in memory and printed; the leaderboard and
// achievements views print what was kept. Callbacks are called at once with true.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool DebugLogEnabled { get; set; }

		private static PlayGamesPlatform instance;

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		/// <summary>Makes the instance Social.Active and returns it.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		private readonly LocalUser user = new LocalUser();
		private readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		private readonly Dictionary<string, double> progress = new Dictionary<string, double>();
		private readonly Dictionary<string, int> increments = new Dictionary<string, int>();

		public ILocalUser localUser { get { return user; } }

		public string GetUserDisplayName() { return user.userName; }

		/// <summary>Empty: there is no avatar, and the engine's WWW gives a blank texture for it.</summary>
		public string GetUserImageUrl() { return ""; }

		/// <summary>Keeps the highest progress reported for the achievement.</summary>
		public void ReportProgress(string achievementID, double value, Action<bool> callback)
		{
			double old;
			if (!progress.TryGetValue(achievementID, out old) || value > old)
				progress[achievementID] = value;
			Debug.Log(string.Format(CultureInfo.InvariantCulture, "[PlayGames] progress {0} {1}", achievementID, value));
			if (callback != null) callback(true);
		}

		/// <summary>Adds steps to the achievement's count (the total steps are not known here).</summary>
		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			int old;
			increments.TryGetValue(achievementID, out old);
			increments[achievementID] = old + steps;
			Debug.Log(string.Format("[PlayGames] increment {0} +{1} = {2}", achievementID, steps, old + steps));
			if (callback != null) callback(true);
		}

		/// <summary>Keeps the best score of each leaderboard.</summary>
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long old;
			if (!scores.TryGetValue(board, out old) || score > old)
				scores[board] = score;
			Debug.Log(string.Format("[PlayGames] score {0} {1}", board, score));
			if (callback != null) callback(true);
		}

		/// <summary>Gives the completed achievements (progress 100 or more).</summary>
		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			var done = new List<IAchievement>();
			foreach (var pair in progress)
				if (pair.Value >= 100.0)
					done.Add(new Achievement { id = pair.Key, percentCompleted = pair.Value });
			if (callback != null) callback(done.ToArray());
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log(string.Format("[PlayGames] leaderboards ({0})", scores.Count));
			foreach (var pair in scores)
				Debug.Log(string.Format("[PlayGames]   {0} {1}", pair.Key, pair.Value));
		}

		public void ShowAchievementsUI()
		{
			Debug.Log(string.Format("[PlayGames] achievements ({0})", progress.Count + increments.Count));
			foreach (var pair in progress)
				Debug.Log(string.Format(CultureInfo.InvariantCulture, "[PlayGames]   {0} {1}%", pair.Key, pair.Value));
			foreach (var pair in increments)
				Debug.Log(string.Format("[PlayGames]   {0} {1} steps", pair.Key, pair.Value));
		}

		private class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }
			public string userName { get { return "Local Player"; } }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Debug.Log(string.Format("[PlayGames] signed in as {0}", userName));
				if (callback != null) callback(true);
			}
		}

		private class Achievement : IAchievement
		{
			public string id { get; set; }
			public double percentCompleted { get; set; }
			public bool completed { get { return percentCompleted >= 100.0; } }
		}
	}
}
