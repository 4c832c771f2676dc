/*
 * A pop-up game-over dialog. On Awake it sets itself up as an impenetrable pop-up, caches its text
 * components, wires three buttons and fills in localized text. The language manager's change event
 * refills that text; Start subscribes to it and OnDestroy removes it. Every button plays the
 * shared button-click sound; refuse and close then open UI_Pop_IfCheck, while identify only plays
 * the sound. The notice panel shows only while the session's game type is ActivityGames.
 */
using GameProtocol;
using SUIFW;
using UnityEngine;
using UnityEngine.UI;


public class UI_Pop_GameOver : BaseUIForm
{
    /// <summary>
    /// 标题
    /// </summary>
    Text FirstLabel;
    /// <summary>
    /// 提示
    /// </summary>
    Text NoticeTip;
    /// <summary>
    /// 结果信息
    /// </summary>
    Text SystemInformationTip;

    /// <summary>
    /// Static, so it is built once and then reused by every later instance of this form.
    /// </summary>
    private static EventTriggerListener.ClickHandler ClickAgreeBtn;

    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.Transparent = TransparencyLevel.ImPenetrable;
        // Must run before RefreshText, which writes to the cached Text fields and would hit null
        // otherwise.
        InitTransformTips();
        RegisterButtons();
        RefreshText();
    }
    /// <summary>
    /// 激活此界面时
    /// </summary>
    private void OnEnable()
    {
        // Re-checked on every enable; the notice is hidden first and switched on again only for
        // activity games.
        transform.Find("Pl_ActNotice").gameObject.SetActive(false);
        if (GameSessionState.CurrentGameType == SConst.GameType.ActivityGames)
        {
            transform.Find("Pl_ActNotice").gameObject.SetActive(true);
        }
    }

    private void Start()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshText);
    }

    private void OnDestroy()
    {
        // Removing with a new delegate works because delegates compare equal by target and method,
        // so this matches the one added in Start.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshText);
    }

    #region ***************** 私有函数


    /// <summary>
    /// 查找组件
    /// </summary>
    private void InitTransformTips()
    {
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        NoticeTip = transform.Find("Tx_Notice").GetComponent<Text>();
        SystemInformationTip = transform.Find("Tx_WinCnt").GetComponent<Text>();
    }

    /// <summary>
    /// 刷新多语言文本
    /// </summary>
    private void RefreshText()
    {
        // The title shows the language manager's Cancel string.
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Cancel;
        NoticeTip.text = ServiceLocator.AudioService.LanguageManager.GameOverNotice1;
        // Button labels are found by path on every refresh instead of being cached.
        Text identifyText = transform.Find("Btn_Identificate/Text").GetComponent<Text>();
        identifyText.text = ServiceLocator.AudioService.LanguageManager.Identify;
        Text refuseText = transform.Find("Btn_Refuse/Text").GetComponent<Text>();
        refuseText.text = ServiceLocator.AudioService.LanguageManager.Refuse;
    }

    #region ---------------- 事件注册

    /// <summary>
    /// 按钮事件绑定
    /// </summary>
    private void RegisterButtons()
    {
        string agreeBtnName = "Btn_Identificate";
        if (ClickAgreeBtn == null)
        {
            // OnIdentifyBtn is static, so the cached delegate keeps no reference to the instance
            // that first built it.
            ClickAgreeBtn = new EventTriggerListener.ClickHandler(OnIdentifyBtn);
        }
        RegisterButtonEvent(agreeBtnName, ClickAgreeBtn);
        RegisterButtonEvent("Btn_Refuse", new EventTriggerListener.ClickHandler(OnRefuseBtn));
        RegisterButtonEvent("Btn_Close", new EventTriggerListener.ClickHandler(OnCloseBtn));
    }

    private static void OnIdentifyBtn(GameObject go)
    {
        // The clip path is "Audio/" followed by the name stored under BUTTONCLIP, as in the other
        // two handlers.
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
    }

    private void OnRefuseBtn(GameObject go)
    {
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        // Refuse and close open the same form.
        OpenUIForm("UI_Pop_IfCheck");
    }

    private void OnCloseBtn(GameObject go)
    {
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        OpenUIForm("UI_Pop_IfCheck");
    }
    #endregion

    #endregion
}
