/*
 * Hero takes its life and speed from hero data in Start, attaches a model for each filled weapon
 * slot, and keeps slot weaponIndex's weapon data for firing. Each Update past the cooldown while
 * the Fire axis is above 0, it spends a round unless the capacity is 0. It then damages every live
 * enemy in front within the weapon's ranges.
 */
using UnityEngine;

/// <summary>
/// The player's character: its weapon slots, and firing while the "Fire" axis is held.
/// </summary>
public class Hero : Character
{
	public int id;
	public BattleWeapon[] weapons;
	public int weaponIndex;

	private WeaponData _weapon;
	private float _cooldown;
	private GameObject[] _weaponModels;

	private void Start()
	{
		HeroData data = DataManager.Heroes.GetObject(id);
		lifeMax = data.LifeMax;
		moveSpeed = data.MoveSpeed;
		// Init sets life to lifeMax, so it must follow the data lines or life starts at 100.
		Init(null);
		for (int i = 0; i < weapons.Length; i++)
		{
			if (weapons[i] != null && weapons[i].WeaponId != 0)
			{
				AttachWeapon(weapons[i].WeaponId, i);
			}
		}
		UpdateWeapon(GetWeaponData(weaponIndex));
	}

	public WeaponData GetWeaponData(int slot)
	{
		return weapons[slot] == null ? null : DataManager.Weapons.GetObject(weapons[slot].WeaponId);
	}

	public void UpdateWeapon(WeaponData weaponData)
	{
		_weapon = weaponData;
	}

	/// <summary>
	/// Puts the weapon's model on the hero for that slot, replacing the old one.
	/// </summary>
	public void AttachWeapon(int weaponId, int slot)
	{
		if (_weaponModels == null)
		{
			_weaponModels = new GameObject[weapons.Length];
		}
		if (_weaponModels[slot] != null)
		{
			Destroy(_weaponModels[slot]);
		}
		string path = DataManager.Heroes.GetObject(id).WeaponPathPrefix + DataManager.Weapons.GetObject(weaponId).PrefabName;
		GameObject model = Instantiate(Resources.Load<GameObject>(path)) as GameObject;
		transform.AttachChild(model.transform, true);
		model.SetActive(true);
		_weaponModels[slot] = model;
	}

	protected override void Update()
	{
		base.Update();
		_cooldown -= Time.deltaTime;
		if (Dying || _weapon == null || _cooldown > 0 || SimInput.GetAxis("Fire") <= 0)
		{
			return;
		}
		// The cooldown restarts before the ammo check, so an empty weapon plays its out-of-ammo
		// sound once per cooldown, not every frame.
		_cooldown = _weapon.Cooldown;
		BattleWeapon weapon = weapons[weaponIndex];
		// A capacity of 0 never runs out.
		if (_weapon.AmmoCapacity > 0)
		{
			if (weapon.Ammo <= 0)
			{
				BattleScene.Instance.PlaySound(_weapon.OutOfAmmoSound);
				return;
			}
			weapon.Ammo--;
		}
		BattleScene.Instance.PlaySound(_weapon.FireSound);
		float facing = System.Math.Sign(transform.localScale.x);
		foreach (Character enemy in BattleScene.Instance.GetEnemies())
		{
			Vector3 offset = enemy.transform.position - transform.position;
			// If the hero faces -1, an enemy 3 units to its left gives 3 and is hit when RangeX is
			// at least 3. An enemy 1 unit to its right gives -1 and is missed.
			if (!enemy.Dying && offset.x * facing >= 0 && offset.x * facing <= _weapon.RangeX && System.Math.Abs(offset.y) <= _weapon.RangeY)
			{
				enemy.TakeDamage(_weapon.Damage, _weapon.Knockback);
			}
		}
	}
}
