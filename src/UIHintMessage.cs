using UnityEngine.UI;

/// <summary>
/// A short hint that hides itself after the given seconds.
/// </summary>
public class UIHintMessage : UIPanelBase
{
    public Text textHint;

    public static void Show(string text, float seconds)
    {
        UIHintMessage uiHint = UIManager.OpenUI("PanelHint", false).GetComponent<UIHintMessage>();
        uiHint.textHint.text = text;
        LeanTween.delayedCall(seconds, () => uiHint.CloseUI());
    }
}
