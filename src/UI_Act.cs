/*
 * Collapses and expands a panel with one button, and shows a notice only in the Vampire game type.
 * Awake caches the child objects and localized labels, and each click flips the state and swaps
 * the button label.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;
public class UI_Act : MonoBehaviour
{
    Button btn_Collapse;
    Text txt_Collapse;
    GameObject obj_Collapse, obj_Specific, object_Normal;
    /// <summary>
    /// Starts true, so the panels begin visible with the collapse label on the button.
    /// </summary>
    bool isExpansion = true;

    string stringCollapse = string.Empty, stringExpansion = string.Empty;

    #region LifeCycle

    void OnEnable()
    {
        // Checked on every enable, so the notice follows the game type current at that moment.
        if (GameSessionState.CurrentGameType == SConst.GameType.Vampire)
        {
            transform.Find("Pl_ActNotice").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("Pl_ActNotice").gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        btn_Collapse = transform.Find("Btn_Close").GetComponent<Button>();
        txt_Collapse = btn_Collapse.transform.Find("Text").GetComponent<Text>();
        obj_Collapse = transform.Find("Im_BG").gameObject;
        obj_Specific = transform.Find("Tx_Cnnt").gameObject;
        object_Normal = transform.Find("Pl").gameObject;
        btn_Collapse.onClick.AddListener(delegate { OnClickEvent_BtnSCollapse(); });

        LoadDefaultText();
    }
    #endregion
    #region LS_INF
    void OnClickEvent_BtnSCollapse()
    {

        // The label is picked before the flip: while expanded, it becomes the open text because
        // the panels are about to hide.
        if (isExpansion)
        {
            txt_Collapse.text = stringExpansion;
        }
        else
        {
            txt_Collapse.text = stringCollapse;
        }
        isExpansion = !isExpansion;
        obj_Collapse.SetActive(isExpansion);
        object_Normal.SetActive(isExpansion);
        obj_Specific.SetActive(isExpansion);

    }

    /// <summary>
    /// 默认加载数据以及设置
    /// </summary>
    void LoadDefaultText()
    {
        stringCollapse = ServiceLocator.AudioService.LanguageManager.Collapse;
        stringExpansion = ServiceLocator.AudioService.LanguageManager.Open;
        // Needs txt_Collapse, so Awake calls this only after caching it.
        txt_Collapse.text = stringCollapse;
    }
    #endregion

}
