/*
 * Fills a two-page statistics popup by finding title and value Text components by path under the
 * form, setting the titles from localized strings in LanguageManager, and writing counters from
 * DataStore into the matching value labels. BindPageControls has to run before the other methods,
 * because they all dereference the fields it assigns. Both page roots are kept in pageTransforms.
 * The page button hides the page at currentPageIndex, steps that index back with a wrap, and shows
 * the new page. The close button plays a sound and then closes the form.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameProtocol;
using SUIFW;

/// <summary>
/// 数据统计弹窗
/// </summary>
public partial class UI_Pop_DataStatistics : BaseUIForm
{
    /// <summary>
    /// 获取组件
    /// </summary>
    void BindPageControls()
    {
        // Paths are relative to this form's transform. Transform.Find returns null when any name
        // in the path is missing, so GetComponent then throws and none of the later fields are
        // assigned.
        DataStatisticsText = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();

        // Im_Page_01 holds the overall and per-role rows, and Im_Page_02 holds the identify,
        // achievement and economy rows.
        IndexTransform = transform.Find("Im_Page_01");
        CiNumTransform = transform.Find("Im_Page_02");

        // The insertion order sets the page index: 0 is Im_Page_01 and 1 is Im_Page_02, which are
        // the entries currentPageIndex selects in ShowPreviousPage.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);

        // Each row is found as a title label at Tx_Tt. Its value label is looked up as the Tx_Ctt
        // child of that title's transform, so the value must sit beneath the title in the
        // hierarchy, not beside it.
        TotalNumText = transform.Find("Im_Page_01/Im_TotalNum/Tx_Tt").GetComponent<Text>();
        ImageValueText = TotalNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        TotalWinNumText = transform.Find("Im_Page_01/Im_TotalWinNum/Tx_Tt").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        WolfManNumText = transform.Find("Im_Page_01/Im_WolfManNum/Tx_Tt").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        WolfManWinNumText = transform.Find("Im_Page_01/Im_WolfManWinNum/Tx_Tt").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        VampireNumText = transform.Find("Im_Page_01/Im_VampireNum/Tx_Tt").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        VampireWinNumText = transform.Find("Im_Page_01/Im_VampireWinNum/Tx_Tt").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        SeerNumText = transform.Find("Im_Page_01/Im_SeerNum/Tx_Tt").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        SeerWinNumText = transform.Find("Im_Page_01/Im_SeerWinNum/Tx_Tt").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        GuardNumText = transform.Find("Im_Page_01/Im_GuardNum/Tx_Tt").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        GuardWinNumText = transform.Find("Im_Page_01/Im_GuardWinNum/Tx_Tt").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        CivilianNumText = transform.Find("Im_Page_01/Im_CivilianNum/Tx_Tt").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        CivilianWinNumText = transform.Find("Im_Page_01/Im_CivilianWinNum/Tx_Tt").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        // From here the rows live under Im_Page_02, but RefreshPageOneValues still fills their
        // values.
        IdentifyNumText = transform.Find("Im_Page_02/Im_IdentifyNum/Tx_Tt").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("Im_Page_02/Im_IdentifyPerfectNum/Tx_Tt").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("Im_Page_02/Im_IdentifyRoleNum/Tx_Tt").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("Im_Page_02/Im_IdentifyRoleCorrectNum/Tx_Tt").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        AchNumText = transform.Find("Im_Page_02/Im_AchNum/Tx_Tt").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        HdpNumText = transform.Find("Im_Page_02/Im_HdpNum/Tx_Tt").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        DeadNumText = transform.Find("Im_Page_02/Im_DeadNum/Tx_Tt").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        EnterGameNumText = transform.Find("Im_Page_02/Im_EnterGameNum/Tx_Tt").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        EarnCoinNumText = transform.Find("Im_Page_02/Im_EarnCoinNum/Tx_Tt").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        EarnStarNumText = transform.Find("Im_Page_02/Im_EarnStarNum/Tx_Tt").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        HumanPerfectText = transform.Find("Im_Page_02/Im_HumanPerfect/Tx_Tt").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Tx_Ctt").GetComponent<Text>();
        MutantPerfectText = transform.Find("Im_Page_02/Im_MutantPerfect/Tx_Tt").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Tx_Ctt").GetComponent<Text>();
    }

    /// <summary>
    /// Sets only the title labels and leaves the value labels to the refresh methods. The strings
    /// are copied once per call, so a later language change shows only after this runs again.
    /// </summary>
    void BindStatisticsText()
    {
        // Each title reads one LanguageManager property, named to match its row.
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
    /// The values are recomputed each time this hook is entered rather than cached, so counters
    /// that changed while the popup was hidden appear when it becomes visible.
    /// </summary>
    void OnPageOneEnabled()
    {
        RefreshPageOneValues();
    }

    /// <summary>
    /// Unlike the page-one hooks, this hook calls RefreshOtherStats instead of
    /// RefreshPageOneValues.
    /// </summary>
    void OnPageTwoEnabled()
    {
        RefreshOtherStats();
    }

    /// <summary>
    /// Runs the same refresh as OnPageOneEnabled, here when page one is shown.
    /// </summary>
    void OnPageOneShown()
    {
        RefreshPageOneValues();
    }

    #region 按钮点击回调

    /// <summary>
    /// Steps backwards through pageTransforms by deactivating the current page, moving the index
    /// and activating the page at the new index, so exactly one page changes from visible to hidden
    /// and one from hidden to visible.
    /// </summary>
    void ShowPreviousPage(GameObject go)
    {
        // The effect name is the fixed prefix joined to the title stored under EVT_CLICK1 in the
        // registry's ScreenTitlesByKey.
        string tag = "Btn_Right" + ResourceRegistry.GetInstance10().ScreenTitlesByKey[UiTextConfig.AudioKind.EVT_CLICK1];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(tag);

        // The page is hidden before the index changes, so the page being left is the one
        // deactivated.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Going back from index 0 jumps to the index held in pageCount instead of going negative.
        // Any other index simply steps down by one.
        if (currentPageIndex == 0)
        {
            currentPageIndex = pageCount;
        }
        else
        {
            currentPageIndex--;
        }
        // For example, with currentPageIndex 1, Im_Page_02 is hidden, the index becomes 0, and
        // Im_Page_01 is shown.
        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Plays the effect stored under GAMEEND with an Audio/ prefix, then closes this form.
    /// </summary>
    void OnAudioButtonClick(GameObject go)
    {
        string tag = "Audio/" + ResourceRegistry.GetInstance36().ScreenTitlesByKey[UiTextConfig.AudioKind.GAMEEND];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(tag);

        // The sound is started before the close, so the effect call runs while the form is still
        // open.
        CloseUIForm();
    }
    #endregion


    //====================================================================

    void RefreshPageOneValues()
    {
        // Labels are paired with counters by row, not by name. For example, ImageValueText is the
        // Tx_Ctt under the TotalNum title, so it shows DataStore.TotalNum. Each counter is written
        // with a plain ToString, so a value of 1234 shows as 1234 with no separators.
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
        // These counters belong to Im_Page_02 rows, so this method updates both pages at once even
        // though only the page-one hooks call it.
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
        // This is the last row on Im_Page_02. Any new row needs a title binding, a value binding,
        // a title line in BindStatisticsText and a counter line here.
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }
}
