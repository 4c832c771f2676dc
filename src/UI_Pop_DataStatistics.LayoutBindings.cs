/*
 * Sets up a pop-up statistics form: it fixes the form's display modes, finds its two page
 * containers and its paired statistic Text labels by child path, and wires its buttons. Three
 * binding methods each assign the same set of fields from a different set of child paths, and each
 * appends two page transforms to the shared pageTransforms list. ShowNextPage cycles through that
 * list using currentPageIndex and pageCount. Language changes and form opening call refresh
 * methods of the class. Paging only works once a binding method has filled pageTransforms, which
 * InitializeForm does through BindFirstLayoutControls.
 */
using System;
using UnityEngine;
using SUIFW;
using UnityEngine.UI;
using GameProtocol;

public partial class UI_Pop_DataStatistics : BaseUIForm
{
    /// <summary>
    /// Runs the setup in a fixed order: mode settings first, then control lookup, then button
    /// wiring.
    /// </summary>
    private void InitializeForm()
    {
        // UIFormConfig is used here only as the source of the mode settings the form
        // carries.
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.Normal;
        UIFormConfig.TransparencyLevel = TransparencyLevel.Translucence;
        // Binding comes before event registration, so each text field and page transform is
        // assigned before a click handler can use it.
        BindFirstLayoutControls();
        RegisterButtonEvents3();
    }

    /// <summary>
    /// Shows the following page and wraps from the last page back to the first. With pageCount 2
    /// and currentPageIndex 1, the index becomes 0; from 0 it becomes 1. If pageCount is 0 or 1,
    /// the test is index &gt;= 0, so the index resets to 0 and the same page is hidden and then
    /// shown again.
    /// </summary>
    private void ShowNextPage(GameObject clickedObject)
    {
        // Builds the click-sound path by prefixing "Audio/" to the clip name stored under the
        // button-clip key. Indexing the dictionary throws if that key is missing, and then no
        // sound plays and the page does not change.
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);//play audio 
        // The current page is hidden before the index moves, so only one page is active at a time.
        // This needs currentPageIndex to be a valid index into pageTransforms.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);
        // Comparing with pageCount - 1 rather than with pageTransforms.Count means pageCount must
        // not exceed the number of bound pages. Otherwise the index can run past the list and the
        // indexer throws.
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

    /// <summary>
    /// Updates every statistic text right away and then subscribes to language changes, so the
    /// texts show current data before the first change arrives.
    /// </summary>
    private void RegisterLanguageChange()
    {
        RefreshAllStatisticTexts();
        // The handler stays attached to the language manager's event until it is removed with -=.
        // Each call to this method adds one more subscription, and the handler then runs once per
        // subscription.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatisticsFromOtherSource;
    }

    private void OnFormOpened()
    {
        RefreshOtherStats();
    }

    /// <summary>
    /// Maps each button name to its handler. Btn_Right goes to ShowNextPage, whose GameObject
    /// parameter receives the clicked object.
    /// </summary>
    private void RegisterButtonEvents()
    {
        RegisterButtonObjectEvent("Btn_Close", OnBackClicked);
        RegisterButtonObjectEvent("Btn_Left", OnPagePreviousClicked);
        RegisterButtonObjectEvent("Btn_Right", ShowNextPage);
    }

