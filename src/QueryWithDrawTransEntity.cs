using System.Collections.Generic;
/// <summary>
/// 提现交易记录
/// </summary>
public class QueryWithDrawTransEntity
{
    /// <summary>
    /// Same paging fields as the other query entities; recordList holds only the current page.
    /// </summary>
    public int pageIndex;
    public int pageSum;
    public int pageSize;
    public int recordSum;
    /// <summary>
    /// 余额交易记录
    /// </summary>
    public List<WithDrawRecordEntity> recordList;
}
