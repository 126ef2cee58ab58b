/*
 * Reward panel that grants rewardCount coins each time it is enabled and animates the coin
 * counter. A rewarded video can then add scale times that amount before the panel closes. From
 * Start until OnDestroy, SCORE_CHANGED messages refresh the score hint.
 */
using UnityEngine;
using com.ootii.Messages;
using UnityEngine.UI;

public class UIPanelEarnCoinCrazyLanvenex : UIPanelBase {
    public MoneyCom coinCom;
    public MoneyCom cashCom;
    public Text textHintMoney;
    public Button btnMulti;
    public int rewardCount=20;
    void Start(){
        CheckState();
        MessageDispatcher.AddListener(Events.SCORE_CHANGED, OnEventScoreChanged);
    }
    private void OnDestroy(){
        MessageDispatcher.RemoveListener(Events.SCORE_CHANGED, OnEventScoreChanged);
    }
    void Update () {
	}
    private void OnEnable()
    {
        CheckShowBtnMulti();
        RefreshMoney();
        AddCoin(rewardCount);
    }
    private void CheckShowBtnMulti()
    {
        // Above 290000 total score the multiply button is hidden and the per-enable reward drops
        // to 5; OnEnable runs this before AddCoin so the lower amount applies.
        if (UserData.GetTotalScore()>290000)
        {
            btnMulti.gameObject.SetActive(false);
            rewardCount = 5;
        }
        else
        {
            btnMulti.gameObject.SetActive(true);
        }
    }
    public void ClickMultiReward(int scale)
    {
        ADManager.ShowRewardVideo("", 0, "", movieResult);
        void movieResult(int retCode, string retInfo)
        {
            // With scale 3 and rewardCount 20 this adds 60 coins, and the panel closes one second
            // later.
            AddCoin(scale * rewardCount);
            RefreshMoney();
            LeanTween.delayedCall(1,()=> ClickNo());
        }
    }
    public void ClickNo()
    {
        CloseUI();
    }
    private void AddCoin(int amount)
    {
        // The target is read before AddTotalScore, so the counter animates to the new total
        // instead of counting the reward twice.
        coinCom.SetTargetCount(UserData.GetTotalScore()+amount, null, true);
        UserData.AddTotalScore(amount);
    }
    private void AddCash(int amount)
    {
        cashCom.SetTargetCount(UserData.GetTotalCash()+amount, null, true);
        UserData.AddTotalCash(amount);
    }
    private void RefreshMoney()
    {
        textHintMoney.text = string.Format("{0}≈{1}元", UserData.GetTotalScore(), MyUtility.getMoneyStringWithoutYuan(UserData.GetTotalScore() / 100));
    }
    void OnEventScoreChanged(IMessage message)
    {
        RefreshMoney();
    }

}
