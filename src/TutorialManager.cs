/*
 * Keeps per-key first-play flags in saved data: loading passes true as default until FirstPlay
 * stores false.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {

	public TutorialManager () {
	}
	
	public void FirstPlay (string key) {
		GameManager.Instance.StatMgr.GetSaveMgr().SaveBool(key, false);
	}
	
	public bool IsFirstPlay (string key) {
		return GameManager.Instance.StatMgr.GetSaveMgr().LoadBool(key, true);
	}
}
