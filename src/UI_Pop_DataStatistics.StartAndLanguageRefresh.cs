/*
 * Part of a pop-up statistics form that fills its caption labels with localized text, keeps them
 * in step with language changes, pages backwards through statistic pages and closes on request.
 * Start fills the labels once and subscribes RefreshStatistics to the language manager's
 * ChangeEveryLanguage event, and OnDestroy removes that subscription. Page navigation shares
 * currentPageIndex, pageCount and pageTransforms with the rest of the class. Both button handlers
 * play the same click sound before acting.
 */
using GameProtocol;
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public partial class UI_Pop_DataStatistics : BaseUIForm
{
    private void RefreshStatistics()
    {
        // Only caption strings from the language manager are assigned here, so calling it again
        // after a language switch just overwrites every label with the new text.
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

    private void InitializeView()
    {
        // Marks the form as a pop-up shown in normal mode with a translucent backdrop, then binds
        // the controls and wires the buttons.
        GetCurrentUIType().UIFormsType = PanelMode.PopUp;
        UIFormConfig.UIFormsShowMode = ChangeMode.Normal;
        UIFormConfig.UIFormLucencyType = TransparencyLevel.Lucency;
        BindUiControls();
        RegisterButtonListeners();
    }

    private void Start()
    {
       RefreshStatistics();
       // The first call fills the labels before any language change happens; the subscription
       // covers later changes, and it must be removed in OnDestroy or the event keeps calling into
       // this destroyed form.
       ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStatistics;

    }

    private void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshStatistics;
    }

    private void OnPagePreviousClicked(GameObject go)
    {
        string text = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(text);

        // The current page is hidden first so only one page is active at a time.
        pageTransforms[currentPageIndex].gameObject.SetActive(false);

        // Wraps backwards, so with pageCount 3 index 0 goes to 2 and index 2 goes to 1; pageCount
        // must be at least 1 and no larger than the number of entries in pageTransforms.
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

    private void OnBackClicked(GameObject go)
    {
        string text = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(text);
        // Closes the form after the click sound starts.
        CloseUIForm();
    }

}
