/// <summary>
/// 任务返回数据
/// </summary>
public class RespTaskInfo : RespBase
{
    /// <summary>
    /// Pairs the common response fields with one task record.
    /// </summary>
    public TaskInfoEntity data;
}
