/*
 * Writes a level number into a grid cell's text label.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelLevelSelectGridItemCrazy2 : MonoBehaviour
{
    public Text textLevel;

    public void SetLevel(int level)
    {
        textLevel.text = level.ToString();
    }
}
