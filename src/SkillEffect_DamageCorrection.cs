/*
 * Raises the target's damageScale on activation and lowers it by the same amount on deactivation,
 * so each activate and deactivate pair leaves the value unchanged.
 */
using UnityEngine;

/* 傷害修正 */
public class SkillEffect_DamageCorrection : SkillEffect {

	public float damageScaleCorrection;		// 數值相對於傷害計算的damageScale

	public override void OnActivate(Character source, Character target) {
		base.OnActivate(source, target);
		target.damageScale += this.damageScaleCorrection;
	}

	public override void OnDeactivate(Character source, Character target) {
		base.OnDeactivate(source, target);
		target.damageScale -= this.damageScaleCorrection;
	}

}
