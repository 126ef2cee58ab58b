/*
 * Every frame, refreshes the cash label from the user's total score divided by 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinToCashCrazyLanvenex : MonoBehaviour
{

    public Text textCash;


    void Start()
    {


    }


    void Update()
    {
        textCash.text = string.Format("¥{0}元", MyUtility.getMoneyStringWithoutYuan(UserData.GetTotalScore()/100));
    }
   
}
