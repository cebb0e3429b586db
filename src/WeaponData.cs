/*
 * Describes one weapon as CsvColumn auto-properties covering identity, attack figures, effect and
 * icon prefabs, sounds, display ratings, and unlock and purchase costs. The one computed member,
 * Damage, rolls a fresh value between DamageMin and DamageMax on every read.
 */
using UnityEngine;

public class WeaponData{
	[CsvColumn]
	public int Id{
		get;
		set;
	}

	[CsvColumn]
	public int DisplayIndex{
		get;
		set;
	}

	[CsvColumn]
	public string Name{
		get;
		set;
	}

	[CsvColumn]
	public int AnimType{
		get;
		set;
	}

	[CsvColumn]
	public int AttackType{
		get; 
		set;
	}

	[CsvColumn]
	public int AmmoCapacity{
		get;
		set;
	}

	[CsvColumn]
	public float Cooldown{
		get;
		set;
	}

	[CsvColumn]
	public float RangeX{
		get;
		set;
	}

	[CsvColumn]
	public float RangeY{
		get;
		set;
	}

	[CsvColumn]
	public float DamageMin{
		get ; 
		set ; 
	}
	
	[CsvColumn]
	public float DamageMax{
		get ; 
		set ; 
	}

	/// <summary>
	/// Not tagged CsvColumn and has no backing value. Each get calls Unity's float Random.Range,
	/// which can return either bound, so with DamageMin 10 and DamageMax 20 one read might give
	/// 13.7 and the next 19.2. Read it once per hit and keep the result if the same value must be
	/// used twice.
	/// </summary>
	public float Damage{
		get{
			return Random.Range(DamageMin, DamageMax);
		}
	}

	[CsvColumn]
	public float FreezingTime{
		get;
		set;
	}

	[CsvColumn]
	public float Knockback{
		get;
		set ; 
	}

	[CsvColumn]
	public float Piercing{
		get;
		set;
	}

	[CsvColumn]
	public float Attenuation{
		get;
		set;
	}

	[CsvColumn]
	public bool TriggerFireByAnimation{
		get;
		set;
	}

	[CsvColumn(IsResource=true)]
	public GameObject BulletPrefab{
		get;
		set;
	}

	[CsvColumn(IsResource=true)]
	public GameObject BulletLinePrefab{
		get;
		set;
	}

	[CsvColumn(IsResource=true)]
	public GameObject HitEffectPrefab{
		get;
		set;
	}

	[CsvColumn]
	public string PrefabName{
		get;
		set;
	}

	/// <summary>
	/// Only this attribute sets a PathPrefix, Prefab/Weapons/UI/; the other resource columns in
	/// this type give none.
	/// </summary>
	[CsvColumn(PathPrefix="Prefab/Weapons/UI/", IsResource=true)]
	public GameObject IconPrefab{
		get;
		set;
	}

	/// <summary>
	/// Each sound property names a header ending in Path, while the property name drops that
	/// suffix.
	/// </summary>
	[CsvColumn(HeaderName="FireSoundPath", IsResource=true)]
	public AudioClip FireSound{
		get;
		set;
	}

	[CsvColumn(HeaderName="HitSoundPath", IsResource=true)]
	public AudioClip HitSound{
		get;
		set;
	}

	[CsvColumn(HeaderName="OutOfAmmoSoundPath", IsResource=true)]
	public AudioClip OutOfAmmoSound{
		get;
		set;
	}

	[CsvColumn]
	public int DisplayRate{
		get;
		set;
	}

	[CsvColumn]
	public int DisplayRange{
		get;
		set;
	}

	[CsvColumn]
	public int DisplayAttack{
		get;
		set;
	}

	[CsvColumn]
	public int UnlockLevel{
		get;
		set;
	}

	[CsvColumn]
	public int UnlockGold{
		get;
		set;
	}

	[CsvColumn]
	public int UnlockGems{
		get;
		set;
	}

	[CsvColumn]
	public int PriceGold{
		get;
		set;
	}

	[CsvColumn]
	public int PriceGems{
		get;
		set;
	}

	[CsvColumn]
	public string WeaponDescribe{
		get;
		set;
	}
}
