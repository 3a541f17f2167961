/*
 * Key-value persistence over ObscuredPrefs. The typed Load methods pass a default through, the
 * Save methods set values, and Save writes play time and then flushes. Play time is the value
 * loaded at construction plus the time since the level loaded.
 */
using UnityEngine;
using CodeStage.AntiCheat.Common;
using CodeStage.AntiCheat.ObscuredTypes;

public class SaveManager{

	float lastPlayTime;
	
    public SaveManager(){
		// Read only once; each later save adds Time.timeSinceLevelLoad to this fixed base, so with
		// 100 s loaded and 30 s into the level, SavePlayTime stores 130.
		lastPlayTime = LoadFloat("playTime", 0);
    }
	
	
	
	public void Save() {
		
		SavePlayTime();
		
		// When StatManager.Save calls this, the playTime it just set is overwritten by this
		// class's own value, because SavePlayTime writes the same key first.
		ObscuredPrefs.Save();
		
	}
	
	
	public float LoadFloat(string key, float defaultValue = 0){
		return ObscuredPrefs.GetFloat(key, defaultValue);
	}
	
	public int LoadInt(string key, int defaultValue = 0){
		return ObscuredPrefs.GetInt(key, defaultValue);
	}
	
	public uint LoadUInt(string key, uint defaultValue = 0){
		return ObscuredPrefs.GetUInt(key, defaultValue);
	}
	
	public bool LoadBool(string key, bool defaultValue = false){
		return ObscuredPrefs.GetBool(key, defaultValue);
	}
	
	public string LoadString(string key, string defaultValue = ""){
		return ObscuredPrefs.GetString(key, defaultValue);
	}
	
	public byte[] LoadByteArray(string key){
		return ObscuredPrefs.GetByteArray(key);
	}
	
	
	public void SaveFloat(string key, float value){
		ObscuredPrefs.SetFloat(key, value);
	}
	public void SaveInt(string key, int value){
		ObscuredPrefs.SetInt(key, value);
	}
	public void SaveUInt(string key, uint value){
		ObscuredPrefs.SetUInt(key, value);
	}
	public void SaveBool(string key, bool value){
		ObscuredPrefs.SetBool(key, value);
	}
	public void SaveString(string key, string value){
		ObscuredPrefs.SetString(key, value);
	}	
	public void SaveByteArray(string key, byte[] value){
		ObscuredPrefs.SetByteArray(key, value);
	}
	
	public void ResetAll(){
		ObscuredPrefs.DeleteAll();
	}
	
	public void ResetKey(string key){
		ObscuredPrefs.DeleteKey(key);
	}
	
	
	
	public void SavePlayTime(){
		ObscuredPrefs.SetFloat("playTime", GetCurrentPlayTime());
	}
	
	private float GetCurrentPlayTime(){
		return lastPlayTime + Time.timeSinceLevelLoad;
	}



}
