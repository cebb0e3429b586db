/// <summary>
/// The player's purse while the game runs.
/// </summary>
public class GameRunningData
{
	public static GameRunningData Instance = new GameRunningData();

	public int GoldSize;
	public int GemSize;
}
