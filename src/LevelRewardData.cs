/*
 * Pairs a LevelId and a Score with Gold and Gem amounts, each a CsvColumn auto-property.
 */
using UnityEngine;

public class LevelRewardData {
	[CsvColumn]
	public int LevelId{
		get;
		set;
	}

	[CsvColumn]
	public int Score{
		get;
		set;
	}

	[CsvColumn]
	public int Gold{
		get;
		set;
	}

	[CsvColumn]
	public int Gem{
		get;
		set;
	}
}
