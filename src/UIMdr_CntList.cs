/*
 * Builds a pop-up list with one button per entry from RdJson.GetAgtsSdList. Awake sets the form's
 * display config, fills the list, then wires the close button. Each button shows a sprite picked
 * by the entry's Code and, when clicked, opens UIMdr_Cnt and sends it that Code.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UIMdr_CntList : BaseUIForm
{
    void Awake()
    {
        UIFormConfig.FormType = PanelMode.PopUp;
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.LucencyType = TransparencyLevel.Translucence;
        UI_Pl();
        RegisterButtonEvent("Btn_Close", OnCloseClick);
    }
    void OnCloseClick(GameObject go)
    {
        CloseForm();
    }
    void UI_Pl()
    {
        string RdString_Prefab = "UIPrefabs/Btn/Btn_CntTarget";
        Transform TsPrefab_Hdp = Resources.Load<Transform>(RdString_Prefab);
        // 获得父物体
        Transform parent = transform.Find("Pl_CntMask/Im_CntList");
        RdJson GetJsonList = new RdJson();
        List<PropInfo> TxJsonList = GetJsonList.GetAgtsSdList();
        for (int i = 0; i < TxJsonList.Count; i++)
        {
            // 实例化一个物体
            Transform ActionBtn_gg = Instantiate(TsPrefab_Hdp);
            // Buttons stack 300 apart from y -100, so entry 2 lands at y -700.
            ActionBtn_gg.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(2, -100 + -300 * i, 0);
            // Passing false keeps the anchored position set above as local to the list container.
            ActionBtn_gg.transform.SetParent(parent, false);
            Vector3 Pos = parent.GetComponent<RectTransform>().anchoredPosition3D;
            // The container moves down 80 per entry, so three entries shift it 240.
            parent.GetComponent<RectTransform>().anchoredPosition3D = Pos + new Vector3(0, -80, 0);
            string TmpName = TxJsonList[i].Code;
            Sprite ARole = Resources.Load<Sprite>("Pics/SdPsnDsr/" + TmpName + "/" + TmpName + "_Hdp_Main");
            ActionBtn_gg.Find("Image").GetComponent<Image>().sprite = ARole;
            ActionBtn_gg.name = "Btn" + TmpName;
            // 添加监听器
            RegisterButtonEvent(ActionBtn_gg.name, delegate (GameObject go)
            {
                OpenForm("UIMdr_Cnt");
                // TmpName is declared inside the loop, so each handler captures its own entry's
                // Code.
                SendFormMessage("UIMdr_Cnt", TmpName, new string[] { RuntimeSettings.SettingSlot01, TmpName });
            });
        }
    }
}
