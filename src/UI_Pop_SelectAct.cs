/// <summary>
/// A pop-up form with a title, a collapsible content area and a notice panel, driven by messages
/// sent under its own name. Awake sets the form's mode, finds child objects by path and wires the
/// toggle button. One shared flag decides both the button caption and whether the three content
/// objects are shown.
/// </summary>
public class UI_Pop_SelectAct : SUIFW.BaseUIForm {

    UnityEngine.UI.Text FirstLabel;
    string collapseLabel = string.Empty;
    bool isExpanded = true;
    UnityEngine.UI.Button toggleButton;
    UnityEngine.GameObject contentPanel;
    UnityEngine.GameObject contentBackground;
    UnityEngine.UI.Text toggleButtonText;
    string openLabel = string.Empty;
    UnityEngine.Transform buttonsRoot;
    UnityEngine.GameObject contentText;

    public UI_Pop_SelectAct() { }
    void Awake() {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
        // FindComponents must run first, because the listener and the caption refresh below use
        // the button and its text, which stay null until found.
        FindComponents();
        toggleButton.onClick.AddListener(OnToggleButtonClicked);
        RefreshLanguageTexts();
        RegisterSelectActMessages();
    }
    void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshLanguageTexts);
    }

    void OnDestroy() {
        // Unsubscribing with a new delegate still removes the one added in Start, since delegates
        // compare by target and method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshLanguageTexts);
    }
    void OnEnable() {
        // The notice panel is shown only when the session game type is 2. It is checked again each
        // time the form is enabled.
        if (GameSessionState.CurrentGameType == (GameProtocol.SConst.GameType)2) {
            base.transform.Find("Pl_ActNotice").gameObject.SetActive(true);
        } else {
            base.transform.Find("Pl_ActNotice").gameObject.SetActive(false);
        }
    }
    void OnToggleButtonClicked() {
        ToggleContent();
    }
    void ToggleContent() {
        // The caption is chosen before the flag flips. When the content is expanded, the button
        // switches to the open caption because the content is about to hide.
        if (isExpanded) {
            toggleButtonText.text = openLabel;
        } else {
            toggleButtonText.text = collapseLabel;
        }
        isExpanded = !isExpanded;
        contentBackground.SetActive(isExpanded);
        contentPanel.SetActive(isExpanded);
        contentText.SetActive(isExpanded);
    }
    void RegisterSelectActMessages() {
        ReceiveMessage("UI_Pop_SelectAct", OnSelectActMessage);
    }
    void OnSelectActMessage(LabeledValue message) {
        string label = message.Label;
        // Labels other than ChangeTitle and CastSkills are ignored. The title payload is shown
        // through ToString.
        if (label == "ChangeTitle") {
            string title = message.Payload.ToString();
            FirstLabel.text = title;
        } else if (label == "CastSkills") {
            var skills = message.Payload as GameProtocol.Enum_Skill.SkillActiveType[];
            ShowCastSkills(skills);
        }
    }
    void ShowCastSkills(GameProtocol.Enum_Skill.SkillActiveType[] skills) {
        // Walks the skills by index and resolves an icon path for each one.
        for (int index = 0; index < skills.Length; index++) {
            UnityEngine.Transform parent = buttonsRoot;
            string iconPath = UiResourceKeys.FetchInstance().BuildSkillIconPath(skills[index]);
            GameProtocol.Enum_Skill.SkillActiveType skill = skills[index];
        }
    }
    void RefreshLanguageTexts() {
        // Reloads both captions from the language manager and resets the button to the collapse
        // caption.
        collapseLabel = ServiceLocator.AudioService.LanguageManager.Collapse;
        openLabel = ServiceLocator.AudioService.LanguageManager.Open;
        toggleButtonText.text = collapseLabel;
    }
    void FindComponents() {
        buttonsRoot = base.transform.Find("Im_BtnsPa");
        FirstLabel = base.transform.Find("Tx_Title").GetComponent<UnityEngine.UI.Text>();
        toggleButton = base.transform.Find("Btn_Close").GetComponent<UnityEngine.UI.Button>();
        toggleButtonText = toggleButton.transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        contentBackground = base.transform.Find("Im_BG").gameObject;
        contentText = base.transform.Find("Tx_Cnnt").gameObject;
        contentPanel = base.transform.Find("Pl").gameObject;
    }
}
