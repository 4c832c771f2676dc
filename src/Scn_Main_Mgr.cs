/*
 * When the scene starts, this closes all open UI forms, destroys the main audio object if one
 * exists, then opens the main-scene form and the top banner form.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class Scn_Main_Mgr : MonoBehaviour
{
    private void ClearScene()
    {
    UIManager.GetInstance().CloseAllUIForms();
    UIManager.GetInstance().CloseAllUIForms();
    if (ServiceLocator.AudioService.MainAudio != null)
    {
    GameObject audioObject = ServiceLocator.AudioService.MainAudio.gameObject;        if (audioObject!= null)
        {
            UnityEngine.Object.Destroy(audioObject);
        }
    }        
    }
    public Scn_Main_Mgr()
    {
    }

    // Use this for initialization
    void Start()
    {
    // This has to run before the ShowUIForms calls, or the forms just opened would be closed too.
    ClearScene();
    UIManager.GetInstance().ShowUIForms("UI_Normal_MainScn");
    UIManager.GetInstance().ShowUIForms("UI_Fix_MScnTopBanner");    
    }
}
