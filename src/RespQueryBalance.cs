/// <summary>
/// 查询余额返回实体
/// </summary>
public class RespQueryBalance : RespBase
{
    /// <summary>
    /// data may be null when the response is not correct.
    /// </summary>
    public QueryBalanceEntity data;
}
