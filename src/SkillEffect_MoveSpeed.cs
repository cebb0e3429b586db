/*
 * Adds speedScaleCorrection to moveSpeedScale only when the target's scale is exactly 1. On
 * deactivation it subtracts the amount that was actually added.
 */
using UnityEngine;

/* 移動速度修正 */
public class SkillEffect_MoveSpeed : SkillEffect {

	public float speedScaleCorrection = 0.5f;	// 速度修正值
	private float realSpeedScaleCorrection;

	public override void OnActivate(Character source, Character target) {
			base.OnActivate(source, target);
			realSpeedScaleCorrection = speedScaleCorrection;

			if( target.moveSpeedScale != 1 )
			{
				// At a scale of 1 with a correction of 0.5, the scale becomes 1.5. A second
				// instance then adds 0, and each deactivation removes only its own share.
				realSpeedScaleCorrection = 0;
			}

			target.moveSpeedScale += realSpeedScaleCorrection;

	}

	public override void OnDeactivate(Character source, Character target) {
		base.OnDeactivate(source, target);
		target.moveSpeedScale -= realSpeedScaleCorrection;
	}

}
