/*
 * Shows an end-of-game choice panel with confirm, refuse and close buttons. Awake finds the child
 * controls by path, then binds the click handlers and sets the localized labels. Confirming passes
 * true to NFPVERoom.Instance.ChooseIfIdentificate, while refusing or closing passes false and
 * shows the sibling "Im_IfCheck". Each choice hides this panel, and OnEnable decides whether the
 * activity notice child is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;

public class UI_GameOverSA : MonoBehaviour
{
    #region property 
    /// <summary>
    /// 标题文字
    /// </summary>
    Text FirstLabel;

    /// <summary>
    /// 提示文字
    /// </summary>
    Text voiceText;

    Button btn_True;

    Button btn_False;

    Button btn_Close;

    /// <summary>
    /// 显示活动提示的游戏类型
    /// </summary>
    private const SConst.GameType ActNoticeGameType = (SConst.GameType)2;

    #endregion
    /// <summary>
    /// 关闭菜单
    /// </summary>
    private void CloseMenu()
    {
        // Closing is handled exactly like refusing, so dismissing the panel still reports a choice
        // of false.
        Server.logic.fight.NFPVERoom.Instance.ChooseIfIdentificate(false);
        transform.parent.Find("Im_IfCheck").gameObject.SetActive(true);
        transform.gameObject.SetActive(false);
    }
    /// <summary>
    /// 绑定对应的点击事件
    /// </summary>
    private void BindEvent()
    {
        // Clearing the runtime listeners first keeps one handler per button if binding runs more
        // than once.
        btn_True.onClick.RemoveAllListeners();
        btn_True.onClick.AddListener(OnIdentify);

        btn_False.onClick.RemoveAllListeners();
        btn_False.onClick.AddListener(OnRefuse);

        btn_Close.onClick.RemoveAllListeners();
        btn_Close.onClick.AddListener(CloseMenu);

    }

    /// <summary>
    /// 获取界面控件
    /// </summary>
    private void Awake()
    {
        // Transform.Find returns null for a missing path, so a renamed child makes GetComponent
        // throw here. These lookups must run before BindEvent and InitText, which use the fields.
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        voiceText = transform.Find("Tx_Notice").GetComponent<Text>();
        btn_True = transform.Find("Btn_Identificate").GetComponent<Button>();
        btn_False = transform.Find("Btn_Refuse").GetComponent<Button>();
        btn_Close = transform.Find("Btn_Close").GetComponent<Button>();

        //初始化
        BindEvent();
        InitText();
    }

    private void OnEnable()
    {
        // The notice panel is hidden first and shown again only in its game mode.
        transform.Find("Pl_ActNotice").gameObject.SetActive(false);
        // This check runs on every activation, so the notice follows the game type current at that
        // moment, not the one when the panel was created.
        if (GameSessionState.CurrentGameType == ActNoticeGameType)
        {
            transform.Find("Pl_ActNotice").gameObject.SetActive(true);
        }
    }

    /// <summary>
    ///查看身份
    /// </summary>
    private void OnIdentify()
    {
        Server.logic.fight.NFPVERoom.Instance.ChooseIfIdentificate(true);
        // Unlike refusing, confirming does not show "Im_IfCheck".
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// 不查看该次的身份
    /// </summary>
    private void OnRefuse()
    {
        Server.logic.fight.NFPVERoom.Instance.ChooseIfIdentificate(false);
        transform.parent.Find("Im_IfCheck").gameObject.SetActive(true);
        transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置多语言文字
    /// </summary>
    void InitText()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Cancel;
        voiceText.text = ServiceLocator.AudioService.LanguageManager.GameOverNotice1;

        // Each button label is the Text component on a child named "Text".
        Text Tx_Decide = btn_True.transform.Find("Text").GetComponent<Text>();
        Tx_Decide.text = ServiceLocator.AudioService.LanguageManager.Identify;

        Text Tx_OldDecide = btn_False.transform.Find("Text").GetComponent<Text>();
        Tx_OldDecide.text = ServiceLocator.AudioService.LanguageManager.Refuse;
    }

}
