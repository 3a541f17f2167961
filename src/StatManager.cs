/*
 * Holds gold, cash, play time, the purchase flag and play-scene counters. The constructor creates
 * a SaveManager and loads the persisted fields, and Save writes them back through it before
 * flushing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StatManager {
	
	public  float gold;
	public  uint cash;
	public float playTime;
	
	//Play scene에서 사용하는 변수
	
	public int _tooth_progress_max = 100;
	
	public int tooth_progress_max{
		// The goal grows by 3 per stage: stage 4 gives 100 + 12 = 112.
		get{ return _tooth_progress_max + stage * 3; }
	}
	
	public int tooth_progress;	//stage타이머
	public int stage;
	
	public int score;
	public int bestScore;
	
	
	public int fever_progress_max = 600;
	public int fever_progress;
	
	
	public SaveManager saveMgr;
    
	public IDictionary<string,string> answers;
	
	
	public StatManager() {
		
		Debug.Log("initialize StatManager...");
		saveMgr = new SaveManager();
		Load();
		Debug.Log("Loading stats Complete");
		
		answers = new Dictionary<string,string>();
		
	}
	
	public SaveManager GetSaveMgr(){
		return saveMgr;
	}
	
	
	public void Save() {
		saveMgr.SaveFloat("gold", gold);
		saveMgr.SaveUInt("cash", cash);
		saveMgr.SaveFloat("playTime", GetCurrentPlayTime());	
		saveMgr.SaveBool("isIapUser", isIapUser);
		saveMgr.Save();
	}
	
	public void Load() {
		gold = saveMgr.LoadFloat("gold", 0);
		// New players start with Config.INIT_CASH when no cash key exists.
		cash = saveMgr.LoadUInt("cash", Config.INIT_CASH);
		playTime = saveMgr.LoadFloat("playTime", 0);
		isIapUser = saveMgr.LoadBool("isIapUser", false);
	}
	
	public void ResetAll() {
		saveMgr.ResetAll();
	}
	
	public void AddCoin(uint coinValue) {
		// Adds to GameManager.Instance.StatMgr rather than to this instance.
		GameManager.Instance.StatMgr.gold += coinValue;
	}

	internal bool isIapUser;
	

	float GetCurrentPlayTime(){
		return playTime + Time.timeSinceLevelLoad;
	}



	
}
