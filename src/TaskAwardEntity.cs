/// <summary>
/// 任务奖励信息
/// </summary>
public class TaskAwardEntity
{
    //----------响应数据
    public string userId;
    public string taskCode;
    public string taskDesc;
    /// <summary>
    /// Reward amounts as integers, matching the cashAmount and pointSum values that AddBalance
    /// sends.
    /// </summary>
    public int cashAmount;
    public int pointSum;
}
