/*
 * Zombie takes its stats from zombie data by id in Init when applyData is set, then targets the
 * battle's hero. Each Update while alive, it ends a skill whose cast time is over and starts the
 * first castable skill. Unless it is idle or casting, it then turns to its target and either hits
 * it or steps toward it. On death it raises Kill on the battle bus, borrows lootCount loot copies
 * by path, and returns to its pool or is deactivated.
 */
using UnityEngine;

/// <summary>
/// An enemy: waits or closes in on its target, hits it in range, casts its skills, and drops loot
/// when it dies.
/// </summary>
public class Zombie : Character
{
	public static string lootPrefabPath = "Prefab/Loot/Gold";

	public int id;
	public bool applyData;
	public ZombieAttackMode attackMode;
	public Character target;
	public float damage = 10;
	public float viewRange = 5;
	public float attackRangeX = 1;
	public float attackRangeY = 0.5f;
	public float attackInterval = 1;
	public ZombieSkill castingSkill;
	public int lootCount;
	public float lootValue;

	private float _attackTimer;
	private float _castEndTime;

	public override void Init(GameObjectPool pool)
	{
		if (applyData)
		{
			ZombieData data = DataManager.Zombies.GetObject(id);
			lifeMax = data.LifeMax;
			moveSpeed = data.MoveSpeed;
			damage = data.Damage;
			attackRangeX = data.AttackRangeX;
			attackRangeY = data.AttackRangeY;
			attackInterval = data.AttackInterval;
			viewRange = data.ViewRange;
		}
		// This runs after the data lines, so life starts at the data's LifeMax.
		base.Init(pool);
		target = BattleScene.Instance.hero;
		castingSkill = null;
	}

	protected override void Update()
	{
		base.Update();
		if (!Dying)
		{
			UpdateBehaviour();
		}
	}

	protected virtual void UpdateBehaviour()
	{
		if (castingSkill != null && Time.time >= _castEndTime)
		{
			castingSkill = null;
		}
		if (castingSkill == null)
		{
			foreach (ZombieSkill skill in GetComponents<ZombieSkill>())
			{
				if (skill.CanCast())
				{
					castingSkill = skill;
					// A cast at 3.0 s with castTime 1 is cleared on the first frame at or after
					// 4.0 s. Only the first castable skill in component order is cast.
					_castEndTime = Time.time + skill.castTime;
					skill.TakeEffects();
					break;
				}
			}
		}
		// A casting zombie stands.
		if (target == null || castingSkill != null)
		{
			return;
		}
		Vector3 offset = target.transform.position - transform.position;
		offset.z = 0;
		if (attackMode == ZombieAttackMode.Idle)
		{
			if (offset.magnitude <= viewRange)
			{
				attackMode = ZombieAttackMode.Attacking;
			}
			return;
		}
		UpdateFlipping(offset);
		// At speed 1 and 30 frames a second this step is about 0.033 units, and it is zero while
		// frozen.
		CheckAttackRange(offset.normalized * ActualMoveSpeed * Time.deltaTime);
	}

	/// <summary>
	/// Hits the target every attackInterval while it is within range; otherwise takes the move.
	/// </summary>
	public virtual void CheckAttackRange(Vector3 move)
	{
		_attackTimer -= Time.deltaTime;
		Vector3 offset = target.transform.position - transform.position;
		// With attackRangeX 1 and attackRangeY 0.5, a target 0.8 away in x and 0.3 in y is hit; at
		// 1.2 in x the zombie moves instead.
		if (System.Math.Abs(offset.x) <= attackRangeX && System.Math.Abs(offset.y) <= attackRangeY)
		{
			if (_attackTimer <= 0)
			{
				_attackTimer = attackInterval;
				target.TakeDamage(damage * damageScale, 0);
			}
		}
		else
		{
			transform.position += move;
		}
	}

	protected override void Die()
	{
		base.Die();
		if (BattleScene.Instance.eventBus.listeners != null)
		{
			BattleScene.Instance.eventBus.listeners(EventBus.EventType.Kill, this);
		}
		for (int i = 0; lootObject != null && i < lootCount; i++)
		{
			string path = lootObject.GetComponent<Loot>().resourcePath;
			GameObject lootInstance = BattleScene.Instance.BorrowResource(path);
			lootInstance.transform.position = transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.2f, 0.2f));
			Loot loot = lootInstance.GetComponent<Loot>();
			loot.value = lootValue;
			loot.resourcePath = path;
		}
		if (pool != null)
		{
			pool.Return(gameObject);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
