/*
 * The withdrawal list for the task center: new-user and sign-in state, cash balance, and quick and
 * normal withdrawal options.
 */
using System.Collections.Generic;
/// <summary>
/// 任务中心的提现列表
/// </summary>
public class QueryWithDrawEntity
{//MARK:---------------数据---------------
    public bool isNewUser;
    public bool isSignDay;
    public int serialDay;
    public int cashBalance;
    //快速提现
    public List<WithDrawEntity> quickWithdrawData;
    public List<WithDrawEntity> normalWithdrawData;
}
