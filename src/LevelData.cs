/*
 * Holds one level's settings as CsvColumn auto-properties: ids and start position, the quest
 * objective, three Score values, three Recommend and three RecommendHero ids, the damage and life
 * scales, the camera range and the mission tips.
 */
using UnityEngine;

public class LevelData{
	[CsvColumn]
	public int Id{
		get; 
		set;
	}

	/// <value>The zone identifier.</value>
	[CsvColumn]
	public int ZoneId{
		get; 
		set;
	}

	/// <value>The street identifier.</value>
	[CsvColumn]
	public int StreetId{
		get; 
		set;
	}

	[CsvColumn]
	public float StartX{
		get;
		set;
	}

	/// <summary>
	/// Kept as a free string, so any value in the data is accepted. Nothing here ties it to a fixed
	/// set of names.
	/// </summary>
	[CsvColumn]
	public string QuestObjectiveType{
		get;
		set;
	}

	[CsvColumn]
	public float QuestObjectiveTarget{
		get;
		set;
	}

	[CsvColumn]
	public string QuestObjectiveParam{
		get;
		set;
	}

	[CsvColumn]
	public string QuestStatusTextFormat{
		get;
		set;
	}

	[CsvColumn]
	public float ScoreLife{
		get;
		set;
	}

	[CsvColumn]
	public float ScoreTime{
		get;
		set;
	}

	[CsvColumn]
	public float ScoreHitRate{
		get;
		set;
	}

	/// <summary>
	/// Recommendations are three fixed slots rather than a list, so a fourth one needs a new
	/// property. The three hero slots below work the same way.
	/// </summary>
	[CsvColumn]
	public int Recommend1{
		get;
		set;
	}
	
	[CsvColumn]
	public int Recommend2{
		get;
		set;
	}
	
	[CsvColumn]
	public int Recommend3{
		get;
		set;
	}

	[CsvColumn]
	public int RecommendHero1{
		get;
		set;
	}

	[CsvColumn]
	public int RecommendHero2{
		get;
		set;
	}

	[CsvColumn]
	public int RecommendHero3{
		get;
		set;
	}

	[CsvColumn]
	public float DamageScale{
		get;
		set;
	}

	[CsvColumn]
	public float LifeScale{
		get;
		set;
	}

	[CsvColumn]
	public int CameraRangeX{
		get;
		set;
	}

	[CsvColumn]
	public string MissionTips{
		get;
		set;
	}
}
