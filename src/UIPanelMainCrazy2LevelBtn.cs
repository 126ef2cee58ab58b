/*
 * Level-range button. When enabled, it shows the unlocked sprite if the current level has reached
 * MinLevel and the locked one otherwise. On click it opens the level-select panel limited to
 * MinLevel through MaxLevel, or shows a hint if the range is still locked.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIPanelMainCrazy2LevelBtn : MonoBehaviour {

    public int MinLevel;
    public int MaxLevel;

    public Sprite spriteUnlock;
    public Sprite spriteLock;
    public Image imageBtn;

    

    void Start () {
	}

    // Update is called once per frame
    void Update () {
		
	}

    void OnEnable()
    {
        CheckUnlock();
    }


    private void CheckUnlock()
    {
        if (UserData.GetCurrentLevel() >= MinLevel)
        {
            imageBtn.sprite = spriteUnlock;
        }
        else
        {
            imageBtn.sprite = spriteLock;
        }
    }

    public void ClickEnterLevelSelected()
    {
        // The lock is checked again at click time instead of relying on the sprite.
        if (UserData.GetCurrentLevel() >= MinLevel)
        {
            GameObject objUi = UIManager.OpenUI("PanelLevelSelect", false);
            UIPanelLevelSelectCrazy2 uiLevel = objUi.GetComponent<UIPanelLevelSelectCrazy2>();
            uiLevel.SetLevelRange(MinLevel, MaxLevel);
        }
        else
        {
            UIHintMessage.Show("请先解锁前面的关卡", 1f);
        }

    }




}
