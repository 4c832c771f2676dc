/*
 * A pop-up form where the player enters a nickname. Awake sets the form's pop-up mode and blocking
 * transparency, finds its Text children by path, wires three buttons and fills the localized
 * labels. Start subscribes RefreshLanguage to the language-change event, and OnDestroy removes it
 * again. All three buttons play the same click sound and then close the form; only confirm first
 * stores the typed text in the player data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using SUIFW;

/// <summary>
/// 设置名称的界面
/// </summary>
public class UI_Pop_NickNm : BaseUIForm
{
    private Text Tx_Till;   
    /// <summary>
    /// This is the Text child of the input field, so confirm reads what that label currently shows.
    /// </summary>
    private Text If_NickName;
    private Text Ph_NickName;
    private Text Tx_Yes;
    private Text Tx_No;

    private void InitTexts()
    {
        // Paths are relative to this form, so if a child is renamed, Find returns null and
        // GetComponent throws.
        this.Tx_Till = transform.Find("Im_Title/Text").GetComponent<Text>();
        this.If_NickName = transform.Find("IF_NickNm/Text").GetComponent<Text>();
        this.Ph_NickName = transform.Find("IF_NickNm/Placeholder").GetComponent<Text>();
        this.Tx_Yes = transform.Find("Btn_Y/Text").GetComponent<Text>();
        this.Tx_No = transform.Find("Btn_N/Text").GetComponent<Text>();
    }

    private void Awake()
    {
        this.CurrentUIType.UIForms_Type = PanelMode.PopUp;
        this.CurrentUIType.UIForms_ShowMode = ChangeMode.ReverseChange;
        this.CurrentUIType.UIForms_LucencyType = TransparencyLevel.ImPenetrable;
        // InitTexts must run before RefreshLanguage, which writes into these fields.
        InitTexts();
        RegisterButtons();
        RefreshLanguage();
    }

    private void Start()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshLanguage;
    }

    private void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshLanguage;
    }

    private void RefreshLanguage()
    {
        // The title joins two localized strings with no separator between them.
        this.Tx_Till.text = ServiceLocator.AudioService.LanguageManager.NickName + ServiceLocator.AudioService.LanguageManager.Setting;
        this.Ph_NickName.text = ServiceLocator.AudioService.LanguageManager.Input + ServiceLocator.AudioService.LanguageManager.NickName;
        this.Tx_Yes.text = ServiceLocator.AudioService.LanguageManager.Confirm;
        this.Tx_No.text = ServiceLocator.AudioService.LanguageManager.Cancel;
    }

    private void RegisterButtons()
    {
        RegisterButtonEvent("Btn_Close", OnCloseClick);
        RegisterButtonEvent("Btn_Y", OnConfirmClick);
        RegisterButtonEvent("Btn_N", OnCancelClick);
    }

    private void OnCancelClick(GameObject clickedObject)
    {
        string musicPath_Button_1 = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];//通过枚举类里按钮声音的地址存储，按钮音效
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(musicPath_Button_1);

        CloseUIForms();
    }

    private void OnCloseClick(GameObject clickedObject)
    {
        string musicPath_Button_1 = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];//通过枚举类里按钮声音的地址存储，按钮音效
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(musicPath_Button_1);

        CloseUIForms();
    }

    private void OnConfirmClick(GameObject clickedObject)
    {
        string musicPath_Button_1 = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(musicPath_Button_1);

        // Nothing checks the text before it is saved, so an empty entry is stored as it is.
        ServiceLocator.AudioService.DataPlayer.SavePlayerNickName = If_NickName.text;
        CloseUIForms();
    }
}
