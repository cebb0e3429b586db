/*
 * Each table property loads its TextAsset from resources on first read, builds a CsvData from the
 * text, and caches it in a static field, so later reads return that same instance.
 */
using UnityEngine;

/// <summary>
/// The game tables, each read once from its TextAsset and keyed by Id.
/// </summary>
public static class DataManager
{
	private static CsvData<HeroData> _heroes;
	private static CsvData<WeaponData> _weapons;
	private static CsvData<ZombieData> _zombies;

	public static CsvData<HeroData> Heroes
	{
		get { return _heroes ?? (_heroes = Load<HeroData>("Data/Hero")); }
	}

	public static CsvData<WeaponData> Weapons
	{
		get { return _weapons ?? (_weapons = Load<WeaponData>("Data/Weapon")); }
	}

	public static CsvData<ZombieData> Zombies
	{
		get { return _zombies ?? (_zombies = Load<ZombieData>("Data/Zombie")); }
	}

	private static CsvData<T> Load<T>(string path) where T : new()
	{
		// If the path holds an asset of another type, the as-cast leaves asset null.
		TextAsset asset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
		return new CsvData<T>(asset.text, "Id");
	}
}
