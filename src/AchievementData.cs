using UnityEngine;

/// <summary>
/// 成就数据
/// </summary>
public class AchievementData
{
    /// <summary>
    /// 成就id
    /// </summary>
    [CsvColumn]
    public int Id { set; get; }
    /// <summary>
    /// 成就类型，1为近战类，2为投石类，3为射箭类，4为吊索类，5为通用类，6为特典，7为领取奖励类，A为其他类，目前用于商店页面显示时的排序
    /// </summary>
    [CsvColumn]
    public int Category { set; get; }
    /// <summary>
    /// 成就任务名
    /// </summary>
    [CsvColumn]
    public string Name { set; get; }
    /// <summary>
    /// 完成任务的目标数
    /// </summary>
    [CsvColumn]
    public int Target { set; get; }
    /// <summary>
    /// 任务说明
    /// </summary>
    [CsvColumn]
    public string Explain { set; get; }
    /// <summary>
    /// 奖励的金币数
    /// </summary>
    [CsvColumn]
    public int RewardGold { set; get; }
    /// <summary>
    /// 奖励的钻石数
    /// </summary>
    [CsvColumn]
    public int RewardGems { set; get; }
    /// <summary>
    /// 成就进度
    /// </summary>
    public int Progress { set; get; }
}
