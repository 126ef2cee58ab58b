/// <summary>
/// Win screen: shows the cash, which its red envelope adds to.
/// </summary>
public class UIPanelWinCrazy2 : UIPanelBase
{
    public MoneyCom cashCom;

    public void StartAddCash(int amount)
    {
        cashCom.SetTargetCount(UserData.GetTotalCash() + amount, null, true);
        UserData.AddTotalCash(amount);
    }
}
