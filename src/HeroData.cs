/*
 * Describes one hero as a set of auto-properties, each tagged CsvColumn, added on top of whatever
 * CharacterData supplies.
 */
using UnityEngine;

public class HeroData : CharacterData{
	[CsvColumn]
	public string WeaponPathPrefix{
		get ;
		set ;
	}

	[CsvColumn]
	public int DisplayIndex{
		get;
		set;
	}

	/// <summary>
	/// The attribute gives a HeaderName, PrefabHeadPath, that differs from the property name, and
	/// it sets IsResource for this GameObject.
	/// </summary>
	[CsvColumn(HeaderName="PrefabHeadPath", IsResource=true)]
	public GameObject HeadPrefab{
		get ; 
		set;
	}

	/// <summary>
	/// The HeaderName is PrefabPath rather than the property name, and IsResource is set.
	/// </summary>
	[CsvColumn(HeaderName="PrefabPath", IsResource=true)]
	public GameObject Prefab{
		get ; 
		set;
	}

	[CsvColumn]
	public int Armor{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int PriceGold{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int PriceGem{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int DisplayHealth{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int DisplaySpeed{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int DisplayArmor{
		get ; 
		set ; 
	}

	[CsvColumn]
	public int FavoriteWeaponID{
		get;
		set;
	}

	[CsvColumn]
	public float WeaponBuff{
		get ;
		set ;
	}

	[CsvColumn]
	public string TalentName {
		get ;
		set ;
	}

	[CsvColumn]
	public string TalentText{
		get ;
		set ;
	}

	[CsvColumn]
	public float SkillParameter{
		get ;
		set ;
	}
}
