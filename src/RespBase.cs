/// <summary>
/// 响应接口
/// 约定：无返回数据需要填写空对象data{}
/// </summary>
public class RespBase
{
    public int code;
    public string content;
    public string sign;

    public bool isCorrect()
    {
        // Only code 200 counts as success; content and sign are not checked.
        return code == 200;
    }
}
