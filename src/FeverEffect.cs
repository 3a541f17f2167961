/*
 * Short-lived fever effect that destroys its own object one second after Start.
 */
using UnityEngine;

public class FeverEffect : MonoBehaviour {
	void Start() {
		Invoke("RemoveMe", 1.0f);
	}
	
	void RemoveMe() {
		Destroy(gameObject);
	}
}
