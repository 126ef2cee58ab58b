/// <summary>
/// Which game mode is active. It defaults to 1 (quiz), matching the list above.
/// </summary>
public class GameInfoEntity
{
    /// <summary>
    /// 1问答/2扩圆/3生老病死/4剪刀石头布
    /// </summary>
    public int rank = 1;
}
