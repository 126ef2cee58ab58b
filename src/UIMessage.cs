using System;
using UnityEngine.UI;

/// <summary>
/// A dialog with a title and a text; OK closes it and runs the action.
/// </summary>
public class UIMessage : UIPanelBase
{
    public Text textTitle;
    public Text textContent;

    private Action _action;

    public static void Show(string title, string content, Action action, bool flag)
    {
        UIMessage uiMessage = UIManager.OpenUI("PanelMessage", flag).GetComponent<UIMessage>();
        uiMessage.textTitle.text = title;
        uiMessage.textContent.text = content;
        uiMessage._action = action;
    }

    public void ClickOK()
    {
        CloseUI();
        if (_action != null)
        {
            _action();
        }
    }
}
