/*
 * Shows a paged statistics popup whose captions come from
 * ServiceLocator.AudioService.LanguageManager and whose numbers come from
 * ServiceLocator.AudioService.DataStore. BindControls finds each caption Text by a child path
 * under the form, then finds its value Text beneath that caption, and appends two page roots to
 * pageTransforms. The caption and value refresh methods write into those fields, so BindControls
 * has to run first or they hit null references. Button handlers build a sound path from a prefix
 * plus a ResourceRegistry title and play it. They then either close the form, rerun a refresh, or
 * move the visible page by updating currentPageIndex, which the three paging handlers share.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public partial class UI_Pop_DataStatistics : BaseUIForm 
{
    /// <summary>
    /// Page roots found in BindControls and appended to pageTransforms in this order, so
    /// IndexTransform comes just before CiNumTransform when paging.
    /// </summary>
    Transform IndexTransform;
    Transform CiNumTransform;
    /// <summary>
    /// The Text fields from here on come in pairs: a caption found directly under the form, then a
    /// value Text found under that caption's own transform. Captions get LanguageManager strings
    /// and values get DataStore numbers.
    /// </summary>
    Text TotalNumText;
    Text ImageValueText;
    Text TotalWinNumText;
    Text TotalWinValueText;
    Text WolfManNumText;
    Text WolfManIdleText;
    Text WolfManWinNumText;
    Text WolfManWinValueText;
    Text VampireNumText;
    Text VampireCurrencyText;
    Text VampireWinNumText;
    Text VampireWinPlText;
    Text SeerNumText;
    Text SeerThemeText;
    Text SeerWinNumText;
    Text SeerVoteText;
    Text GuardNumText;
    Text GuardRewardText;
    Text GuardWinNumText;
    Text GuardTargetText;
    Text CivilianNumText;
    Text CivilianUserText;
    Text CivilianWinNumText;
    Text CivilianHdpText;
    Text IdentifyNumText;
    Text IdentifyResultText;
    Text IdentifyPerfectNumText;
    Text IdentifyPerfectLabelText;
    Text IdentifyRoleNumText;
    Text IdentifyRoleWaitText;
    Text IdentifyRoleCorrectNumText;
    Text IdentifyRoleTeachingText;
    Text AchNumText;
    Text AchProgressText;
    Text HdpNumText;
    Text HdpEarnCoinText;
    Text DeadNumText;
    Text DeadPriceText;
    Text EnterGameNumText;
    Text EnterGameCancelText;
    Text EarnCoinNumText;
    Text EarnCoinJsonText;
    Text EarnStarNumText;
    Text EarnStarHourText;
    Text HumanPerfectText;
    Text HumanPerfectModeText;
    Text MutantPerfectText;
    Text MutantPerfectIndexText;
    /// <summary>
    /// Title caption with no value partner, found at "Role/Civilian"; only the two caption refresh
    /// methods write it.
    /// </summary>
    Text DataStatisticsText;

    /// <summary>
    /// Position in pageTransforms of the page now shown. It starts at 0, and the paging handlers
    /// wrap it so it stays within 0 to pageCount - 1, provided it starts in that range.
    /// </summary>
    private int currentPageIndex = 0;


    #region 界面BtnEvent事件定义
    /// <summary>
    /// 下一页点击事件
    /// </summary>
    void SelectNextPage(GameObject uiButtonNode)
    {
        // The sound path is a fixed prefix joined to a title looked up by audio kind; each handler
        // uses its own prefix, registry accessor and kind.
        string voicePath = "Check" + ResourceRegistry.GetInstance2().ScreenTitlesByKey[UiTextConfig.AudioKind.GETACH];

        #region 客户端音效统一播放
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        // The current page is hidden before the index moves, so only the newly chosen page is left
        // active.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Wraps forward: with pageCount 2, index 1 goes to 0 and index 0 goes to 1. Because the
        // test is ">=", any index already at or past the end also resets to 0.
        if (currentPageIndex >= pageCount - 1)
        {
            currentPageIndex = 0;
        }
        else
        {
            currentPageIndex += 1;
        }
        // The new index is read here, so this lookup needs pageTransforms to hold at least
        // pageCount entries.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// 上一页点击事件
    /// </summary>
    void SelectPreviousPage(GameObject uiButtonNode)
    {
        // Goes back one page and plays a sound keyed by AudioKind.Complete.
        string voicePath = "A008" + ResourceRegistry.GetInstance20().ScreenTitlesByKey[UiTextConfig.AudioKind.Complete];

        #region 客户端音效统一播放
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Wraps backward: with pageCount 2, index 0 goes to pageCount - 1 = 1, and index 1 goes to
        // 0.
        if (currentPageIndex == 0)
        {
            currentPageIndex = pageCount - 1;
        }
        else
        {
            currentPageIndex = currentPageIndex - 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// 返回点击事件
    /// </summary>
    void OnBackClicked()
    {
        // Back plays no sound and does not close the form; it only calls RefreshStatistics2, the
        // same call the close handler makes.
        RefreshStatistics2();
    }
    /// <summary>
    /// 成就点击事件
    /// </summary>
    void OnAchievementClicked(GameObject uiButtonNode)
    {
        // As in the other handlers, the dictionary lookup must succeed before anything else
        // happens here. A missing key stops both the sound and the CloseUIForm call.
        string voicePath = "Show_Area/Im_AchBG/Tx_Ach" + ResourceRegistry.GetInstance38().ScreenTitlesByKey[UiTextConfig.AudioKind.SendCode];

        #region 客户端音效统一播放
        // The sound is requested before CloseUIForm, so it starts while the form is still open.
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        // Hands the form back to the base class to close.
        CloseUIForm();
    }
    /// <summary>
    /// 关闭点击事件
    /// </summary>
    void OnCloseClicked()
    {
        // Close behaves exactly like Back: no sound and no CloseUIForm, just RefreshStatistics2.
        RefreshStatistics2();
    }
    /// <summary>
    /// 上一页点击事件（带音效）
    /// </summary>
    void OnPreviousPageWithSound(GameObject uiButtonNode)
    {
        // Steps back a page like SelectPreviousPage but with another prefix and registry accessor,
        // so a change to backward paging has to be made in both handlers.
        string voicePath = "UI_Pop_CheckRoleSA" + ResourceRegistry.GetInstance30().ScreenTitlesByKey[UiTextConfig.AudioKind.Complete];

        #region 客户端音效统一播放
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Same wrap as SelectPreviousPage: index 0 goes to the last page, any other index drops by
        // one.
        if (currentPageIndex == 0)
        {
            currentPageIndex = pageCount - 1;
        }
        else
        {
            currentPageIndex -= 1;
        }
        // Shows the page chosen above; the page hidden before it stays inactive.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// 音乐点击事件
    /// </summary>
    void OnMusicClicked(GameObject uiButtonNode)
    {
        // The lookup key here is AudioKind.MAINBACKGROUDMUSIC, but the sound still goes through
        // PlayAudioEffect like every other handler.
        string voicePath = "Text" + ResourceRegistry.GetInstance29().ScreenTitlesByKey[UiTextConfig.AudioKind.MAINBACKGROUDMUSIC];

        #region 客户端音效统一播放
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        // After its sound, this handler closes the form, as the achievement and star handlers do.
        CloseUIForm();
    }
    /// <summary>
    /// 星星点击事件
    /// </summary>
    void OnStarClicked(GameObject uiButtonNode)
    {
        // The lookup key is AudioKind.NULL; like every key here, it must be in ScreenTitlesByKey
        // for the handler to get past this line.
        string voicePath = "Star" + ResourceRegistry.GetInstance32().ScreenTitlesByKey[UiTextConfig.AudioKind.NULL];

        #region 客户端音效统一播放
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(voicePath);
        #endregion

        // Closes the form once the star sound has been requested.
        CloseUIForm();
    }
    /// <summary>
    /// 刷新点击事件
    /// </summary>
    void OnRefreshClicked()
    {
        // Refresh plays no sound and only calls RefreshPlayerStats.
        RefreshPlayerStats();
    }


    #endregion


    #region 游戏UI控件获得方法
    /// <summary>
    /// Every caption and value field, and both page roots, must be found here before any refresh or
    /// paging runs. Unity's Transform.Find returns null when no child matches the path, so a
    /// renamed node makes the GetComponent call after it throw. A node without a Text leaves the
    /// field null until its text is set.
    /// </summary>
    void BindControls()
    {
        // Paths containing '/' go down several levels of the hierarchy, starting at this form's
        // transform.
        DataStatisticsText = transform.Find("Role/Civilian").GetComponent<Text>();
        IndexTransform = transform.Find("Tx_Index");
        CiNumTransform = transform.Find("CiNum");
        // Each call appends, so running BindControls again adds both page roots a second time.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        TotalNumText = transform.Find("Image").GetComponent<Text>();
        // Value Texts are searched under their caption's transform, so each value node must stay a
        // descendant of its caption node.
        ImageValueText = TotalNumText.transform.Find("D006").GetComponent<Text>();
        TotalWinNumText = transform.Find("Pics/UI/Effect/BG/C/01/").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        // Every path string is a literal child name matched exactly, so spaces, brackets and
        // non-Latin characters in it must match the node name as written.
        WolfManNumText = transform.Find(":2").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Tx_Idle").GetComponent<Text>();
        WolfManWinNumText = transform.Find("Im_IF_ID/IF_ID").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        VampireNumText = transform.Find("B001").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("CurrencySys").GetComponent<Text>();
        VampireWinNumText = transform.Find("Im_Day/Tx_Describe_02").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Pl").GetComponent<Text>();
        SeerNumText = transform.Find("Theme").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Im_IF_PW/IF_PW").GetComponent<Text>();
        SeerWinNumText = transform.Find("StoryPage7IdentificationWinStar").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Im_Vote").GetComponent<Text>();
        GuardNumText = transform.Find("IdentifyRoleNum").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Btn_GetReward/Tx_GetReward").GetComponent<Text>();
        GuardWinNumText = transform.Find("AudioBG/opentog").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("无施放对象").GetComponent<Text>();
        CivilianNumText = transform.Find("DeadNum").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        CivilianWinNumText = transform.Find("E008").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Im_Hdp").GetComponent<Text>();
        IdentifyNumText = transform.Find("SetCheckResult").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Text").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("ThePlayerMono").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("Text").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("Btn_Hdp/Im_Hdp").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Result/Wait/00").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("UI_Fix_MScnTopBanner").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("NoviceTeaching").GetComponent<Text>();
        AchNumText = transform.Find("San_BattleSA").GetComponent<Text>();
        // This path is matched as a node name, not used as a format string; the value written here
        // is DataStore.AchNum converted with ToString.
        AchProgressText = AchNumText.transform.Find("{0:00} of {1:00}").GetComponent<Text>();
        HdpNumText = transform.Find("Pics/SdPsnDsr/").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("EarnCoinNum").GetComponent<Text>();
        DeadNumText = transform.Find("被咬次数为").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("Tx_PriceTt/Tx_PriceCtt").GetComponent<Text>();
        EnterGameNumText = transform.Find("UI_Pop_SysSetting").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("取消了英文").GetComponent<Text>();
        EarnCoinNumText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("Json/AchJSONConfig_FCN").GetComponent<Text>();
        EarnStarNumText = transform.Find("Btn_IDCard").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("LastGetDSHour").GetComponent<Text>();
        HumanPerfectText = transform.Find("Props").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("PVE").GetComponent<Text>();
        MutantPerfectText = transform.Find("Btn_Close").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("死亡序号为").GetComponent<Text>();
    }
    #endregion

    #region  游戏UI控件赋值
    /// <summary>
    /// Sets the title and the 24 captions from LanguageManager and leaves every value Text as it
    /// is. Captions and values can therefore refresh on their own, for example after a language
    /// change.
    /// </summary>
    void RefreshStatistics4()
    {
        // Each caption reads a LanguageManager property of the same name as its field, for example
        // TotalNumText from TotalNum.
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.DataStatistics;
        TotalNumText.text = ServiceLocator.AudioService.LanguageManager.TotalNum;
        TotalWinNumText.text = ServiceLocator.AudioService.LanguageManager.TotalWinNum;
        WolfManNumText.text = ServiceLocator.AudioService.LanguageManager.WolfManNum;
        WolfManWinNumText.text = ServiceLocator.AudioService.LanguageManager.WolfManWinNum;
        VampireNumText.text = ServiceLocator.AudioService.LanguageManager.VampireNum;
        VampireWinNumText.text = ServiceLocator.AudioService.LanguageManager.VampireWinNum;
        SeerNumText.text = ServiceLocator.AudioService.LanguageManager.SeerNum;
        SeerWinNumText.text = ServiceLocator.AudioService.LanguageManager.SeerWinNum;
        GuardNumText.text = ServiceLocator.AudioService.LanguageManager.GuardNum;
        GuardWinNumText.text = ServiceLocator.AudioService.LanguageManager.GuardWinNum;
        CivilianNumText.text = ServiceLocator.AudioService.LanguageManager.CivilianNum;
        CivilianWinNumText.text = ServiceLocator.AudioService.LanguageManager.CivilianWinNum;
        IdentifyNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyNum;
        IdentifyPerfectNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyPerfectNum;
        IdentifyRoleNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyRoleCorrectNum;
        AchNumText.text = ServiceLocator.AudioService.LanguageManager.AchNum;
        HdpNumText.text = ServiceLocator.AudioService.LanguageManager.HdpNum;
        DeadNumText.text = ServiceLocator.AudioService.LanguageManager.DeadNum;
        EnterGameNumText.text = ServiceLocator.AudioService.LanguageManager.EnterGameNum;
        EarnCoinNumText.text = ServiceLocator.AudioService.LanguageManager.EarnCoinNum;
        EarnStarNumText.text = ServiceLocator.AudioService.LanguageManager.EarnStarNum;
        HumanPerfectText.text = ServiceLocator.AudioService.LanguageManager.HumanPerfect;
        MutantPerfectText.text = ServiceLocator.AudioService.LanguageManager.MutantPerfect;
    }

    /// <summary>
    /// Makes the same 25 assignments from the same LanguageManager properties as
    /// RefreshStatistics4, so calling either leaves the captions identical.
    /// </summary>
    void RefreshStatisticsFromOtherSource()
    {
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.DataStatistics;
        TotalNumText.text = ServiceLocator.AudioService.LanguageManager.TotalNum;
        TotalWinNumText.text = ServiceLocator.AudioService.LanguageManager.TotalWinNum;
        WolfManNumText.text = ServiceLocator.AudioService.LanguageManager.WolfManNum;
        WolfManWinNumText.text = ServiceLocator.AudioService.LanguageManager.WolfManWinNum;
        VampireNumText.text = ServiceLocator.AudioService.LanguageManager.VampireNum;
        VampireWinNumText.text = ServiceLocator.AudioService.LanguageManager.VampireWinNum;
        SeerNumText.text = ServiceLocator.AudioService.LanguageManager.SeerNum;
        SeerWinNumText.text = ServiceLocator.AudioService.LanguageManager.SeerWinNum;
        GuardNumText.text = ServiceLocator.AudioService.LanguageManager.GuardNum;
        GuardWinNumText.text = ServiceLocator.AudioService.LanguageManager.GuardWinNum;
        CivilianNumText.text = ServiceLocator.AudioService.LanguageManager.CivilianNum;
        CivilianWinNumText.text = ServiceLocator.AudioService.LanguageManager.CivilianWinNum;
        IdentifyNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyNum;
        IdentifyPerfectNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyPerfectNum;
        IdentifyRoleNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = ServiceLocator.AudioService.LanguageManager.IdentifyRoleCorrectNum;
        AchNumText.text = ServiceLocator.AudioService.LanguageManager.AchNum;
        HdpNumText.text = ServiceLocator.AudioService.LanguageManager.HdpNum;
        DeadNumText.text = ServiceLocator.AudioService.LanguageManager.DeadNum;
        EnterGameNumText.text = ServiceLocator.AudioService.LanguageManager.EnterGameNum;
        EarnCoinNumText.text = ServiceLocator.AudioService.LanguageManager.EarnCoinNum;
        EarnStarNumText.text = ServiceLocator.AudioService.LanguageManager.EarnStarNum;
        HumanPerfectText.text = ServiceLocator.AudioService.LanguageManager.HumanPerfect;
        MutantPerfectText.text = ServiceLocator.AudioService.LanguageManager.MutantPerfect;
    }

    /// <summary>
    /// Writes each DataStore number into the value Text under its caption: TotalNum goes into
    /// ImageValueText, which BindControls found beneath TotalNumText. Captions are not touched.
    /// </summary>
    void RefreshDetailTexts()
    {
        // ToString turns each stored number into display text at refresh time, so a label keeps
        // its old figure until a value refresh runs again.
        ImageValueText.text = ServiceLocator.AudioService.DataStore.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.VampireNum.ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.VampireWinNum.ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.SeerWinNum.ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GuardNum.ToString();
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GuardWinNum.ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.CivilianWinNum.ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleCorrectNum.ToString();
        // AchNum fills the Text found at the path "{0:00} of {1:00}" under AchNumText, as a plain
        // number without that pattern.
        AchProgressText.text = ServiceLocator.AudioService.DataStore.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.EnterGameNum.ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        // Last of the 24 values; MutantPerfect goes into the Text found under MutantPerfectText.
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }

    /// <summary>
    /// Makes the same 24 assignments from the same DataStore fields as RefreshDetailTexts, so
    /// calling either leaves the value Texts identical.
    /// </summary>
    void RefreshPlayerDetailTexts()
    {
        ImageValueText.text = ServiceLocator.AudioService.DataStore.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.VampireNum.ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.VampireWinNum.ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.SeerWinNum.ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GuardNum.ToString();
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GuardWinNum.ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.CivilianWinNum.ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleCorrectNum.ToString();
        AchProgressText.text = ServiceLocator.AudioService.DataStore.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.EnterGameNum.ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }
    #endregion

    /// <summary>
    /// Configures the form as a translucent popup with reverse change mode, then binds the second
    /// layout's controls and registers its triggers.
    /// </summary>
    void ApplySettings()
    {
        // The three UIFormConfig values are set before the binding calls, so the form's display
        // mode is fixed before any control lookup or trigger registration runs.
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.Translucence;
        // Controls are bound before triggers are registered, in this order.
        BindSecondLayoutControls();
        RegisterSecondTriggers();
    }
}
