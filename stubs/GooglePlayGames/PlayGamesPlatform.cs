// Stand-in for the Google Play Games sign-in service: Authenticate succeeds as a local player
// and, as the service does, answers later (on the next frame); ReportScore keeps each
// leaderboard's best score, ReportProgress keeps each achievement, ShowLeaderboardUI prints that
// leaderboard, SignOut signs out. Every call is printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static PlayGamesPlatform Instance = new PlayGamesPlatform();
		public static bool DebugLogEnabled;
		public Dictionary<string, long> Rezultati = new Dictionary<string, long>();
		public Dictionary<string, double> Dostignuca = new Dictionary<string, double>();
		bool prijavljen;

		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) { }
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return prijavljen; } }
		public void Authenticate(Action<bool> callback)
		{
			Engine.SledeciFrejm(() =>
			{
				prijavljen = true;
				Debug.Pisi("Play Games: signed in as the local player");
				callback(true);
			});
		}
		public void SignOut()
		{
			prijavljen = false;
			Debug.Pisi("Play Games: signed out");
		}
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Rezultati[board] = Math.Max(score, Rezultati.TryGetValue(board, out long s) ? s : long.MinValue);
			Debug.Pisi("Play Games: score " + score + " to " + board + " (best " + Rezultati[board] + ")");
			callback(prijavljen);
		}
		public void ReportProgress(string id, double progress, Action<bool> callback)
		{
			Dostignuca[id] = progress;
			Debug.Pisi("Play Games: achievement " + id + " at " + progress + "%");
			callback(prijavljen);
		}
		public void ShowLeaderboardUI(string board)
		{
			Debug.Pisi("Play Games: leaderboard " + board + (Rezultati.TryGetValue(board, out long s) ? ", best " + s : ", no score"));
		}
	}
}
