/// <summary>
/// 用户信息返回
/// </summary>
public class RespUserInfo : RespBase
{
    /// <summary>
    /// Login response; the returned data can be persisted with SaveToLocal.
    /// </summary>
    public UserInfoEntity data;
}
