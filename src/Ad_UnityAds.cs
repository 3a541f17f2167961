/*
 * Wraps the Unity Ads API with two placements. The rewarded one passes its result to a handler
 * that can invoke the caller's delegate, and the skippable one is shown without any result
 * handling. The constructor does the only initialization.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ad_UnityAds{
	const string ZONE_ID = "rewardedVideo";
	const string ZONE_ID_SKIPPALBE = "video";
	AdManager adMgr;
	AdManager.OnVideoComplete OnVideoComplete;
	
	public Ad_UnityAds(AdManager pAdMgr){
		adMgr = pAdMgr;
		Advertisement.Initialize(Advertisement.gameId);		//초기화
	}
	
	public void ShowAD(AdManager.OnVideoComplete pDeligate){
		Debug.Log("ShowAD!");
		// The delegate is stored before the readiness check, so an unready placement keeps it
		// without ever calling it.
		OnVideoComplete = pDeligate;
		
		if (Advertisement.IsReady(ZONE_ID)) {
			Debug.Log(ZONE_ID);
			var options = new ShowOptions { resultCallback = HandleShowResult };		//완료 콜백
			Advertisement.Show(ZONE_ID, options);
		}
	}
	
	void HandleShowResult(ShowResult result){							//인앱 영상 광고 완료 콜백
		// Only Finished reaches the stored delegate; Skipped and Failed just log, so no reward
		// follows.
		switch(result){
			case ShowResult.Finished:
				Debug.Log("The ad was successfully shown.");
				OnVideoComplete();
				break;
			case ShowResult.Skipped:
				Debug.Log("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError("The ad failed to be shown.");
				break;
		}
	}
	
	
	internal void ShowAD_Skippable(){
		Debug.Log("ShowAD(Skippable)!");
		if (Advertisement.IsReady(ZONE_ID_SKIPPALBE)) {
			Advertisement.Show(ZONE_ID_SKIPPALBE);
		}
	}
}
