/// <summary>
/// 商店数据
/// </summary>
public class BuyData
{
    /// <summary>
    /// 购买类型ID, 1-9为金币 10-19为钻石
    /// </summary>
    [CsvColumn]
    public int Id { set; get; }
    /// <summary>
    /// 显示的数量
    /// </summary>
    [CsvColumn]
    public string ShowName { set; get; }
    /// <summary>
    /// 显示的数量1
    /// </summary>
    [CsvColumn]
    public string Name1 { set; get; }
    /// <summary>
    /// 显示的数量2
    /// </summary>
    [CsvColumn]
    public string Name2 { set; get; }
    /// <summary>
    /// 购买到的金币数量
    /// </summary>
    [CsvColumn]
    public int Gold { set; get; }
    /// <summary>
    /// 购买到的钻石数量
    /// </summary>
    [CsvColumn]
    public int Gem { set; get; }
    /// <summary>
    /// 需要的价格 (单位为美元)
    /// </summary>
    [CsvColumn]
    public float Price { set; get; }
    /// <summary>
    /// 原先价格 (若为0则不显示原先价格)
    /// </summary>
    [CsvColumn]
    public float Original_Price { set; get; }
    /// <summary>
    /// 偏移量 (>0表示商品比原先更优惠,<0表示更昂贵,=0表示相同)
    /// </summary>
    [CsvColumn]
    public int OffSet { set; get; }
    /// <summary>
    /// 显示商品名称 (0表示不显示,1表示显示文字,2表示显示最超值的商品)
    /// </summary>
    [CsvColumn]
    public string ShowTip { set; get; }
}
