/*
 * Zombie boss that faces its target and retreats straight away from it each frame, but only while
 * casting the skill with id skill1.
 */
using UnityEngine;
using System;

public class ZombieNurseBoss : Zombie
{
	protected override void UpdateBehaviour ()
	{
		base.UpdateBehaviour ();
		if (target != null && castingSkill != null && castingSkill.id.Equals ("skill1")) {
			Vector3 direction = transform.position - target.transform.position;
			// Zeroing z keeps the retreat in the XY plane.
			direction.z = 0;
			UpdateFlipping (-direction);
			// If the boss and target share a position, the normalized vector is zero and it stays
			// put.
			transform.position += (direction).normalized * ActualMoveSpeed * Time.deltaTime;
		}
	}
}
