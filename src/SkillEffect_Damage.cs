/*
 * Deals damage once on activation and again on each tick, using an amount fixed when the effect
 * activates.
 */
using UnityEngine;

public class SkillEffect_Damage : SkillEffect {

	public float damageScale;	// 單次攻擊力 = 來源的攻擊力 * damageScale
	
	private int damage;	// 實際計算的單次攻擊力

	public override void OnActivate(Character source, Character target) {

		// A zombie source deals damageScale times its damage, truncated, so 1.5 × 7 = 10.5 becomes
		// 10. Any other source deals 10.
		if (source is Zombie)		{ damage = (int)(damageScale * ((Zombie)source).damage); } 
		else damage = 10;

		base.OnActivate(source, target);
		target.TakeDamage(damage, 0);
	}

	public override void OnTick(Character target) {
		base.OnTick(target);
		target.TakeDamage(damage, 0);
	}
}
