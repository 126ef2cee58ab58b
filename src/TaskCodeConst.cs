/// <summary>
/// 任务code通过同步任务中心，可以获取任务code
/// </summary>
public class TaskCodeConst
{
    /// <summary>
    /// Codes must match the server task centre exactly as strings.
    /// </summary>
    public const string TASK_CODE_SIGN = "6000"; //每日签到
    public const string TASK_LEVEL = "6010"; //闯关
    public const string TASK_NEW_USER = "6001"; //新用户
}
