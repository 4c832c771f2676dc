/*
 * A Unity panel with three buttons: close hides the parent object, choose shows a role panel, and
 * random stores GUARD as the PVE choice and loads the standalone scene. Awake finds the buttons by
 * child name, binds their handlers, then fills their labels from the LanguageManager. Each handler
 * first plays the button clip at "Audio/" plus its registry entry.
 */
using UnityEngine;
using UnityEngine.Events;

public class UI_IfChoose : MonoBehaviour

{
    private UnityEngine.UI.Button closeButton;

    private UnityEngine.UI.Button randomButton;

    private UnityEngine.UI.Button chooseButton;

    private GameObject chooseRolePanel;

    private static UnityAction randomRoleAction;

    private void Awake() {
        // Needs children named Btn_Close, Btn_Choose and Btn_Random, each with a Button; a missing
        // child makes Find return null and GetComponent throw.
        closeButton = base.transform.Find("Btn_Close").GetComponent<UnityEngine.UI.Button>();
        chooseButton = base.transform.Find("Btn_Choose").GetComponent<UnityEngine.UI.Button>();
        randomButton = base.transform.Find("Btn_Random").GetComponent<UnityEngine.UI.Button>();
        BindButtons();
        ApplyTexts();
    }
    private void OnCloseClicked() {
        string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(h);
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
        // Deactivates the parent rather than this object, so the whole container closes.
        base.transform.parent.gameObject.SetActive(false);
    }
    private void OnChooseClicked() {
        string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(h);
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
        chooseRolePanel.SetActive(true);
    }
    private static void OnRandomRoleClicked() {
        string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(h);
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
        GameProtocol.model.match.MatchStartModel i = new GameProtocol.model.match.MatchStartModel();
        // The choice is the fixed GUARD value, set before the scene load.
        Static_FNGlobal.PVE_Choose = GameProtocol.Enum_Role.RoleType.GUARD;
        ServiceLocator.AudioService.LevelManager.LoadScene(UiTextConfig.SceneKind.STANDALONE);
    }
    private void BindButtons() {
        // Listeners are cleared first, so only the handlers added here remain, including on
        // buttons wired in the Inspector.
        randomButton.onClick.RemoveAllListeners();
        // The static delegate is built once and shared by every instance of this component.
        if (null == randomRoleAction) {
            randomRoleAction = new UnityAction(OnRandomRoleClicked);
        }
        
        randomButton.onClick.AddListener(randomRoleAction);
        chooseButton.onClick.RemoveAllListeners();
        chooseButton.onClick.AddListener(new UnityAction(OnChooseClicked));
        closeButton.onClick.RemoveAllListeners();
        closeButton.onClick.AddListener(new UnityAction(OnCloseClicked));
    }
    private void ApplyTexts() {
        // Only the random and choose buttons get labels, each from its child named "Text".
        UnityEngine.UI.Text h = randomButton.transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        h.text = ServiceLocator.AudioService.LanguageManager.RandomRole;
        UnityEngine.UI.Text i = chooseButton.transform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        i.text = ServiceLocator.AudioService.LanguageManager.ChooseRole;
    }
}
