/// <summary>
/// 角色的属性数据类
/// </summary>
public class CharacterData
{
    /// <summary>
    /// 角色ID
    /// </summary>
    [CsvColumn]
    public int Id { set; get; }
    /// <summary>
    /// 角色名字
    /// </summary>
    [CsvColumn]
    public string Name { set; get; }
    /// <summary>
    /// 防御类型 1为木头 2为人肉 3为防弹衣 4为盾牌
    /// </summary>
    [CsvColumn]
    public int DefenceType { set; get; }
    /// <summary>
    /// 角色最大生命 (若不同的角色有不同的生命值)
    /// </summary>
    [CsvColumn]
    public float LifeMax { set; get; }
    /// <summary>
    /// 角色移速
    /// </summary>
    [CsvColumn]
    public float MoveSpeed { set; get; }
    /// <summary>
    /// 角色身上的阻力系数
    /// </summary>
    [CsvColumn]
    public float FreezeTimeScale { set; get; }
    /// <summary>
    /// 角色被击飞的距离倍数
    /// </summary>
    [CsvColumn]
    public float KnockDistanceScale { set; get; }
}
