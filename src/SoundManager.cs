/*
 * Plays UI sounds, looping background music and effects on three AudioSources, indexing clips by
 * the ints in SoundInfo, MusicInfo and EffectInfo. Start loads the two off flags from SaveManager
 * and applies them as volumes, and SaveSoundState writes them back and flushes. Each volume is
 * either full or zero.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioSource soundAudio;
	public AudioSource musicAudio;
	public AudioSource effectAudio;
	public AudioClip[] sound;
	public AudioClip[] music;			//배경음악.
	public AudioClip[] effect;			//영향음. 

	static float __VOLUME_SOUND_INIT = 1f;			//default setting
	static float __VOLUME_MUSIC_INIT = 1f;			//default setting
	private float soundVolume{
		get{ return isSoundOff ? 0 : __VOLUME_SOUND_INIT; }
	}
	private float musicVolume{
		get{ return isMusicOff ? 0 : __VOLUME_MUSIC_INIT; }
	}
	
	public bool isSoundOff = false;
	public bool isMusicOff = false;
	const string SOUND_OFF = "opt_soundOff";
	const string MUSIC_OFF = "opt_musicOff";
	
	
	void Start(){
		UpdateSoundSetting();
	}

	
	void UpdateSoundSetting(){
		isSoundOff = GameManager.Instance.StatMgr.GetSaveMgr().LoadBool(SOUND_OFF, false);
		isMusicOff = GameManager.Instance.StatMgr.GetSaveMgr().LoadBool(MUSIC_OFF, false);
		
		UpdateSoundState();
	}
	
	public void UpdateSoundState(){
		if(isSoundOff){
			SoundOff();
		}else{
			SoundOn();
		}
		
		if(isMusicOff){
			MusicOff();
		}else{
			MusicOn();
		}
	}
	
	public void SaveSoundState(){
		GameManager.Instance.StatMgr.GetSaveMgr().SaveBool(SOUND_OFF, isSoundOff);
		GameManager.Instance.StatMgr.GetSaveMgr().SaveBool(MUSIC_OFF, isMusicOff);
		GameManager.Instance.StatMgr.GetSaveMgr().Save();
	}
	
	
	
	public void SoundPlay(int num, float durationRate = 1f){	
		// num indexes sound directly, so it must lie within the array's length.
		soundAudio.clip = sound[num];
		soundAudio.Play();
		
		// A rate below 1 cuts the clip early: a 2 s clip at rate 0.25 stops after 0.5 s. A rate of
		// 1 or more plays the clip in full.
		if(durationRate < 1f){
			float stopTime = soundAudio.clip.length * durationRate;
			Invoke("SoundStop", stopTime);
		}
	}
	
	void SoundStop(){
		soundAudio.Stop();
	}
	
	
	
	
	public void PlayBasicBGM(){
		PlayBGM(MusicInfo.BASIC);
	}
	
	
	public void PlayBGM(int num){
		musicAudio.clip = music[num];
		musicAudio.loop = true;
		// Volume is set again on each play so that a new track respects the music-off flag.
		musicAudio.volume = musicVolume;
		musicAudio.Play();
	}
	
	public void PlayEffect(int num){
		effectAudio.clip = effect[num];
		effectAudio.Play();
	}
	
	
	
	public void SoundOn(){
		// Effects share the sound flag; there is no separate toggle for effects.
		effectAudio.volume = soundAudio.volume = soundVolume;
	}
	
	public void SoundOff(){
		effectAudio.volume = soundAudio.volume = 0;
	}
	
	
	public void MusicOn(){
		musicAudio.volume = musicVolume;
	}
	
	public void MusicOff(){
		musicAudio.volume = 0;
	}
	
	public void SoundOff_snd(){
		soundAudio.volume = 0;
	}
	public void SoundOff_eff(){
		effectAudio.volume = 0;
	}
	
	

	
}
