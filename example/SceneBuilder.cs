// The host's scene: what the Unity scene would hold, built in code. Everything is wired while Canvas is
// inactive, then Canvas is activated, so Awake and OnEnable see a loaded scene as in Unity.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Canvas tree by hand: each panel is a named object under Canvas, and every child
/// object and serialized field its script reads is created and assigned here; the names are the
/// paths the host commands take.
/// </summary>
public class SceneBuilder
{
    public static GameObject Build()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        Transform root = canvas.transform;

        Add<UIPanelStart>(root, "PanelStart");

        // Of the panels, only PanelStart and PanelMain start active; the rest are created inactive
        // through the false flag.
        Transform main = Node(root, "PanelMain", true).transform;
        // The two level buttons cover levels 1 to 10 and 11 to 20 and share the same lock and
        // unlock art.
        LevelButton(main, "LevelBtn1", 1, 10);
        LevelButton(main, "LevelBtn2", 11, 20);
        // Add returns the component, so the child label is placed by finding the new object by
        // name under main again; the name passed to Find must match the one given to Add.
        Add<UIPanelGameImageRedbagHintLanvenex>(main, "RedbagHint").textRedbagCash = Label(main.Find("RedbagHint"), "TextCash");
        UIPanelGameImageBagLanvenex bag = Add<UIPanelGameImageBagLanvenex>(main, "ImageBag");
        bag.textHint = Label(bag.transform, "TextHint");
        // btnClickGet is a Button on the bag object itself rather than on a child.
        bag.btnClickGet = bag.gameObject.AddComponent<Button>();
        Add<CoinToCashCrazyLanvenex>(main, "CoinToCash").textCash = Label(main.Find("CoinToCash"), "TextCash");
        RewardRedbagCrazyLanvenex reward = Add<RewardRedbagCrazyLanvenex>(main, "RewardRedbag");
        reward.textNextLevel1 = Label(reward.transform, "TextNextLevel1");
        reward.textNextLevel2 = Label(reward.transform, "TextNextLevel2");
        reward.textHintRemainLevel = Label(reward.transform, "TextHintRemainLevel");
        reward.scrollbar = Add<Scrollbar>(reward.transform, "Scrollbar");
        reward.textPercent = Label(reward.transform, "TextPercent");

        UIPanelSignLocal sign = Add<UIPanelSignLocal>(root, "PanelSign", false);
        sign.btnSign = SignButton(sign.transform);
        sign.itemArraySevenDays = new UIPanelSignLocalItem[7];
        // Item1 to Item7 fill the array in order, so index i is day i + 1.
        for (int i = 0; i < 7; i++)
        {
            // Unlike the Crazy2 items, no field of this item type is assigned: it only gets an
            // Image on itself and the child chain Text, Text/Image and Text/Image/Text.
            UIPanelSignLocalItem item = Add<UIPanelSignLocalItem>(sign.transform, "Item" + (i + 1));
            item.gameObject.AddComponent<Image>();
            Transform mark = Add<Image>(Label(item.transform, "Text").transform, "Image").transform;
            Label(mark, "Text");
            sign.itemArraySevenDays[i] = item;
        }

        UIPanelSignLocalCrazy2 signCrazy = Add<UIPanelSignLocalCrazy2>(root, "PanelSignCrazy2", false);
        signCrazy.btnSign = SignButton(signCrazy.transform);
        signCrazy.itemArraySevenDays = new UIPanelSignLocalItemCrazy2[7];
        for (int i = 0; i < 7; i++)
        {
            UIPanelSignLocalItemCrazy2 item = Add<UIPanelSignLocalItemCrazy2>(signCrazy.transform, "Item" + (i + 1));
            item.textCoin = Label(item.transform, "Text");
            item.objSigned = Add<Image>(item.transform, "Signed").gameObject;
            signCrazy.itemArraySevenDays[i] = item;
        }
        // This Score counter shows a plain count, since bCash is false, and no field refers to it.
        Money(signCrazy.transform, "Score", false);

