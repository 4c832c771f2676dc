/*
 * Builds a pop-up list of buttons when the panel wakes, one per entry from RdJson.GetAgtsSdList.
 * Each button is copied from a prefab into the list container and filled with the entry's name,
 * its level and Tt text, and a sprite found by its Code. Each button gets its own ItemHandlers
 * instance, which on click calls the owner's OpenUIForm and SendMessage with that entry's Code,
 * while Btn_Close closes the form.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class PlayerListPanel : BaseUIForm
{
    public Transform ButtonsPanel;
    private Sprite itemSprite;

    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.Translucence;
        RegisterButtonObjectEvent("Btn_Close", new EventTriggerListener.ClickHandler(OnCloseClicked));
        GeneratePropList();
    }

    private void OnCloseClicked(GameObject arg1)
    {
        CloseUIForm();
    }

    private void GeneratePropList()
    {
        string uriPrefab = "UIPrefabs/Btn/Btn_Agt";
        //初始化一个图片结构
        Transform tf = Resources.Load<Transform>(uriPrefab);
        //找到画布和按钮的结构树
        Transform ListBtns = this.transform.Find("Pl_ListMask/Im_BtnList");
        RdJson jsonPaser = new RdJson();

        //转换为列表
        List<PropInfo> ListJSONAgt = jsonPaser.GetAgtsSdList();
        for (int i = 0; i < ListJSONAgt.Count; i++)
        {
            // A new handler for each item keeps each button's Code apart; one shared handler would
            // give every button the last Code.
            ItemHandlers menuAgt = new ItemHandlers();
            menuAgt.Owner = this;
            Transform instantiate_ui1 = Instantiate(tf);
            // Items sit 220 units apart from y = -96, so item 0 is at -96, item 1 at -316 and item
            // 2 at -536.
            instantiate_ui1.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(2, -96 + -220 * i, 0);
            instantiate_ui1.transform.SetParent(ListBtns, false);
            Vector3 sv = ListBtns.GetComponent<RectTransform>().anchoredPosition3D;
            // Each item also moves the container down 110, so three items leave it 330 lower than
            // where it began.
            ListBtns.GetComponent<RectTransform>().anchoredPosition3D = sv + new Vector3(0, -110, 0);

            string NmSt = ListJSONAgt[i].NmSt;
            instantiate_ui1.Find("Text").GetComponent<Text>().text = NmSt;
            string Lvv = ListJSONAgt[i].Lv;
            string Tttt = ListJSONAgt[i].Tt;
            instantiate_ui1.Find("Text (1)").GetComponent<Text>().text = "Level " + Lvv + " " + Tttt;
            menuAgt.Code = ListJSONAgt[i].Code;
            itemSprite = Resources.Load<Sprite>("Pics/SdPsnDsr/" + menuAgt.Code + "/" + menuAgt.Code + "_Hdp_Main");
            instantiate_ui1.Find("Image").GetComponent<Image>().sprite = itemSprite;
            // RegisterButtonObjectEvent below is given this name, so the name is set first.
            instantiate_ui1.name = "Btn" + menuAgt.Code;

            RegisterButtonObjectEvent(instantiate_ui1.name, new EventTriggerListener.ClickHandler(menuAgt.OnPropsClicked));
        }
    }

    private sealed class ItemHandlers
    {
        internal string Code;
        internal PlayerListPanel Owner;

        internal void OnPropsClicked(GameObject arg1)
        {
            Owner.OpenUIForm("");
            Owner.SendMessage("Props", "cc", Code);
        }
    }
}
