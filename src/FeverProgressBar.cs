/*
 * Draws the fever meter through HpBar, supplying the stat manager's current and maximum fever
 * progress.
 */
using UnityEngine;

public class FeverProgressBar : HpBar {
	protected override float hp {
		get { return GameManager.Instance.StatMgr.fever_progress; }
	}
	
	protected override float hp_max {
		get { return GameManager.Instance.StatMgr.fever_progress_max; }
	}
}
