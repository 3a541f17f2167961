/*
 * Base for scene roots: it caches the Image on the same object so ChangeBG can swap its sprite for
 * one loaded from Resources/Backgrounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseScene : MonoBehaviour {

	Image bg;
	
	void Awake(){
		bg = GetComponent<Image>();
	}
	
	public void RemoveMe(){
		Destroy(gameObject);
	}
	
	public void ChangeBG(string bgName){
		bg.sprite = Resources.Load<Sprite>("Backgrounds/" + bgName);
	}
	
}
