/*
 * Shows a popup for one selected hdp, with its image and price, and lets the player buy it with
 * coins. Awake sets the form up as an impenetrable popup, caches child components by path, and
 * registers the two buttons and a message handler. A message carrying the hdp id stores that id in
 * PropertyModelIdIndex, which both the display refresh and the purchase click read. The message
 * must therefore arrive before Purchase is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UI_Pop_HdpPurchase : BaseUIForm
{
    private Image StoryPage6GameRewardImage;
    private Text HintStarNum;
    private Text HintTips;
    private Text HintTips1;
    /// <summary>
    /// Holds the hdp id from the last message. It stays null until OnHdpSelected runs.
    /// </summary>
    private string PropertyModelIdIndex;
    /// <summary>
    /// These paths must match the prefab hierarchy, because a missing child makes Find return null
    /// and the GetComponent call then throws.
    /// </summary>
    private void InitUI()
    {
        StoryPage6GameRewardImage = transform.Find("Btn_Hdp/Im_Hdp").GetComponent<Image>();
        HintStarNum = transform.Find("Tx_PriceTt").GetComponent<Text>();
        HintTips = transform.Find("Tx_PriceTt/Tx_PriceCtt").GetComponent<Text>();
        HintTips1 = transform.Find("Btn_Purchase/Text").GetComponent<Text>();
    }
    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.UIFormChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.UIFormTransparency = TransparencyLevel.ImPenetrable;
        InitUI();
        RegisterButtons();
        RegisterMessages();
    }
    private void Start()
    {
        RefreshLanguage();
        // The text is filled once, then refreshed on every language change. OnDestroy removes the
        // handler so a destroyed form is not called.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshLanguage;
    }

    private void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshLanguage;
    }
    private void RefreshLanguage()
    {
        HintStarNum.text = ServiceLocator.AudioService.LanguageManager.Price;
    }
    private void OnHdpSelected(LabeledValue message)
    {
        // If the payload is not a string, `as` yields null.
        PropertyModelIdIndex = message.Payload as string;
        RefreshHdpInfo();
    }
    private void RefreshHdpInfo()
    {
        string HeUnlockImage = UiResourceKeys.FetchInstance().BuildUserHeadPath(PropertyModelIdIndex, true);
        Sprite Image = Resources.Load<Sprite>(HeUnlockImage);
        //替换界面解锁的hdp图片的方法
        StoryPage6GameRewardImage.sprite = Image;
        HdpModel HeHdpModel = ServiceLocator.AudioService.HdpManager.GetHdpModelByHdpID(PropertyModelIdIndex);
        string EnglishUnlockType = HeHdpModel.UnlockWay;
        //替换数量
        string Number = string.Empty;
        // "None" and "Star" both show the value followed by the coin word, so a value of 200 gives
        // "200" plus Coin. "Ach" empties the text, and any other unlock way leaves the previous
        // text in place.
        switch (EnglishUnlockType)
        {
            case "None":
                Number = Number + HeHdpModel.Value + ServiceLocator.AudioService.LanguageManager.Coin;
                HintTips.text = Number;
                break;
            case "Ach":
                Number += string.Empty;
                HintTips.text = Number;
                break;
            case "Star":
                Number = Number + HeHdpModel.Value + ServiceLocator.AudioService.LanguageManager.Coin;
                HintTips.text = Number;
                break;
            default:
                break;
        }
    }
    private void OnPurchaseClicked(GameObject go)
    {
        //点击button按钮
        string RecevingInfo = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];

        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(RecevingInfo);
        string PropertyModelId = PropertyModelIdIndex;
        HdpModel FinallyHdpModel = ServiceLocator.AudioService.HdpManager.GetHdpModelByHdpID(PropertyModelId);
        int NewdNeedNum = FinallyHdpModel.Value;
        // The cost is Value whatever the unlock way is. Having exactly enough coins is accepted,
        // so 200 coins against a value of 200 leaves 0.
        if (ServiceLocator.AudioService.CurrencyManager.Coins >= NewdNeedNum)
        {
            CloseUIForm();
            //玩家数据更改添加新的hdp
            ServiceLocator.AudioService.HdpManager.AddHdp(PropertyModelId);
            //玩家数据更改变更金币
            ServiceLocator.AudioService.CurrencyManager.Coins = ServiceLocator.AudioService.CurrencyManager.Coins - NewdNeedNum;
        }
        else
        {
            // With too few coins, nothing changes except that a hint box opens and the form stays
            // open.
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
        }
    }
    private void RegisterMessages() 
    {
        // The message name is the same as this class name.
        ReceiveMessage("UI_Pop_HdpPurchase", new MessageHub.MessageHandler(OnHdpSelected));
    }
    /// <summary>
    /// 绑定登记注册点击事件
    /// </summary>
    private void RegisterButtons() 
    {
        RegisterButtonObjectEvent("Btn_Close", new SUIFW.EventTriggerListener.ClickHandler(OnCloseClicked));
        RegisterButtonObjectEvent("Btn_Purchase", new SUIFW.EventTriggerListener.ClickHandler(OnPurchaseClicked));
    }
    private void OnCloseClicked(GameObject go)
    {
        // Closing plays the same button click sound as purchasing.
        string RecevingInfo = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(RecevingInfo);
        CloseUIForm();
    }
}
