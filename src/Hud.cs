/*
 * Polls the Android back key, acts once per press, and routes the press by the active message
 * window. The main menu asks to quit, credits goes home, play is ignored and any other window is
 * closed. Pausing or quitting the app saves stats and ends analytics.
 */
using UnityEngine;

public class Hud : MonoBehaviour {

	bool isTouchingBackButton = false;
	
	
	void Update () {
		if(Application.platform == RuntimePlatform.Android){
			
			if(Input.GetKey(KeyCode.Escape)){
				// The flag latches while Escape is held, so a held key triggers only one call
				// until it is released.
				if(!isTouchingBackButton){
					isTouchingBackButton = true;
					OnTouchBackButton();
				}
			} else {
				isTouchingBackButton = false;
			}
			
		}
		
	}
	
	
	void OnTouchBackButton(){
		
		Messages ms = GameObject.FindWithTag("Messages").GetComponent<Messages>();	
		GameObject curWin = ms.GetActivePrefebWin();
		
		if(curWin == null)
			return;
		
		if(curWin.GetComponent<MainMenuScene>() != null){
			ConfirmQuit();
		} else if(curWin.GetComponent<CreditScene>() != null){
			curWin.GetComponent<CreditScene>().OnClickHome();
		} else if(curWin.GetComponent<PlayScene>() != null){
			
		} else {
			
			ms.CloseActiveWin();
			
		}
	
	}
	
	
	public void ConfirmQuit(){
		GameManager.Instance.ObjMgr.ShowMessage(PrefebList.CONFIRM_QUIT);
	}
	
	
	private void OnApplicationQuit(){
		GameManager.Instance.StatMgr.Save();
		GameManager.Instance.AnalyticsMgr.Quit();
	}
	
	
	private void OnApplicationPause(){
		OnApplicationQuit();
	}
	
	
	
	
}
