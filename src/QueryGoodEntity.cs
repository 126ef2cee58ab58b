/*
 * A page of goods from a goods query, with its paging counters and records.
 */
using System.Collections.Generic;
/// <summary>
/// 查询商品接口
/// </summary>
public class QueryGoodEntity
{
    public int pageIndex;
    public int pageSum;
    public int pageSize;
    public int recordSum;
    public List<GoodEntity> recordList;
}
