/// <summary>
/// 增加余额返回实体
/// </summary>
public class RespAddBalance : RespBase
{
    /// <summary>
    /// data holds the credit result when isCorrect is true.
    /// </summary>
    public AddBalanceEntity data;
}
