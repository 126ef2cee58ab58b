/*
 * Word cell: SetWord stores a Word and shows its text, and both click handlers open the
 * explanation panel for that stored word. ClickShowExplain always passes false to SetDelete, while
 * ClickExplain passes on the caller's flag.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UIPanelWinGridItemCrazy2 : MonoBehaviour {
    
    public Text textIdiom;
    private Word mWord;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetWord(Word word)
    {
        // SetWord must run before any click, because both handlers hand mWord to the panel.
        mWord = word;
        textIdiom.text = mWord.word;
    }

    public void ClickShowExplain()
    {
        GameObject objUi = UIManager.OpenUI("PanelExplain", false);
        var uiExplain = objUi.GetComponent<UIPanelExplainCrazy2>();
        uiExplain.SetWord(mWord);
        uiExplain.SetDelete(false);
    }

    public void ClickExplain(bool bDelete)
    {
        GameObject objUi = UIManager.OpenUI("PanelExplain", false);
        var uiExplain = objUi.GetComponent<UIPanelExplainCrazy2>();
        uiExplain.SetWord(mWord);
        uiExplain.SetDelete(bDelete);
        
    }
    



}
