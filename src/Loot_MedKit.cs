/*
 * Heals the hero on pickup by value percent, default 20, grown by (1 + SkillParameter) when the
 * hero's original ID is 6.
 */
using UnityEngine;

public class Loot_MedKit : Loot
{	
	override protected void PickUp()
	{
        if (value == 0)
        {
            value = 20;
        }
		
		base.PickUp();
		
		if(Util.GetOriginalID(BattleScene.Instance.hero.id) == 6)
		{
			float skillParam = DataManager.Heroes.GetObject(BattleScene.Instance.hero.id).SkillParameter;
			value = value * (1 + skillParam);
		}
		
		// Value 20 becomes a heal scale of 0.2.
		BattleScene.Instance.hero.HealByScale(value / 100f, 0f);
	}
}
