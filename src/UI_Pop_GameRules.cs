/// <summary>
/// A pop-up panel that pages through rule pages one at a time, with a title label kept in the
/// current language. Awake configures the form as an impenetrable pop-up, finds the child
/// components, registers the close, left and right click handlers and fills the title. The left and
/// right handlers hide the current page, step Index with wraparound and show the new page. Start
/// subscribes the title refresh to language changes and OnDestroy removes it.
/// </summary>
public class UI_Pop_GameRules : SUIFW.BaseUIForm
{
    /// <summary>
    /// Pages shown one at a time; the wraparound at index 7 needs at least eight entries here.
    /// </summary>
    public UnityEngine.GameObject[] Rules;

    UnityEngine.UI.Text FirstLabel;
    UnityEngine.UI.Button IncidentRecordBtn;
    UnityEngine.UI.Button SkillTimeBtn;
    UnityEngine.UI.Button InheritSkillBtn;
    UnityEngine.UI.Image EmbedImg;
    /// <summary>
    /// Index of the visible page, kept within 0 to 7.
    /// </summary>
    private int Index = 0;

    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
        // Must come before ShowRulesText, which reads the FirstLabel field assigned here.
        RiseMap();
        CloseEvent();
        ShowRulesText();
    }

    private void CloseEvent()
    {
        RegisterButtonObjectEvent("Btn_Close", new SUIFW.EventTriggerListener.ClickHandler(CloseBtnMethod));
        RegisterButtonObjectEvent("Btn_Left", new SUIFW.EventTriggerListener.ClickHandler(ReadPrevMethod));
        RegisterButtonObjectEvent("Btn_Right", new SUIFW.EventTriggerListener.ClickHandler(NextWinnerMethod));
    }

    private void CloseBtnMethod(UnityEngine.GameObject go)
    {
        // Click sound path is built from a registry entry, the same way in all three handlers.
        string stateStr = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(stateStr);
        CloseUIForm();
    }

    // Start is called before the first frame update
    void Start()
    {
        //对语言环境变化进行事件监听；
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(ShowRulesText);
    }

    void OnDestroy()
    {
        // A new delegate with the same target and method matches the one added in Start, so this
        // removes it and the manager stops calling back into a destroyed form.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(ShowRulesText);
    }

    private void ShowRulesText()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.GameRules;
    }

    private void NextWinnerMethod(UnityEngine.GameObject go)
    {
        string stateStr = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(stateStr);
        // Hiding before the index moves keeps only one page active.
        Rules[Index].SetActive(false);
        // Forward wraparound: from page 7 the next page is 0.
        if (Index == 7)
        {
            Index = 0;
        }
        else
        {
            Index++;
        }

        Rules[Index].SetActive(true);
    }

    private void RiseMap()
    {
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<UnityEngine.UI.Text>();
        EmbedImg = transform.Find("Im_Cnnt").GetComponent<UnityEngine.UI.Image>();
        IncidentRecordBtn = transform.Find("Btn_Close").GetComponent<UnityEngine.UI.Button>();
        SkillTimeBtn = transform.Find("Btn_Left").GetComponent<UnityEngine.UI.Button>();
        InheritSkillBtn = transform.Find("Btn_Right").GetComponent<UnityEngine.UI.Button>();
    }

    private void ReadPrevMethod(UnityEngine.GameObject go)
    {
        string stateStr = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(stateStr);
        Rules[Index].SetActive(false);
        // Backward wraparound: from page 0 the previous page is 7.
        if (Index == 0)
        {
            Index = 7;
        }
        else
        {
            Index--;
        }

        Rules[Index].SetActive(true);
    }
}
