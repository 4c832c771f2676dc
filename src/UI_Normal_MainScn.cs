/*
 * Builds the main menu form. Awake sets the form's display mode, caches its child buttons and
 * texts by path, and binds each named button to a handler. Each handler plays the shared click
 * sound and then opens a pop-up form, or quits the application. Start fills the button labels from
 * the language manager and then subscribes so that the labels are refilled whenever the language
 * changes. OnDestroy removes both event subscriptions that the form made.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
using System;
using GameProtocol;

/// <summary>
/// 主界面UI窗体
/// </summary>
public class UI_Normal_MainScn : BaseUIForm
{

    #region UI窗体组件
    //设置按钮
    private Button BtnLeftSide;

    //我的成就按钮
    private Button Btnq;

    //人机对战按钮
    private Button Btn_RightConnector;

    //新手教学按钮
    private Button As_RightReceives;

    //游戏规则按钮
    private Button Btn_Settings;

    //登录按钮
    private Button Btn_Json;

    //联系方式文本
    private Text Type_text;
    //版本号文本
    private Text Type_Text;

    #endregion

    #region UI窗体特有方法

    private void Awake()
    {
        // The panel type, show mode and transparency are set here, in Awake, so that they are in
        // place before the base form is shown.
        UIFormConfig.PanelType = PanelMode.Normal;
        UIFormConfig.ShowMode = ChangeMode.Normal;
        UIFormConfig.Transparency = TransparencyLevel.Lucency;
        // Caching must run before Start, because the label refresh uses these fields and would
        // throw a null reference if they were unset.
        Interface_Curr();
        Registration();
    }

    private IEnumerator Start()
    {
        CreateTextLanguageConfiguration();
        // The language-change handler is attached only after this 0.1 second wait, so a language
        // change during that window does not relabel this form.
        yield return new WaitForSeconds(0.1f);
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += CreateTextLanguageConfiguration;
    }

    /// <summary>
    /// 获取灵活组件
    /// </summary>
    private void Interface_Curr()
    {
        // The field names do not match the child names: this field holds Btn_Settings, and the
        // field called Btn_Settings holds Btn_GameRules. Any edit should follow the Find paths,
        // not the field names.
        BtnLeftSide = transform.Find("Btn_Settings").GetComponent<Button>();
        Btnq = transform.Find("Btn_MyAch").GetComponent<Button>();
        Btn_RightConnector = transform.Find("Btn_NFPVE").GetComponent<Button>();
        As_RightReceives = transform.Find("Btn_NoviceTeaching").GetComponent<Button>();
        Btn_Settings = transform.Find("Btn_GameRules").GetComponent<Button>();

        // This subscription is paired with the removal in OnDestroy; without that removal, the
        // singleton would keep a reference to a destroyed form.
        UserSession.Instance.UserChanged += OnUserChanged;
        //设置按钮文本对象
        Type_Text = transform.Find("Tx_Version").GetComponent<Text>();
        Type_text = transform.Find("Tx_ContactInfo").GetComponent<Text>();
        Btn_Json = transform.Find("Btn_Login").GetComponent<Button>();
    }

    /// <summary>
    /// 注册点击事件
    /// </summary>
    private void Registration()
    {
        // Buttons are bound by child name. Btn_DataStatistics, Btn_Language and Btn_Quit are wired
        // here but are not cached in fields.
        RegisterButtonObjectEvent("Btn_Login", OpenLoginPanel);
        RegisterButtonObjectEvent("Btn_DataStatistics", OpenDataStatisticsPanel);
        RegisterButtonObjectEvent("Btn_GameRules", OpenGameRulesPanel);
        RegisterButtonObjectEvent("Btn_Language", OpenLanguagePanel);
        RegisterButtonObjectEvent("Btn_Settings", OpenSettingsPanel);
        RegisterButtonObjectEvent("Btn_MyAch", OpenAchievementPanel);
        RegisterButtonObjectEvent("Btn_NoviceTeaching", OpenStoryPanel);
        RegisterButtonObjectEvent("Btn_NFPVE", OpenPvePanel);
        RegisterButtonObjectEvent("Btn_Quit", QuitGame);
    }

    /// <summary>
    /// 配置界面信息
    /// </summary>
    private void CreateTextLanguageConfiguration()
    {
        // The version string is a fixed literal and is not localized, unlike every other label set
        // in this method.
        Type_Text.text = "Version 1.0";
        // Each label is the child named Text under its button, so renaming that child in the
        // hierarchy makes Find return null and the GetComponent call throw.
        transform.Find("Btn_DataStatistics/Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.DataStatistics;
        Btn_Settings.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.GameRules;
        BtnLeftSide.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.Settings;
        transform.Find("Btn_Quit/Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.QuitGame;
        Btnq.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.MyAchievement;
        As_RightReceives.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.NoviceTeaching;
        Btn_RightConnector.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.PVE;
        Btn_RightConnector.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.PVENotice;
    }

    private void OpenLoginPanel(GameObject go)
    {
        // The sound path is "Audio/" plus the registry entry for the button-click key. The same
        // two lines start every click handler.
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_Login");
    }

    private void OpenDataStatisticsPanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_DataStatistics");
    }

    private void OpenGameRulesPanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_GameRules");
    }

    private void OpenLanguagePanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_SelectLanguage");
    }

    private void OpenSettingsPanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_SysSetting");
    }

    private void OpenAchievementPanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_Ach");
    }

    private void OpenStoryPanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        OpenUIForm("UI_Pop_Story");
    }

    /// <summary>
    /// 打开人机对战界面
    /// </summary>
    private void OpenPvePanel(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        // The game type is reset to the enum's default, which is its zero value, before the PVE
        // pop-up opens.
        GameSessionState.CurrentGameType = default(SConst.GameType);
        OpenUIForm("UI_Pop_PVEPanel");
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    private static void QuitGame(GameObject go)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        // In the Unity editor, Application.Quit has no effect, so only the click sound is
        // observable there.
        Application.Quit();
    }

    private void OnUserChanged()
    {
    }

    private void OnDestroy()
    {
        // Removing a handler that was never added does nothing in C#, so destroying the form
        // within 0.1 seconds of Start is harmless here.
        UserSession.Instance.UserChanged -= OnUserChanged;
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= CreateTextLanguageConfiguration;
    }

    #endregion
}
