/*
 * Describes one spawner entry per level as CsvColumn auto-properties: prefab and zombie id, attack
 * mode, start position and time, interval range, distance, spawn position, capacity and count, and
 * loot settings.
 */
using UnityEngine;

public class LevelSpawnerData{
	[CsvColumn]
	public int Level{
		get; 
		set;
	}
	
	[CsvColumn]
	public string PrefabPath{
		get;
		set;
	}
	
	[CsvColumn]
	public int ZombieId{
		get;
		set;
	}
	
	[CsvColumn]
	public string AttackMode{
		get;
		set;
	}
	
	[CsvColumn]
	public float StartX{
		get;
		set;
	}
	
	[CsvColumn]
	public float StartY{
		get;
		set;
	}
	
	[CsvColumn]
	public float StartTime{
		get;
		set;
	}
	
	/// <summary>
	/// MinInterval and MaxInterval are separate plain floats, and nothing here enforces MinInterval
	/// &lt;= MaxInterval.
	/// </summary>
	[CsvColumn]
	public float MinInterval{
		get;
		set;
	}
	
	[CsvColumn]
	public float MaxInterval{
		get;
		set;
	}
	
	[CsvColumn]
	public float DistanceX{
		get;
		set;
	}
	
	[CsvColumn]
	public float SpawnX{
		get;
		set;
	}
	
	[CsvColumn]
	public float SpawnY{
		get;
		set;
	}
	
	[CsvColumn]
	public int Capacity{
		get;
		set;
	}
	
	[CsvColumn]
	public int Count{
		get;
		set;
	}

	[CsvColumn]
	public string LootPrefabPath{
		get;
		set;
	}

	[CsvColumn]
	public int LootCount{
		get;
		set;
	}

	[CsvColumn]
	public int LootValue{
		get;
		set;
	}
}
