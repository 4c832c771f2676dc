/*
 * A pop-up form for picking one of three languages. Awake makes it an impenetrable pop-up with
 * reverse-change showing and wires the close button, which plays the button-click sound and then
 * closes the form. Each Choose method takes a selected flag: true loads that language's text, Hdp
 * and achievement configs, and false only logs.
 */
using UnityEngine;
using SUIFW;
public class UI_Pop_SelectLanguage: BaseUIForm
{
    void Awake()
    {
        UIFormConfig.FormType = PanelMode.PopUp;
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.Lucency = TransparencyLevel.ImPenetrable;
        RegisterCloseButton();
    }

    //注册关闭按钮
    void RegisterCloseButton()
    {
        RegisterButtonEvent("Btn_Close", new SUIFW.EventTriggerListener.ClickHandler(OnClickClose));
    }

    //关闭
    void OnClickClose(GameObject _go)
    {
        // The clip path is "Audio/" plus the name registered under the button-click audio key.
        string uiname = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(uiname);
        CloseUIForm();
    }

    //简体中文
    public void ChooseCN(bool ct)
    {
        // Deselecting only logs, so the previously loaded language stays active until another one
        // is chosen.
        if (ct)
        {
            UnityEngine.Debug.Log("选中了简体中文");
            // The three loads share one suffix (_CN here), and editing one path alone would mix
            // languages across text, Hdp models and achievements.
            ServiceLocator.AudioService.LanguageManager.SetLanguage("Json/LauguageJSONConfig_CN");
            HdpConfigCache.InstanceHandle().PopulateModels("Json/HdpJSONConfig_CN");
            AchievementManager.GetSharedInstance13().LoadAchievements11("Json/AchJSONConfig_CN");
        }
        else
        {
            UnityEngine.Debug.Log("取消了简体中文");
        }
    }

    //英文
    public void ChooseEN(bool ct)
    {
        if (ct)
        {
            UnityEngine.Debug.Log("选中了英文");
            ServiceLocator.AudioService.LanguageManager.SetLanguage("Json/LauguageJSONConfig_EN");
            HdpConfigCache.InstanceHandle().PopulateModels("Json/HdpJSONConfig_EN");
            AchievementManager.GetSharedInstance13().LoadAchievements11("Json/AchJSONConfig_EN");
        }
        else
        {
            UnityEngine.Debug.Log("取消了英文");
        }
    }

    //繁体中文
    public void ChooseFCN(bool ct)
    {
        if (ct)
        {
            UnityEngine.Debug.Log("选中了繁体中文");
            ServiceLocator.AudioService.LanguageManager.SetLanguage("Json/LauguageJSONConfig_FCN");
            HdpConfigCache.InstanceHandle().PopulateModels("Json/HdpJSONConfig_FCN");
            AchievementManager.GetSharedInstance13().LoadAchievements11("Json/AchJSONConfig_FCN");
        }
        else
        {
            UnityEngine.Debug.Log("取消了繁体中文");
        }
    }

    /// <summary>
    /// The constructor is empty, and all setup happens in Awake.
    /// </summary>
    public UI_Pop_SelectLanguage()
    {
    }
}
