/*
 * Finds and closes the popup window shown under this object. Spawned windows in the prefab
 * container win over scene windows, and among them the last active sibling, drawn on top, counts.
 * HasActiveWin caches both lookups for CloseActiveWin.
 */
using UnityEngine;

public class Messages : MonoBehaviour {

	public GameObject prefebContainer;

	private GameObject activePrefebWin;
	private GameObject activeWin;

    public bool CloseActiveWin () {
		// Refreshes the cached windows first; one call destroys a spawned window or else hides a
		// scene window, never both.
		bool isActiveWindow = this.HasActiveWin();
		if (activePrefebWin != null) 
		{
			Destroy(activePrefebWin);
		} else if (activeWin != null) 
		{
			activeWin.SetActive(false);
		}
		return isActiveWindow;
	}

	public bool HasActiveWin () {
		activePrefebWin = this.GetActivePrefebWin();
		activeWin = this.GetActiveWin();
		if (activePrefebWin != null || activeWin != null) 
		{
			return true;
		}
		return false;
	}
	
	private GameObject GetActiveWin () {
		// Without includeInactive this lists only active objects, starting with this object
		// itself, which the check below skips.
		Transform[] arrTF = gameObject.GetComponentsInChildren<Transform>();
		foreach (var item in arrTF) {
			GameObject go = item.gameObject;
			if (go != this.gameObject && go != this.prefebContainer && go.activeSelf) 
			{
				return go;
			}
		}
		return null;
	}

	public GameObject GetActivePrefebWin() {
		Transform[] arrTF = prefebContainer.GetComponentsInChildren<Transform>();
		Transform lastTF = null;
		// Starts below any sibling index, so the first direct active child found is taken.
		int lastIndex = -999999999;
		foreach (var item in arrTF) {
			// Only direct children count; the container and deeper descendants are also returned
			// by GetComponentsInChildren.
			if (item.parent.gameObject == prefebContainer && item.gameObject.activeSelf) 
			{
				if (item.GetSiblingIndex() > lastIndex) 
				{
					lastTF = item;
					lastIndex = item.GetSiblingIndex();
				}
			}
		}
		if (lastTF == null) 
		{
			return null;
		} else {
			return lastTF.gameObject;
		}
	}
}
