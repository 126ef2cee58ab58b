/*
 * A response holding a list of goods transactions; isCorrect treats code 200 as success.
 */
using System.Collections.Generic;
/// <summary>
/// 查询商品交易记录
/// </summary>
public class QueryGoodTransEntity : RespBase
{
    public List<GoodTransEntity> data;

    public bool isCorrect()
    {
        return code == 200;
    }

}
