/*
 * A page of balance transaction records with page index, page count, page size and total.
 */
using System.Collections.Generic;

/// <summary>
///查询余额交易记录
/// </summary>
public class QueryPointTransEntity
{
    public int pageInde;
    public int pageSum;
    public int pageSize;
    public int recordSum;
    public List<PointTransEntity> recordList;
}
