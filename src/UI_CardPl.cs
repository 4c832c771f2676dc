/*
 * Shows a character card. On wake it finds the card's image and text components by child path and
 * registers two buttons. Check fills the card from RuntimeSettings, and back opens a loading form.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_CardPl : SUIFW.BaseUIForm
{
    private Image Im_Hdp;
    private Sprite sprite;

    private Text Tx_Nm, Tx_FmyNm, Tx_Tt, Tx_Sex, Tx_Hair, Tx_Hgt, Tx_Date;
    /// <summary>
    /// Awake caches the components before any button can fire, since Tips_Ono writes through them.
    /// </summary>
    void Awake()
    {
        // 设置UI状态
        UIFormConfig.ChangeMode = ChangeMode.HideOther;

        // 初始化
        Strt_Role_2();

        // Assign
        RegisterButtonObjectEvent("BtnBack", Event_Btn_Back_1);
        RegisterButtonObjectEvent("BtnCheck", Event_Btn_Check_1);
    }

    // 基本方法
    void Strt_Role_2()
    {
        // A missing child path makes Find return null, so GetComponent throws here.
        Im_Hdp = transform.Find("Im_CardBG/Im_Hdp").GetComponent<Image>();
        Tx_Nm = transform.Find("Im_CardBG/Tx_Nm").GetComponent<Text>();
        Tx_FmyNm = transform.Find("Im_CardBG/Tx_FmyNm").GetComponent<Text>();
        Tx_Tt = transform.Find("Im_CardBG/Tx_Tt").GetComponent<Text>();
        Tx_Sex = transform.Find("Im_CardBG/Tx_Sex").GetComponent<Text>();
        Tx_Hair = transform.Find("Im_CardBG/Tx_Hair").GetComponent<Text>();
        Tx_Hgt = transform.Find("Im_CardBG/Tx_Hgt").GetComponent<Text>();
        Tx_Date = transform.Find("Im_CardBG/Tx_Date").GetComponent<Text>();
    }

    void Event_Btn_Back_1(GameObject go)
    {
        Pp_LoadScene();
    }

    void Event_Btn_Check_1(GameObject go)
    {
        Tips_Ono();
    }

    public UI_CardPl() { }

    void Pp_LoadScene()
    {
        OpenUIForm("UI_LoadScnPl");
        // Option 1 is DontRequireReceiver, so nothing errors if no component on this object has
        // LoadScn.
        SendMessage("LoadScn", "cc", 1);
    }

    void Tips_Ono()
    {
        // If SettingSlot01 is "A", this loads "Pics/Pr/A/A_Hdp_Card"; a missing asset yields null.
        sprite = UnityEngine.Resources.Load<Sprite>(
            "Pics/Pr/" +
            RuntimeSettings.SettingSlot01 +
            "/" +
            RuntimeSettings.SettingSlot01 +
            "_Hdp_Card"
            );

        Im_Hdp.sprite = sprite;

        // "Ann Lee" gives family name "Lee" and name "Ann"; a value without a space throws at
        // index 1.
        Tx_FmyNm.text = RuntimeSettings.SettingSlot04.Split(new char[] { ' ' })[1];
        Tx_Nm.text = RuntimeSettings.SettingSlot04.Split(new char[] { ' ' })[0];
        Tx_Tt.text = RuntimeSettings.SettingSlot09;
        Tx_Sex.text = RuntimeSettings.SettingSlot06;
        Tx_Hair.text = RuntimeSettings.SettingSlot07;
        Tx_Hgt.text = RuntimeSettings.SettingSlot08;
        Tx_Date.text = RuntimeSettings.ActivePeriod;
    }
}
