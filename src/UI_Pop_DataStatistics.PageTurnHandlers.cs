/*
 * Builds a two-page statistics pop-up. A binding method, InitializeControls or
 * BindAlternateControls, looks up two page roots and many label/value Text pairs by child path.
 * RefreshStatistics3 copies counters from ServiceLocator.AudioService.DataStore into the value
 * texts. The page handlers share pageTransforms, currentPageIndex and pageCount: each plays a
 * sound clip, hides the page at the current index, moves the index forward or back with
 * wrap-around, and shows the page at the new index. A binding method must run before the handlers
 * or RefreshStatistics3, because they dereference the fields it fills.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
public partial class UI_Pop_DataStatistics : BaseUIForm {
    /// <summary>
    /// Binds every field by path under this transform. Each value text is found as a child of its
    /// label's transform, so within each pair the label must be bound first. If a path is not
    /// found, Find returns null and the chained GetComponent call throws, which leaves every later
    /// field unbound.
    /// </summary>
    void InitializeControls() {
        DataStatisticsText = transform.Find("UI_Pop_GetAchShow").GetComponent<Text>();
        IndexTransform = transform.Find("HumanPerfect");
        CiNumTransform = transform.Find("Audio/");
        // List order sets the page indices: IndexTransform becomes page 0 and CiNumTransform page
        // 1, counted from the list's existing length. Each call appends two more entries, so
        // running this or BindAlternateControls again lengthens the list.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        TotalNumText = transform.Find("Pics/UI/Icon/User/Hd/").GetComponent<Text>();
        // Searched relative to TotalNumText rather than the form root, so the path only has to
        // exist under that label.
        ImageValueText = TotalNumText.transform.Find("游戏结果统计错误").GetComponent<Text>();
        TotalWinNumText = transform.Find("Left/Tx_User").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("... ").GetComponent<Text>();
        WolfManNumText = transform.Find("NoOneDie").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Incorrect account number or password").GetComponent<Text>();
        WolfManWinNumText = transform.Find("Im_Reward/Tx_RewardTt").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Im_Ro_07/Im_Num/Tx_Num").GetComponent<Text>();
        VampireNumText = transform.Find("CiWinNum").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("LastGetDSYear").GetComponent<Text>();
        VampireWinNumText = transform.Find("D008").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Tx_StageIndex").GetComponent<Text>();
        SeerNumText = transform.Find("Audio/").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("C004").GetComponent<Text>();
        SeerWinNumText = transform.Find("HumanPerfect").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Deploy").GetComponent<Text>();
        GuardNumText = transform.Find("Tx_Index").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Im_IdentificationLossStar/Text").GetComponent<Text>();
        GuardWinNumText = transform.Find("Btn_Y").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("加载第二步语言时尝试获取").GetComponent<Text>();
        CivilianNumText = transform.Find("VWinNum").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Btn_Civilian").GetComponent<Text>();
        CivilianWinNumText = transform.Find("Tx_OrderCtt").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Fixed").GetComponent<Text>();
        IdentifyNumText = transform.Find("B002").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Audio/").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("Btn_Civilian").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("music").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("ResultActed").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("NightOrDay").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("Tx_Num").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Pl_ActNotice").GetComponent<Text>();
        // The fields from here to the end follow the same label-then-child pattern.
        // RefreshStatistics3 writes only the child texts, never the labels.
        AchNumText = transform.Find("\r\n\r\n").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("Im_Act/Im_Act_04/Text").GetComponent<Text>();
        HdpNumText = transform.Find("Scn_Logo").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        DeadNumText = transform.Find("HdpNotActivated").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("Introduction_Brief").GetComponent<Text>();
        EnterGameNumText = transform.Find("Im_Page_02/Im_IdentifyPerfectNum/Tx_Tt").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        EarnCoinNumText = transform.Find("Curse").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("Btn_Yes").GetComponent<Text>();
        EarnStarNumText = transform.Find("NickNm").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("UI_Pop_AchDetail").GetComponent<Text>();
        HumanPerfectText = transform.Find("号玩家对应根节点的名称是").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("AchsGetReward").GetComponent<Text>();
        MutantPerfectText = transform.Find("Im_Page_02/Im_HumanPerfect/Tx_Tt").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("mailto:contact@studio.example").GetComponent<Text>();
    }
    /// <summary>
    /// Steps one page back with wrap-around. With pageCount 2, index 1 goes to 0 and index 0 goes
    /// to 1. The code assumes currentPageIndex lies in 0..pageCount-1 and that pageCount does not
    /// exceed pageTransforms.Count. Outside that range the list indexer throws
    /// ArgumentOutOfRangeException before any page changes.
    /// </summary>
    void OnRewardPageClicked(GameObject go) {
        // The clip name is the literal prefix followed by the BUTTONCLIP entry from
        // ScreenTitlesByKey, read from the registry instance. The sound plays before the page
        // changes.
        string clipName = "Im_Reward/Tx_RewardTt" + ResourceRegistry.GetInstance35().ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        // The old page is hidden before the index moves, so the page deactivated is the one that
        // was showing.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Index 0 has no predecessor, so it jumps to the last index, pageCount - 1. With pageCount
        // 2 that is 1.
        if (currentPageIndex == 0) {
            currentPageIndex = pageCount - 1;
        } else {
            currentPageIndex -= 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Steps the index back with the same wrap as OnRewardPageClicked, hiding the old page and
    /// showing the new one.
    /// </summary>
    void OnPreviousPageClicked(GameObject go) {
        // Same backward step as OnRewardPageClicked, but the clip comes from the PAGEBACK entry
        // and the registry is read through its Instance property.
        string clipName = "Btn_Vampire" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.PAGEBACK];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Wraps from the first page to the last. Any other index just drops by one.
        if (currentPageIndex == 0) {
            currentPageIndex = pageCount - 1;
        } else {
            currentPageIndex -= 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Plays the BUTTONCLIP sound and closes the form through CloseUIForm. It leaves
    /// currentPageIndex and the page objects as they are.
    /// </summary>
    void OnNoMaterialClicked(GameObject go) {
        string clipName = "There is no material attached to this object." + ResourceRegistry.GetInstance10().ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        CloseUIForm();
    }
    /// <summary>
    /// Wires three named controls, each through a different registration helper. Each name is
    /// looked up as it stands, so renaming a control in the hierarchy breaks its binding.
    /// </summary>
    void RegisterButtonEvents2() {
        RegisterButtonEvent("Tx_Cnnt", OnAchievementClicked);
        RegisterChildButtonEvent("A012", ShowPreviousPage);
        RegisterTextButtonEvent("|   ", OnNextPage);
    }
    /// <summary>
    /// Only delegates to FillPlayerRecordTexts. It takes no parameter, so it cannot be used
    /// directly as a GameObject click handler.
    /// </summary>
    void OnCloseClicked2() {
        FillPlayerRecordTexts();
    }
    /// <summary>
    /// Moves the index back with wrap-around, hiding the old page and showing the new one.
    /// </summary>
    void OnTextPageBackClicked(GameObject go) {
        // Same backward step again, this time with the PAGETURN clip entry taken from
        // GetInstance8.
        string clipName = "Text" + ResourceRegistry.GetInstance8().ScreenTitlesByKey[UiTextConfig.AudioKind.PAGETURN];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // From index 0 it goes to pageCount - 1. Otherwise it subtracts one, so with pageCount 2
        // the index alternates between 0 and 1.
        if (currentPageIndex == 0) {
            currentPageIndex = pageCount - 1;
        } else {
            currentPageIndex -= 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Only delegates to RefreshStatistics and, like OnCloseClicked2, has no GameObject parameter.
    /// </summary>
    void OnBackClicked2() {
        RefreshStatistics();
    }
    /// <summary>
    /// Hides the current page and advances the index. From the last page it wraps to index 0.
    /// With pageCount 2, index 0 goes to 1 and index 1 goes to 0.
    /// </summary>
    void OnNextPageClicked(GameObject go) {
        // The clip comes from the PAGETURN entry taken from GetInstance9, the same key
        // OnTextPageBackClicked uses for the backward direction.
        string clipName = "ActUIFormDescribe" + ResourceRegistry.GetInstance9().ScreenTitlesByKey[UiTextConfig.AudioKind.PAGETURN];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // The >= test also sends any index past the last page back to 0, not just an index equal
        // to pageCount - 1.
        if (currentPageIndex >= pageCount - 1) {
            currentPageIndex = 0;
        } else {
            currentPageIndex += 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Copies each counter into its value text with ToString, so the default formatting of each
    /// counter's type decides what appears. Every line reads ServiceLocator.AudioService.DataStore
    /// afresh, so the texts show the values at call time and do not update until this runs again. A
    /// binding method must have run first, or the first unbound field throws.
    /// </summary>
    void RefreshStatistics3() {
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
        // Writes only the counter itself. With AchNum 7, AchProgressText shows "7", with no total
        // or percentage added.
        AchProgressText.text = ServiceLocator.AudioService.DataStore.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.EnterGameNum.ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        // HumanPerfect and MutantPerfect are formatted the same way as the counts. If either is a
        // bool, the text reads "True" or "False".
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }
    /// <summary>
    /// On the last page the index wraps to 0. On any other page it adds 1, so the next page is
    /// shown.
    /// </summary>
    void OnMainSceneClicked(GameObject go) {
        // Forward step with the BUTTONCLIP entry from GetInstance9. The paging logic matches
        // OnNextPageClicked.
        string clipName = "Scn_Main" + ResourceRegistry.GetInstance9().ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // With pageCount 2, index 1 satisfies 1 >= 1 and becomes 0. Index 0 fails the test and
        // becomes 1.
        if (currentPageIndex >= pageCount - 1) {
            currentPageIndex = 0;
        } else {
            currentPageIndex += 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Wires three controls. The third shares OnNextPageClicked with nothing else here, so that
    /// control always advances the page.
    /// </summary>
    void RegisterAchievementEvents() {
        RegisterImageButtonEvent("AchsAchieved", OnAudioButtonClick);
        RegisterChildButtonEvent("了", SelectPreviousPage);
        RegisterTextButtonEvent("MutantPerfect", OnNextPageClicked);
    }
    /// <summary>
    /// Fills the statistic texts once through ApplyStatisticTexts, then subscribes
    /// RefreshStatisticsFromOtherSource to ChangeEveryLanguage so that later language changes run
    /// it. Each call adds one more subscription, so calling this twice makes the handler run twice
    /// per change.
    /// </summary>
    void SubscribeLanguageChanges() {
        ApplyStatisticTexts();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }
    /// <summary>
    /// Hides the current page, moves forward with wrap to 0, and then shows the new page, like
    /// the other handlers.
    /// </summary>
    void OnGuardButtonClicked(GameObject go) {
        // Forward step whose clip uses the GAMEEND entry from GetInstance29, not a page-turn
        // sound.
        string clipName = "Btn_Guard" + ResourceRegistry.GetInstance29().ScreenTitlesByKey[UiTextConfig.AudioKind.GAMEEND];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipName);
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Wraps from the last page to 0. Any other index advances by one.
        if (currentPageIndex >= pageCount - 1) {
            currentPageIndex = 0;
        } else {
            currentPageIndex += 1;
        }
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }
    /// <summary>
    /// Fills the same fields as InitializeControls but from different paths. For the Text fields,
    /// whichever binding method runs last decides which objects RefreshStatistics3 writes to. The
    /// same missing-path rule applies: a failed Find stops the binding at that line.
    /// </summary>
    void BindAlternateControls() {
        DataStatisticsText = transform.Find("Im_Top/Tx_Left").GetComponent<Text>();
        IndexTransform = transform.Find("Tx_Cnnt");
        CiNumTransform = transform.Find("Version");
        // These entries are appended, not substituted. If InitializeControls ran first, this pair
        // lands at indices 2 and 3, and the handlers can reach them only if pageCount is raised to
        // match.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        TotalNumText = transform.Find(" ").GetComponent<Text>();
        // The value text is searched under TotalNumText, so it depends on the line above
        // succeeding.
        ImageValueText = TotalNumText.transform.Find("Text").GetComponent<Text>();
        TotalWinNumText = transform.Find("Pics/UI/Icon/").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Pics/UI/Icon/User/Hd").GetComponent<Text>();
        WolfManNumText = transform.Find("Text").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Im_GetFrom/Tx_GetFromCtt").GetComponent<Text>();
        WolfManWinNumText = transform.Find("%").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Pics/UI/BG/Night/00").GetComponent<Text>();
        VampireNumText = transform.Find("Pics/UI/Icon/User/Hd/").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("ResultNoActed").GetComponent<Text>();
        VampireWinNumText = transform.Find("B006").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Guard_Lie").GetComponent<Text>();
        SeerNumText = transform.Find("San_BattleSA").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Im_Describe/Text").GetComponent<Text>();
        SeerWinNumText = transform.Find("Tx_Notice").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("LastGetDSHour").GetComponent<Text>();
        GuardNumText = transform.Find("Im_Ach").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Pics/Trans").GetComponent<Text>();
        GuardWinNumText = transform.Find("SysConfigInfo").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("NightOrDay").GetComponent<Text>();
        CivilianNumText = transform.Find("GuardNum").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Btn_Seer").GetComponent<Text>();
        CivilianWinNumText = transform.Find("Texture successfully downloaded and applied to blank object.").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("D008").GetComponent<Text>();
        IdentifyNumText = transform.Find("Create Random ").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("Tx_Describe_02").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("A012").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("Btn_Guard").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Left/Tx_Sk").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("StoryPage4Notice").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("音效状态为：").GetComponent<Text>();
        // Like the lines above, this lookup passes the path to Find exactly as written.
        AchNumText = transform.Find("InitAndAnalysisJson()/Json Analysis Exception ! Parameter JsonPath=").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("?tag=prefabCount").GetComponent<Text>();
        HdpNumText = transform.Find("Json/AchJSONConfig_FCN").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("UI_Pop_Login").GetComponent<Text>();
        DeadNumText = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("D008").GetComponent<Text>();
        EnterGameNumText = transform.Find("1990").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("effect").GetComponent<Text>();
        EarnCoinNumText = transform.Find("TotalNum").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("WolfWinNum").GetComponent<Text>();
        EarnStarNumText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("Im_Describe/Text").GetComponent<Text>();
        HumanPerfectText = transform.Find("Mutant").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Btn_Quit").GetComponent<Text>();
        MutantPerfectText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        // The last lookup. Once it succeeds, every field RefreshStatistics3 writes has been
        // assigned.
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Audio/").GetComponent<Text>();
    }
}
