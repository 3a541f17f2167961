// Stand-in for the sign-in and scores service (UM_GameServiceManager) and its MonoBehaviour singleton
// (SA.Common.Pattern): answers on a later frame and keeps the player's best score per board in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = new GameObject(typeof(T).Name) { hidden = true }.AddComponent<T>();
				return instance;
			}
		}
	}
}

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public enum UM_TimeSpan { ALL_TIME }

public enum UM_CollectionType { GLOBAL }

public class UM_Player
{
	public string Name = "Player";
}

public class UM_Score
{
	/// <summary>
	/// Every stored score reports rank 1.
	/// </summary>
	public int Rank = 1;
	public UM_Player Player = new UM_Player();
	public long LongScore;
}

public class UM_Leaderboard
{
	internal UM_Score best;
	public List<UM_Score> GetScoresList(UM_TimeSpan span, UM_CollectionType collection) => best == null ? new List<UM_Score>() : new List<UM_Score> { best };
	public UM_Score GetCurrentPlayerScore(UM_TimeSpan span, UM_CollectionType collection) => best;
}

public class UM_ErrorInfo
{
	public int Code;
	public string Description;
}

public class UM_LeaderboardResult
{
	public UM_Leaderboard Leaderboard;
	public UM_ErrorInfo Error;
	public bool IsSucceeded => Error == null;
}

public class UM_GameServiceManager : SA.Common.Pattern.Singleton<UM_GameServiceManager>
{
	public static event Action OnPlayerConnected;
	public static event Action OnPlayerDisconnected;
	public static event Action<UM_LeaderboardResult> ActionScoreSubmitted;
	public static event Action<UM_LeaderboardResult> ActionScoresListLoaded;
	readonly Dictionary<string, UM_Leaderboard> boards = new Dictionary<string, UM_Leaderboard>();

	public UM_ConnectionState ConnectionSate { get; private set; }

	UM_Leaderboard Board(string id) => boards.TryGetValue(id, out UM_Leaderboard b) ? b : boards[id] = new UM_Leaderboard();

	public void Connect() => Player.Later(() =>
	{
		ConnectionSate = UM_ConnectionState.CONNECTED;
		OnPlayerConnected?.Invoke();
	});

	public void Disconnect()
	{
		ConnectionSate = UM_ConnectionState.DISCONNECTED;
		OnPlayerDisconnected?.Invoke();
	}

	// Keeps the better score; fails while no player is signed in.
	public void SubmitScore(string leaderboardId, long score)
	{
		var result = new UM_LeaderboardResult();
		if (ConnectionSate != UM_ConnectionState.CONNECTED)
			result.Error = new UM_ErrorInfo { Code = 4, Description = "Player is not signed in" };
		else
		{
			result.Leaderboard = Board(leaderboardId);
			if (result.Leaderboard.best == null || result.Leaderboard.best.LongScore < score)
				result.Leaderboard.best = new UM_Score { LongScore = score };
		}
		// The result event fires during the call, whereas the real service answers asynchronously.
		ActionScoreSubmitted?.Invoke(result);
	}

	/// <summary>
	/// maxResults, span and collection are ignored; the list holds at most the one stored best
	/// score, and no error is given even when signed out.
	/// </summary>
	public void LoadPlayerCenteredScores(string leaderboardId, int maxResults, UM_TimeSpan span, UM_CollectionType collection) =>
		ActionScoresListLoaded?.Invoke(new UM_LeaderboardResult { Leaderboard = Board(leaderboardId) });

	public void ShowLeaderBoardsUI()
	{
		Debug.Log("[Leaderboards]");
		foreach (KeyValuePair<string, UM_Leaderboard> b in boards) Debug.Log($"{b.Key}: {b.Value.best?.LongScore}");
	}

	public void ShowAchievementsUI() => Debug.Log("[Achievements]");
}
