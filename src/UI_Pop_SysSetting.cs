/*
 * A popup settings panel whose toggles turn background music and sound effects on or off through
 * the shared audio manager, with labels that follow the current language. Awake sets the form up
 * as a blocking popup, looks up its child controls, wires the close button and toggle handlers,
 * then fills the labels. Start subscribes the label refresh to language changes, and OnDestroy
 * removes it. Each time the panel is enabled, the toggles are reset from the audio manager's
 * current flags.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_SysSetting : BaseUIForm
{
    private Toggle bgmToggle;
    private Toggle effectToggle;
    private Toggle gameEffectToggle;
    private Text FirstLabel;
    private Text bgmLabel;
    private Text effectLabel;
    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
        // Must run first, because the binding and text steps that follow dereference the fields it
        // assigns.
        FindControls();
        RegisterCloseButton();
        BindToggleListeners();
        RefreshTexts();
    }
    private void Start()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshTexts;
    }
    private void OnDestroy()
    {
        // Unsubscribing keeps the language event from calling RefreshTexts on a destroyed panel's
        // labels.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshTexts;
    }
    private void OnEnable()
    {
        UpdateData();
    }
    private void FindControls()
    {
        // The child paths must match the prefab hierarchy; a missing path makes Find return null
        // and GetComponent throw.
        bgmToggle = transform.Find("AudioBG/opentog").GetComponent<Toggle>();
        effectToggle = transform.Find("AudioEffect/opentog").GetComponent<Toggle>();
        gameEffectToggle = transform.Find("GameEffect/opentog").GetComponent<Toggle>();
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        bgmLabel = transform.Find("AudioBG/Tx_AudioBG").GetComponent<Text>();
        effectLabel = transform.Find("AudioEffect/Tx_AudioEffect").GetComponent<Text>();
    }
    private void RegisterCloseButton()
    {
        RegisterButtonObjectEvent("Btn_Close", OnCloseClick);
    }
    private void BindToggleListeners()
    {
        // Clearing runtime listeners before adding means a repeated bind cannot attach the same
        // handler twice.
        bgmToggle.onValueChanged.RemoveAllListeners();
        effectToggle.onValueChanged.RemoveAllListeners();
        gameEffectToggle.onValueChanged.RemoveAllListeners();
        bgmToggle.onValueChanged.AddListener(OnBgmToggleChanged);
        effectToggle.onValueChanged.AddListener(OnEffectToggleChanged);
    }
    private void RefreshTexts()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Settings;
        bgmLabel.text = ServiceLocator.AudioService.LanguageManager.AudioBG;
        effectLabel.text = ServiceLocator.AudioService.LanguageManager.AudioEffect;
    }
    private void OnCloseClick(GameObject sender)
    {
        // The clip name for the button-click key is looked up and prefixed with "Audio/" to form
        // its resource path, and it plays before the form closes.
        string text = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(text);
        CloseUIForm();
    }
    private static void OnBgmToggleChanged(bool isOn)
    {
        if (isOn)
        {
            ServiceLocator.AudioService.AudioManager.SetPlayBgmAudio(true);
        }
        else
        {
            ServiceLocator.AudioService.AudioManager.SetPlayBgmAudio(false);
        }
    }
    private static void OnEffectToggleChanged(bool isOn)
    {
        if (isOn)
        {
            ServiceLocator.AudioService.AudioManager.SetPlayEffectAudio(true);
        }
        else
        {
            ServiceLocator.AudioService.AudioManager.SetPlayEffectAudio(false);
        }
    }
    public void UpdateData()
    {
        bool isPlayAudioBgm = ServiceLocator.AudioService.AudioManager.IsPlayAudioBgm;
        bool isPlayAudioEff = ServiceLocator.AudioService.AudioManager.IsPlayAudioEff;
        Debug.Log("音乐状态为：" + isPlayAudioBgm);
        Debug.Log("音效状态为：" + isPlayAudioEff);
        // Setting isOn fires onValueChanged when the value changes, so the handler writes back the
        // same flag it just read.
        if (isPlayAudioBgm)
        {
            bgmToggle.isOn = true;
        }
        else
        {
            bgmToggle.isOn = false;
        }
        if (isPlayAudioEff)
        {
            effectToggle.isOn = true;
        }
        else
        {
            effectToggle.isOn = false;
        }
    }
}
