/*
 * Extends CharacterData with a zombie's gold, view and attack ranges, attack interval, damage,
 * resource paths, level-control flag and prefab scale, each a CsvColumn auto-property.
 */
using UnityEngine;

public class ZombieData : CharacterData{
	[CsvColumn]
	public int Gold{
		get;
		set;
	}

	[CsvColumn]
	public float ViewRange{
		get;
		set;
	}

	[CsvColumn]
	public float AttackRangeX{
		get;
		set;
	}

	[CsvColumn]
	public float AttackRangeY{
		get;
		set;
	}

	[CsvColumn]
	public float AttackInterval{
		get;
		set;
	}

	[CsvColumn]
	public float Damage{
		get;
		set;
	}

	/// <summary>
	/// This path, PrefabPath and ArmorPath are plain strings with no IsResource flag, unlike
	/// WeaponData's resource columns.
	/// </summary>
	[CsvColumn]
	public string BulletPath{
		get;
		set;
	}

	[CsvColumn]
	public string PrefabPath{
		get;
		set;
	}

	[CsvColumn]
	public bool LevelControl{
		get;
		set;
	}

	[CsvColumn]
	public string ArmorPath{
		get;
		set;
	}

	[CsvColumn]
	public float PrefabScale{
		get;
		set;
	}
}
