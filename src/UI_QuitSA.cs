/*
 * Confirmation panel for returning to the main menu. On Awake it finds its two child buttons,
 * binds their clicks, and fills their labels and prompt text from the language manager. Confirming
 * hides the panel and loads "Scn_Main", while cancelling only hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_QuitSA : MonoBehaviour {

    private Button Btn_Yes;
    private Button Btn_No;
    

    private void Check()
    {

        // Clearing first means a repeated Check leaves one Exit handler instead of stacking
        // duplicates.
        Btn_Yes.onClick.RemoveAllListeners();//清除所有监听事件。
        Btn_Yes.onClick.AddListener(Exit);//当点击按钮的时候进行响应，调用Exit()函数。

        Btn_No.onClick.RemoveAllListeners();
        Btn_No.onClick.AddListener(Cancel);//当点击按钮的时候进行响应，调用Cancel()函数。
    }

    //设置按钮文字和提示文字
    private void Show()
    {
        // Each button's label must sit in a child named "Text"; otherwise Find returns null and
        // GetComponent throws.
        Text tx_ContentWin = Btn_Yes.transform.Find("Text").GetComponent<Text>();
        tx_ContentWin.text = ServiceLocator.AudioService.LanguageManager.Finish;
        Text tx_ContentWin2 = Btn_No.transform.Find("Text").GetComponent<Text>();
        tx_ContentWin2.text = ServiceLocator.AudioService.LanguageManager.Cancel;
        Text Tx_Cnnt = transform.Find("Tx_Cnnt").GetComponent<Text>();
        Tx_Cnnt.text = ServiceLocator.AudioService.LanguageManager.IfReturnMain;
    }

    private void Awake()
    {
        // The fields are set before Check and Show run, since both read them.
        Btn_Yes = transform.Find("Btn_Yes").GetComponent<Button>();//查找Btn_Yes并且储存其Button组件。
        Btn_No = transform.Find("Btn_No").GetComponent<Button>();
        Check();
        Show();
    }

    /// <summary>      //设置确认函数Btn_Yes函数.
    /// 按钮函数 点击退出按钮
    /// </summary>
    void Exit()
    {
        // The panel is hidden before the scene load is requested.
        this.gameObject.SetActive(false);//离开时关闭该面板，下一局不再显示。
        ServiceLocator.AudioService.SceneLoader.LoadScn("Scn_Main");//通过调用LoadScn函数，进入主菜单场景。
        Debug.Log("返回主菜单");
    }

    /// <summary>    //   //设置取消函数ButNO函数。
    /// 按钮函数 取消退出 只需要把win框关掉
    /// </summary>
    void Cancel()
    {
        this.gameObject.SetActive(false);//关闭该脚本挂载对象。
    }

}
