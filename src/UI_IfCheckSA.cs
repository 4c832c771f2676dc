/*
 * Drives a two-button Unity panel: Awake finds the buttons by child name, wires their clicks and
 * sets their labels from the language manager. Check opens the "UI_Pop_CheckRoleSA" form; return
 * reports false to the room, hides the panel and loads "Scn_Main".
 */
using Server.logic.fight;
using UnityEngine;
using UnityEngine.UI;

public class UI_IfCheckSA : MonoBehaviour
{
	private Button btnCheck;


	private Button btnToMain;


	private void Awake()
    { 
        // Each named child must exist with a Button and a "Text" child holding a Text, or Awake
        // fails.
        btnCheck = transform.Find("Btn_Check").GetComponent<Button>();
        btnToMain = transform.Find("Btn_ToMain").GetComponent<Button>();
        RegisterButtons();
        InitTexts();
    }

    private void RegisterButtons() {
        btnCheck.onClick.AddListener(OnCheckClicked);
        btnToMain.onClick.AddListener(OnReturnMainClicked);
    }

    private static void OnCheckClicked() {
       SUIFW.UIManager.GetInstance().ShowUIForms("UI_Pop_CheckRoleSA");
    }

    private void OnReturnMainClicked() {
        NFPVERoom.Instance.ChooseIfCheck(false);
        transform.gameObject.SetActive(false);
        ServiceLocator.AudioService.SceneLoader.LoadScn("Scn_Main");
        Debug.Log("返回主菜单");
    }

    private void InitTexts() {
        var checkText = btnCheck.transform.Find("Text").GetComponent<Text>();
        // The two strings are joined with no separator.
        checkText.text = ServiceLocator.AudioService.LanguageManager.Check + ServiceLocator.AudioService.LanguageManager.Role;
        var returnMainText = btnToMain.transform.Find("Text")
            .GetComponent<Text>();
        returnMainText.text = ServiceLocator.AudioService.LanguageManager.ReturnMain;
    }

    public UI_IfCheckSA()
    {
    }
}
