/// <summary>
///余额交易记录
/// </summary>
public class PointTransEntity
{
    public string id;
    public string userId;
    public int sum;
    public string source;
    public string taskCode;
    public string taskDesc;
    /// <summary>
    /// Balance value carried with the record; nothing in this class relates it to sum.
    /// </summary>
    public int balanceNow;
    public string createTime;
    public string updateTime;
    public string desc;
}
