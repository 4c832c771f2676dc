using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class Mgr_Main_Scn : MonoBehaviour
{
    // Use this for initialization
    void Start () {
        UIManager.GetInstance().ShowUIForms("UI_MainScnPl");    //下方面板
        UIManager.GetInstance().ShowUIForms("UI_UserInfoBanner");   //顶部面板
    }
}
