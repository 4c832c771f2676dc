/*
 * A panel for setting a role for each of eight seats, one click per seat in seat order. Awake
 * finds the child widgets, marks every seat None, wires the buttons and sets the localized labels.
 * OnEnable restarts at the first seat and rewires the buttons each time the panel opens. Every
 * role button goes through SelectRole, which stores the role for the current seat and then either
 * moves the prompt to the next seat or, at the eighth seat, shows a hint and stops taking roles.
 * currentIndex and selectedRoles carry this state between clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using SConst = GameProtocol.SConst;
using RoleType = GameProtocol.Enum_Role.RoleType;

public class UI_IdentificatePl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Takes no arguments. Close runs it just before the panel deactivates itself.
    /// </summary>
    public delegate void CloseCallback();

    private UnityEngine.UI.Text FirstLabel;
    private UnityEngine.UI.Text contentText;
    private UnityEngine.UI.Text noticeText;
    private UnityEngine.UI.Button civilianButton;
    private UnityEngine.UI.Button guardButton;
    private UnityEngine.UI.Button seerButton;
    private UnityEngine.UI.Button vampireButton;
    private UnityEngine.UI.Button wolfManButton;
    private UnityEngine.UI.Button closeButton;
    /// <summary>
    /// Zero-based seat now being set, from 0 to 7. The prompt shows it plus one.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// One slot per seat. SelectRole fills the slots in seat order.
    /// </summary>
    private RoleType[] selectedRoles = new RoleType[8];
    public UI_IdentificatePl.CloseCallback CloseHandler;

    /// <summary>
    /// Replaces the seat prompt with the end text followed by count. For example, a count of 5
    /// appends "5".
    /// </summary>
    public void GetIdentificateResult(int count)
    {
        contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
    }

    /// <summary>
    /// OnEnable clears every button before calling this, so each click reaches only one handler.
    /// </summary>
    private void AddButtonListeners()
    {
        closeButton.onClick.AddListener(OnCloseClicked);
        civilianButton.onClick.AddListener(OnCivilianClicked);
        guardButton.onClick.AddListener(OnGuardClicked);
        seerButton.onClick.AddListener(OnSeerClicked);
        vampireButton.onClick.AddListener(OnVampireClicked);
        wolfManButton.onClick.AddListener(OnWolfManClicked);
    }

    private void OnSeerClicked()
    {
        SelectRole(RoleType.Seer, contentText);
    }

    private void OnWolfManClicked()
    {
        SelectRole(RoleType.WolfMan, contentText);
    }

    private void OnCloseClicked()
    {
        Close();
    }

    private void Close()
    {
        if (currentIndex < 7)
        {
            GameProtocol.model.fight.IdentificationModel model = new GameProtocol.model.fight.IdentificationModel();
            model.Roles = selectedRoles;
        }
        // The handler is optional. It runs while the panel is still active.
        if (CloseHandler != null) { CloseHandler(); }
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each role button's label is its child named "Text". If that child is missing, Find returns
    /// null and GetComponent then throws.
    /// </summary>
    private void SetLabels()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Identify;
        noticeText.text = ServiceLocator.AudioService.LanguageManager.IdentifyWarnning;
        Text civilianText = civilianButton.transform.Find("Text").GetComponent<Text>();
        Text seerText = seerButton.transform.Find("Text").GetComponent<Text>();
        Text guardText = guardButton.transform.Find("Text").GetComponent<Text>();
        Text wolfManText = wolfManButton.transform.Find("Text").GetComponent<Text>();
        Text vampireText = vampireButton.transform.Find("Text").GetComponent<Text>();
        civilianText.text = ServiceLocator.AudioService.LanguageManager.Civilian;
        seerText.text = ServiceLocator.AudioService.LanguageManager.Seer;
        guardText.text = ServiceLocator.AudioService.LanguageManager.Guard;
        wolfManText.text = ServiceLocator.AudioService.LanguageManager.WolfMan;
        vampireText.text = ServiceLocator.AudioService.LanguageManager.Vampire;
    }

    private void OnEnable()
    {
        // Each opening restarts at seat 1, but roles stored in an earlier opening stay in the
        // array until they are overwritten.
        currentIndex = 0;
        UpdatePrompt();
        closeButton.onClick.RemoveAllListeners();
        civilianButton.onClick.RemoveAllListeners();
        guardButton.onClick.RemoveAllListeners();
        seerButton.onClick.RemoveAllListeners();
        vampireButton.onClick.RemoveAllListeners();
        wolfManButton.onClick.RemoveAllListeners();
        AddButtonListeners();
        transform.Find("Pl_ActNotice").gameObject.SetActive(false);
        if (GameSessionState.CurrentGameType == SConst.GameType.Classic)
        {
            // The act notice is switched on only for Classic games and off for the others.
            transform.Find("Pl_ActNotice").gameObject.SetActive(true);
        }
    }

    private void OnCivilianClicked()
    {
        SelectRole(RoleType.Civilian, contentText);
    }

    /// <summary>
    /// The role is stored before the index check, so the click at index 7 still records seat 8 and
    /// then returns without advancing. For example, after seven clicks the index is 7 and the
    /// prompt reads seat 8; the next click fills it and ends the input. Because the index never
    /// goes past 7, every write stays inside the eight slots.
    /// </summary>
    private void SelectRole(RoleType role, Text target)
    {
        selectedRoles[currentIndex] = role;
        if (currentIndex == 7)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.IdentifyAlready);
            GameProtocol.model.fight.IdentificationModel model = new GameProtocol.model.fight.IdentificationModel();
            model.Roles = selectedRoles;
            // Removing the role listeners stops further clicks from overwriting seat 8 once every
            // seat is set. They are added back in OnEnable when the panel is opened again.
            civilianButton.onClick.RemoveAllListeners();
            guardButton.onClick.RemoveAllListeners();
            seerButton.onClick.RemoveAllListeners();
            vampireButton.onClick.RemoveAllListeners();
            wolfManButton.onClick.RemoveAllListeners();
            return;
        }
        currentIndex++;
        UpdatePrompt();
    }

    /// <summary>
    /// Runs once, before the first OnEnable. The child paths are fixed relative to this object,
    /// with the role buttons under "Pl".
    /// </summary>
    private void Awake()
    {
        FirstLabel = transform.Find("Tx_Title").GetComponent<Text>();
        contentText = transform.Find("Tx_Cnnt").GetComponent<Text>();
        noticeText = transform.Find("Tx_Notice").GetComponent<Text>();
        closeButton = transform.Find("Btn_Close").GetComponent<Button>();
        civilianButton = transform.Find("Pl/Btn_Civilian").GetComponent<Button>();
        guardButton = transform.Find("Pl/Btn_Guard").GetComponent<Button>();
        seerButton = transform.Find("Pl/Btn_Seer").GetComponent<Button>();
        vampireButton = transform.Find("Pl/Btn_Vampire").GetComponent<Button>();
        wolfManButton = transform.Find("Pl/Btn_WolfMan").GetComponent<Button>();
        // None marks a seat that has not been set yet.
        for (int i = 0; i < selectedRoles.Length; i = i + 1)
        {
            selectedRoles[i] = RoleType.None;
        }
        // OnEnable clears these listeners and adds them again straight after, so they are not
        // doubled.
        AddButtonListeners();
        SetLabels();
    }

    private void OnVampireClicked()
    {
        SelectRole(RoleType.Vampire, contentText);
    }

    private void OnGuardClicked()
    {
        SelectRole(RoleType.Guard, contentText);
    }

    /// <summary>
    /// Joins the localized pieces with no separators and adds the one-based seat number. For
    /// example, currentIndex 2 gives Please+Confirm+Num+"3"+" "+Role.
    /// </summary>
    private void UpdatePrompt()
    {
        string please = ServiceLocator.AudioService.LanguageManager.Please;
        string confirm = ServiceLocator.AudioService.LanguageManager.Confirm;
        string num = ServiceLocator.AudioService.LanguageManager.Num;
        string roleLabel = ServiceLocator.AudioService.LanguageManager.Role;
        contentText.text = please + confirm + num + ((currentIndex + 1).ToString()) + " " + roleLabel;
    }

}