        UIPanelTiXian tiXian = Add<UIPanelTiXian>(root, "PanelTiXianRedbag", false);
        tiXian.textMoney = Label(tiXian.transform, "TextMoney");
        tiXian.imageAliPayIcon = Add<Image>(tiXian.transform, "AliPayIcon");
        tiXian.textAliPay = Label(tiXian.transform, "TextAliPay");
        tiXian.imageWeChatIcon = Add<Image>(tiXian.transform, "WeChatIcon");
        tiXian.textWeChatPay = Label(tiXian.transform, "TextWeChatPay");
        // Art sprites carry only a name, and that name is what Print shows after image= when a
        // script swaps them.
        tiXian.spriteSelected = Art("money_selected");
        tiXian.spriteUnSelected = Art("money_unselected");
        // Four amount images, Money0 to Money3, named from zero.
        tiXian.imageMoneyArray = new Image[4];
        for (int i = 0; i < 4; i++)
        {
            tiXian.imageMoneyArray[i] = Add<Image>(tiXian.transform, "Money" + i);
        }
        UIPanelTiXianZhuangYuanBtn amountBtn = Add<UIPanelTiXianZhuangYuanBtn>(tiXian.transform, "BtnAmount");
        amountBtn.gameObject.AddComponent<Image>();
        amountBtn.gameObject.AddComponent<Button>();
        amountBtn.textMoney = Label(amountBtn.transform, "Text");
        amountBtn.spriteSelect = Art("amount_selected");
        amountBtn.spriteUnSelect = Art("amount_unselected");

        // PanelRedbag is a bare node with no script.
        Node(root, "PanelRedbag", false);

        UIPanelWinRedBagCrazy2 winRedBag = Add<UIPanelWinRedBagCrazy2>(root, "PanelWinRedBag", false);
        winRedBag.textMoney = Label(winRedBag.transform, "TextMoney");
        winRedBag.btnGet = Add<Button>(winRedBag.transform, "BtnGet");

        UIPanelWinCrazy2 win = Add<UIPanelWinCrazy2>(root, "PanelWin", false);
        win.cashCom = Money(win.transform, "Cash", true);
        // Item1 and Item2 each get a child Text assigned to textIdiom.
        for (int i = 1; i <= 2; i++)
        {
            Add<UIPanelWinGridItemCrazy2>(win.transform, "Item" + i).textIdiom = Label(win.transform.Find("Item" + i), "Text");
        }

        UIPanelExplainCrazy2 explain = Add<UIPanelExplainCrazy2>(root, "PanelExplain", false);
        explain.textWord = Label(explain.transform, "TextWord");
        explain.btnDelete = Add<Button>(explain.transform, "BtnDelete").gameObject;

        UIPanelLevelSelectCrazy2 levelSelect = Add<UIPanelLevelSelectCrazy2>(root, "PanelLevelSelect", false);
        levelSelect.textTitle = Label(levelSelect.transform, "TextTitle");
        // Grid stays active inside the inactive panel, so it shows as soon as the panel opens.
        levelSelect.transRoot = Node(levelSelect.transform, "Grid", true).transform;
        // The template item is kept inactive inside the panel and handed over as prefabGridItem.
        UIPanelLevelSelectGridItemCrazy2 gridItem = Add<UIPanelLevelSelectGridItemCrazy2>(levelSelect.transform, "GridItem", false);
        gridItem.textLevel = Label(gridItem.transform, "Text");
        levelSelect.prefabGridItem = gridItem.gameObject;

        UIPanelEarnCoinCrazyLanvenex earnCoin = Add<UIPanelEarnCoinCrazyLanvenex>(root, "PanelEarnCoin", false);
        earnCoin.coinCom = Money(earnCoin.transform, "Coin", false);
        earnCoin.cashCom = Money(earnCoin.transform, "Cash", true);
        earnCoin.textHintMoney = Label(earnCoin.transform, "TextHintMoney");
        earnCoin.btnMulti = Add<Button>(earnCoin.transform, "BtnMulti");

