/// <summary>
/// 提现列表中每条记录的实体
/// </summary>
public class WithDrawEntity
{
    public int cashAmount;//提示数额
    public int days;//提示天数 例如 连续4天
    public string taskCode;//任务code


    /// <summary>
    /// Parameterless constructor is kept so JSON mapping can create instances.
    /// </summary>
    public WithDrawEntity()
    {
    }

    public WithDrawEntity(int _cashAmount, int _days, string _taskCode)
    {
        this.cashAmount = _cashAmount;
        this.days = _days;
        this.taskCode = _taskCode;
    }
}
