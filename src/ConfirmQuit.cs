/*
 * Quit confirmation window where one button exits the application and OK only closes the window.
 */
using UnityEngine;

public class ConfirmQuit : MsgWin {
	
	public void OnClickQuit() {
		Application.Quit();
	}

	public override void OnClickOK() {
		CloseWin();
	}
}
