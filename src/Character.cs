using UnityEngine;

/// <summary>
/// A living scene object: life, damage and healing, speed, freezing and facing.
/// </summary>
public class Character : SceneObject
{
	public Animator animator;
	public float life;
	public float lifeMax = 100;
	public float moveSpeed = 1;
	public float damageScale = 1;
	public float moveSpeedScale = 1;
	public bool Dying;
	public GameObject lootObject;

	protected GameObjectPool pool;
	private float _frozenTime;

	/// <summary>
	/// Zero while frozen.
	/// </summary>
	public float ActualMoveSpeed
	{
		get { return _frozenTime > 0 ? 0 : moveSpeed * moveSpeedScale; }
	}

	public virtual void Init(GameObjectPool pool)
	{
		this.pool = pool;
		life = lifeMax;
		Dying = false;
	}

	public void TakeDamage(float damage, float knockback)
	{
		if (Dying)
		{
			return;
		}
		life = System.Math.Max(0, life - damage);
		if (life == 0)
		{
			Die();
		}
	}

	protected virtual void Die()
	{
		Dying = true;
	}

	public void HealByScale(float scale, float amount)
	{
		life = System.Math.Min(lifeMax, life + lifeMax * scale + amount);
	}

	public void Freeze(float seconds)
	{
		_frozenTime = seconds;
	}

	/// <summary>
	/// Faces the x of the direction; a zero x keeps the facing.
	/// </summary>
	public void UpdateFlipping(Vector3 direction)
	{
		if (direction.x != 0)
		{
			Vector3 scale = transform.localScale;
			scale.x = System.Math.Abs(scale.x) * System.Math.Sign(direction.x);
			transform.localScale = scale;
		}
	}

	protected override void Update()
	{
		base.Update();
		_frozenTime -= Time.deltaTime;
	}
}