    /// <summary>
    /// Each numeric label is found by a path relative to the form's own transform. Its companion
    /// label is then found under that label's transform, so each pair is only bound once its parent
    /// label is found. Transform.Find returns null for a missing path, and the chained GetComponent
    /// then throws a NullReferenceException, which stops the remaining assignments.
    /// </summary>
    private void BindFirstLayoutControls()
    {
        DataStatisticsText = base.transform.Find("BattleCanvas").GetComponent<Text>();
        // The two page containers are kept as Transforms rather than Text, because ShowNextPage
        // only toggles their GameObjects.
        IndexTransform = base.transform.Find("?tag=prefabName");
        CiNumTransform = base.transform.Find("UI_Pop_HdpPurchase");
        // Append order sets the page indices: after this method alone, index 0 is IndexTransform
        // and index 1 is CiNumTransform. The list is not cleared here, so each further binding
        // call adds two more entries.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        TotalNumText = base.transform.Find("ResultActed").GetComponent<Text>();
        // The companion label is searched under TotalNumText's transform, not under the form's
        // root, so its path is relative to that label.
        ImageValueText = TotalNumText.transform.Find("Btn_Choose").GetComponent<Text>();
        TotalWinNumText = base.transform.Find("Introduction_Human").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Tx_Describe_01").GetComponent<Text>();
        WolfManNumText = base.transform.Find("游戏结果统计错误").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("Text").GetComponent<Text>();
        WolfManWinNumText = base.transform.Find("Pics/UI/Effect/BG/C/04/").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("UI_Prefabs/CreateUIItem/Im_AchPage").GetComponent<Text>();
        VampireNumText = base.transform.Find("Pics/UI/Effect/Black/Black").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("CiNum").GetComponent<Text>();
        VampireWinNumText = base.transform.Find("Im_02").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Tx_Notice").GetComponent<Text>();
        SeerNumText = base.transform.Find("Btn_Right").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Tx_Cnnt").GetComponent<Text>();
        SeerWinNumText = base.transform.Find("UI_Pop_CostWay").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Btn_Left").GetComponent<Text>();
        // A path containing "/" is resolved one level at a time down the hierarchy, so every
        // intermediate child must exist.
        GuardNumText = base.transform.Find("Im_GameWinStar/Text").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Audio/").GetComponent<Text>();
        GuardWinNumText = base.transform.Find("Im_Ro_08/Im_Num/Tx_Num").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("UI_Pop_Story").GetComponent<Text>();
        CivilianNumText = base.transform.Find("ValueText").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("C005").GetComponent<Text>();
        CivilianWinNumText = base.transform.Find("Pl_Cnt").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Im_TitleBG/Tx_Title").GetComponent<Text>();
        IdentifyNumText = base.transform.Find("0").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("UI_Prefabs/CreateUIItem/Im_Ach").GetComponent<Text>();
        // The same lookup pattern continues down to MutantPerfect: one label under the root, then
        // one beneath it.
        IdentifyPerfectNumText = base.transform.Find("Btn_Close").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("State").GetComponent<Text>();
        IdentifyRoleNumText = base.transform.Find("UI/Btn/Btn_User").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Text").GetComponent<Text>();
        IdentifyRoleCorrectNumText = base.transform.Find("Tx_Kill_02").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("Audio/").GetComponent<Text>();
        AchNumText = base.transform.Find("Tx_Ctt").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("Audio/").GetComponent<Text>();
        HdpNumText = base.transform.Find("Text").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Btn_Right").GetComponent<Text>();
        DeadNumText = base.transform.Find("UI_Pop_Identificate").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("YourIndex").GetComponent<Text>();
        EnterGameNumText = base.transform.Find("无施放对象").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Btn_Ach").GetComponent<Text>();
        EarnCoinNumText = base.transform.Find("HumanPerfect").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("Civilian_Monitor_01").GetComponent<Text>();
        EarnStarNumText = base.transform.Find("Pics/UI/Icon/User/Hd/").GetComponent<Text>();
        // Only a child whose name matches this string exactly, under EarnStarNumText, is found.
        // Otherwise the chained GetComponent throws, as noted above.
        EarnStarHourText = EarnStarNumText.transform.Find("_TraCanvasTransform==null Or goClonePrefabs==null,PleaseCheck!,parameters uiFormName==").GetComponent<Text>();
        HumanPerfectText = base.transform.Find("Im_Vote").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Text").GetComponent<Text>();
        MutantPerfectText = base.transform.Find("There is no material attached to this object.").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Tx_Notice").GetComponent<Text>();
    }

