/*
 * Exposes the application's version string, read from Application.version on each access.
 */
using UnityEngine;

public class apkVersion : MonoBehaviour {
	public string versionName {
		get { return Application.version; }
	}
}
