/*
 * Speeds the target up while the effect lasts. Each frame it moves this component's transform
 * straight away from the zombie's own target, and it removes the speed boost on deactivation.
 */
using UnityEngine;

/* 逃跑效果 */ 
public class SkillEffect_RunAway : SkillEffect {

	public float speedScaleCorrection = 0.5f;

	public override void OnActivate(Character source, Character target) {
		base.OnActivate(source, target);
		target.moveSpeedScale += this.speedScaleCorrection;
	}
	
	public override void OnUpdate(Character target) {
		base.OnUpdate(target);
		// The cast requires the target to be a Zombie. The offset points from that zombie's target
		// toward this object.
		Vector3 offset = this.transform.position - ((Zombie)target).target.transform.position;	// hero to zombie
		offset.z = 0;
		target.UpdateFlipping(-offset);
		
		// Zeroing z keeps the motion in the x-y plane, and each frame the object moves
		// ActualMoveSpeed times the frame time.
		this.transform.position += offset.normalized * target.ActualMoveSpeed * Time.deltaTime;
	}

	public override void OnDeactivate(Character source, Character target) {
		base.OnDeactivate(source, target);
		target.moveSpeedScale -= this.speedScaleCorrection;
	}

}
