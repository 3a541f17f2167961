/*
 * Button handlers for the credits screen. Each plays the click sound first, then goes home, opens
 * the rating or blog link, shares, or shows the cartoon window through GameManager's managers.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class CreditScene : BaseScene {
	
	
	public void OnClickHome(){	
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		// Hud's Android back-key handler also calls this to leave the credits screen.
		GameManager.Instance.SceneMgr.ChangeScene("MainMenu");
	}
	
	
	public void OnClickRate(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		Util.GoRate();
		
	}
	
	public void OnClickBlog(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		Util.GoBlog();
	}
	
	
	
	public void OnClickSNS(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.Share();
	}
	
	
	
	public void OnClickCartoon(){
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK);
		GameManager.Instance.ObjMgr.ShowMessage("Huds/CartoonWin");
	}
	
	
	
	
}
