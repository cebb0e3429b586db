using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A skill of the zombie it sits on: cast when cooled down and the target is in range, it
/// activates an instance of each of its effects on the targets that the effect names.
/// </summary>
public class ZombieSkill : MonoBehaviour
{
	public string id;
	public Range rangeX;
	public Range rangeY;
	public float cooldown = 5;
	public float castTime = 1;
	public SkillEffectInstance[] effects = new SkillEffectInstance[0];
	public Zombie zombie;

	private float _readyTime;

	public virtual void OnEnable()
	{
		zombie = GetComponent<Zombie>();
	}

	public virtual bool CanCast()
	{
		return Time.time >= _readyTime && IsInRange(zombie, zombie.target);
	}

	/// <summary>
	/// Whether to's offset from from lies within rangeX and rangeY.
	/// </summary>
	public bool IsInRange(Character from, Character to)
	{
		if (from == null || to == null)
		{
			return false;
		}
		Vector3 offset = to.transform.position - from.transform.position;
		return rangeX.Contains(offset.x) && rangeY.Contains(offset.y);
	}

	public virtual void TakeEffects()
	{
		_readyTime = Time.time + cooldown;
		foreach (SkillEffectInstance effect in effects)
		{
			foreach (Character target in GetTargets(effect.targetType))
			{
				GameObject instance = Instantiate(effect.gameObject) as GameObject;
				instance.transform.position = target.transform.position;
				instance.SetActive(true);
				instance.GetComponent<SkillEffectInstance>().Activate(zombie, target);
			}
		}
	}

	private List<Character> GetTargets(SkillEffectInstance.TargetType type)
	{
		List<Character> targets = new List<Character>();
		if (type == SkillEffectInstance.TargetType.Hero || type == SkillEffectInstance.TargetType.Both
			|| (type == SkillEffectInstance.TargetType.Area && IsInRange(zombie, zombie.target)))
		{
			targets.Add(zombie.target);
		}
		if (type == SkillEffectInstance.TargetType.Self || type == SkillEffectInstance.TargetType.Both)
		{
			targets.Add(zombie);
		}
		if (type == SkillEffectInstance.TargetType.Zombie || type == SkillEffectInstance.TargetType.Area)
		{
			foreach (Character enemy in BattleScene.Instance.GetEnemies())
			{
				if (enemy != zombie && enemy is Zombie && !enemy.Dying && IsInRange(zombie, enemy))
				{
					targets.Add(enemy);
				}
			}
		}
		return targets;
	}
}
