/*
 * A popup that shows one HdpModel's icon, where it is obtained and whether the current user owns
 * it. Awake sets it up as an impenetrable reverse-change popup, caches its child widgets, wires
 * the close and option buttons and listens for a message that supplies the model. Both that
 * message and a change of session user lead to RefreshHdpInfo. Pressing the option button makes an
 * owned item the current one.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UI_Pop_HdpNotActivated : BaseUIForm {
    /// <summary>
    /// Set only by OnHdpMessage, so it stays null until the first message arrives.
    /// </summary>
    HdpModel hdpModel;
    private Image SkillTargetIconBg;
    private Text SkillTargetNameText;
    private Text ClickHdpEffectDesc;
    private Text ClickHdpGetFrom;
    private Text check_whether_there_is_DESC;

    private void Awake () {
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.FormType = PanelMode.PopUp;
        UIFormConfig.LucencyType = TransparencyLevel.ImPenetrable;
        // The widget lookups must run before any refresh can happen, because RefreshHdpInfo writes
        // straight into these cached fields.
        React_HdpIconBg();
        AddEventRegister();
        RegisterHdpMessage();
        // Re-runs the refresh when the session user changes, so the ownership label follows
        // whoever is logged in.
        UserSession.Instance.UserChanged += RefreshHdpInfo;
    }

    private void React_HdpIconBg() {
        SkillTargetIconBg = transform.Find("Btn_Hdp/Im_Hdp").GetComponent<Image>();
        SkillTargetNameText = transform.Find("Tx_StateTt/Tx_StateCtt").GetComponent<Text>();
        ClickHdpEffectDesc = transform.Find("Im_GetFrom/Tx_GetFromTt").GetComponent<Text>();
        ClickHdpGetFrom = transform.Find("Im_GetFrom/Tx_GetFromCtt").GetComponent<Text>();
        check_whether_there_is_DESC = transform.Find("Btn_Option/Text").GetComponent<Text>();
    }

    private void AddEventRegister () {
        RegisterButtonObjectEvent ( "Btn_Close", OnCloseClick );
        RegisterButtonObjectEvent ( "Btn_Option", OnOptionClick );
    }

    private void RegisterHdpMessage() {
        ReceiveMessage ( "UI_Pop_HdpNotActivated", OnHdpMessage );
    }

    private void OnHdpMessage(LabeledValue message) {
        // With `as`, a payload that is not an HdpModel gives null, and the refresh then leaves the
        // widgets as they were.
        hdpModel = (message.Payload as HdpModel);
        RefreshHdpInfo();
    }

    private void RefreshHdpInfo() {
        // Guards against a refresh that comes from a user change before any model has arrived.
        if (this.hdpModel == null) {
            return;
        }

        string hdpPath = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(this.hdpModel.ID);
        Sprite hdpAchievedIcon = Resources.Load<Sprite>(hdpPath);
        SkillTargetIconBg.sprite = hdpAchievedIcon;

        ClickHdpGetFrom.text = this.hdpModel.GetFrom;

        // Ownership picks the label: the activated text in green or the not-activated text in red.
        if (ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(this.hdpModel.ID)) {
            check_whether_there_is_DESC.text = string.Empty;
            SkillTargetNameText.text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
            SkillTargetNameText.color = Color.green;
        }
        else {
            check_whether_there_is_DESC.text = string.Empty;
            SkillTargetNameText.text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
            SkillTargetNameText.color = Color.red;
        }
    }

    private void OnCloseClick(GameObject clickedObject) {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        CloseUIForm();
    }

    private void OnOptionClick(GameObject clickedObject) {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
        // An owned item becomes current. An unowned one only shows the not-logged-in hint when no
        // game session is active; otherwise the press does nothing.
        if (ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpModel.ID)) {
            ServiceLocator.AudioService.HdpManager.CurrentHdp = hdpModel.ID;
        }
        else if (!GameSessionState.IsActive) {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HaventLogon);
            return;
        }
    }

    void Start () {
    }
}
