/*
 * Binds the statistics popup's text fields and page containers, fills the value texts from the
 * shared DataStore counters, and switches between pages when buttons are clicked. BindUiControls
 * must run before any refresh or page handler, because those read the Text references and the
 * pageTransforms list it fills. The refresh methods are also hooked to the language manager's
 * ChangeEveryLanguage event, so texts are redrawn when the language changes. The page handlers
 * share the class's currentPageIndex with pageTransforms: they hide the current page, move the
 * index with wrap-around, then show the new one.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// 数据统计面板
/// </summary>
public partial class UI_Pop_DataStatistics : SUIFW.BaseUIForm
{
    #region Data

    /// <summary>
    /// Page containers in display order. After BindUiControls, index 0 is IndexTransform and index
    /// 1 is CiNumTransform, and currentPageIndex indexes into this list.
    /// </summary>
    private List<Transform> pageTransforms = new List<Transform>();

    /// <summary>
    /// Number of pages the handlers wrap over. The handlers index pageTransforms up to pageCount -
    /// 1, so the list needs at least this many entries; BindUiControls adds exactly two.
    /// </summary>
    private int pageCount = 2;

    #endregion

    #region 面板生命周期

    /// <summary>
    /// Looks up each child by a path relative to this form's transform and caches its Text
    /// component. Most values come in pairs: a label Text found from the root, and a value Text
    /// found beneath that label's transform, which the refresh method later writes. Unity's
    /// transform.Find returns null when a path matches nothing, so the GetComponent call on that
    /// result throws and the remaining bindings are skipped.
    /// </summary>
    private void BindUiControls()
    {
        DataStatisticsText = transform.Find("A101").GetComponent<Text>();
        IndexTransform = transform.Find("Audio/");
        CiNumTransform = transform.Find("Win");

        //将其机制加入到集合之中
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);

        TotalNumText = transform.Find("Pics/UI/Icon/Null/00").GetComponent<Text>();
        // The search starts under TotalNumText rather than the root, so this value text must be a
        // descendant of that label.
        ImageValueText = TotalNumText.transform.Find("Tx_Num").GetComponent<Text>();
        TotalWinNumText = transform.Find("UIPrefabs/Btn/Btn_Agt").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("NotEnoughStars").GetComponent<Text>();
        WolfManNumText = transform.Find("Left/Tx_User").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("IdentifyRoleCorrectNum").GetComponent<Text>();
        WolfManWinNumText = transform.Find("Pl_ListMask/Im_BtnList").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("表述的技能为：").GetComponent<Text>();
        VampireNumText = transform.Find("Audio/").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("UI_Pop_CheckRoleSA").GetComponent<Text>();
        VampireWinNumText = transform.Find("Im_Page_01/Im_CivilianWinNum/Tx_Tt").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("E004").GetComponent<Text>();
        SeerNumText = transform.Find("/GetInstance()/TResource The extracted resources could not be found, please check. path=").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Pl_StatusBar/NightBanner").GetComponent<Text>();
        SeerWinNumText = transform.Find("Refuse").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Im_Identification/Tx_Notice").GetComponent<Text>();
        GuardNumText = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Pics/UI/Effect/BG/A/02/").GetComponent<Text>();
        GuardWinNumText = transform.Find("Tx_Index").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Pl_Role/Btn_Plr0").GetComponent<Text>();
        CivilianNumText = transform.Find("/Text").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("A013").GetComponent<Text>();
        CivilianWinNumText = transform.Find("Text").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Pics/UI/Icon/Skill/Bite/00").GetComponent<Text>();
        IdentifyNumText = transform.Find("?tag=parentID").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Im_Act/Tx_Notice").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("Btn_Rule").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("GuardNum").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Tx_Describe_02").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("Vampire_Bite_02").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Btn_Check/Text").GetComponent<Text>();
        AchNumText = transform.Find("Refuse").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("_TagCanvas").GetComponent<Text>();
        HdpNumText = transform.Find("LastGetDSMonth").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Btn_Close").GetComponent<Text>();
        DeadNumText = transform.Find("IdentifyWarnning").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("Tx_Num").GetComponent<Text>();
        EnterGameNumText = transform.Find("Pl_ActNotice").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("E004").GetComponent<Text>();
        EarnCoinNumText = transform.Find("A010").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find(": ").GetComponent<Text>();
        EarnStarNumText = transform.Find("Tx_Cnnt").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("Pl_Cnt").GetComponent<Text>();
        HumanPerfectText = transform.Find("Tx_NickName").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("UI_Prefabs/CreateUIItem/Btn_User").GetComponent<Text>();
        MutantPerfectText = transform.Find("Im_Title/Tx_Nm").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Password").GetComponent<Text>();
    }

    private void InitializeLocalization()
    {
        // Fills the texts once now, then subscribes RefreshStatisticsFromOtherSource so that later
        // language switches refresh them again.
        RefreshStatistics4();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshStatisticsFromOtherSource);
    }

    private void SubscribeLanguageChange()
    {
        // Same pattern: an immediate full refresh, then RefreshStatistics4 is subscribed for later
        // language changes.
        RefreshAllStatisticTexts();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshStatistics4);
    }

    private void InitializeWolfManLanguage()
    {
        // Refreshes now and subscribes FillStatisticsFromCache. Each call adds another
        // subscription to the event.
        RefreshStatistics4();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(FillStatisticsFromCache);
    }

    private void ConfigureFormAppearance()
    {
        // Makes this form a popup with Normal show mode over a translucent backdrop. Page controls
        // are bound before button events are registered.
        GetUIType().FormType = PanelMode.PopUp;
        UIFormConfig.ShowMode = ChangeMode.Normal;
        UIFormConfig.LucencyType = TransparencyLevel.Translucence;
        BindPageControls();
        RegisterButtonEvents();
    }

    private void ConfigureUiFormMode()
    {
        // Same popup type as ConfigureFormAppearance, but with ReverseChange show mode and an
        // impenetrable backdrop. The first controls are bound before the event triggers are
        // registered.
        GetUIType().FormType = PanelMode.PopUp;//变成弹窗
        GetUIType().ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.LucencyType = TransparencyLevel.ImPenetrable;

        BindFirstControls();
        RegisterEventTriggers();
    }

    private void RegisterButtonListeners()
    {
        // Hooks clicks by child path. The second path goes through RegisterButtonObjectEvent,
        // while the other two use RegisterButtonEvent.
        RegisterButtonEvent("Tx_Notice", new SUIFW.EventTriggerListener.ClickHandler(HandleWolfManClick));
        RegisterButtonObjectEvent("UI/Btn/Btn_User", new SUIFW.EventTriggerListener.ClickHandler(ShowPreviousCard));
        RegisterButtonEvent("Tx_Describe_02", new SUIFW.EventTriggerListener.ClickHandler(OnNextPageClicked));
    }
    #endregion

    #region 按钮事件

    private void HandleNextPageClick(GameObject go)
    {
        // The sound name is a fixed prefix joined with the registry's entry for AudioKind.Close,
        // and the sound plays before the page turns.
        string audioStr = "Im_Hdp" + ResourceRegistry.GetInstance6().ScreenTitlesByKey[UiTextConfig.AudioKind.Close];
        ServiceLocator.AudioService.AudioManager.PlayEffectAudio(audioStr);

        // Hides the page being left before the index moves, so it is switched off before the next
        // page is shown.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Forward wrap: with pageCount 2, index 1 goes back to 0 and index 0 steps to 1.
        if (currentPageIndex >= pageCount - 1)
        {
            currentPageIndex = 0;
        }
        else
        {
            currentPageIndex++;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    private void RefreshStatistics2()
    {
        // Copies each DataStore counter into its value Text as a string. This needs BindUiControls
        // to have run first. The store is read afresh on every call, so calling this after the
        // counters change shows the current numbers.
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
        // HumanPerfect and MutantPerfect are written through ToString just like the counters
        // above, so their display is whatever ToString gives for those fields.
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }

    private void HandleUserIconClick(GameObject go)
    {
        // Uses the Recharge entry from a different registry instance than HandleNextPageClick, and
        // plays it through PlayAudioEffect rather than PlayEffectAudio.
        string audioStr = "Pics/UI/Icon/User/Hd" + ResourceRegistry.GetInstance4().ScreenTitlesByKey[UiTextConfig.AudioKind.Recharge];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioStr);

        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Same forward wrap: the last index returns to 0, any other index moves up by one.
        if (currentPageIndex >= pageCount - 1)
        {
            currentPageIndex = 0;
        }
        else
        {
            currentPageIndex += 1;
        }

        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    private void HandleWolfManClick(GameObject go)
    {
        // The sound uses the NULL audio kind entry from the registry.
        string audioStr = "Btn_WolfMan" + ResourceRegistry.GetInstance41().ScreenTitlesByKey[UiTextConfig.AudioKind.NULL];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioStr);
        // After the sound, reruns InitializeWolfManLanguage. That refreshes the texts and adds
        // FillStatisticsFromCache to the language event again on every click.
        InitializeWolfManLanguage();
    }

    private void HandlePreviousPageClick(GameObject go)
    {
        string audioStr = "Audio/" + ResourceRegistry.GetInstance16().ScreenTitlesByKey[UiTextConfig.AudioKind.Recharge];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioStr);

        // Switches off the current page first, as in the forward handlers.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Backward wrap: from index 0 the index jumps to pageCount - 1 (1 with two pages);
        // otherwise it steps down by one, so index 1 goes to 0.
        if (currentPageIndex == 0)
        {
            currentPageIndex = pageCount - 1;
        }
        else
        {
            currentPageIndex--;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    private void HandleAudioClick(GameObject go)
    {
        string audioStr = "Audio/" + ResourceRegistry.GetInstance30().ScreenTitlesByKey[UiTextConfig.AudioKind.Level_Fail];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioStr);
        // After the Level_Fail sound, hands off to HandleRecordsRefreshOnShow without touching
        // currentPageIndex or page visibility.
        HandleRecordsRefreshOnShow();
    }

    private void HandleGuardDescribeClick(GameObject go)
    {
        // The sound is built from the GETACH entry, which is the only difference between this
        // handler and the other forward page turns.
        string audioStr = "Guard_Describe_03" + ResourceRegistry.GetInstance27().ScreenTitlesByKey[UiTextConfig.AudioKind.GETACH];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioStr);

        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Forward wrap again: with two pages the index alternates 0, 1, 0 on successive clicks.
        if (currentPageIndex >= pageCount - 1)
        {
            currentPageIndex = 0;
        }
        else
        {
            currentPageIndex += 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    #endregion
}
