/*
 * A popup that asks the player to confirm quitting. Awake sets it up as an impenetrable
 * reverse-change popup, finds its three labels, wires the two buttons and fills the labels from
 * the language manager. Between Start and OnDestroy the labels are refreshed on every language
 * change. Quit plays the click sound and exits the application, while Cancel plays the sound and
 * closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
/// <summary>
/// 退出的弹窗（作用：二次确认退出游戏 确保玩家在确认放弃游戏进度的情况下退出游戏）
/// </summary>
public class UI_Pop_Quit : BaseUIForm
{
    #region 全局变量
    private Text text_Content;//提示
    private Text text_Quit;//退出
    private Text text_Cancel;//取消
    /// <summary>
    /// This is static, so the delegate is created on the first Awake and reused by every later
    /// instance of this form.
    /// </summary>
    private static EventTriggerListener.ClickHandler quitClickHandler;
    #endregion
    #region 系统函数
    void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
        // This must run before Change_QuitLanguage, which writes to these labels and would
        // otherwise hit null fields.
        Btn_Find();
        RegisterButtonObjectEvent();
        Change_QuitLanguage();
    }
    void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(Change_QuitLanguage);
    }

    void OnDestroy() {
        // A new delegate for the same method and target is equal to the one added in Start, so
        // this removes it.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(Change_QuitLanguage);
    }
    #endregion
    #region 语言
    //切换语言后变化的内容
    void Change_QuitLanguage() {
        text_Content.text = ServiceLocator.AudioService.LanguageManager.ConfirmQuit;
        text_Quit.text = ServiceLocator.AudioService.LanguageManager.Quit;
        text_Cancel.text = ServiceLocator.AudioService.LanguageManager.Cancel;
    }
    #endregion
    #region 按钮
    /// <summary>
    /// 初始化按钮
    /// </summary>
    private void Btn_Find()
    {
        text_Content = transform.Find("Im_Notice/Text").GetComponent<Text>();
        text_Quit = transform.Find("Btn_Quit/Text").GetComponent<Text>();
        text_Cancel = transform.Find("Btn_Cancel/Text").GetComponent<Text>();
    }
    /// <summary>
    ///按钮事件注册
    /// </summary>
    private void RegisterButtonObjectEvent()
    {
        //退出
        string buttonName = "Btn_Quit";
        // Caching is possible because OnQuitClick is static and carries no instance.
        if(quitClickHandler == null){
            quitClickHandler = new EventTriggerListener.ClickHandler(OnQuitClick);
        }
        RegisterButtonObjectEvent(buttonName,quitClickHandler);
        //取消
        RegisterButtonObjectEvent("Btn_Cancel",new EventTriggerListener.ClickHandler(OnCancelClick));
    }
    //退出游戏
    private static void OnQuitClick(GameObject sender)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);

        // Unity ignores this call while running in the editor.
        Application.Quit();
    }
    //关闭
    private void OnCancelClick(GameObject sender)
    {
        string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);

        CloseUIForm();
    }
    #endregion
    
}
