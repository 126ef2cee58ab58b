/// <summary>
/// Message types sent through MessageDispatcher.
/// </summary>
public class Events
{
    public const string INIT_OK = "INIT_OK";
    public const string SCORE_CHANGED = "SCORE_CHANGED";
    public const string LEVEL_START = "LEVEL_START";
}