        UIMessage message = Add<UIMessage>(root, "PanelMessage", false);
        message.textTitle = Label(message.transform, "TextTitle");
        message.textContent = Label(message.transform, "TextContent");
        // BtnOK is created without a field that links it to the script.
        Add<Button>(message.transform, "BtnOK");

        Add<UIHintMessage>(root, "PanelHint", false).textHint = Label(root.Find("PanelHint"), "Text");

        // The coin prefabs stand active under an inactive holder, as prefab assets outside the scene.
        MyTest test = Add<MyTest>(root, "PanelTest", false);
        Transform prefabs = Node(test.transform, "Prefabs", false).transform;
        test.prefabGoldAddAni1 = Add<GoldAddAni1>(prefabs, "GoldAddAni1").gameObject;
        test.prefabGoldAddAni2 = Add<GoldAddAni2>(prefabs, "GoldAddAni2").gameObject;
        // GoldAddAni2Min is a second GoldAddAni2 prefab under its own name.
        test.prefabGoldAddAni2Min = Add<GoldAddAni2>(prefabs, "GoldAddAni2Min").gameObject;
        test.transStart = Node(test.transform, "Start", true).transform;
        test.transStart.position = new Vector3(0, -300, 0);

        // Two buttons with no script sit directly under Canvas at x -200 and 200, both at y 400.
        Add<Button>(root, "Button").transform.position = new Vector3(-200, 400, 0);
        Add<Button>(root, "Button1").transform.position = new Vector3(200, 400, 0);

        canvas.SetActive(true);
        return canvas;
    }

    /// <summary>
    /// Creates a named object under parent and sets its active flag; SetParent keeps the world
    /// position by default, which for a new object is the origin.
    /// </summary>
    static GameObject Node(Transform parent, string name, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The node is created and its active flag set before T is added, so T starts on an object that
    /// is already active or inactive as asked.
    /// </summary>
    static T Add<T>(Transform parent, string name, bool active = true) where T : Component, new()
    {
        return Node(parent, name, active).AddComponent<T>();
    }

    static Text Label(Transform parent, string name)
    {
        return Add<Text>(parent, name);
    }

    static Sprite Art(string name)
    {
        // A Sprite with nothing but a name, which is enough for Print to tell which one an Image
        // holds.
        Sprite sprite = new Sprite();
        sprite.name = name;
        return sprite;
    }

    /// <summary>
    /// The Text goes on the same object because MoneyCom's Show writes through
    /// GetComponent&lt;Text&gt;() on itself; bCash picks money formatting over a plain number.
    /// </summary>
    static MoneyCom Money(Transform parent, string name, bool bCash)
    {
        MoneyCom money = Add<MoneyCom>(parent, name);
        money.gameObject.AddComponent<Text>();
        money.bCash = bCash;
        return money;
    }

    static Button SignButton(Transform panel)
    {
        Button button = Add<Button>(panel, "BtnSign");
        // Both sign panels get the same fixed caption on their button's child Text.
        Label(button.transform, "Text").text = "立即领取";
        return button;
    }

    static void LevelButton(Transform parent, string name, int minLevel, int maxLevel)
    {
        UIPanelMainCrazy2LevelBtn levelBtn = Add<UIPanelMainCrazy2LevelBtn>(parent, name);
        levelBtn.MinLevel = minLevel;
        levelBtn.MaxLevel = maxLevel;
        levelBtn.spriteUnlock = Art("level_unlock");
        levelBtn.spriteLock = Art("level_lock");
        // imageBtn is an Image on the level button object itself.
        levelBtn.imageBtn = levelBtn.gameObject.AddComponent<Image>();
    }
}
