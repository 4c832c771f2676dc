/*
 * A popup form that lists the hdp entries the user already owns as a grid of prefab rows, five
 * cells per row. Awake sets the form's popup mode, caches the title text and the row container,
 * and wires the close button. Start hooks user and language changes, and OnEnable also rebuilds.
 * Each rebuild destroys the old rows, then fills new ones from the HdpManager ID list with sprite,
 * name, theme and a green notice. Clicking a cell opens UI_Pop_HdpDescribe and sends it that
 * cell's model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UI_Pop_Collection : BaseUIForm
{
    Transform trans_Pl_User;
    Text txt_Title;
    /// <summary>
    /// Filled from HdpConfigCache on every rebuild.
    /// </summary>
    List<HdpModel> mList;

    private void Awake()
    {
        UIFormConfig.UIForms_Type = PanelMode.PopUp;
        UIFormConfig.UIForms_ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.UIForms_LucencyType = TransparencyLevel.ImPenetrable;
        JsTxt_01();
        BtnEvent_05();
        // The container that all rows are parented to, so Refresh_AllHdp relies on this lookup
        // having run first.
        trans_Pl_User = transform.Find("ImGoalBG/ImGoalPosition/Pa_Btns");
        Debug.Log("获取到类名为" + GetType());
    }

    public UI_Pop_Collection()
    {
    }

    private void JsTxt_01()
    {
        txt_Title = transform.Find("Im_Tt/Tx_Tt").GetComponent<Text>();
    }

    private void BtnEvent_05()
    {
        RegisterButtonObjectEvent("Btn_Close", CloseHint);
    }

    private void CloseHint(GameObject go)
    {
        // The clip name comes from a key lookup and is prefixed with the Audio folder before
        // playing.
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        CloseUIForm();
    }

    void Start()
    {
        // A user change rebuilds the grid, so it follows whichever IDs the new user owns.
        UserSession.Instance.UserChanged += Refresh_AllHdp;
        LanTxt_03();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += LanTxt_03;
        Refresh_AllHdp();
    }

    void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= LanTxt_03;
    }

    private void OnEnable()
    {
        Refresh_AllHdp();
    }

    private void LanTxt_03()
    {
        txt_Title.text = ServiceLocator.AudioService.LanguageManager.MyCollections;
    }

    private void Refresh_AllHdp()
    {
        // This takes every Image on the container or its descendants, so whole rows and their
        // cells are destroyed before rebuilding.
        Image[] im = trans_Pl_User.GetComponentsInChildren<Image>();
        foreach (Image item in im)
        {
            Destroy(item.gameObject);
        }
        Js_GetHdpShow();
    }

    private void Js_GetHdpShow()
    {
        mList = HdpConfigCache.InstanceHandle().GetModelCollection();
        List<string> hdpIDs = ServiceLocator.AudioService.HdpManager.GetAllHdpIDAlreadyHave();
        // Splits the owned IDs into full rows and a remainder, for example 12 IDs give 2 full rows
        // and 2 leftover cells, while 10 IDs give 2 rows and no partial row.
        int indexLine = hdpIDs.Count / 5;
        int indexCol = hdpIDs.Count % 5;
        /// <summary>
        /// 建立预制体
        /// </summary>
        for (int i = 0; i < indexLine; i++)
        {
            // A new row instance per rebuild means each button gets exactly one click listener.
            var a = Resources.Load<GameObject>("UI_Prefabs/CreateUIItem/Im_HdpRow");
            Transform mTransform = GameObject.Instantiate(a).transform;
            mTransform.SetParent(trans_Pl_User, false);
            for (int j = 0; j < 5; j++)
            {
                string hdpID = hdpIDs[i * 5 + j];
                var mHdpModel = ServiceLocator.AudioService.HdpManager.GetHdpModelByHdpID(hdpID);
                // An ID with no model leaves its cell as the prefab shows it, but the row itself
                // is still created.
                if (mHdpModel == null)
                    continue;
                Im_HdpRow newItem = mTransform.GetComponent<Im_HdpRow>();
                // Cell j of the row maps to ID index i * 5 + j, so the prefab must hold at least
                // five cell objects.
                var hdp_1 = newItem.HdpObjects[j];

                // Full rows ask HdpManager for the sprite path, whereas the partial row below
                // builds it from the model ID.
                string hdpPath = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(hdpID);
                try
                {
                    Sprite sp = Resources.Load<Sprite>(hdpPath) as Sprite;
                    Image im = hdp_1.transform.Find("Im_Hdp").GetComponent<Image>();
                    im.sprite = sp;
                }
                catch
                {
                    Debug.Log("加载头像出现问题");
                }

                Text txtNm = hdp_1.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
                txtNm.text = mHdpModel.DisplayName;

                Text txtTheme = hdp_1.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>();
                txtTheme.text = mHdpModel.Theme;

                Text txtAct = hdp_1.transform.Find("Tx_Notice").GetComponent<Text>();
                txtAct.text = ServiceLocator.AudioService.LanguageManager.HdpActivated;

                Text txtClickText = hdp_1.transform.Find("Tx_Notice").GetComponent<Text>();
                txtClickText.color = Color.green;

                // mHdpModel is declared inside the loop body, so each lambda captures its own
                // cell's model rather than the last one.
                hdp_1.GetComponent<Button>().onClick.AddListener(() =>
                {
                    OpenUIForm("UI_Pop_HdpDescribe");
                    SendUIMessage("UI_Pop_HdpDescribe", string.Empty, mHdpModel);
                });
            }
        }
        /// <summary>
        /// 剩下的单独处理
        /// </summary>
        if (indexCol > 0)
        {
            // The leftover IDs share one extra row, and cells from indexCol up to the fifth keep
            // the prefab's defaults.
            var a = Resources.Load<GameObject>("UI_Prefabs/CreateUIItem/Im_HdpRow");
            Transform mTransform = GameObject.Instantiate(a).transform;
            mTransform.SetParent(trans_Pl_User, false);
            for (int j = 0; j < indexCol; j++)
            {
                // Continues after the full rows, for example with 12 IDs this reads indexes 10 and
                // 11.
                string hdpID = hdpIDs[indexLine * 5 + j];
                var mHdpModel = ServiceLocator.AudioService.HdpManager.GetHdpModelByHdpID(hdpID);
                if (mHdpModel == null)
                    continue;
                Im_HdpRow newItem = mTransform.GetComponent<Im_HdpRow>();
                var hdp_1 = newItem.HdpObjects[j];

                // Built from a fixed folder plus the model's ID instead of GetHdpPathByID.
                string hdpPath = "Pics/UI/Icon/User/Hd/" + mHdpModel.ID;
                try
                {
                    Sprite sp = Resources.Load<Sprite>(hdpPath) as Sprite;
                    Image im = hdp_1.transform.Find("Im_Hdp").GetComponent<Image>();
                    im.sprite = sp;
                }
                catch
                {
                    Debug.Log("加载头像出现问题");
                }

                Text txtNm = hdp_1.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
                txtNm.text = mHdpModel.DisplayName;

                Text txtTheme = hdp_1.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>();
                txtTheme.text = mHdpModel.Theme;

                Text txtAct = hdp_1.transform.Find("Tx_Notice").GetComponent<Text>();
                txtAct.text = ServiceLocator.AudioService.LanguageManager.HdpActivated;

                Text txtClickText = hdp_1.transform.Find("Tx_Notice").GetComponent<Text>();
                txtClickText.color = Color.green;

                hdp_1.GetComponent<Button>().onClick.AddListener(() =>
                {
                    OpenUIForm("UI_Pop_HdpDescribe");
                    SendUIMessage("UI_Pop_HdpDescribe", string.Empty, mHdpModel);
                });
            }
        }
    }
}
