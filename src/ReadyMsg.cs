/*
 * Ready message that removes its own object one second after Start.
 */
using UnityEngine;

public class ReadyMsg : MonoBehaviour {

	void Start () {
		Invoke("RemoveMe", 1.0f);
	}
	
	void RemoveMe() {
		Destroy(gameObject);
	}
}
