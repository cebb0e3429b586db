/*
 * Holds one hero upgrade entry as CsvColumn auto-properties: a from id and a to id, gold and gem
 * costs, and a description.
 */
using UnityEngine;

public class HeroUpgrades {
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

	[CsvColumn]
	public string Description{
		get;
		set;
	}
}
