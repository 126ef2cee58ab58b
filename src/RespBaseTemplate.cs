/// <summary>
/// 响应模板
/// </summary>
public class RespBaseTemplate<T> : RespBase
{
    /// <summary>
    /// Generic wrapper so one response type can carry any data payload.
    /// </summary>
    public T data;
}
