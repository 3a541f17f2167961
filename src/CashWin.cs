/*
 * OK buys product index 0 through the IAP manager, then closes.
 */
using UnityEngine;

public class CashWin : MsgWin {
	public override void OnClickOK() {
		GameManager.Instance.IAPMgr.Purchase(0);
		CloseWin();
	}
}
