/*
 * When the scene starts, closes all open UI forms through the UIManager singleton, then shows the
 * BattleSA scene form.
 */
using UnityEngine;
using SUIFW;
using UnityEngine.UI;
using LitJson;

public class Scn_BattleSA_Mgr : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        UIManager.GetInstance().CloseAllUIForms();
        UIManager.GetInstance().CloseAllUIForms();

        UIManager.GetInstance().ShowUIForms("UI_Normal_BattleSAScn");
    }
}