    /// <summary>
    /// Assigns the same fields as BindFirstLayoutControls but from a different set of child paths.
    /// Whichever binding method runs last decides which objects the fields point to.
    /// </summary>
    private void BindSecondLayoutControls()
    {
        DataStatisticsText = base.transform.Find(":5").GetComponent<Text>();
        IndexTransform = base.transform.Find("Btn_Left");
        CiNumTransform = base.transform.Find("CiWinNum");
        // Because pageTransforms is only added to, running this after another binding method
        // leaves the earlier pages at indices 0 and 1. These pages land at 2 and 3 and are
        // reachable only if pageCount covers them.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        // Paths with "/" walk down the hierarchy. Each companion label below is found beneath the
        // numeric label it pairs with, just as in the first binding.
        TotalNumText = base.transform.Find("Pl_Role/Btn_Plr0").GetComponent<Text>();
        ImageValueText = TotalNumText.transform.Find("Tx_VotTt").GetComponent<Text>();
        TotalWinNumText = base.transform.Find("D001").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("Tx_Num").GetComponent<Text>();
        WolfManNumText = base.transform.Find("IdRoleNum").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("+").GetComponent<Text>();
        WolfManWinNumText = base.transform.Find("A011").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("Tx_Describe_03").GetComponent<Text>();
        VampireNumText = base.transform.Find("_Hdp_Main").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("/00").GetComponent<Text>();
        VampireWinNumText = base.transform.Find("Can't instantiate a prefab which has no UniqueID attached.").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("1990").GetComponent<Text>();
        SeerNumText = base.transform.Find("Role/Civilian").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Left/Tx_User").GetComponent<Text>();
        SeerWinNumText = base.transform.Find("IdentifyNum").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Coin").GetComponent<Text>();
        GuardNumText = base.transform.Find("Logo").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("无施放对象").GetComponent<Text>();
        GuardWinNumText = base.transform.Find("Audio/").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Failed").GetComponent<Text>();
        CivilianNumText = base.transform.Find("无特技").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("UI_Pop_GetAchShow").GetComponent<Text>();
        CivilianWinNumText = base.transform.Find("StoryPage7GameWinStar").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("Im_Civilian").GetComponent<Text>();
        // The identify, achievement, death, entry, coin, star and perfect-game pairs follow the
        // same two-step lookup. A missing child at any step throws and leaves later fields
        // unassigned.
        IdentifyNumText = base.transform.Find("Seer_Describe_01").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Audio/").GetComponent<Text>();
        IdentifyPerfectNumText = base.transform.Find("go/ValueSlider").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("CivilianNum").GetComponent<Text>();
        IdentifyRoleNumText = base.transform.Find("{0:00} of {1:00}").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("StageBG").GetComponent<Text>();
        IdentifyRoleCorrectNumText = base.transform.Find("UI_Pop_GetAchShow").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("UI_Pop_CostWay").GetComponent<Text>();
        AchNumText = base.transform.Find("E006").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("Im_GetFrom/Tx_GetFromCtt").GetComponent<Text>();
        HdpNumText = base.transform.Find("NickNm").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Btn_Refuse").GetComponent<Text>();
        DeadNumText = base.transform.Find("}}").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("返回主菜单").GetComponent<Text>();
        EnterGameNumText = base.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("WolfManNum").GetComponent<Text>();
        EarnCoinNumText = base.transform.Find("IF_Input").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("StoryPage7Describe").GetComponent<Text>();
        EarnStarNumText = base.transform.Find("UI_Pop_SysSetting").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>();
        HumanPerfectText = base.transform.Find("UIMdr_Cnt").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("HdpNum").GetComponent<Text>();
        // The last pair is found the same way. The lookup uses only the literal string shown, so a
        // child must carry exactly that name.
        MutantPerfectText = base.transform.Find("Version 1.31").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("Open").GetComponent<Text>();
    }

