/// <summary>
/// 成语
/// </summary>
public class Word
{
    public string word;
}
