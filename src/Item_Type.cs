/// <summary>
/// Item categories numbered from zero, so the default Item_Type value is Gold.
/// </summary>
public enum Item_Type { 
	Gold	= 0,
	Gem		= 1,
	AK		= 2
}
