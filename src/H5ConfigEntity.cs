/// <summary>
/// h5配置
/// </summary>
public class H5ConfigEntity
{
    public int key;
    /// <summary>
    /// Relative weight; an entry's chance is its weight over the sum of all weights, so weights 1
    /// and 3 give 25% and 75%.
    /// </summary>
    public int weight;//用于概率计算
    public string title;
    public string url;
}
