using UnityEngine;

/// <summary>
/// One round: cats come in one after another, a cleaned cat raises the stage, and brushing a cat in
/// danger ends the round. It declares no Awake, so BaseScene's still finds the background.
/// </summary>
public class PlayScene : BaseScene {
	
	Cat cat;
	FeverManager feverMgr;
	
	void Start() {
		cat = transform.Find("Cat").GetComponent<Cat>();
		feverMgr = GetComponent<FeverManager>();
		
		GameManager.Instance.StatMgr.score = 0;
		GameManager.Instance.StatMgr.stage = 0;
		GameManager.Instance.StatMgr.tooth_progress = 0;
		feverMgr.Init();
		
		GameManager.Instance.ObjMgr.ShowMessage("Huds/ReadyMsg");
		if (GameManager.Instance.TutorialMgr.IsFirstPlay("Play")) {
			GameManager.Instance.ObjMgr.ShowMessage("Huds/TutorialMsg");
			GameManager.Instance.TutorialMgr.FirstPlay("Play");
		}
		
		NextCat();
	}
	
	/// <summary>
	/// The cat walks in for 1 s, then its moods start; during fever it comes in already calm.
	/// </summary>
	void NextCat() {
		cat.Move_in(1);
		Invoke("BeginCat", 1);
	}
	
	void BeginCat() {
		if (feverMgr.feverMode) {
			cat.BeginFever();
		} else {
			cat.Begin();
			feverMgr.Begin();
		}
	}
	
	/// <summary>
	/// The clear pose and the move out take 3 s before the next cat.
	/// </summary>
	public void CleanCat() {
		GameManager.Instance.StatMgr.stage++;
		GameManager.Instance.StatMgr.tooth_progress = 0;
		cat.Clear();
		feverMgr.Clear();
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLEANED);
		Invoke("NextCat", 3);
	}
	
	public void GameOver() {
		cat.Attack();
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.HAK);
		GameManager.Instance.ObjMgr.ShowMessage("Claw", cat.gameObject);
		feverMgr.Clear();
		Invoke("ShowGameOver", 1);
	}
	
	void ShowGameOver() {
		StatManager stat = GameManager.Instance.StatMgr;
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.DEAD);
		
		bool isHighScore = stat.score > stat.bestScore;
		if (isHighScore)
			stat.bestScore = stat.score;
		
		GameManager.Instance.leaderboard.SendBoardScore();
		if (!stat.isIapUser)
			GameManager.Instance.AdMgr.ShowAD_Video_Skippable();
		
		GameManager.Instance.ObjMgr.ShowMessage(isHighScore ? PrefebList.GAME_OVER_HIGHSCORE : PrefebList.GAME_OVER);
	}
	
	/// <summary>
	/// FeverManager calls this when the gauge is full.
	/// </summary>
	public void BeginFever() {
		cat.BeginFever();
		ChangeBG("Fever");
		feverMgr.BeginFever();
	}
	
	public void FinishFever() {
		ChangeBG("Basic");
	}
}
