/// <summary>
/// 余额交易记录
/// </summary>
public class WithDrawRecordEntity
{
    public string id;
    public string userId;
    public int sum;
    public string source;
    public string taskCode;
    public string taskDesc;
    public int balanceNow;
    /// <summary>
    /// withdrawType is a plain string rather than an enum, so this class does not reject values
    /// outside the four listed.
    /// </summary>
    public string withdrawType;//BALANCE：余额提现；SCORE:积分提现； FREE:免费次数；ADS:看广告
    public string transSerialNum;
    public string createTime;
    public string updateTime;
}
