using System.Collections.Generic;
/// <summary>
/// 针对好玩达人
/// 提现列表
/// </summary>
public class QueryWithDrawEntityCrazyLanvenex
{//MARK:---------------数据---------------
    /// <summary>
    /// desc carries text to show the user alongside a single withdrawal list.
    /// </summary>
    public int cashBalance;
    public int pointBalance;
    public string desc; //提示用于关注的公众号,好玩达人
    //快速提现
    public List<WithDrawEntity> withdrawData;
}
