/*
 * Handles the achievements button: when the game-service manager reports a connection it sends
 * achievement progress and opens the achievements view, otherwise it logs in first with
 * ShowAchievement as the callback, so the same two steps run once login completes.
 */
using UnityEngine;
using System.Xml.Serialization;

public class Achievements : MonoBehaviour {

	/// <summary>
	/// Each category turns a zero-based index into a numbered ID inside its own block of five, for
	/// example GetID_STAR(2) gives the suffix 8, and the offsets 1, 6, 11, 16 and 21 keep indexes 0
	/// to 4 of the categories apart.
	/// </summary>
	string GetID_DIST(int idx) { return "new achievment" + (1+idx); }
	string GetID_STAR(int idx) { return "new achievment" + (6+idx); }
	string GetID_BALLS(int idx) { return "new achievment" + (11+idx); }
	string GetID_BGS(int idx) { return "new achievment" + (16+idx); }
	string GetID_Mana(int idx) { return "new achievment" + (21+idx); }

	/// <summary>
	/// Each category holds five ascending thresholds, the same count as each ID block.
	/// </summary>
	static long[] DIST = { 100, 300, 500, 1000, 2000 };
	static long[] STAR = { 100, 500, 1000, 5000, 10000 };
	static long[] BALLS = { 5, 15, 30, 60, 90 };
	static long[] BGS = { 5, 10, 15, 20, 25 };
	static long[] MANA = { 10, 50, 100, 300, 500 };

	public void OnButtonClick() {
		Debug.Log ("Show GP_Achievment");
		if (GameManager.Instance.gpMgr.isConnected) { 
			ShowAchievement();
		} else {
			GameManager.Instance.gpMgr.Login(ShowAchievement);
		}
	}
		
		private void ShowAchievement() {
		SendAchievementScore();
		GameManager.Instance.gpMgr.ShowAchievement ();
	}

	public void SendAchievementScore() {
		Debug.Log ("SendAchievementScore()");
	}
}
