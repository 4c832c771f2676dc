/*
 * A statistics popup form fills one set of UI Text fields from two services: localized captions
 * from ServiceLocator.AudioService.LanguageManager and numeric player counters from
 * ServiceLocator.AudioService.DataStore, written as strings. Several methods write the same
 * fields, each reading its source at call time, so a screen shows only what the most recent call
 * wrote. Awake sets the form's popup configuration and then binds controls and button events, and
 * OnEnable reruns RefreshOtherStats whenever the component is enabled. Language binding reads the
 * captions once and subscribes RefreshStatisticsFromOtherSource to ChangeEveryLanguage, so later
 * language switches go through that handler.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  数据统计窗口脚本
/// </summary>
public partial class UI_Pop_DataStatistics : BaseUIForm
{
    /// <summary>
    /// Writes 25 captions: the DataStatisticsText title plus 24 row labels, one for each of the 24
    /// values the record fillers write. Each string is read from LanguageManager at call time, so
    /// calling this again after a language switch replaces every caption.
    /// </summary>
    private void FillStatisticsTexts()
    {
        // The title has no matching value field; every later line pairs with one value line in the
        // record fillers.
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
    /// Converts 24 DataStore counters to strings and writes one to each value field. For example, a
    /// TotalNum of 12 makes ImageValueText show "12". The text is a snapshot and stays the same if
    /// the counter changes later, until a filler runs again.
    /// </summary>
    private void FillPlayerRecordTexts()
    {
        // Value fields are matched to counters by assignment, not by name: ImageValueText receives
        // the total count and WolfManIdleText receives the WolfMan count, so follow these lines,
        // not the field names, when moving a value.
        ImageValueText.text = ServiceLocator.AudioService.DataStore.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        // This filler reads some counters through Get methods and others through properties. The
        // choice differs from line to line and from filler to filler, so editing how one counter
        // is read here leaves RefreshPlayerRecordTexts and FillPlayerRecordTextsAlt unchanged.
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.GetVampireNum().ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.GetVampireWinNum().ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.GetSeerNum().ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.SeerWinNum.ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GuardNum.ToString();
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GetGuardWinNum().ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.GetCivilianWinNum().ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.GetIdentifyRoleNum().ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.GetIdentifyRoleCorrectNum().ToString();
        AchProgressText.text = ServiceLocator.AudioService.DataStore.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.GetHdpNum().ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.GetHumanPerfect().ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }
    /// <summary>
    /// Rewrites all 24 value fields through RefreshPlayerRecordTexts. The captions are not touched.
    /// </summary>
    private void HandleRecordsRefresh()
    {
        RefreshPlayerRecordTexts();
    }
    /// <summary>
    /// Unity calls OnEnable each time the component or its GameObject becomes enabled, after Awake
    /// on the first activation, so this refresh repeats on every enable and not just once.
    /// </summary>
    private void OnEnable()
    {
        RefreshOtherStats();
    }
    /// <summary>
    /// Writes the captions first so the form has text before any language event fires. It then
    /// subscribes the handler for later switches.
    /// </summary>
    private void BindLanguageAndRefresh()
    {
        FillStatisticsFromCache();
        // Using += adds one more subscription on every call. If this method or InitLanguageBinding
        // runs more than once, the handler runs that many times per language change.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }
    /// <summary>
    /// Delegates to RefreshStatistics2 and adds no work of its own.
    /// </summary>
    private void HandleStatisticsRefresh()
    {
        RefreshStatistics2();
    }
    /// <summary>
    /// Delegates to RefreshStatistics. Despite the Records name, it does not call any of the record
    /// fillers in this class directly.
    /// </summary>
    private void HandleRecordsRefreshOnShow()
    {
        RefreshStatistics();
    }
    /// <summary>
    /// Unity calls Awake once per instance, before OnEnable on the first activation. The
    /// configuration and bindings below are therefore in place before the first OnEnable refresh
    /// runs.
    /// </summary>
    private void Awake()
    {
        // The form type, show mode and transparency are assigned before BindPageControls and
        // RegisterButtonEvents, so those calls and anything the framework does later see the popup
        // settings.
        UIFormConfig.FormType = PanelMode.PopUp; //设置窗口属性
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.LucencyType = TransparencyLevel.ImPenetrable;
        // Binding page controls comes before registering button events, matching the order in
        // which the two are called here.
        BindPageControls();
        RegisterButtonEvents();
    }
    /// <summary>
    /// Writes the same 25 captions, in the same order, from the same LanguageManager properties as
    /// FillStatisticsTexts and FillStatisticsFromCache. An added row needs its caption line in each
    /// of the three to appear no matter which one ran last.
    /// </summary>
    private void RefreshStatisticsTexts()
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
    /// Rewrites the same 24 value fields as the other record fillers, in the same order, with its
    /// own mix of properties and Get methods. HandleRecordsRefresh routes through this filler, so
    /// it is the one that runs when records are refreshed through that handler.
    /// </summary>
    private void RefreshPlayerRecordTexts()
    {
        ImageValueText.text = ServiceLocator.AudioService.DataStore.TotalNum.ToString();
        // Here the total win count comes from GetTotalWinNum(), while FillPlayerRecordTexts and
        // FillPlayerRecordTextsAlt read the TotalWinNum property.
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.GetTotalWinNum().ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.VampireNum.ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.VampireWinNum.ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.GetSeerWinNum().ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GetGuardNum().ToString();
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GetGuardWinNum().ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.CivilianNum.ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.CivilianWinNum.ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.IdentifyPerfectNum.ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.GetIdentifyRoleCorrectNum().ToString();
        AchProgressText.text = ServiceLocator.AudioService.DataStore.GetAchNum().ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.DeadNum.ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.GetMutantPerfect().ToString();
    }
    /// <summary>
    /// Despite its name, it reads LanguageManager directly and keeps no local copy. It writes the
    /// same 25 captions as the other two caption fillers and is the one BindLanguageAndRefresh uses
    /// for its first fill.
    /// </summary>
    private void FillStatisticsFromCache()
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
    /// Unlike BindLanguageAndRefresh, the first fill here is a direct call to the same handler that
    /// is subscribed to ChangeEveryLanguage. The first display and later language switches
    /// therefore take one code path.
    /// </summary>
    private void InitLanguageBinding()
    {
        // Called before subscribing, so the form shows current captions even if no language change
        // ever fires.
        RefreshStatisticsFromOtherSource();
        // Like the subscription in BindLanguageAndRefresh, this adds a handler on each call, and
        // both methods attach the same method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }
    /// <summary>
    /// A third record filler writing the same 24 value fields from DataStore. It differs from the
    /// other two only in which counters are read through Get methods.
    /// </summary>
    private void FillPlayerRecordTextsAlt()
    {
        ImageValueText.text = ServiceLocator.AudioService.DataStore.TotalNum.ToString();
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.VampireNum.ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.GetVampireWinNum().ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.GetSeerWinNum().ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GetGuardNum().ToString();
        // GuardWinNum is read as a property here, while both other fillers use GetGuardWinNum().
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GuardWinNum.ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.GetCivilianNum().ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.CivilianWinNum.ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.GetIdentifyPerfectNum().ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleNum.ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.IdentifyRoleCorrectNum.ToString();
        AchProgressText.text = ServiceLocator.AudioService.DataStore.AchNum.ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.GetDeadNum().ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.GetEnterGameNum().ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.MutantPerfect.ToString();
    }
}
