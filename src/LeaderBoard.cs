/*
 * Links a leaderboard button to the game services: a click logs in if needed, then submits the
 * stat manager's score and opens the leaderboard view. The results of submitting and of loading
 * scores arrive through static UM_GameServiceManager events, which this component listens to for
 * its lifetime and only writes to the debug log. GetScores starts a load whose result reaches
 * HandleActionScoresListLoaded.
 */
using UnityEngine;
using System.Collections.Generic;
using SA.Common.Pattern;

public class LeaderBoard : MonoBehaviour {

	/// <summary>
	/// Both SubmitScore and LoadPlayerCenteredScores use this ID, so they address one board.
	/// </summary>
	string leaderboard1 = "new leaderboard1";

	/// <summary>
	/// Subscribes to static events; every instance adds its own handlers and removes them in OnDestroy.
	/// </summary>
	void Awake()
	{
		UM_GameServiceManager.ActionScoreSubmitted += HandleActionScoreSubmitted;
		UM_GameServiceManager.ActionScoresListLoaded += HandleActionScoresListLoaded;
	}

	void OnDestroy()
	{
		UM_GameServiceManager.ActionScoreSubmitted -= HandleActionScoreSubmitted;
		UM_GameServiceManager.ActionScoresListLoaded -= HandleActionScoresListLoaded;
	}

	public void OnButtonClick() {
		Debug.Log ("Click ShowLeaderBoards");
		// When there is no connection, ShowLeaderBoard becomes the login callback, so submitting
		// and showing happen after login.
		if (GameManager.Instance.gpMgr.isConnected) { 
			ShowLeaderBoard();
		} else {
			GameManager.Instance.gpMgr.Login(ShowLeaderBoard);
		}
	}

	public void GetScores()
	{
		// Requests 20 all-time global scores centred on the player; the answer arrives later
		// through ActionScoresListLoaded rather than as a return value.
		Singleton<UM_GameServiceManager>.Instance.LoadPlayerCenteredScores(leaderboard1, 
		                                                                   20,
		                                                                   UM_TimeSpan.ALL_TIME,
		                                                                   UM_CollectionType.GLOBAL);
	}

	private void ShowLeaderBoard() {
		SendBoardScore();
        GameManager.Instance.gpMgr.ShowLeaderBoard ();
	}

	private void HandleActionScoresListLoaded (UM_LeaderboardResult res)
	{
		// On failure only the error code and description are logged, and nothing is retried.
		if(res.IsSucceeded) {
			List<UM_Score> scores = res.Leaderboard.GetScoresList(UM_TimeSpan.ALL_TIME, UM_CollectionType.GLOBAL);
			
			Debug.Log("Score loaded, res.Leaderboard.GetScoresList().Count : " + scores.Count);
			// Logs each entry as its index, rank, player name and score.
			for(int i = 0; i < scores.Count; i++)
			{
				Debug.Log(i + " : " + scores[i].Rank + " "  + scores[i].Player.Name + " " + scores[i].LongScore);
			}
		} else {
			Debug.Log("Score load failed: " + res.Error.Code + " / " + res.Error.Description);
		}
	}
	
	private void HandleActionScoreSubmitted (UM_LeaderboardResult res)
	{
		if(res.IsSucceeded) {
			// After a successful submit, reads back the player's all-time global score, which is
			// what gets logged as the high score.
			UM_Score score = res.Leaderboard.GetCurrentPlayerScore(UM_TimeSpan.ALL_TIME, UM_CollectionType.GLOBAL);
			Debug.Log("Score submitted, new player high score: " + score.LongScore);
		} else {
			Debug.Log("Score submission failed: " + res.Error.Code + " / " + res.Error.Description);
		}
	}

	public void SendBoardScore() {
		// IsHackUser always returns false, so every call goes on to submit.
		if(IsHackUser())
			return;
		
		// The stat manager's score is submitted as a long to leaderboard1.
		long score = GameManager.Instance.StatMgr.score;
		Singleton<UM_GameServiceManager>.Instance.SubmitScore (leaderboard1, score);
	}

    bool IsHackUser() {
        return false;
    }
}
