/// <summary>
/// 签到任务相关数据
/// </summary>
public class SignInfoEntity
{
    /// <summary>
    /// serialDay counts consecutive sign-in days.
    /// </summary>
    public bool isSignDay;
    public int serialDay;
}
