/*
 * In-app purchase layer over the UM_InAppPurchaseManager client. The constructor subscribes to the
 * billing-connect event and connects; on success, Init logs the catalog and sets StatManager's
 * isIapUser if ITEM_1 is owned. Purchase stores a single callback and subscribes for one result.
 * On success, GiveReward flags and saves the user before the callback runs.
 */
using System;
using UnityEngine;



public class IAPManager {

	
	public const string ITEM_1 = "item1";			//인앱아이템 id. 콘솔에서 id - consumable여부 매칭표 만들어주면 cs에서는 id값만 전달
	
	private OnEndPurchase callback;

	
	public IAPManager(){
		
		UM_InAppPurchaseManager.Client.OnServiceConnected += OnBillingConnectFinishedAction;
		UM_InAppPurchaseManager.Client.Connect();
		
		Debug.Log("Initializing billing...");
	}
	
	void Init(){
		foreach(UM_InAppProduct product in UM_InAppPurchaseManager.InAppProducts) {
			Debug.Log("Id: " + product.id);
			Debug.Log("IsConsumable: " + product.IsConsumable);
			Debug.Log("Title: " + product.DisplayName);
			Debug.Log("Description: " + product.Description);
			Debug.Log("Price: " + product.LocalizedPrice);
			Debug.Log("IOSId: " + product.IOSId);
			Debug.Log("AndroidId: " + product.AndroidId);
			Debug.Log("WP8Id: " + product.WP8Id);
		}
		
		Debug.Log("Chk IAP USER: " + GameManager.Instance.IAPMgr.IsPurchased(ITEM_1));

		if(GameManager.Instance.IAPMgr.IsPurchased(ITEM_1)){
			GameManager.Instance.StatMgr.isIapUser = true;
		}
		
		
	}
	
	//외부에서 구매한 상품 이름, 가격 가져올떄
	public string GetPruductPrice(int idx){
		// An out-of-range index, negatives included, yields an empty string rather than an
		// exception.
		if(idx >= 0 && idx < UM_InAppPurchaseManager.InAppProducts.Count)
			return UM_InAppPurchaseManager.InAppProducts[idx].LocalizedPrice;
		else
			return string.Empty;
	}
	
	public string GetPruductDesc(int idx){
		if(idx >= 0 && idx < UM_InAppPurchaseManager.InAppProducts.Count)
			return UM_InAppPurchaseManager.InAppProducts[idx].Description;
		else
			return string.Empty;
	}
	
	public string GetPruductTitle(int idx){
		if(idx >= 0 && idx < UM_InAppPurchaseManager.InAppProducts.Count)
			return UM_InAppPurchaseManager.InAppProducts[idx].DisplayName;
		else
			return string.Empty;
	}
	
	
	//구매
	public delegate void OnEndPurchase();
	public void Purchase(string item, OnEndPurchase cb=null){
		
		// Only one callback is held, so a second Purchase before the first finishes overwrites it.
		callback = cb;
		
		// The handler is added per purchase and removed in OnPurchaseFlowFinishedAction, so each
		// finished result detaches it.
		UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
		UM_InAppPurchaseManager.Client.Purchase(item);	 
		
		Debug.Log("Start purchsing " + item + " product");
	}
	
	public bool IsPurchased(string item){
		return UM_InAppPurchaseManager.Client.IsProductPurchased(item);
	}


	//리워드에 사용하지는 않으나, 내부적으로 구매절차를 밟을떄 이 메서드를 호출한다.
	public void Purchase(int buyItemNum){
		// Calls the string overload without a callback.
		Purchase(GetItem(buyItemNum));
	}
	
	private string GetItem(int idx){
		
		string item = string.Empty;
		// Only index 0 maps to ITEM_1; any other index returns an empty string, which is still
		// passed on to Purchase.
		switch(idx){
		case 0:
			item = ITEM_1;		//번호에 따라 아이템 리턴
			break;
		}
		 
		return item;
	}
	
	
	void GiveReward(string item){
		switch(item){
			case ITEM_1:
				GameManager.Instance.StatMgr.isIapUser = true;
				GameManager.Instance.StatMgr.saveMgr.Save();
				break;
			default:
			break;
		}
		
		// This writes isIapUser again and then calls SaveManager.Save, so for ITEM_1 the store is
		// flushed twice.
		GameManager.Instance.StatMgr.Save();
	}
	
	
	
	private void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		
		UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction;
		
		if(result.isSuccess) {
			GiveReward(result.product.id);
			
			if(callback != null){
				callback();
			}
		} else {
			Debug.Log("result.ResponceCode = " + result.ResponceCode);
		}
	}
	
	
	
	
	private void OnBillingConnectFinishedAction(UM_BillingConnectionResult result) {
		// Unsubscribes first, so the handler runs once per connection attempt.
		UM_InAppPurchaseManager.Client.OnServiceConnected -= OnBillingConnectFinishedAction;

		if(result.isSuccess) {
			Debug.Log("Billing Connected");
			Init();
		} else {
			Debug.Log("Failed to billing connect");
		}
	}
	
	
}
