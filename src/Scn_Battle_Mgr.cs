/*
 * On scene start, closes all UI forms, waits briefly, then shows the battle scene form.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SUIFW;
using UnityEngine.UI;
using LitJson;

public class Scn_Battle_Mgr : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start()
    {
        UIManager.GetInstance().CloseAllUIForms();
        UIManager.GetInstance().CloseAllUIForms();
        // Start runs as a coroutine, so this pauses 0.1 seconds of scaled game time before showing
        // the form.
        yield return new WaitForSeconds(0.1f);
        UIManager.GetInstance().ShowUIForms("UI_Normal_BattleScn");
    }
}
