/*
 * On pickup, gives every occupied weapon slot ammo equal to value times that weapon's capacity;
 * value defaults to 1 and grows by (1 + SkillParameter) when the hero's original ID is 3.
 */
using UnityEngine;

public class Loot_AmmoBox : Loot
{	
	override protected void PickUp()
	{
		if(value == 0)
		{
			value = 1f;
		}
		
		base.PickUp();
		
		if(Util.GetOriginalID(BattleScene.Instance.hero.id) == 3)
		{
			float skillParam = DataManager.Heroes.GetObject(BattleScene.Instance.hero.id).SkillParameter;
			value = value * (1 + skillParam);
		}

		foreach(var weapon in BattleScene.Instance.hero.weapons)
		{
			if(null == weapon || 0 == weapon.WeaponId)
				continue;

			WeaponData weaponData = DataManager.Weapons.GetObject(weapon.WeaponId);
			
			// The cast truncates, so value 1.5 with capacity 25 adds 37.
			weapon.Ammo += (int)(weaponData.AmmoCapacity * value);
		}
	}
}
