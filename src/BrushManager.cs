using UnityEngine;

/// <summary>
/// The brush button of the Play scene. A full tooth bar cleans the cat; a cat in danger ends the round.
/// </summary>
public class BrushManager : MonoBehaviour {
	
	Cat cat;
	PlayScene playScene;
	FeverManager feverMgr;
	
	void Awake() {
		cat = transform.Find("Cat").GetComponent<Cat>();
		playScene = GetComponent<PlayScene>();
		feverMgr = GetComponent<FeverManager>();
	}
	
	public void OnClickBrush() {
		if (!Cat.canBrush)
			return;
		
		if (cat.IsDanger()) {
			playScene.GameOver();
			return;
		}
		
		GameManager.Instance.SoundMgr.PlayEffect(EffectInfo.BRUSHING);
		GameManager.Instance.StatMgr.tooth_progress++;
		GameManager.Instance.StatMgr.score++;
		feverMgr.AddFever();
		
		if (GameManager.Instance.StatMgr.tooth_progress >= GameManager.Instance.StatMgr.tooth_progress_max)
			playScene.CleanCat();
	}
}
