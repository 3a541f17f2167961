using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the round's score; OK goes back to the main menu.
/// </summary>
public class GameOverWin : MsgWin {
	public Text score_txt;
	
	void Start() {
		score_txt.text = GameManager.Instance.StatMgr.score.ToString();
	}
	
	public override void OnClickOK() {
		CloseWin();
		GameManager.Instance.SceneMgr.ChangeScene("MainMenu");
	}
}
