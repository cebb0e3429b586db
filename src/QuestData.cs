/*
 * Holds one quest as CsvColumn auto-properties: its id, coin reward, objective type, target and
 * parameter, and the format string for its status text.
 */
using UnityEngine;

public class QuestData {
	[CsvColumn]
	public int Id{
		get; 
		set;
	} 

	[CsvColumn]
	public int RewardCoin{
		get;
		set;
	}

	[CsvColumn]
	public string ObjectiveType{
		get;
		set;
	}
	
	[CsvColumn]
	public float ObjectiveTarget{
		get;
		set;
	}
	
	[CsvColumn]
	public string ObjectiveParam{
		get;
		set;
	}
	
	[CsvColumn]
	public string StatusTextFormat{
		get;
		set;
	}
}
