/// <summary>
/// 每日任务数据
/// </summary>
public class DailyData : AchievementData
{
}
