/// <summary>
/// 提现记录，详细餐孙如下
///--------------------------
///{
///	"data": [
///		{
///			"id":1,
///			"userId":9999,
///			"sum":15,
///			"source":"01",
///			"taskCode":"15",
///			"taskDesc":"15",
///			"balanceNow":19,
///			"withdrawType":"01",
///			"transSerialNum":"15",
///			"createTime":"2020-11-11 15:00:00",
///			"updateTime":"2020-11-11 15:00:00"
///		}
///	],
///	"code": 1000000,
///	"msg": "OK"
///}
/// </summary>

//增加积分交易请求实体类
public class AddBalanceEntity
{
    /// <summary>
    /// Names must match the server's JSON keys for the add-balance request.
    /// </summary>
    public string userId;
    public string taskCode;
    public string taskDesc;
    public int cashBalance;
    public int pointBalance;
}

/// <summary>
/// One cash-withdrawal record, shaped like the items in the "data" array shown above. Amounts such
/// as sum and balanceNow are integers.
/// </summary>
public class CashTransEntity
{
    public string id;
    public string userId;
    public int sum;
    /// <summary>
    /// 提现来源
    /// </summary>
    public string source;
    public string taskCode;
    public string taskDesc;
    public int balanceNow;
    public string withdrawType;
    public string transSerialNum;
    public string createTime;
    public string updateTime;
}