    /// <summary>
    /// A third set of child paths for the same fields. Like the others, it overwrites earlier
    /// assignments and appends to pageTransforms.
    /// </summary>
    private void BindThirdLayoutControls()
    {
        DataStatisticsText = base.transform.Find("Achieved").GetComponent<Text>();
        IndexTransform = base.transform.Find("EnterGNum");
        CiNumTransform = base.transform.Find("Text");
        // These two pages take the next two free indices in pageTransforms. That is 0 and 1 only
        // if no other binding method has run on this instance.
        pageTransforms.Add(IndexTransform);
        pageTransforms.Add(CiNumTransform);
        // Each companion label is looked up under its numeric label, so the second Find depends on
        // the first one succeeding.
        TotalNumText = base.transform.Find("Tx_Notice").GetComponent<Text>();
        ImageValueText = TotalNumText.transform.Find("Center").GetComponent<Text>();
        TotalWinNumText = base.transform.Find("Role/Seer/00").GetComponent<Text>();
        TotalWinValueText = TotalWinNumText.transform.Find("ScriptsMgr").GetComponent<Text>();
        WolfManNumText = base.transform.Find("textureFile.txt").GetComponent<Text>();
        WolfManIdleText = WolfManNumText.transform.Find("UI/Btn/Btn_User").GetComponent<Text>();
        WolfManWinNumText = base.transform.Find("死亡序号为").GetComponent<Text>();
        WolfManWinValueText = WolfManWinNumText.transform.Find("... 0%").GetComponent<Text>();
        VampireNumText = base.transform.Find("Tx_Nm").GetComponent<Text>();
        VampireCurrencyText = VampireNumText.transform.Find("00").GetComponent<Text>();
        VampireWinNumText = base.transform.Find("A005").GetComponent<Text>();
        VampireWinPlText = VampireWinNumText.transform.Find("Speacial").GetComponent<Text>();
        SeerNumText = base.transform.Find("Btn_Quit").GetComponent<Text>();
        SeerThemeText = SeerNumText.transform.Find("Audio/").GetComponent<Text>();
        SeerWinNumText = base.transform.Find("UI_LoadScnPl").GetComponent<Text>();
        SeerVoteText = SeerWinNumText.transform.Find("Btn_Close").GetComponent<Text>();
        GuardNumText = base.transform.Find("CheckCorresponding").GetComponent<Text>();
        GuardRewardText = GuardNumText.transform.Find("Pl_Plr/Btn_Plr03").GetComponent<Text>();
        GuardWinNumText = base.transform.Find("StoryPage7GameWinStar").GetComponent<Text>();
        GuardTargetText = GuardWinNumText.transform.Find("Im_Guard").GetComponent<Text>();
        // Several paths here also appear in the other binding methods. In each method they resolve
        // against this form's own hierarchy at the time of the call.
        CivilianNumText = base.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        CivilianUserText = CivilianNumText.transform.Find("E010").GetComponent<Text>();
        CivilianWinNumText = base.transform.Find("HdpNum").GetComponent<Text>();
        CivilianHdpText = CivilianWinNumText.transform.Find("A002").GetComponent<Text>();
        IdentifyNumText = base.transform.Find("tpbetcoin/Coin").GetComponent<Text>();
        IdentifyResultText = IdentifyNumText.transform.Find("Pl/Btn_Seer").GetComponent<Text>();
        IdentifyPerfectNumText = base.transform.Find("CiNum").GetComponent<Text>();
        IdentifyPerfectLabelText = IdentifyPerfectNumText.transform.Find("3").GetComponent<Text>();
        IdentifyRoleNumText = base.transform.Find("Btn_Quit").GetComponent<Text>();
        IdentifyRoleWaitText = IdentifyRoleNumText.transform.Find("Tx_Ctt").GetComponent<Text>();
        IdentifyRoleCorrectNumText = base.transform.Find("Image").GetComponent<Text>();
        IdentifyRoleTeachingText = IdentifyRoleCorrectNumText.transform.Find("IdentifyAlready").GetComponent<Text>();
        AchNumText = base.transform.Find("Star").GetComponent<Text>();
        AchProgressText = AchNumText.transform.Find("/").GetComponent<Text>();
        HdpNumText = base.transform.Find("Btn_Check").GetComponent<Text>();
        HdpEarnCoinText = HdpNumText.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        DeadNumText = base.transform.Find("Hdp").GetComponent<Text>();
        DeadPriceText = DeadNumText.transform.Find("ResultPeace").GetComponent<Text>();
        EnterGameNumText = base.transform.Find("TotalWinNum").GetComponent<Text>();
        EnterGameCancelText = EnterGameNumText.transform.Find("Image").GetComponent<Text>();
        EarnCoinNumText = base.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        EarnCoinJsonText = EarnCoinNumText.transform.Find("MutantPerfect").GetComponent<Text>();
        EarnStarNumText = base.transform.Find("Pics/UI/Effect/BG/B/02/").GetComponent<Text>();
        EarnStarHourText = EarnStarNumText.transform.Find("ResultAttackFail").GetComponent<Text>();
        HumanPerfectText = base.transform.Find("Message").GetComponent<Text>();
        HumanPerfectModeText = HumanPerfectText.transform.Find("Im_CardBG/Tx_Sex").GetComponent<Text>();
        // The final pair completes the binding. After this, every statistic field refers to a Text
        // in the hierarchy this method walked.
        MutantPerfectText = base.transform.Find("Price").GetComponent<Text>();
        MutantPerfectIndexText = MutantPerfectText.transform.Find("MyCollections").GetComponent<Text>();
    }
}
