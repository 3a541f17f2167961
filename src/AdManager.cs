/*
 * Thin MonoBehaviour front for video ads: Awake builds the Ad_UnityAds helper, and both public
 * show methods forward to it.
 */
using UnityEngine;

public class AdManager : MonoBehaviour {
	
	Ad_UnityAds ad_unityAds;
	
	void Awake(){
		Debug.Log("initialize AdManager...");
		ad_unityAds = new Ad_UnityAds(this);
	}
	
	
	public delegate void OnVideoComplete();
	public void ShowAD_Video(OnVideoComplete pDeligate){
		ad_unityAds.ShowAD(pDeligate);
	}
	
	
	public void ShowAD_Video_Skippable(){
		ad_unityAds.ShowAD_Skippable();
	}
	
	
}
