/*
 * Main menu controller: it starts the basic music, polls purchase status, and handles buttons by
 * playing the click sound, then changing scene or opening a Huds window.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;


public class MainMenuScene : BaseScene {
	
	[SerializeField]
	GameObject cash_before;
	[SerializeField]
	GameObject cash_after;
	
	
	void Start() {
		GameManager.Instance.SoundMgr.PlayBGM(MusicInfo.BASIC);
		
		StartCoroutine(ChkCashOK());
	}
	
	
	/// <summary>
	/// Loops until the coroutine is stopped, checking every 0.5 s. Once isIapUser is true it hides
	/// cash_before and shows cash_after, and it never swaps them back if the flag clears.
	/// </summary>
	IEnumerator ChkCashOK(){
		while(true){
			if(GameManager.Instance.StatMgr.isIapUser){
				cash_before.SetActive(false);
				cash_after.SetActive(true);
			}
			
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	
	
	
	public void OnClickPlay(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.SceneMgr.ChangeScene("Play");
	}
	
	public void OnClickRanking(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		// Ranking delegates to the LeaderBoard component found on GameManager's object or a
		// parent.
		GameManager.Instance.leaderboard.OnButtonClick();
	}
	
	
	public void OnClickCredit(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.SceneMgr.ChangeScene("Credit");
	}
	
	public void OnClickCash(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.ObjMgr.ShowMessage("Huds/CashWin");
	}
	
	public void OnClickCash_OK(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.ObjMgr.ShowMessage("Huds/PurchaseOKWin");
	}
	
	public void OnClickSetting(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.ObjMgr.ShowMessage("Huds/OptionWin");
	}
	
	
	
	
}
