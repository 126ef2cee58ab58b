/*
 * Drives the cash withdrawal screen: it shows the current balance, lets the player pick a payment
 * method and an amount, and displays the withdrawal rules. Selection is only visual. Picking
 * Alipay or WeChat recolours the two options, and picking an amount swaps sprites across
 * imageMoneyArray. The withdraw button only shows a short hint message.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelTiXian : UIPanelBase
{
    private QueryWithDrawEntity _queryWithDrawEntity;

    public Text textMoney;
    public GameObject prefabButton;

    public GameObject rootQuickWithDrawNew;
    public GameObject rootNewWithDrawNew;
    public GameObject rootNormalWithDrawNew;

    public Text textHintQuickWithDraw;
    public Image imageAliPay;
    public Image imageWeChat;

    public Image imageAliPayIcon;
    public Image imageWeChatIcon;
    public Text textAliPay;
    public Text textWeChatPay;

    public Sprite spriteSelected;
    public Sprite spriteUnSelected;

    public Image[] imageMoneyArray;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so the displayed balance follows UserData without needing any
        // event.
        textMoney.text = MyUtility.getMoneyString(UserData.GetTotalCash());
    }

    void Refresh()
    {
        if (_queryWithDrawEntity == null)
        {
            return;
        }

        var isNewUser = _queryWithDrawEntity.isNewUser;
    }

    private void OnEnable()
    {
        // The first amount is selected again each time the panel opens.
        ClickMoney(0);
    }

    public void ClickBack()
    {
        gameObject.SetActive(false);
    }

    public void ClickTiXianShuoMing()
    {
        string str;

        str = "1.小额提现实时到账。" +
              "\n2.大额提现系统将会在3～5个工作日内审核您的提现申请，审核通过后提现金额将直接到帐。" +
              "\n3.可在提现进度里查看。" +
              "\n4.如果您连续30日未登陆本APP，那么此前发送的奖励将过期，系统会在奖励到期前发送提现提醒，" +
              "预期未提现则视为用户自愿放弃提现的权利，账户余额将被清零。";

        UIMessage.Show("提现说明", str, null, false);
    }

    public void ClickAliPay()
    {
        // The option not chosen gets text alpha 160 / 255 ≈ 0.63 and an icon dimmed to 40% grey.
        float alphaOn = 160;
        
        imageAliPayIcon.color = Color.white;
        textAliPay.color = Color.black;
        
        imageWeChatIcon.color = new Color(0.4f, 0.4f, 0.4f, 1);
        textWeChatPay.color =  new Color(0, 0, 0, alphaOn / 255);
    }

    public void ClickWeChat()
    {
        float alphaOn = 160;
        
        // Mirror of ClickAliPay with the two options' roles swapped.
        imageAliPayIcon.color = new Color(0.4f, 0.4f, 0.4f, 1);
        textAliPay.color = new Color(0, 0, 0, alphaOn / 255);
        
        imageWeChatIcon.color = Color.white;
        textWeChatPay.color =  Color.black;
    }

    public void ClickMoney(int index)
    {
        for (int i = 0; i < imageMoneyArray.Length; i++)
        {
            // Only the matching index gets the selected sprite; an index outside the array leaves
            // every entry unselected.
            if (index == i)
            {
                imageMoneyArray[i].sprite = spriteSelected;
            }
            else
            {
                imageMoneyArray[i].sprite = spriteUnSelected;
            }
           
        }
    }

    public void ClickTiXianMoney()
    {
        // Shows the hint for one second.
        UIHintMessage.Show("赶快去答题赚现金", 1f);
    }
}
