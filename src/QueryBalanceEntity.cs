/// <summary>
/// 查询余额
/// </summary>
public class QueryBalanceEntity
{
    /// <summary>
    /// Both balances are plain ints as sent by the server; no unit conversion happens here.
    /// </summary>
    public int cashBalance;
    public int pointBalance;
}
