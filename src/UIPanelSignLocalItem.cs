/*
 * Draws one day cell of the sign-in panel, showing the coin amount and a claimed or unclaimed look
 * chosen by UIPanelSignLocal.InitData.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelSignLocalItem : MonoBehaviour
{
    public Text textCoin;
    public Text textHint;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetState(int state, int coinCount)
    {
        // Children are looked up by path on every call, so the prefab must keep Text and
        // Text/Image/Text.
        textCoin = transform.Find("Text").GetComponent<Text>();
        textHint = transform.Find("Text/Image/Text").GetComponent<Text>();
        // Reset to white first so a cell that was greyed does not stay grey when it is redrawn as
        // unclaimed.
        GetComponent<Image>().color = Color.white;

        textCoin.text = coinCount.ToString();
        switch (state)
        {
            case 0:
                textHint.text = "未领取";
                transform.Find("Text/Image").gameObject.SetActive(false);
                break;
            case 1:
                textHint.text = "已领取";
                GetComponent<Image>().color = ColorUtil.HexToColor("666666ff");
                transform.Find("Text/Image").gameObject.SetActive(true);
                break;
            // Any other state sets only the coin text and the white background.
            default:
                
                break;
        }
        
    }
}
