/*
 * Pop-up form with two buttons, each of which plays the shared click sound first: Btn_Check opens
 * the UI_Pop_CheckRole form and Btn_ToMain loads the main scene. Awake sets the pop-up display
 * modes, wires both buttons and fills their labels. Start subscribes RefreshTexts to the language
 * manager's change event, and OnDestroy removes it, so labels follow language switches.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_IfCheck : BaseUIForm
{
    /// <summary>
    /// Created at most once and then shared by every instance, because OnToMainClick is static and
    /// holds no per-form state.
    /// </summary>
    private static EventTriggerListener.ClickHandler toMainClickHandler;

    private void Awake()
    {
        base.CurrentUIType.UIForms_Type = PanelMode.PopUp;
        base.CurrentUIType.UIForms_ShowMode = ChangeMode.ReverseChange;
        base.CurrentUIType.UIForms_LucencyType = TransparencyLevel.ImPenetrable;
        this.RegisterButtons();
        // Labels are filled here so they are correct before any language change fires.
        this.RefreshTexts();
    }

    private void Start()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshTexts);
    }

    private void OnDestroy()
    {
        // Removal with a new delegate works because delegates for the same target and method
        // compare equal; without it the event would keep calling a destroyed form.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(this.RefreshTexts);
    }

    private void RegisterButtons()
    {
        base.RegisterButtonObjectEvent("Btn_Check", new EventTriggerListener.ClickHandler(this.OnCheckClick));
        string listener = "Btn_ToMain";
        if (UI_Pop_IfCheck.toMainClickHandler == null)
        {
            UI_Pop_IfCheck.toMainClickHandler = new EventTriggerListener.ClickHandler(UI_Pop_IfCheck.OnToMainClick);
        }
        base.RegisterButtonObjectEvent(listener, UI_Pop_IfCheck.toMainClickHandler);
    }

    private void RefreshTexts()
    {
        Text component = base.transform.Find("Btn_Check/Text").GetComponent<Text>();
        // The two localized strings are joined with no separator.
        component.text = ServiceLocator.AudioService.LanguageManager.Check + ServiceLocator.AudioService.LanguageManager.Role;
        Text component2 = base.transform.Find("Btn_ToMain/Text").GetComponent<Text>();
        component2.text = ServiceLocator.AudioService.LanguageManager.RefuseCheck;
    }

    private void OnCheckClick(GameObject clickedObject)
    {
        string path = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(path);
        base.OpenUIForm("UI_Pop_CheckRole");
    }

    private static void OnToMainClick(GameObject clickedObject)
    {
        string path = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(path);
        // The scene is loaded directly, without closing this form first.
        ServiceLocator.AudioService.SceneLoader.LoadScene(UiTextConfig.SceneKind.MAIN);
    }
}
