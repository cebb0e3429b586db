/// <summary>
/// A weapon in one of the hero's slots, with the ammo it holds.
/// </summary>
[System.Serializable]
public class BattleWeapon
{
	public int WeaponId;
	public int Ammo;
}
