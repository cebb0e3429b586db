/*
 * Skill castable only when the base checks pass and no other non-dying Zombie among the scene's
 * enemies passes IsInRange against this zombie's target.
 */
using UnityEngine;
using System;

public class ZombieSkill_RunAway : ZombieSkill
{
	public override bool CanCast ()
	{
		if (base.CanCast ()) {
			Character[] enemies = BattleScene.Instance.GetEnemies ();
			// With no enemies at all, the loop ends and the skill may cast.
			foreach (var enemy in enemies) {
				if (enemy.Dying)
					continue;
				if (!(enemy is Zombie))
					continue;
				// Matching by object skips this zombie itself, not its namesakes.
				if (enemy.gameObject == this.gameObject)
					continue;
				if (this.IsInRange (zombie.target, enemy))
					return false;
			}
			return true;
		}
		return false;
	}
}
