// Stand-in for Unity's social API (UnityEngine.Social and UnityEngine.SocialPlatforms): a plain
// stand-in, not the real engine. Social forwards to Social.Active. Until a platform is activated
// (GooglePlayGames' PlayGamesPlatform.Activate), Social.Active is a local platform that signs no one
// in: Authenticate fails, reports fail and nothing is loaded or shown.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void LoadAchievements(Action<IAchievement[]> callback);
		void ShowLeaderboardUI();
		void ShowAchievementsUI();
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
		string userName { get; }
	}

	public interface IAchievement
	{
		string id { get; set; }
		double percentCompleted { get; set; }
		bool completed { get; }
	}

	// The platform in force before any other is activated: no one can sign in.
	internal class LocalPlatform : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return false; } }
		public string userName { get { return ""; } }
		public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
		public void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
		public void LoadAchievements(Action<IAchievement[]> callback) { if (callback != null) callback(new IAchievement[0]); }
		public void ShowLeaderboardUI() { }
		public void ShowAchievementsUI() { }
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		private static ISocialPlatform active = new LocalPlatform();

		/// <summary>The platform all calls go to; setting null brings back the local one.</summary>
		public static ISocialPlatform Active
		{
			get { return active; }
			set { active = value ?? new LocalPlatform(); }
		}

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			Active.LoadAchievements(callback);
		}
	}
}
