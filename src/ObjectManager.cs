/*
 * Spawns prefabs from Resources under Prefebs and parents them to the Messages container, found by
 * tag on each access, or to a given target.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour {
	
	private Messages messages {
		get {
            return GameObject.FindWithTag("Messages").GetComponent<Messages>();
        }
	}
    
	// Use this for initialization
	void Start () {
		Debug.Log("initialize ObjectManager...");
	}
	
	public GameObject ShowMessage (string code) {
		GameObject go = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
		// Passing false keeps the prefab's local layout rather than its world position.
		go.transform.SetParent(messages.prefebContainer.transform, false);
		return go;
	}

	public GameObject ShowMessage (string code, GameObject target) {
		if (!target.activeSelf)
			target.SetActive(true);
		GameObject go = (GameObject)Instantiate(Resources.Load("Prefebs/" + code));
		go.transform.SetParent(target.transform, false);
		return go;
	}
}
