/// <summary>
/// Resource paths of the game's sounds.
/// </summary>
public class AudioManager
{
	public static string SpendGoldFilePath = "Sound/SpendGold";
}
