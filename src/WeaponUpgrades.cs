/*
 * Holds one weapon upgrade step: a from id and a to id, with its gold and gem costs.
 */
using UnityEngine;

public class WeaponUpgrades {
	[CsvColumn]
	public int FromId{
		get;
		set;
	}
	
	[CsvColumn]
	public int ToId{
		get;
		set;
	}
	
	[CsvColumn]
	public int Gold{
		get;
		set;
	}
	
	[CsvColumn]
	public int Gems{
		get;
		set;
	}
}
