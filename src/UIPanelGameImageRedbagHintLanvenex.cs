/*
 * Shows the player's total cash, reformatted every frame, and opens PanelTiXianRedbag when its
 * button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelGameImageRedbagHintLanvenex : MonoBehaviour {
    public Text textRedbagCash;
    void Start () {
    
    }
    void Update () {
        if (textRedbagCash != null)
        {
            textRedbagCash.text = MyUtility.getMoneyStringWithoutYuan(UserData.GetTotalCash());
        }
    }
    public void ClickBtn()
    {
        UIManager.OpenUI("PanelTiXianRedbag", false);
    }
}
