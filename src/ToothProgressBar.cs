/*
 * Draws the tooth meter through HpBar, using the stat manager's current and maximum tooth
 * progress.
 */
using UnityEngine;

public class ToothProgressBar : HpBar {	
	protected override float hp {
		get { return GameManager.Instance.StatMgr.tooth_progress; }
	}
	
	protected override float hp_max {
		get { return GameManager.Instance.StatMgr.tooth_progress_max; }
	}
}
