using UnityEngine;

/// <summary>
/// What a skill does to a target; SkillEffectInstance calls the hooks, which do nothing here.
/// </summary>
public class SkillEffect : MonoBehaviour
{
	public GameObject targetEffectPrefab;

	public virtual void OnActivate(Character source, Character target)
	{
	}

	public virtual void OnDeactivate(Character source, Character target)
	{
	}

	public virtual void OnUpdate(Character target)
	{
	}

	public virtual void OnTick(Character target)
	{
	}
}
