using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a word's explanation, with or without its delete button.
/// </summary>
public class UIPanelExplainCrazy2 : UIPanelBase
{
    public Text textWord;
    public GameObject btnDelete;

    public void SetWord(Word word)
    {
        textWord.text = word.word;
    }

    public void SetDelete(bool bDelete)
    {
        btnDelete.SetActive(bDelete);
    }
}
