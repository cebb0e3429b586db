/*
 * Weapon loot. Start replaces the object's children with a light effect holding a small copy of
 * the weapon model, and PickUp puts the weapon into the hero's slots. PickUp scans slots from last
 * to first: a slot with the same original weapon gets this loot's ammo, or is replaced when its ID
 * is lower, and the scan stops; failing that, the weapon fills the highest-index empty slot. The
 * chosen slot becomes current and the Fire axis is set to 0.
 */
using UnityEngine;

public class Loot_Weapon : Loot
{
	public int weaponId;
	public int Ammo
	{
		get
		{
			WeaponData weaponData = DataManager.Weapons.GetObject(weaponId);
			// Value times capacity, truncated: value 0.5 with capacity 25 gives 12.
			return (int)(value * weaponData.AmmoCapacity);
		}
	}
	
	override protected void Start()
	{
		base.Start();

        // Clears children so only the light and model built below remain.
        TransformExtension.DestroyAllChild(transform);

		WeaponData weaponData = DataManager.Weapons.GetObject(weaponId);
		
		if(null != weaponData)
		{
            GameObject lightPrefab = UnityEngine.Resources.Load<GameObject>("Prefab/Effect/WeaponLight");
			
			GameObject lightInstance = Instantiate(lightPrefab) as GameObject;
			Transform root = lightInstance.transform;
			root.parent = transform;
			root.localPosition = Vector3.zero;
			root.localRotation = Quaternion.identity;
			root.localScale = Vector3.one;
			
			lightInstance.layer = gameObject.layer;
			lightInstance.SetActive(true);

            GameObject weaponPrefab = Resources.Load<GameObject>("Prefab/Weapons/Boy/" + weaponData.PrefabName);
			
			GameObject weaponInstance = Instantiate(weaponPrefab) as GameObject;	
			Transform weaponTransform = weaponInstance.transform;
	
			// The model sits under the "Weapon" transform of the light's first child.
			weaponTransform.parent = root.GetChild(0).Find("Weapon");
			weaponTransform.localPosition = Vector3.zero;
			weaponTransform.localEulerAngles = new Vector3(0,0,15);
			weaponTransform.localScale = Vector3.one * 0.004f;
			
			weaponInstance.layer = gameObject.layer;
			weaponInstance.SetActive(true);
			
			for(int i = 0; i < weaponTransform.childCount; ++i)
			{
				Transform child = weaponTransform.GetChild(i);
				child.localRotation = Quaternion.identity;	
			}
		}
	}

	override protected void PickUp()
	{
		// Value 1 means one full capacity of ammo.
		if(value == 0)
		{
			value = 1;	 
		}
		
		base.PickUp();

		Hero hero = BattleScene.Instance.hero;
		
		int emptyIndex = -1;
		
		// Scanning downward makes the first empty slot met the highest-index one.
		for(int i = hero.weapons.Length-1;i >= 0; i--)
		{
			if(null == hero.weapons[i] || 0 == hero.weapons[i].WeaponId)
			{
				if(emptyIndex < 0) 
				{
					emptyIndex = i;	
				}
			}
			else if(Util.GetOriginalID(hero.weapons[i].WeaponId) == Util.GetOriginalID(weaponId))
			{
				//For loot weapon level is higher 
				if(hero.weapons[i].WeaponId < weaponId)
				{
					//Replace weapon, and add loot ammo to old weapon
					BattleWeapon battleWeapon = new BattleWeapon()
					{
						WeaponId = weaponId,
						Ammo = hero.weapons[i].Ammo += Ammo,
					};
					
					// The new entry's ammo is the old slot's ammo plus this loot's, e.g. 40 + 30 =
					// 70.
					hero.weapons[i] = battleWeapon;
					
					hero.AttachWeapon(weaponId, i);
				}
				else
				{
					//Ammo pick up from same weapon, need add ammo for the weapon slot
					hero.weapons[i].Ammo += Ammo;
				}
				
				// Upgrade or ammo top-up alike, that slot becomes current.
				hero.weaponIndex = i;
				hero.UpdateWeapon(hero.GetWeaponData(i));
				
				SimInput.SetAxis("Fire", 0);
				
				//Set this to -1, and not assign to weapon slot
				emptyIndex = -1;
				break;
			}
		}
		
		// Reached only when no slot held the same original weapon; with no empty slot either, only
		// base.PickUp takes effect.
		if(emptyIndex >= 0)
		{
			hero.weapons[emptyIndex] = new BattleWeapon()
			{
				WeaponId = weaponId,
				Ammo = Ammo,
			};

            hero.AttachWeapon(weaponId, emptyIndex);
            hero.weaponIndex = emptyIndex;
            hero.UpdateWeapon(hero.GetWeaponData(emptyIndex));

            SimInput.SetAxis("Fire", 0);
		}
	}
}
