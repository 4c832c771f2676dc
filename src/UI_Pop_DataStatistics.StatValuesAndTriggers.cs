/*
 * Implements the statistics popup form: it locates label and value Text pairs under the form's
 * transform, fills the value texts from the counters on ServiceLocator.AudioService.DataStore, and
 * registers click handlers by control name. Two paging controls are held in pageTransforms, and
 * click handlers move currentPageIndex forward or backward with wrap-around between 0 and
 * pageCount - 1, hiding the old page before showing the new one. Each click handler first plays a
 * sound effect named by a fixed prefix joined to a ResourceRegistry lookup. A Bind method must run
 * before any Refresh method, because the Refresh methods write through fields that only the Bind
 * methods assign.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public partial class UI_Pop_DataStatistics : BaseUIForm
{
	#region 统计数据
    /// <summary>
    /// Fills every value text from the DataStore object reached through the ServiceLocator
    /// accessors. Each value is written with ToString and no formatting, so a zero shows as "0".
    /// The text fields must already be bound, or the first assignment throws a
    /// NullReferenceException.
    /// </summary>
    void RefreshPlayerStats() {
        // Each value text here is the child Text that BindFirstControls or BindSecondControls
        // found beneath its label Text, so whichever Bind method ran last decides which objects
        // receive these 24 values.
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
        // HumanPerfect and MutantPerfect are read without the Num suffix the other counters use;
        // they are written the same way, with plain ToString.
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }

    /// <summary>
    /// Fills the same value texts as RefreshPlayerStats, but reads every value from
    /// AudioService.DataStore.
    /// </summary>
    void RefreshOtherStats() {
        // The assignments match RefreshPlayerStats target for target and source for source, so
        // calling either one after the other leaves the same text on screen.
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

	#region
    //单机事件
    void RegisterFirstTriggers() {
        // Each call pairs a control name string with a handler taking a GameObject; the strings
        // are passed to RegisterButtonObjectEvent exactly as written, so renaming an object in the
        // prefab means changing its string here too.
        RegisterButtonObjectEvent("Im_IfCheck", HandleAudioClick);
        RegisterButtonObjectEvent(":", OnPagePreviousClicked);
        RegisterButtonObjectEvent("要表述的玩家位置是：", ShowNextCard);
    }

    //单机事件
    void RegisterSecondTriggers() {
        // Registered through RegisterButtonObjectEvent, like the controls below.
        RegisterButtonObjectEvent("Achieved", OnNoMaterialClicked);
        // Only the handler names differ from RegisterFirstTriggers; none of the handlers
        // registered in either method is one of the click methods defined below.
        RegisterButtonObjectEvent("Btn_GetReward", ShowPreviousPage);
        RegisterButtonObjectEvent("Pl_ActNotice", OnNextPageClicked);
    }

    //各UI控件的对象
    void BindFirstControls() {
        // Transform.Find returns null when no child matches the path, and calling GetComponent on
        // that null throws a NullReferenceException, so every path in this method must exist under
        // the form or binding stops at the first missing one and leaves the later fields
        // unassigned.
        DataStatisticsText = transform.Find("E004").GetComponent<Text>();
        // IndexTransform and CiNumTransform are kept as bare Transforms, not Text, because they
        // are only switched on and off as pages.
        IndexTransform = transform.Find("UI_Prefabs/CreateUIItem/Btn_User");
        CiNumTransform = transform.Find("Tx_Describe_02");

        // Add appends, so each call to a Bind method puts two more entries on pageTransforms; the
        // paging handlers reach them through currentPageIndex, with IndexTransform at index 0 and
        // CiNumTransform at index 1 after the first call.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);

        // From here on every statistic is bound as a pair: the label Text is found from the form's
        // root, and its value Text is then searched only beneath that label's transform, not from
        // the root.
        TotalNumText = transform.Find("结束行动").GetComponent<Text>();
        // ImageValueText is the target RefreshPlayerStats fills with DataStore.TotalNum.
        ImageValueText = TotalNumText.transform.Find(":").GetComponent<Text>();

        TotalWinNumText = transform.Find("Audio/").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Audio/").GetComponent<Text>();

        WolfManNumText = transform.Find("Tx_Num").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Pl_Plr/Btn_Plr01").GetComponent<Text>();

        WolfManWinNumText = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Stars").GetComponent<Text>();

        VampireNumText = transform.Find("Image").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("Leave").GetComponent<Text>();

        VampireWinNumText = transform.Find("CastSkills").GetComponent<Text>();
        // Child lookups take the string as a path relative to VampireWinNumText, so a string
        // containing a slash is split into nested child names.
        VampireWinPlText = VampireWinNumText.transform.Find(",\"effect\":").GetComponent<Text>();

        SeerNumText = transform.Find("Pl_Plr/Btn_Plr04").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("AchNum").GetComponent<Text>();

        SeerWinNumText = transform.Find("Tx_HowToWin").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("LastGetDSYear").GetComponent<Text>();

        GuardNumText = transform.Find("Im_Hdp").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("/Text").GetComponent<Text>();

        GuardWinNumText = transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Btn_Left").GetComponent<Text>();

        CivilianNumText = transform.Find("Pics/UI/Icon/Role/").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("00").GetComponent<Text>();

        CivilianWinNumText = transform.Find("Im_04").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("E008").GetComponent<Text>();

        IdentifyNumText = transform.Find("Tx_Describe_01").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Image").GetComponent<Text>();

        IdentifyPerfectNumText = transform.Find("Tx_Ctt").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("Im_AchFrame").GetComponent<Text>();

        IdentifyRoleNumText = transform.Find("UI_Pop_CostWay").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Tx_Ctt").GetComponent<Text>();

        IdentifyRoleCorrectNumText = transform.Find("Json/LauguageJSONConfig_FCN").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Civilian_Monitor_02").GetComponent<Text>();

        AchNumText = transform.Find("Tx_StageIndex").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("死亡序号为").GetComponent<Text>();

        HdpNumText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Tx_Describe_02").GetComponent<Text>();

        DeadNumText = transform.Find("Day_Describe_01").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("ResultWait").GetComponent<Text>();

        EnterGameNumText = transform.Find("TotalWinNum").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("ResultCivilian").GetComponent<Text>();

        EarnCoinNumText = transform.Find("Im_TitleBG/Tx_Title").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("没有读到信息").GetComponent<Text>();

        EarnStarNumText = transform.Find("Pl_Cnt").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("SeerWinNum").GetComponent<Text>();

        HumanPerfectText = transform.Find("Im_Vote").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Fixed").GetComponent<Text>();

        MutantPerfectText = transform.Find("Btn_Frame").GetComponent<Text>();
        // MutantPerfectIndexText is the last field the Refresh methods write, so a form whose
        // binding succeeds up to here can be refreshed without a null reference.
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Audio/").GetComponent<Text>();
    }

    //各UI控件的对象
    void BindSecondControls() {
        // Assigns the same fields as BindFirstControls using different paths; running both
        // replaces every reference with the one found by the later call.
        DataStatisticsText = transform.Find("Audio/").GetComponent<Text>();
        IndexTransform = transform.Find("/Text");
        CiNumTransform = transform.Find("加载头像出现问题");

        // These two Adds are not guarded against repetition, so after both Bind methods have run,
        // pageTransforms holds four entries and the paging handlers still only reach indexes below
        // pageCount.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);

        // The value lookup again searches beneath the label found on the line before, so the label
        // path must be found first for the value path to mean anything.
        TotalNumText = transform.Find("AchsAchieved").GetComponent<Text>();
        ImageValueText = TotalNumText.transform.Find("IdPerfectNum").GetComponent<Text>();

        TotalWinNumText = transform.Find("Tx_Num").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Btn_Right").GetComponent<Text>();

        WolfManNumText = transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Tx_Cnnt").GetComponent<Text>();

        WolfManWinNumText = transform.Find("ThePlayerMono").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Im_NickNm").GetComponent<Text>();

        VampireNumText = transform.Find("Audio/").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("Tx_VotTt").GetComponent<Text>();

        VampireWinNumText = transform.Find("了").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Btn_Yes").GetComponent<Text>();

        SeerNumText = transform.Find("UI_Normal_BattleSAScn").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Tx_Index").GetComponent<Text>();

        SeerWinNumText = transform.Find("IdPerfectNum").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("没有读到信息").GetComponent<Text>();

        GuardNumText = transform.Find("Audio/").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("WolfManNum").GetComponent<Text>();

        GuardWinNumText = transform.Find("WolfManNum").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Audio/").GetComponent<Text>();

        CivilianNumText = transform.Find("Im_Cnnt").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Day_Describe_01").GetComponent<Text>();

        CivilianWinNumText = transform.Find("Im_Reward/Tx_RewardCtt").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("UI/Btn/Btn_User").GetComponent<Text>();

        IdentifyNumText = transform.Find("Settings").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Btn_Quit").GetComponent<Text>();

        IdentifyPerfectNumText = transform.Find("StoryPage6DailyReward").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("Mutant").GetComponent<Text>();

        IdentifyRoleNumText = transform.Find("Tx_PriceTt/Tx_PriceCtt").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Pics/UI/BG/Night/00").GetComponent<Text>();

        IdentifyRoleCorrectNumText = transform.Find("Tx_Nm").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Pl_Plr/Btn_Plr07").GetComponent<Text>();

        AchNumText = transform.Find("Null/00").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("Check").GetComponent<Text>();

        HdpNumText = transform.Find("Result/AttackSuccess/00").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("/ShowText()/Query is Null! Parameter lauguageID:").GetComponent<Text>();

        DeadNumText = transform.Find("Tx_Index").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("TotalNum").GetComponent<Text>();

        EnterGameNumText = transform.Find("游戏结束").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Tx_Notice").GetComponent<Text>();

        EarnCoinNumText = transform.Find("Im_GameRules").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("ResultCursed").GetComponent<Text>();

        EarnStarNumText = transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();

        HumanPerfectText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Text").GetComponent<Text>();

        MutantPerfectText = transform.Find("Im_Page_02/Im_IdentifyRoleCorrectNum/Tx_Tt").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find(": ").GetComponent<Text>();
    }
	#endregion

	#region 默认绑定的系统事件
	/// <summary>
	/// Advances one page with wrap-around; with pageCount 2, index 0 moves to 1 and index 1 moves
	/// back to 0.
	/// </summary>
	void OnCloseClicked(GameObject go) {
        //点击后播放声音
        string b = "Btn_Close" + ResourceRegistry.GetInstance15().ScreenTitlesByKey[UiTextConfig.AudioKind.UI3_Effect_Quit];
        // The sound is played before the page change, so it is heard even if the indexing below
        // fails.
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(b);
        // currentPageIndex must point at an existing entry of pageTransforms here, or the indexer
        // throws before any page is hidden.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // The wrap branch is taken at the last index, and otherwise the index moves forward by
        // one.
        if (currentPageIndex >= pageCount - 1)
        {
            // Wrapping sets the index to 0, so the first entry in pageTransforms is reached again
            // after the last page.
            currentPageIndex = 0;
        }
        else
        {
            currentPageIndex += 1;
        }
        // The new page is shown only after the old one is hidden, so when pageCount is 1 the index
        // stays 0 and the same page is hidden and then shown again, ending visible.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Steps back one page with wrap-around to the last index; with pageCount 2, index 1 moves to 0
    /// and index 0 moves to 1.
    /// </summary>
    void OnPreviousPage(GameObject go)
    {
        //点击后播放声音
        string b = "GuardWinNum" + ResourceRegistry.GetInstance9().ScreenTitlesByKey[UiTextConfig.AudioKind.UI3_Jump_Page];
        // The name is a fixed prefix joined to the string ScreenTitlesByKey returns for
        // UI3_Jump_Page.
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(b);
        // The current page is set inactive here and the page landed on is set active below, the
        // same order used in OnCloseClicked.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // The equality test only catches exactly 0; any other index, including one above the last
        // page, is simply decremented.
        if (currentPageIndex == 0)
        {
            // With pageCount 3 this sets the index to 2; if pageCount were 0 it would set -1 and
            // the lookup below would throw.
            currentPageIndex = pageCount - 1;
        }
        else
        {
            // Decrementing from a value of at least 1 keeps the index at or above 0.
            currentPageIndex--;
        }
        // Indexes the entry just computed, so pageCount - 1 must be a valid index of
        // pageTransforms for the wrap from 0 to work.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the sound for this button, then calls CloseUIForm.
    /// </summary>
    void OnSkillSoundClicked(GameObject go) {
        //点击后播放声音
        string b = "Right/Tx_Sk" + ResourceRegistry.GetInstance28().ScreenTitlesByKey[UiTextConfig.AudioKind.MAINBACKGROUDMUSIC];
        // The registry accessor differs from the other handlers, but the pattern is the same: a
        // prefix joined to the looked-up string, then PlayAudioEffect.
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(b);

        // CloseUIForm runs after the sound call returns, so the effect is started before the form
        // begins closing.
        CloseUIForm();
    }

    /// <summary>
    /// Moves forward exactly as OnCloseClicked does, with the same sound-then-hide-then-show order
    /// but a different sound key.
    /// </summary>
    void OnNextPage(GameObject go) {
        //点击后播放声音
        string b = "Tx_Ctt" + ResourceRegistry.GetInstance27().ScreenTitlesByKey[UiTextConfig.AudioKind.UI3_Mobile_Permission];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(b);
        // The page being left is hidden here, and the page landed on is set active after the
        // index change.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // At the last index the index wraps to 0, so paging forward from the end lands on the
        // first page.
        if (currentPageIndex >= pageCount - 1)
        {
            // The >= comparison also resets an index that is already beyond the last page, not
            // only one equal to it.
            currentPageIndex = 0;
        }
        else
        {
            // Incrementing is reached only when the index is below pageCount - 1, so the result is
            // at most pageCount - 1.
            currentPageIndex++;
        }
        // With pageCount 2 and index 1, the wrap above leaves index 0, so the first entry in
        // pageTransforms is shown here.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the sound for this button, then calls CloseUIForm, the same follow-up as
    /// OnSkillSoundClicked.
    /// </summary>
    void ShowIfCheckPopup(GameObject go) {
        //点击后播放声音
        string b = "UI_Pop_IfCheck" + ResourceRegistry.GetInstance24().ScreenTitlesByKey[UiTextConfig.AudioKind.NULL];
        // The key passed is UiTextConfig.AudioKind.NULL; whatever ScreenTitlesByKey returns for it
        // is appended to the prefix and played like the other effects.
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(b);

        CloseUIForm();
    }

    //初始化事件监听
    void InitializeFirstView() {
        // Refreshes once immediately so the texts are filled before any language change occurs.
        RefreshStatisticsTexts();
        // Subscribing with += adds the handler each time this method runs, so calling it twice
        // makes ApplyStatisticTexts run twice on every language change.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += ApplyStatisticTexts;
    }

    //初始化事件监听
    void InitializeSecondView() {
        // RefreshStatistics4 fills the texts right away, before the subscription below is in
        // place.
        RefreshStatistics4();
        // FillStatisticsFromCache is added to the same ChangeEveryLanguage event as
        // ApplyStatisticTexts; if both Initialize methods run, both handlers fire on a language
        // change.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += FillStatisticsFromCache;
    }
	#endregion
}
