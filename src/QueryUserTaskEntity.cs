/// <summary>
/// 查询余额
/// </summary>
public class QueryUserTaskEntity
{
    /// <summary>
    /// Mirrors the balance query but also carries userId to tie the balances to one account.
    /// </summary>
    public string userId;
    public int cashBalance;
    public int pointBalance;
}
