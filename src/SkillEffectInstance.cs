/*
 * Runs one timed skill effect from a source character to a target. Activate records both
 * characters, raises the optional animator flags and calls the effect's OnActivate. Update then
 * calls OnUpdate every frame and OnTick every tickInterval seconds until duration has passed. At
 * that point Deactivate lowers the flags and calls OnDeactivate, and the object is destroyed.
 */
using UnityEngine;

public class SkillEffectInstance : MonoBehaviour {

	public enum TargetType {
		Hero,
		Self,
		Both,
		Zombie,
		Area,
	}

	/// <summary>
	/// Deactivate clears _target, so this turns false and Update stops doing work.
	/// </summary>
	public bool Activated { get { return this._target != null; } }

	public SkillEffect effect;
	public string sourceAnimationParameter;
	public string targetAnimationParameter;
	public float duration;
	public float tickInterval;
	public TargetType targetType;

	private Character _source;
	private Character _target;
	private float _timer;
	private float _tickTimer;

	void Start() {
		if (this.effect == null) {
			this.effect = GetComponent<SkillEffect>();
		}
	}

	public void Activate(Character source, Character target) {
		this._source = source;
		this._target = target;
		if (!string.IsNullOrEmpty(this.sourceAnimationParameter)) {
			this._source.animator.SetBool(this.sourceAnimationParameter, true);
		}
		if (!string.IsNullOrEmpty(this.targetAnimationParameter)) {
			this._target.animator.SetBool(this.targetAnimationParameter, true);
		}
		this.effect.OnActivate(source, this._target);
	}

	public void Deactivate() {
		if (!string.IsNullOrEmpty(this.sourceAnimationParameter)) {
			this._source.animator.SetBool(this.sourceAnimationParameter, false);
		}
		if (!string.IsNullOrEmpty(this.targetAnimationParameter)) {
			this._target.animator.SetBool(this.targetAnimationParameter, false);
		}
		this.effect.OnDeactivate(this._source, this._target);
		this._target = null;
	}

	void Update() {
		if (!this.Activated) return;
		this._timer += Time.deltaTime;
		if (this._timer >= this.duration) {
			this.Deactivate();
			Destroy(this.gameObject);
			// Returning here skips the tick check on the final frame. With duration 3 and
			// tickInterval 1, OnTick usually runs near 1 and 2 seconds but not at 3.
			return;
		} else {
			this.effect.OnUpdate(this._target);
		}

		if (this.tickInterval > 0) {
			this._tickTimer += Time.deltaTime;
			if (this._tickTimer >= this.tickInterval) {
				// Resetting to zero drops any overshoot, so ticks land slightly after exact
				// multiples of the interval.
				this._tickTimer = 0;
				this.effect.OnTick(this._target);
			}
		}
	}

}
