/// <summary>
/// Reply to SendInfo's post; its code and msg are only logged.
/// </summary>
public class CSSendInfoReponse
{
    public int code;

    public string msg;
}
