/*
 * Signs the player in to Google Play Games and wraps achievements and leaderboards for the rest of
 * the game. Start stores the instance and starts a coroutine that calls Authenticate every five
 * seconds, which does nothing while the device is offline; once a sign-in is started the retries
 * stop. On success it reads the player's name and avatar and caches the ids of completed
 * achievements, and every public method does nothing, or returns false, until Authenticated is
 * true.
 */
using GooglePlayGames;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SocialManager : MonoBehaviour
{
	public static SocialManager Instance
	{
		get;
		private set;
	}

	public bool Authenticated
	{
		get;
		private set;
	}

	private const bool RUN_PLUGIN = true;
	/// <summary>
	/// Ids known to be completed, used to skip reporting them again; filled from the server after
	/// sign-in and by UnlockAchievement.
	/// </summary>
	HashSet<string> achievementsCompleted = new HashSet<string>();
	WWW wwwImage;
	public string NicknamePlayer;
	public Sprite PlayerSprite;

	void Start()
	{
		Instance = this;
		Authenticated = false;
		// Tries to sign in every 5 seconds until the device is online and a sign-in starts.
		StartCoroutine("TryAuthenticate");
	}

	IEnumerator TryAuthenticate()
	{
		while (true)
		{
			Authenticate();
			yield return new WaitForSeconds(5);
		}
	}

	void Authenticate()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) // if internet connected
		{
			// Once signed in, the retry loop is stopped.
			if (Authenticated)
			{
				StopCoroutine("TryAuthenticate");
				return;
			}
			PlayGamesPlatform.DebugLogEnabled = true;
			PlayGamesPlatform.Activate();

			NicknamePlayer = "You";

			// One sign-in at a time: a sign-in that starts ends the retries.
			StopCoroutine("TryAuthenticate");
			Social.localUser.Authenticate((bool success) =>
			{
				Helper.Log("Authenticate success: {0}", success);
				if (success)
				{
					Authenticated = true;
					var url = ((PlayGamesPlatform)Social.Active).GetUserImageUrl();
					NicknamePlayer = ((PlayGamesPlatform) Social.Active).GetUserDisplayName();
					// A name of one character or less falls back to the default.
					if (NicknamePlayer.Length <= 1) NicknamePlayer = "You";


					wwwImage = new WWW(url);
					// The avatar download is polled by a coroutine rather than awaited here.
					StartCoroutine("GetPlayerSpriteFromWWW");

					Social.LoadAchievements((achievements) => 
					{
						foreach (IAchievement achievement in achievements)
						{
							if (achievement.completed)
							{
								achievementsCompleted.Add(achievement.id);
							}
						}
					});
				}
				else
				{
					// Sign-in is not retried after a failure.
					StopCoroutine("TryAuthenticate");
				}
			});
		}
	}

	public void UnlockAchievement(string achievementid, Action<bool> result = null)
	{
		if (!Authenticated)
			return;
		
		// check if achievement is unlocked before
		if (!achievementsCompleted.Contains(achievementid))
		{
			Social.ReportProgress(achievementid, 100.0, (result != null) ? result :
				success =>
			{
				return;
			});
			// The id is recorded at once, without waiting for the report to succeed, so a repeat
			// call is not sent.
			achievementsCompleted.Add(achievementid);
		}
	}

	public void IncrementAchievement(string achievementid, int steps, Action<bool> result = null)
	{
		if (!Authenticated)
			return;

		// check if achievement is unlocked before
		if (!achievementsCompleted.Contains(achievementid))
		{
			// Incremented achievements are not added to the set here, so only the ids loaded at
			// sign-in stop further increments.
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement(achievementid, steps, (result != null) ? result :
				success =>
			{
				return;
			});
		}
	}

	public void AppendLeaderboardEarnedMoney()
	{
		if (!Authenticated)
			return;

		// Earned money is scaled by one million to a whole score: 12.5 becomes 12500000, and any
		// fraction below a millionth is dropped.
		Social.Active.ReportScore(
			(long)(StatsManager.Stats.EarnedMoney * 1000000), 
			"LEADERBOARD_ID_WEAPON_COLLECTORS",
			success =>
			{
				return;
			});
	}

	public void AppendLeaderboardDroppedKnives()
	{
		if (!Authenticated)
			return;

		Social.Active.ReportScore(
			StatsManager.Stats.TotalDroppedKnives,
			"LEADERBOARD_ID_KNIFE_COLLECTORS",
			success =>
			{
				return;
			});
	}

	public void AppendLeaderboardCasesOpened()
	{
		if (!Authenticated)
			return;

		Social.Active.ReportScore(
			StatsManager.Stats.TotalOpenedCases,
			"LEADERBOARD_ID_CASE_OPENER",
			success =>
			{
				return;
			});
	}

	public bool ShowLeaderboardInterface()
	{
		if (!Authenticated)
			return false;
		
		Social.Active.ShowLeaderboardUI();
		return true;
	}

	public bool ShowAchievementsInterface()
	{
		if (!Authenticated)
			return false;

		((PlayGamesPlatform)Social.Active).ShowAchievementsUI();
		return true;
	}
	
	IEnumerator GetPlayerSpriteFromWWW()
	{
		while (true)
		{
			if (wwwImage.isDone)
			{
				// The sprite covers the whole texture, pivots on its centre and uses 100 pixels
				// per unit; the coroutine then stops itself by name.
				PlayerSprite = Sprite.Create(wwwImage.texture, new Rect(0, 0, wwwImage.texture.width, wwwImage.texture.height), new Vector2(0.5f, 0.5f), 100);
				StopCoroutine("GetPlayerSpriteFromWWW");
			}

			yield return new WaitForSeconds(2);
		}
	}
}
