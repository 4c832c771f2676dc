/*
 * A pop-up panel, shown translucent and with the ReverseChange display mode, whose close and
 * give-up buttons both simply close it.
 */
using UnityEngine;
using SUIFW;

public class UI_MissionPl : BaseUIForm
{
    private void Awake()
    {
        base.UIFormConfig.FormType = PanelMode.PopUp;
        base.UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        base.UIFormConfig.Transparency = TransparencyLevel.Translucence;
        // Each button is bound by the name string given here, and neither handler uses the
        // GameObject passed to it.
        base.RegisterButtonObjectEvent("Btn_Close", new EventTriggerListener.ClickHandler(this.OnCloseClicked));
        base.RegisterButtonObjectEvent("Btn_GiveUp", new EventTriggerListener.ClickHandler(this.OnGiveUpClicked));
    }

    private void OnCloseClicked(GameObject go)
    {
        this.CloseUIForm();
    }

    private void OnGiveUpClicked(GameObject go)
    {
        this.CloseUIForm();
    }
}
