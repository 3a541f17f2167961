/*
 * Language selection window: each language button sets the language manager's code and then resets
 * the language objects, so the reset already sees the new code.
 */
using UnityEngine;


public class LanguagePage : MsgWin {

	public override void OnClickOK() {
		CloseWin();
	}

	public void OnClickKOR() {
		ChangeLang(LangCode.Korean);
	}
	
	public void OnClickENG() {
		ChangeLang(LangCode.English);
	}
	
	private void ChangeLang(LangCode code) {
		GameManager.Instance.LangMgr.SetLang(code);
		GameManager.Instance.LangMgr.ResetLangObj();
	}
}
