using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class Mgr_Logon_Scn : MonoBehaviour {
	// Use this for initialization
	void Start () {
        UIManager.GetInstance().ShowUIForms("UI_LogonScnBG");   //登陆场景背景UI
    }
}
