// Stand-in for the Google Play Games plug-in, a sign-in service that is not here: sign-in
// succeeds, and the rest prints what it got.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi { }

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		bool prijavljen;

		public static PlayGamesPlatform Activate()
		{
			PlayGamesPlatform p = new PlayGamesPlatform();
			Social.Active = p;
			return p;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return prijavljen; } }

		/// <summary>
		/// Here sign-in always succeeds and calls back at once with true; the real plug-in asks the
		/// service and can fail.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			prijavljen = true;
			Debug.Log("GooglePlay: signed in");
			callback(true);
		}

		public void SignOut()
		{
			prijavljen = false;
			Debug.Log("GooglePlay: signed out");
		}

		public void ShowLeaderboardUI(string leaderboardId) { Debug.Log("GooglePlay: leaderboard " + leaderboardId); }

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("GooglePlay: achievement " + achievementID + " " + progress);
			callback(prijavljen);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("GooglePlay: score " + score + " " + board);
			callback(prijavljen);
		}
	}
}
