/*
 * Red-bag reward popup: StartShow records the level and the calling panel, looks up that level's
 * cash amount and enables the button. ClickGet disables it again. When the reward video callback
 * fires, it closes the popup, opens the level's bag and passes the amount on.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelWinRedBagCrazy2 : UIPanelBase
{
    public Text textMoney;
    public Button btnGet;

    private int amount;
    private int _level;
    private UIPanelWinCrazy2 _uiPanelWinCrazy2;
    
    private void Awake()
    {
        btnGet.interactable = false;
    }

    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void StartShow(int level, UIPanelWinCrazy2 uiPanelWinCrazy2)
    {
        _level = level;
        _uiPanelWinCrazy2 = uiPanelWinCrazy2;
        
        amount = WordGameMgr.Instance.GetRewardCashAmount(level);
        textMoney.text = MyUtility.getMoneyString(amount);

        btnGet.interactable = true;

    }

    public void ClickGet()
    {
        // Disabled first so repeated taps cannot start more videos.
        btnGet.interactable = false;
        
        ADManager.ShowRewardVideo("", 0, "", (i, s) =>
        {
            CloseUI();
            UserData.OpenRedBag(_level);
            _uiPanelWinCrazy2.StartAddCash(amount);
        });
        
        
        
        
    }

    
}
