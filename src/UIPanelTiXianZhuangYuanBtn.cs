/*
 * A selectable withdrawal-amount button: Init shows the entity's cash amount and starts
 * unselected, a click hands this button to the action callback, and the two Click methods swap its
 * sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIPanelTiXianZhuangYuanBtn : MonoBehaviour
{
    public WithDrawEntity _WithDrawEntity;
    public Action<UIPanelTiXianZhuangYuanBtn> action;
    public bool bQuickWithDraw;
    public Sprite spriteSelect;
    public Sprite spriteUnSelect;
    public Text textMoney;
    void Start()
    {

    }


    void Update()
    {

    }




    public void ClickBtn()
    {
        // With no callback set, a click does nothing.
        if (action != null)
            action(this);
    }

    public void ClickUnSelect()
    {
        transform.GetComponent<Image>().sprite = this.spriteUnSelect;
        // overrideSprite is set too because Image displays it in place of sprite whenever it is
        // set.
        transform.GetComponent<Image>().overrideSprite = this.spriteUnSelect;
        transform.GetComponent<Button>().image.overrideSprite = this.spriteUnSelect;
    }
    public void ClickSelected()
    {
        transform.GetComponent<Image>().sprite = this.spriteSelect;
        transform.GetComponent<Image>().overrideSprite = this.spriteSelect;
        transform.GetComponent<Button>().image.overrideSprite = this.spriteSelect;
    }

    public void Init()
    {
        // _WithDrawEntity and textMoney must be assigned before Init runs.
        textMoney.text = MyUtility.getMoneyString(this._WithDrawEntity.cashAmount);
        ClickUnSelect();
    }
}
