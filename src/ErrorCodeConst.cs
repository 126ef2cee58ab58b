/// <summary>
/// Server error codes that the client checks for by number.
/// </summary>
public class ErrorCodeConst
{
    /// <summary>
    /// 账户未关注
    /// </summary>
    public const int NO_PAYATTENTION = 128;
}
