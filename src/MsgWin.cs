/*
 * Base for popup windows. Awake finds the Sheet and WinFrame children, enabling tweens them in,
 * and CloseWin tweens them out and destroys the object when the sheet fade ends.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


public abstract class MsgWin : MonoBehaviour {
	
	protected GameObject sheet;
	protected GameObject winFrame;

	
	void Awake(){
		sheet = transform.Find("Sheet").gameObject;
		winFrame = transform.Find("WinFrame").gameObject;
		
	}
	
	public abstract void OnClickOK();
	
	protected virtual void CloseWin(){
		Effect_Out();
	}
	
	void OnEnable() {
		Effect_In();

	}
	
	
	void Effect_In(){
		// From() runs each tween toward the current values, so the sheet fades up from transparent
		// and the frame rises from -2000 after a 0.5 s delay.
		sheet.GetComponent<Image>().DOFade(0, 0.4f).From();
		winFrame.transform.DOLocalMoveY(-2000, 0.4f, false).SetEase(Ease.OutBack).SetDelay(0.5f).From();
	}
	
	
	void Effect_Out(){
		sheet.GetComponent<Image>().DOFade(0, 0.4f).OnComplete(RemoveMe);
		winFrame.transform.DOLocalMoveY(-2000, 0.4f, false).SetEase(Ease.OutBack);
	}
	
	
	void RemoveMe(){
		Destroy(gameObject);
	}
	
	
}
