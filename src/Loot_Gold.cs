/*
 * Gold loot that attaches from 100 units in quests with a survive objective and, on pickup, adds
 * its value as gold, grown by (1 + SkillParameter) when the hero's original ID is 4.
 */
using UnityEngine;

public class Loot_Gold : Loot
{
	override protected void Start()
	{
		base.Start();
		
		foreach(var objective in BattleScene.Instance.quest.objectives)
		{
			if(objective is QuestObjective_Survive)
			{
				attachDistance = 100f;
				break;
			}
		}
		
		pickUpSound = Resources.Load(AudioManager.SpendGoldFilePath) as AudioClip;
	}
	
	override protected void PickUp()
	{
		base.PickUp();
		
		if(Util.GetOriginalID(BattleScene.Instance.hero.id) == 4)
		{
			float skillParam = DataManager.Heroes.GetObject(BattleScene.Instance.hero.id).SkillParameter;
			value = value * (1 + skillParam);
		}
		
		// The cast truncates, so 10 gold with parameter 0.25 gives 12.
		BattleScene.Instance.AddGold((int)value);
	}
}
