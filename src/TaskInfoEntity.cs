/// <summary>
/// 任务中心列表实体
/// </summary>
public class TaskInfoEntity
{
    public string userId;
    public string taskCode;
    /// <summary>
    /// Completion flag for this user's task; createTime is kept as a string and is not parsed.
    /// </summary>
    public bool isDone;
    public string desc;
    public string createTime;
}
