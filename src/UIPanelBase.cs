using UnityEngine;

public class UIPanelBase : MonoBehaviour
{
    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// For a panel to check its state when it starts; nothing to check here.
    /// </summary>
    public virtual void CheckState()
    {
    }
}
