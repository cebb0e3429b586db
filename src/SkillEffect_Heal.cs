/*
 * Heals the target by lifeScale on activation and on each tick, skipping any call where life is
 * already at lifeMax.
 */
using UnityEngine;

public class SkillEffect_Heal : SkillEffect {

	public float lifeScale;

	public override void OnActivate(Character source, Character target) {
		if (target.life < target.lifeMax) {
			base.OnActivate(source, target);
			target.HealByScale(this.lifeScale, 20);
		}
	}

	public override void OnTick(Character target) {
		base.OnTick(target);
		if (target.life < target.lifeMax) {
			target.HealByScale(this.lifeScale, 20);
		}
	}

}
