/*
 * Skill whose effect, after the base effects, shakes the battle screen with the configured
 * amplitude and duration.
 */
using UnityEngine;

public class ZombieSkill_Shake : ZombieSkill
{
	public float shakeAmplitude = 0.1f;
	public float shakeDuration = 1;
	
	public override void TakeEffects ()
	{
		base.TakeEffects ();
		BattleScene.Instance.ShakeScreen (shakeAmplitude, shakeDuration);
	}
}
