/*
 * Places a pooled ice effect object at the target and, at intervals, freezes the target if it
 * stands within a box around that object. OnActivate borrows and positions the object and records
 * it for the target. OnUpdate plays the sounds and applies the freeze. OnDeactivate unparents the
 * object and returns it to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillEffect_Frozen : SkillEffect {

	private float TempDelay;
	public float DelayTime;
	public float freezingTime; 
	private GameObjectPool _targetEffectPool;
	GameObject targetEffect;
	public AudioClip targetEffectSound;
	public AudioClip FreezeSound;

	public Range rangeX;
	public Range rangeY;

	/// <summary>
	/// Maps each target to its borrowed object so OnDeactivate returns the right one. targetEffect
	/// holds only the object placed most recently, and IsInRange measures against that object.
	/// </summary>
	Dictionary<Character, GameObject> _targetEffects = new Dictionary<Character, GameObject>();
	
	void Awake() {
		if (this.targetEffectPrefab != null) {
			this._targetEffectPool = new GameObjectPool(this.targetEffectPrefab);
		}
	}

	public override void OnActivate(Character source, Character target) {

		TempDelay = 0;

		if (this.targetEffectPrefab != null) {
			this.targetEffect = this._targetEffectPool.Borrow();
			this.targetEffect.transform.position = target.transform.position;
	
			BattleScene.Instance.enemiesRoot.AttachChild(this.targetEffect.transform, true);

			// 火冰反應
			this.targetEffect.GetComponentInChildren<Animator>().SetBool("FireBoom", false);
			// Clearing FireBoom before setting IceBoom leaves only the ice flag raised on a reused
			// pooled object.
			this.targetEffect.GetComponentInChildren<Animator>().SetBool("IceBoom", true);



			this._targetEffects[target] = this.targetEffect;
		}

	}

	public override void OnDeactivate(Character source, Character target) {
		if (this.targetEffectPrefab != null && this._targetEffects.ContainsKey(target)) {
			GameObject targetEffectInstance = this._targetEffects[target];
			targetEffectInstance.transform.parent = null;
			this._targetEffectPool.Return(targetEffectInstance);
			this._targetEffects.Remove(target);
		}
	}
	


	// 判斷是否在範圍裡面
	public bool IsInRange(Character target) {
		// Without a placed effect there is nothing to be in range of.
		if (target == null || this.targetEffect == null)
			return false;
		// The offset runs from the target to the effect object, and x and y are checked against
		// separate ranges, so the area is a box rather than a circle.
		Vector3 offset = this.targetEffect.transform.position - target.transform.position;
		return this.rangeX.Contains(offset.x) && this.rangeY.Contains(offset.y);
	}

	public override void OnUpdate(Character target) {
		// TempDelay grows after this check. With DelayTime 0.5, a freeze attempt happens roughly
		// every half second, and the effect sound plays each time whether or not the target is in
		// range.
		if (TempDelay > DelayTime) {
			TempDelay = 0;
			if (targetEffectSound != null) {
				BattleScene.Instance.PlaySound(targetEffectSound);
			}
			if (this.IsInRange(target)) {
				target.Freeze(this.freezingTime);
				if (FreezeSound != null) {
					BattleScene.Instance.PlaySound(FreezeSound);
				}
			}
		}
		TempDelay += Time.deltaTime;
	}

}
