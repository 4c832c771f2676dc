using SUIFW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  数据统计窗口脚本
/// </summary>
public partial class UI_Pop_DataStatistics : BaseUIForm
{
    /// <summary>
    /// Writes only the caption labels, never the record values. Each string is read from the
    /// language manager at call time, so whatever language is active at that moment is what
    /// appears.
    /// </summary>
    private void FillStatisticsTexts()
    {
        DataStatisticsText.text = ServiceLocator.GetInstance1().LanguageManager.DataStatistics;
        TotalNumText.text = ServiceLocator.GetInstance37().LanguageManager.TotalNum;
        TotalWinNumText.text = ServiceLocator.GetInstance41().LanguageManager.TotalWinNum;
        WolfManNumText.text = ServiceLocator.GetInstance38().LanguageManager.WolfManNum;
        WolfManWinNumText.text = ServiceLocator.GetInstance2().LanguageManager.WolfManWinNum;
        VampireNumText.text = ServiceLocator.GetInstance35().LanguageManager.VampireNum;
        VampireWinNumText.text = ServiceLocator.GetInstance34().LanguageManager.VampireWinNum;
        SeerNumText.text = ServiceLocator.GetInstance22().LanguageManager.SeerNum;
        SeerWinNumText.text = ServiceLocator.GetInstance39().LanguageManager.SeerWinNum;
        GuardNumText.text = ServiceLocator.GetInstance9().LanguageManager.GuardNum;
        GuardWinNumText.text = ServiceLocator.GetInstance37().LanguageManager.GuardWinNum;
        CivilianNumText.text = ServiceLocator.GetInstance28().LanguageManager.CivilianNum;
        CivilianWinNumText.text = ServiceLocator.GetInstance23().LanguageManager.CivilianWinNum;
        IdentifyNumText.text = ServiceLocator.GetInstance8().LanguageManager.IdentifyNum;
        IdentifyPerfectNumText.text = ServiceLocator.GetInstance34().LanguageManager.IdentifyPerfectNum;
        IdentifyRoleNumText.text = ServiceLocator.GetInstance28().LanguageManager.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = ServiceLocator.GetInstance25().LanguageManager.IdentifyRoleCorrectNum;
        AchNumText.text = ServiceLocator.GetInstance25().LanguageManager.AchNum;
        HdpNumText.text = ServiceLocator.GetInstance8().LanguageManager.HdpNum;
        DeadNumText.text = ServiceLocator.GetInstance2().LanguageManager.DeadNum;
        EnterGameNumText.text = ServiceLocator.GetInstance41().LanguageManager.EnterGameNum;
        EarnCoinNumText.text = ServiceLocator.GetInstance2().LanguageManager.EarnCoinNum;
        EarnStarNumText.text = ServiceLocator.AudioService.LanguageManager.EarnStarNum;
        HumanPerfectText.text = ServiceLocator.GetInstance30().LanguageManager.HumanPerfect;
        MutantPerfectText.text = ServiceLocator.GetInstance28().LanguageManager.MutantPerfect;
    }
    /// <summary>
    /// Writes the record values beside the captions. The caption labels are filled by separate
    /// methods, so a language change does not need to touch these numbers.
    /// </summary>
    private void FillPlayerRecordTexts()
    {
        // Each count is turned into text with the default ToString, so the label shows the plain
        // number as stored, and zero shows as "0".
        ImageValueText.text = ServiceLocator.GetInstance9().PlayerData.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.GetInstance36().PlayerData.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.GetInstance41().PlayerData.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.GetInstance25().PlayerData.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.GetInstance15().PlayerData.GetVampireNum().ToString();
        VampireWinPlText.text = ServiceLocator.GetInstance3().PlayerData.GetVampireWinNum().ToString();
        SeerThemeText.text = ServiceLocator.GetInstance9().PlayerData.GetSeerNum().ToString();
        SeerVoteText.text = ServiceLocator.GetInstance11().PlayerData.SeerWinNum.ToString();
        GuardRewardText.text = ServiceLocator.GetInstance23().PlayerData.GuardNum.ToString();
        GuardTargetText.text = ServiceLocator.GetInstance32().PlayerData.GetGuardWinNum().ToString();
        CivilianUserText.text = ServiceLocator.GetInstance31().PlayerData.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.PlayerData.GetCivilianWinNum().ToString();
        IdentifyResultText.text = ServiceLocator.GetInstance25().PlayerData.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.GetInstance34().PlayerData.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.GetInstance34().PlayerData.GetIdentifyRoleNum().ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.GetInstance11().PlayerData.GetIdentifyRoleCorrectNum().ToString();
        AchProgressText.text = ServiceLocator.GetInstance2().PlayerData.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.GetInstance2().PlayerData.GetHdpNum().ToString();
        DeadPriceText.text = ServiceLocator.GetInstance8().PlayerData.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.GetInstance34().PlayerData.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.GetInstance34().PlayerData.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.GetInstance3().PlayerData.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.GetInstance38().PlayerData.GetHumanPerfect().ToString();
        MutantPerfectIndexText.text = ServiceLocator.GetInstance41().PlayerData.MutantPerfect.ToString();
    }
    /// <summary>
    /// Thin wrapper so a refresh of the record values can be hooked up by name without exposing the
    /// fill method itself.
    /// </summary>
    private void HandleRecordsRefresh()
    {
        RefreshPlayerRecordTexts();
    }
    /// <summary>
    /// Unity calls OnEnable every time the object becomes active, not just once. Refreshing here
    /// means the panel shows fresh data each time it pops up rather than the values from its last
    /// opening.
    /// </summary>
    private void OnEnable()
    {
        RefreshOtherStats();
    }
    /// <summary>
    /// Fills the captions first so they are correct right away, then subscribes so that later
    /// language switches rewrite them. Without the first call the labels would stay empty or stale
    /// until the first change event.
    /// </summary>
    private void BindLanguageAndRefresh()
    {
        FillStatisticsFromCache();
        // "+=" adds one more handler on every call. If this method or InitLanguageBinding runs
        // more than once, the refresh runs that many times per language change.
        ServiceLocator.GetInstance3().LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }
    /// <summary>
    /// Thin wrapper so the caption refresh can be triggered by name, for example from an event or
    /// button binding.
    /// </summary>
    private void HandleStatisticsRefresh()
    {
        RefreshStatistics2();
    }
    /// <summary>
    /// Entry point for refreshing the record values when the panel is shown.
    /// </summary>
    private void HandleRecordsRefreshOnShow()
    {
        RefreshStatistics();
    }
    /// <summary>
    /// Unity calls Awake once, before the first OnEnable. The form settings and control bindings
    /// therefore exist before any refresh in OnEnable reads the text fields.
    /// </summary>
    private void Awake()
    {
        // The window type, show mode and transparency are set before the controls are bound, so
        // the form's configuration is complete by the time any of its members are used.
        UIFormConfig.FormType = PanelMode.PopUp; //设置窗口属性
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        // ImPenetrable is the transparency level set on this pop-up form's config.
        UIFormConfig.LucencyType = TransparencyLevel.ImPenetrable;
        // Control references must be bound before any Fill or Refresh method runs, because every
        // one of them writes to these text fields.
        BindPageControls();
        // Button handlers are registered last, after the controls they attach to have been bound.
        RegisterButtonEvents();
    }
    /// <summary>
    /// Rewrites every caption in the current language. It covers the same set of labels as
    /// FillStatisticsTexts, so calling either one leaves all captions in a consistent language.
    /// </summary>
    private void RefreshStatisticsTexts()
    {
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.DataStatistics;
        TotalNumText.text = ServiceLocator.GetInstance6().LanguageManager.TotalNum;
        TotalWinNumText.text = ServiceLocator.GetInstance41().LanguageManager.TotalWinNum;
        WolfManNumText.text = ServiceLocator.GetInstance28().LanguageManager.WolfManNum;
        WolfManWinNumText.text = ServiceLocator.GetInstance28().LanguageManager.WolfManWinNum;
        VampireNumText.text = ServiceLocator.GetInstance1().LanguageManager.VampireNum;
        VampireWinNumText.text = ServiceLocator.AudioService.LanguageManager.VampireWinNum;
        SeerNumText.text = ServiceLocator.GetInstance3().LanguageManager.SeerNum;
        SeerWinNumText.text = ServiceLocator.GetInstance28().LanguageManager.SeerWinNum;
        GuardNumText.text = ServiceLocator.GetInstance9().LanguageManager.GuardNum;
        GuardWinNumText.text = ServiceLocator.GetInstance8().LanguageManager.GuardWinNum;
        CivilianNumText.text = ServiceLocator.GetInstance4().LanguageManager.CivilianNum;
        CivilianWinNumText.text = ServiceLocator.GetInstance15().LanguageManager.CivilianWinNum;
        IdentifyNumText.text = ServiceLocator.GetInstance14().LanguageManager.IdentifyNum;
        IdentifyPerfectNumText.text = ServiceLocator.GetInstance22().LanguageManager.IdentifyPerfectNum;
        IdentifyRoleNumText.text = ServiceLocator.GetInstance21().LanguageManager.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = ServiceLocator.GetInstance9().LanguageManager.IdentifyRoleCorrectNum;
        AchNumText.text = ServiceLocator.GetInstance9().LanguageManager.AchNum;
        HdpNumText.text = ServiceLocator.GetInstance9().LanguageManager.HdpNum;
        DeadNumText.text = ServiceLocator.GetInstance15().LanguageManager.DeadNum;
        EnterGameNumText.text = ServiceLocator.GetInstance6().LanguageManager.EnterGameNum;
        EarnCoinNumText.text = ServiceLocator.GetInstance4().LanguageManager.EarnCoinNum;
        EarnStarNumText.text = ServiceLocator.GetInstance2().LanguageManager.EarnStarNum;
        HumanPerfectText.text = ServiceLocator.GetInstance39().LanguageManager.HumanPerfect;
        MutantPerfectText.text = ServiceLocator.GetInstance17().LanguageManager.MutantPerfect;
    }
    /// <summary>
    /// Re-reads every record value from PlayerData. Some values come through getter methods and
    /// others through fields or properties, but each label ends up showing one count.
    /// </summary>
    private void RefreshPlayerRecordTexts()
    {
        // This is the first label in the block. A null PlayerData or text field would throw here
        // before any label is updated.
        ImageValueText.text = ServiceLocator.GetInstance11().PlayerData.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.GetInstance4().PlayerData.GetTotalWinNum().ToString();
        WolfManIdleText.text = ServiceLocator.GetInstance15().PlayerData.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.GetInstance11().PlayerData.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.GetInstance32().PlayerData.GetVampireNum2().ToString();
        VampireWinPlText.text = ServiceLocator.GetInstance6().PlayerData.VampireWinNum.ToString();
        SeerThemeText.text = ServiceLocator.GetInstance37().PlayerData.GetSeerNum2().ToString();
        SeerVoteText.text = ServiceLocator.GetInstance34().PlayerData.GetSeerWinNum().ToString();
        GuardRewardText.text = ServiceLocator.GetInstance3().PlayerData.GetGuardNum().ToString();
        GuardTargetText.text = ServiceLocator.GetInstance30().PlayerData.GetGuardWinNum().ToString();
        CivilianUserText.text = ServiceLocator.GetInstance31().PlayerData.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.GetInstance6().PlayerData.GetCivilianWinNum2().ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.PlayerData.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.GetInstance25().PlayerData.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.GetInstance14().PlayerData.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.GetInstance23().PlayerData.GetIdentifyRoleCorrectNum().ToString();
        AchProgressText.text = ServiceLocator.GetInstance41().PlayerData.GetAchNum().ToString();
        HdpEarnCoinText.text = ServiceLocator.GetInstance41().PlayerData.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.PlayerData.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.GetInstance2().PlayerData.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.GetInstance37().PlayerData.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.GetInstance38().PlayerData.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.GetInstance39().PlayerData.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.GetInstance41().PlayerData.GetMutantPerfect().ToString();
    }
    /// <summary>
    /// Sets the initial captions used by BindLanguageAndRefresh before it subscribes to language
    /// changes.
    /// </summary>
    private void FillStatisticsFromCache()
    {
        DataStatisticsText.text = ServiceLocator.GetInstance21().LanguageManager.DataStatistics;
        TotalNumText.text = ServiceLocator.GetInstance30().LanguageManager.TotalNum;
        TotalWinNumText.text = ServiceLocator.GetInstance21().LanguageManager.TotalWinNum;
        WolfManNumText.text = ServiceLocator.GetInstance1().LanguageManager.WolfManNum;
        WolfManWinNumText.text = ServiceLocator.GetInstance8().LanguageManager.WolfManWinNum;
        VampireNumText.text = ServiceLocator.GetInstance31().LanguageManager.VampireNum;
        VampireWinNumText.text = ServiceLocator.GetInstance17().LanguageManager.VampireWinNum;
        SeerNumText.text = ServiceLocator.GetInstance11().LanguageManager.SeerNum;
        SeerWinNumText.text = ServiceLocator.GetInstance11().LanguageManager.SeerWinNum;
        GuardNumText.text = ServiceLocator.GetInstance8().LanguageManager.GuardNum;
        GuardWinNumText.text = ServiceLocator.GetInstance8().LanguageManager.GuardWinNum;
        CivilianNumText.text = ServiceLocator.GetInstance36().LanguageManager.CivilianNum;
        CivilianWinNumText.text = ServiceLocator.GetInstance21().LanguageManager.CivilianWinNum;
        IdentifyNumText.text = ServiceLocator.GetInstance14().LanguageManager.IdentifyNum;
        IdentifyPerfectNumText.text = ServiceLocator.GetInstance30().LanguageManager.IdentifyPerfectNum;
        IdentifyRoleNumText.text = ServiceLocator.GetInstance1().LanguageManager.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = ServiceLocator.GetInstance35().LanguageManager.IdentifyRoleCorrectNum;
        AchNumText.text = ServiceLocator.GetInstance8().LanguageManager.AchNum;
        HdpNumText.text = ServiceLocator.GetInstance31().LanguageManager.HdpNum;
        DeadNumText.text = ServiceLocator.GetInstance17().LanguageManager.DeadNum;
        EnterGameNumText.text = ServiceLocator.GetInstance31().LanguageManager.EnterGameNum;
        EarnCoinNumText.text = ServiceLocator.GetInstance25().LanguageManager.EarnCoinNum;
        EarnStarNumText.text = ServiceLocator.GetInstance8().LanguageManager.EarnStarNum;
        HumanPerfectText.text = ServiceLocator.GetInstance39().LanguageManager.HumanPerfect;
        MutantPerfectText.text = ServiceLocator.GetInstance22().LanguageManager.MutantPerfect;
    }
    /// <summary>
    /// Same pattern as BindLanguageAndRefresh: fill the captions first, then subscribe the same
    /// handler. Using both methods on one panel subscribes that handler twice.
    /// </summary>
    private void InitLanguageBinding()
    {
        RefreshStatisticsFromOtherSource();
        ServiceLocator.GetInstance9().LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }
    /// <summary>
    /// Another full pass over the record value labels. Every label this method writes is also
    /// written by the other record fills, so whichever of them runs last decides what is shown.
    /// </summary>
    private void FillPlayerRecordTextsAlt()
    {
        ImageValueText.text = ServiceLocator.GetInstance23().PlayerData.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.GetInstance17().PlayerData.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.GetInstance31().PlayerData.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.GetInstance1().PlayerData.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.PlayerData.GetVampireNum3().ToString();
        VampireWinPlText.text = ServiceLocator.GetInstance38().PlayerData.GetVampireWinNum().ToString();
        SeerThemeText.text = ServiceLocator.GetInstance28().PlayerData.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.GetInstance22().PlayerData.GetSeerWinNum().ToString();
        GuardRewardText.text = ServiceLocator.GetInstance1().PlayerData.GetGuardNum().ToString();
        GuardTargetText.text = ServiceLocator.GetInstance35().PlayerData.GuardWinNum.ToString();
        CivilianUserText.text = ServiceLocator.GetInstance3().PlayerData.GetCivilianNum().ToString();
        CivilianHdpText.text = ServiceLocator.GetInstance31().PlayerData.CivilianWinNum.ToString();
        IdentifyResultText.text = ServiceLocator.GetInstance17().PlayerData.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.GetInstance36().PlayerData.GetIdentifyPerfectNum().ToString();
        IdentifyRoleWaitText.text = ServiceLocator.GetInstance41().PlayerData.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.GetInstance11().PlayerData.IdentifyRoleCorrectNum.ToString();
        AchProgressText.text = ServiceLocator.GetInstance2().PlayerData.GetAchNum2().ToString();
        HdpEarnCoinText.text = ServiceLocator.GetInstance22().PlayerData.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.GetInstance28().PlayerData.GetDeadNum().ToString();
        EnterGameCancelText.text = ServiceLocator.GetInstance28().PlayerData.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.GetInstance41().PlayerData.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.GetInstance32().PlayerData.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.GetInstance17().PlayerData.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.GetInstance34().PlayerData.MutantPerfect.ToString();
    }
}
