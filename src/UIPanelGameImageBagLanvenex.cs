/*
 * On every LEVEL_START message outside debug mode, hides the hint and opens PanelRedbag if the
 * current level is an unopened reward level or the last red-bag claim was not on today's date per
 * DateUtil.IsOneDay; the button opens the same panel directly.
 */
using UnityEngine;
using UnityEngine.UI;
using com.ootii.Messages;

public class UIPanelGameImageBagLanvenex : MonoBehaviour {
    public Text textHint;
    public Button btnClickGet;

    private void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so level starts are handled even while the
        // object is disabled.
        MessageDispatcher.AddListener(Events.LEVEL_START, AutoCheckShowRedbag);
    }
    void Start () {
        
    }
    private void OnDestroy()
    {
        MessageDispatcher.RemoveListener(Events.LEVEL_START, AutoCheckShowRedbag);
    }
    void Update () {
	}

    private void OnEnable()
    {
    }

    private void Refresh(IMessage message)
    {
        // Hint and button turn on only when cash is at most 9000 and the current level is an
        // unopened reward level.
        bool showHint = false;
        if (UserData.GetTotalCash() > 9000)
        {
            showHint = false;
        }
        else
        {
            int curLevel = UserData.GetCurrentLevel();
            bool isRewardLevel = RewardRedbagCrazyLanvenex.IsRewardByLevel(curLevel);
            bool hasOpen = UserData.HasOpenRedBag(curLevel);

            if (isRewardLevel && !hasOpen)
            {
                showHint = true;
            }
        }

        textHint.gameObject.SetActive(showHint);
        btnClickGet.interactable = showHint;
    }

    public void ClickGet()
    {
        UIManager.OpenUI("PanelRedbag", false);
    }

    public void AutoCheckShowRedbag(IMessage message)
    {
        if (SettingsData.IsDebug())
        {
            return;
        }
        textHint.gameObject.SetActive(false);
        bool showPanel = false;
        int curLevel = UserData.GetCurrentLevel();
        bool isRewardLevel = RewardRedbagCrazyLanvenex.IsRewardByLevel(curLevel);
        bool hasOpen = UserData.HasOpenRedBag(curLevel);
        
        if (isRewardLevel && !hasOpen)
        {
            showPanel = true;
        }
        // Either test alone opens the panel, so an already opened reward level still triggers it
        // on a new day.
        if (!DateUtil.IsOneDay(System.DateTime.Now,UserData.GetLastDayGetRedbag()))
        {
            showPanel = true;
        }
        if (showPanel)
        {
            UIManager.OpenUI("PanelRedbag", false);
        }
    }

}
