/*
 * Options window: the sound button plays a click, opens the sound options, then closes this
 * window; how-to-play closes first, then opens the tutorial; OK only closes.
 */
using UnityEngine;

public class OptionWin : MsgWin {
	public void OnClickSound() {
		
		GameManager.Instance.SoundMgr.SoundPlay(SoundInfo.CLICK, 1f);
		GameManager.Instance.ObjMgr.ShowMessage("Huds/SoundOptionWin");
		
		CloseWin();
	}

	public override void OnClickOK() {
		CloseWin();
	}
	
	public void OnClickHowtoplay() {
		CloseWin();
		GameManager.Instance.ObjMgr.ShowMessage("Huds/TutorialMsg");
	}

	public void OnClickMoreGames() {
		Util.MoreGames ();
	}
}
