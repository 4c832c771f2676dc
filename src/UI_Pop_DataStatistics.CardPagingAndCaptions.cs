/*
 * Drives a paged statistics pop-up. It binds label and value Text components by child path, fills
 * the labels from the LanguageManager's current strings and the values from DataStore counters,
 * and switches between page roots held in pageTransforms. Each paging handler hides the page at
 * currentPageIndex, moves the index with wrap-around, and then shows the page at the new index.
 * The language initialisers fill the texts once and then subscribe a handler to
 * ChangeEveryLanguage, so later language switches refresh the labels. Controls must be bound
 * before any fill or paging method runs, because those methods use the bound fields directly.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public partial class UI_Pop_DataStatistics : BaseUIForm
{
    /// <summary>
    /// Moves forward one page with wrap-around, after playing an effect whose name is a fixed
    /// prefix joined to the registry's BUTTON entry. Example with pageCount 2: at index 1 it hides
    /// page 1, increments to 2, and since 2 &gt;= 2 it resets to 0, so page 0 is shown. pageCount
    /// must not exceed the number of entries in pageTransforms, or the indexer throws.
    /// </summary>
    void ShowNextCard(GameObject clickedObject)
    {
        string audioName = "Btn_Random" + ResourceRegistry.GetInstance7().ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTON];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioName);

        // The old page is hidden before the index changes, so it is the page that was showing that
        // gets switched off, not the new one.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        currentPageIndex++;
        if (currentPageIndex >= pageCount)
        {
            currentPageIndex = 0;
        }

        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Each string is the child path passed to RegisterButtonObjectEvent, and the second argument
    /// is the handler that receives the clicked GameObject.
    /// </summary>
    void RegisterButtonEvents3()
    {
        RegisterButtonObjectEvent("/", OnBackClicked);
        RegisterButtonObjectEvent("Im_Hdp", PlayUserCardBack);
        RegisterButtonObjectEvent("Inconsistent", ShowNextPage);
    }

    /// <summary>
    /// Steps back one page, wrapping from the first page to the last. Example with pageCount 2:
    /// index 0 becomes 2 - 1 = 1, and index 1 becomes 0.
    /// </summary>
    void ShowPreviousCard(GameObject clickedObject)
    {
        string audioName = "Wolfman_Idle" + ResourceRegistry.GetInstance8().ScreenTitlesByKey[UiTextConfig.AudioKind.GETACH];

        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioName);

        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Index 0 is checked explicitly because decrementing it would give -1, and the list
        // indexer would throw.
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

    /// <summary>
    /// Writes each DataStore counter into its value Text as a string. Some counters are read as
    /// properties and others through Get methods, matching how the store exposes them. Every target
    /// field is assigned in BindUiControls2, so this must run after binding.
    /// </summary>
    void RefreshStatisticValues()
    {
        ImageValueText.text = ServiceLocator.AudioService.DataStore.GetTotalNum().ToString();
        TotalWinValueText.text = ServiceLocator.AudioService.DataStore.TotalWinNum.ToString();
        WolfManIdleText.text = ServiceLocator.AudioService.DataStore.WolfManNum.ToString();
        WolfManWinValueText.text = ServiceLocator.AudioService.DataStore.WolfManWinNum.ToString();
        VampireCurrencyText.text = ServiceLocator.AudioService.DataStore.GetVampireNum().ToString();
        VampireWinPlText.text = ServiceLocator.AudioService.DataStore.GetVampireWinNum().ToString();
        SeerThemeText.text = ServiceLocator.AudioService.DataStore.SeerNum.ToString();
        SeerVoteText.text = ServiceLocator.AudioService.DataStore.SeerWinNum.ToString();
        GuardRewardText.text = ServiceLocator.AudioService.DataStore.GetGuardNum().ToString();
        GuardTargetText.text = ServiceLocator.AudioService.DataStore.GetGuardWinNum().ToString();
        CivilianUserText.text = ServiceLocator.AudioService.DataStore.GetCivilianNum().ToString();
        CivilianHdpText.text = ServiceLocator.AudioService.DataStore.GetCivilianWinNum().ToString();
        IdentifyResultText.text = ServiceLocator.AudioService.DataStore.IdentifyNum.ToString();
        IdentifyPerfectLabelText.text = ServiceLocator.AudioService.DataStore.GetIdentifyPerfectNum().ToString();
        IdentifyRoleWaitText.text = ServiceLocator.AudioService.DataStore.GetIdentifyRoleNum().ToString();
        IdentifyRoleTeachingText.text = ServiceLocator.AudioService.DataStore.GetIdentifyRoleCorrectNum().ToString();
        AchProgressText.text = ServiceLocator.AudioService.DataStore.GetAchNum().ToString();
        HdpEarnCoinText.text = ServiceLocator.AudioService.DataStore.HdpNum.ToString();
        DeadPriceText.text = ServiceLocator.AudioService.DataStore.GetDeadNum().ToString();
        EnterGameCancelText.text = ServiceLocator.AudioService.DataStore.EnterGameNum.ToString();
        EarnCoinJsonText.text = ServiceLocator.AudioService.DataStore.EarnCoinNum.ToString();
        EarnStarHourText.text = ServiceLocator.AudioService.DataStore.EarnStarNum.ToString();
        HumanPerfectModeText.text = ServiceLocator.AudioService.DataStore.HumanPerfect.ToString();
        MutantPerfectIndexText.text = ServiceLocator.AudioService.DataStore.GetMutantPerfect().ToString();
    }

    /// <summary>
    /// Plays an effect built from the registry's GETACH entry, then refreshes the first page's
    /// values.
    /// </summary>
    void OnTextButtonClick(GameObject clickedObject)
    {
        string audioName = "Tx_Ctt" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.GETACH];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioName);

        RefreshPageOneValues();
    }

    /// <summary>
    /// Plays the protect effect and then calls InitPageLanguage, which adds another
    /// ChangeEveryLanguage subscription each time this runs.
    /// </summary>
    void PlayProtectAndNext(GameObject clickedObject)
    {
        string audioName = "Guard_Protect_01" + ResourceRegistry.GetInstance23().ScreenTitlesByKey[UiTextConfig.AudioKind.PROTECT];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioName);

        InitPageLanguage();
    }

    /// <summary>
    /// Configures the form as a translucent pop-up using reverse-change show mode, then binds
    /// controls before registering button listeners.
    /// </summary>
    void ApplyDefaultSettings()
    {
        GetCurrentUIType().PanelType = PanelMode.PopUp;
        GetCurrentUIType().ShowMode = ChangeMode.ReverseChange;
        GetCurrentUIType().Transparency = TransparencyLevel.Translucence;
        BindSecondControls();
        RegisterButtonListeners();
    }

    void RefreshLayout()
    {
        RefreshPageOneValues();
    }

    /// <summary>
    /// Fills the texts once now, then subscribes RefreshStatistics for later language switches.
    /// Because += adds a new handler on every call, calling this twice makes each language change
    /// run RefreshStatistics twice.
    /// </summary>
    void InitStatisticsLanguage()
    {
        FillStatisticsFromCache();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatistics;
    }

    /// <summary>
    /// Fills the texts immediately, then subscribes ApplyStatisticTexts so later language switches
    /// rewrite the labels. Repeated calls stack duplicate subscriptions.
    /// </summary>
    void InitPageLanguage()
    {
        FillStatisticsTexts();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += ApplyStatisticTexts;
    }

    /// <summary>
    /// Resolves every Text and page root by path under this form's transform. Labels are found from
    /// the form root, and each value Text is found beneath its own label, so moving a value node
    /// out from under its label breaks its lookup. transform.Find returns null for a missing path
    /// and the chained GetComponent call then throws, so a renamed node fails here.
    /// </summary>
    void BindUiControls2()
    {
        DataStatisticsText = transform.Find("Seer_Describe_01").GetComponent<Text>();
        IndexTransform = transform.Find("3");
        CiNumTransform = transform.Find("Im_Describe/Text");
        // Insertion order sets the page indices used by the paging handlers: IndexTransform is
        // page 0 and CiNumTransform is page 1.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        TotalNumText = transform.Find("Scn_Battle").GetComponent<Text>();
        // Value Texts are looked up relative to their label's transform, not the form root.
        ImageValueText = TotalNumText.transform.Find("00").GetComponent<Text>();
        TotalWinNumText = transform.Find("Im_Vote").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Role/Guard").GetComponent<Text>();
        WolfManNumText = transform.Find("Btn_Option").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("A013").GetComponent<Text>();
        WolfManWinNumText = transform.Find("Text").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Right/Tx_Sk").GetComponent<Text>();
        VampireNumText = transform.Find("号玩家对应根节点的名称是").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>();
        VampireWinNumText = transform.Find("Tx_Idle").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Pics/UI/Icon/Role/").GetComponent<Text>();
        SeerNumText = transform.Find("myString").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("B002").GetComponent<Text>();
        SeerWinNumText = transform.Find("Tx_Index").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("EnterGNum").GetComponent<Text>();
        GuardNumText = transform.Find("Version 1.31").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Text").GetComponent<Text>();
        GuardWinNumText = transform.Find("B007").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Im_IfCheck").GetComponent<Text>();
        CivilianNumText = transform.Find("读取领取每日补给的时间为：").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("Stop").GetComponent<Text>();
        CivilianWinNumText = transform.Find("Im_BG").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Logo").GetComponent<Text>();
        IdentifyNumText = transform.Find("StoryPage7IdentificationLossStar").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("}}").GetComponent<Text>();
        IdentifyPerfectNumText = transform.Find("Pl/Btn_Guard").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("UserName").GetComponent<Text>();
        IdentifyRoleNumText = transform.Find("B003").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("DeadNum").GetComponent<Text>();
        IdentifyRoleCorrectNumText = transform.Find("00").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Pl").GetComponent<Text>();
        AchNumText = transform.Find("UI_Normal_SelectHdp").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("E004").GetComponent<Text>();
        HdpNumText = transform.Find("Pl_Cnt").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Im_Describe/Text").GetComponent<Text>();
        DeadNumText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("B001").GetComponent<Text>();
        EnterGameNumText = transform.Find("Im_Page_02/Im_EnterGameNum/Tx_Tt").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Guard_Lie").GetComponent<Text>();
        EarnCoinNumText = transform.Find("Pics/UI/Effect/BG/Main/").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("Props").GetComponent<Text>();
        EarnStarNumText = transform.Find("0000").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("Left/Tx_Sk").GetComponent<Text>();
        HumanPerfectText = transform.Find("Audio/").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Btn_Option/Text").GetComponent<Text>();
        MutantPerfectText = transform.Find("Stop").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("E006").GetComponent<Text>();
    }

    /// <summary>
    /// Applies the labels directly, then subscribes RefreshStatistics rather than
    /// ApplyStatisticTexts, so later language changes go through that handler.
    /// </summary>
    void ReapplyStatisticsLanguage()
    {
        ApplyStatisticTexts();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatistics;
    }

    /// <summary>
    /// Registers a second set of three button paths; together with RegisterButtonEvents3 these give
    /// six handlers, and both sets stay bound if both methods run.
    /// </summary>
    void RegisterEventTriggers()
    {
        RegisterButtonObjectEvent("Null/00", OnAudioButtonClick);
        RegisterButtonObjectEvent("D006", SelectPreviousPage);
        RegisterButtonObjectEvent("Tx_Describe_01", OnGuardButtonClicked);
    }

    /// <summary>
    /// Copies the current LanguageManager string into each of the 25 label Texts. Value Texts are
    /// not touched, so the numbers stay as they are across a language change. InitPageLanguage uses
    /// this method as its ChangeEveryLanguage handler.
    /// </summary>
    void ApplyStatisticTexts()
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
    /// Subscribes the same method it has just called, so the first fill and every later language
    /// refresh follow one code path.
    /// </summary>
    void BindLanguageUpdates()
    {
        FillStatisticsFromCache();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += FillStatisticsFromCache;
    }

    /// <summary>
    /// Plays an effect built from the GAMEEND entry and hides the current page. Only when the index
    /// is 0 does it move to the last page (pageCount - 1). For any other index the index stays the
    /// same, so the page just hidden is shown again.
    /// </summary>
    void PlayUserCardBack(GameObject clickedObject)
    {
        string audioName = "Btn_User(Clone)" + ResourceRegistry.GetInstance30().ScreenTitlesByKey[UiTextConfig.AudioKind.GAMEEND];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioName);

        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        if (currentPageIndex == 0)
        {
            currentPageIndex = pageCount - 1;
        }

        pageTransforms[currentPageIndex].gameObject.SetActive(true);
    }

    /// <summary>
    /// Makes the same 25 label assignments as ApplyStatisticTexts, but reads the LanguageManager
    /// once into a local instead of going through ServiceLocator for each field.
    /// </summary>
    void RefreshAllStatisticTexts()
    {
        // If the LanguageManager instance is swapped while this runs, every label still comes from
        // the one captured in this local.
        var language = ServiceLocator.AudioService.LanguageManager;

        DataStatisticsText.text = language.DataStatistics;
        TotalNumText.text = language.TotalNum;
        TotalWinNumText.text = language.TotalWinNum;
        WolfManNumText.text = language.WolfManNum;
        WolfManWinNumText.text = language.WolfManWinNum;
        VampireNumText.text = language.VampireNum;
        VampireWinNumText.text = language.VampireWinNum;
        SeerNumText.text = language.SeerNum;
        SeerWinNumText.text = language.SeerWinNum;
        GuardNumText.text = language.GuardNum;
        GuardWinNumText.text = language.GuardWinNum;
        CivilianNumText.text = language.CivilianNum;
        CivilianWinNumText.text = language.CivilianWinNum;
        IdentifyNumText.text = language.IdentifyNum;
        IdentifyPerfectNumText.text = language.IdentifyPerfectNum;
        IdentifyRoleNumText.text = language.IdentifyRoleNum;
        IdentifyRoleCorrectNumText.text = language.IdentifyRoleCorrectNum;
        AchNumText.text = language.AchNum;
        HdpNumText.text = language.HdpNum;
        DeadNumText.text = language.DeadNum;
        EnterGameNumText.text = language.EnterGameNum;
        EarnCoinNumText.text = language.EarnCoinNum;
        EarnStarNumText.text = language.EarnStarNum;
        HumanPerfectText.text = language.HumanPerfect;
        MutantPerfectText.text = language.MutantPerfect;
    }
}
