/*
 * A quit-confirmation panel: on Awake it binds its Yes button to loading the MAIN scene and its No
 * button to hiding the panel, then fills both button labels and the message with the language
 * manager's text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 退出UI
/// </summary>
public class UI_Quit : MonoBehaviour
{
    private Button _YesBtn;     //确定按钮
    private Button _NoBtn;      //取消按钮

    private void Awake()
    {
        // Children named "Btn_Yes" and "Btn_No" must exist, or Find returns null and GetComponent
        // throws.
        _YesBtn = transform.Find("Btn_Yes").GetComponent<Button>();
        _NoBtn = transform.Find("Btn_No").GetComponent<Button>();
        Clickevent();
        updateLanguage();
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    private void Clickevent()
    {
        // Clearing listeners first leaves each button with exactly one handler, even if this runs
        // again.
        _YesBtn.onClick.RemoveAllListeners();
        _YesBtn.onClick.AddListener(ExitGame);

        _NoBtn.onClick.RemoveAllListeners();
        _NoBtn.onClick.AddListener(Close);
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    private void Close()
    {
        // The panel is only deactivated, not destroyed.
        gameObject.SetActive(false);
    }
    private static void ExitGame() => ServiceLocator.AudioService.SceneLoader.LoadScene(UiTextConfig.SceneKind.MAIN);

    /// <summary>
    /// 更新多语言文本
    /// </summary>
    private void updateLanguage()
    {
        // The text is set once in Awake, so a later language change is not applied here.
        Text yesText = _YesBtn.transform.Find("Text").GetComponent<Text>();
        yesText.text = ServiceLocator.AudioService.LanguageManager.Finish;
        Text noText = _NoBtn.transform.Find("Text").GetComponent<Text>();
        noText.text = ServiceLocator.AudioService.LanguageManager.Cancel;
        Text contentText = transform.Find("Tx_Cnnt").GetComponent<Text>();
        contentText.text = ServiceLocator.AudioService.LanguageManager.IfReturnMain;
    }
}
