/*
 * Experience bar that reuses HpBar's drawing; its UpdateBar override only calls the base.
 */
using UnityEngine;

public class ExpBar : HpBar {
	protected override void UpdateBar() {
		base.UpdateBar ();
	}
}
