/*
 * Main-scene panel that ties four named buttons to click handlers, each opening another form by
 * name; the ID card button instead opens a loading form and then sends it a message.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
using UnityEngine.EventSystems;

public class UI_MainScnPl : BaseUIForm
{
    private void Awake()
    {
        UIFormConfig.ShowMode = ChangeMode.HideOther;
        // Buttons are registered by name string, so renaming a button object means changing the
        // matching string here.
        RegisterButtonEvent("Btn_SdPsnDsr", new EventTriggerListener.ClickHandler(OnPersonDescriptionClick));
        RegisterButtonEvent("Btn_CntList", new EventTriggerListener.ClickHandler(OnContactListClick));
        RegisterButtonEvent("Btn_IDCard", new EventTriggerListener.ClickHandler(OnIdCardClick));
        RegisterButtonEvent("Btn_Mission", new EventTriggerListener.ClickHandler(OnMissionClick));
    }
    private void OnPersonDescriptionClick(GameObject clickedObject)
    {
        OpenUIForm("");
    }
    private void OnContactListClick(GameObject clickedObject)
    {
        OpenUIForm("UIMdr_CntList");
    }
    private void OnIdCardClick(GameObject clickedObject)
    {
        LoadScene();
    }
    private void OnMissionClick(GameObject clickedObject)
    {
        OpenUIForm("UI_MissionPl");
    }
    /// <summary>
    /// Opens the loading form first, then sends the message with its key and two values.
    /// </summary>
    private void LoadScene()
    {
        OpenUIForm("UI_LoadScnPl");
        SendFormMessage("LoadScn", "cc", 2);
    }
}
