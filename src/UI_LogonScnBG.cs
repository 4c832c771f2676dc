/*
 * Sets this form's change mode in Awake, then wires the Btn_SwLgn button's click to open the
 * UI_LogonInputPl form.
 */
using SUIFW;
using UnityEngine;

public class UI_LogonScnBG : BaseUIForm
{
    private void OnSwitchLoginClick(GameObject go) { OpenUIForm("UI_LogonInputPl"); }

    private void Awake()
    {
        UIFormConfig.CurrentChangeMode = ChangeMode.HideOther;
        RegisterButtonEvent("Btn_SwLgn", new EventTriggerListener.ClickHandler(OnSwitchLoginClick));
    }
}
