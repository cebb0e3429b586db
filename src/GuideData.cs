using System;
/// <summary>
/// 引导关卡的数据
/// </summary>
public class GuideData
{
    /// <summary>
    /// 界面ID
    /// </summary>
    [CsvColumn]
    public Int32 Id { set; get; }
    /// <summary>
    /// 术式ID
    /// </summary>
    [CsvColumn]
    public Int32 ZoneId { set; get; }
    /// <summary>
    /// 名字
    /// </summary>
    [CsvColumn]
    public String NPCName { set; get; }
    /// <summary>
    /// 名字坐标
    /// </summary>
    [CsvColumn]
    public Single NPCPosition { set; get; }
    /// <summary>
    /// 显示文字
    /// </summary>
    [CsvColumn]
    public String Text { set; get; }
    /// <summary>
    /// 是否允许触屏进入下一个界面
    /// </summary>
    [CsvColumn]
    public Boolean TouchScreen { set; get; }
    /// <summary>
    /// 是否显示剪贴按钮
    /// </summary>
    [CsvColumn]
    public String CopyButton { set; get; }
    /// <summary>
    /// 箭头显示偏差坐标 X
    /// </summary>
    [CsvColumn]
    public Int32 ShowArrowOffsetX { set; get; }
    /// <summary>
    /// 箭头显示偏差坐标 Y
    /// </summary>
    [CsvColumn]
    public Int32 ShowArrowOffsetY { set; get; }
    /// <summary>
    /// 箭头旋转角度
    /// </summary>
    [CsvColumn]
    public Single  ArrowEulerAngles { set; get; }
    /// <summary>
    /// 游戏开始时候的时间尺度
    /// </summary>
    [CsvColumn]
    public Int32 TimeScale { set; get; }
    /// <summary>
    /// 模拟玩家操作 VR:投石 QSJ:秋千绳 CP:触屏操作
    /// </summary>
    [CsvColumn]
    public String  SimInput { set; get; }
    /// <summary>
    /// TouchScreen为true时，NPC的文字将会消失，在下个界面不会重现
    /// </summary>
    [CsvColumn]
    public Single TouchScreenDelayTime { set; get; }


}
