/*
 * Builds and refreshes a grid of Hdp cards under ListRoot. Models come from HdpConfigCache and are
 * split into full rows of five plus one partial row. Each row is a prefab instance whose Im_HdpRow
 * slots get a sprite, a name, a theme and an activation label colored by whether HdpManager
 * reports the Hdp as owned. Each slot gets its own GridHdpEntry, or an HdpCardActions for the
 * partial row, holding the form and the model, so its click handler can open another UI form and
 * send that model to it. The Bind methods subscribe a rebuild handler to HdpManager.ChangeHdps,
 * and the clear methods destroy existing Image children before repopulating; all of them need
 * ListRoot to be set first.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UI_Normal_SelectHdp : SUIFW.BaseUIForm
{
    /// <summary>
    /// Rebuilds the grid each time the form is enabled, so ownership changes made while it was
    /// hidden show up on the next display.
    /// </summary>
    void OnEnable()
    {
        ClearChildImagesThenReset();
    }

    /// <summary>
    /// These one-line members only forward to the clear-and-rebuild routines, so they can be passed
    /// as delegates or called by a different name without duplicating their bodies.
    /// </summary>
    void OnHdpsChangedA() { ClearChildImagesThenReset(); }
    void ClearExtraRows() { ClearHdpRows(); }
    void ClearRowsAndRebuild() { ClearRowImagesAndRebuild(); }
    void ClearRowsThenRefresh() { ClearImageChildrenAndRebuild(); }
    void ClearRowsThenLoad() { ClearAllAndFinish(); }
    void BuildHdpRowsD() { BuildHdpRowsDefault(); }

    /// <summary>
    /// Subscribes before the first clear, so any ChangeHdps raised after this call also triggers a
    /// rebuild. Calling any Bind method twice adds the handler twice, and each raised event then
    /// rebuilds more than once.
    /// </summary>
    void BindHdpChangesOnStart()
    {
        // The += adds to the handlers already on ChangeHdps and nothing in this file removes it,
        // so the form stays subscribed while HdpManager lives.
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearHdpGridAll);
        ClearHdpGrid();
    }

    /// <summary>
    /// Same pattern as BindHdpChangesOnStart, but with a different handler on the event and a
    /// different initial clear.
    /// </summary>
    void BindHdpChanges()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearAllImageChildren);
        ClearHdpGridAll();
    }

    /// <summary>
    /// Variant that reacts to ChangeHdps by clearing image children and rebuilding, then runs one
    /// clear straight away so the grid starts populated.
    /// </summary>
    void BindBattleHdpChanges()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearImageChildrenAndRebuild);
        ClearHdpGrid();
    }

    /// <summary>
    /// Configures the form as a normal, translucent panel and points ListRoot at the child that
    /// will receive the rows. If that child is missing, transform.Find returns null and later
    /// clears and builds fail when they use ListRoot.
    /// </summary>
    void InitializeBattleForm()
    {
        UIFormConfig.UIForms_ShowMode = PanelMode.Normal;
        GetCurrentUIType().UIForms_ChangeMode = ChangeMode.Normal;
        AcquireCurrentUIType().UIForms_LucencyType = TransparencyLevel.Translucence;
        //Canvas
        ListRoot = transform.Find("Scn_Battle");

        Debug.Log("Result/BeAttacked/00" + GetType().ToString());
    }

    /// <summary>
    /// Same setup as InitializeBattleForm, but with the Lucency transparency level and a different
    /// child name for ListRoot.
    /// </summary>
    void InitializeForm()
    {
        GetCurrentUIType().UIForms_ShowMode = PanelMode.Normal;
        FetchCurrentUIType().UIForms_ChangeMode = ChangeMode.Normal;
        ObtainCurrentUIType().UIForms_LucencyType = TransparencyLevel.Lucency;
        ListRoot = transform.Find("游戏结果统计错误");

        Debug.Log("Btn_N/Text" + GetType().ToString());
    }

    void RefreshHdpView2()
    {
        ClearHdpGrid();
    }

    /// <summary>
    /// Keeps the first Image found and destroys the rest before repopulating with the three-column
    /// layout.
    /// </summary>
    void ClearHdpRows()
    {
        // GetComponentsInChildren includes ListRoot's own Image, if it has one, and returns
        // results in depth-first order. That puts the root's Image at index 0, so starting the
        // loop at 1 preserves it. Inactive children are not returned and so are not destroyed.
        Image[] allRankImg = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 1; i < allRankImg.Length; i++)
        {
            // Destroy is deferred until the end of the frame, so the old rows still exist while
            // the new ones are added below.
            Destroy(allRankImg[i].gameObject);
        }
        PopulateThreeColumnHdps();
    }

    /// <summary>
    /// Unlike ClearHdpRows, this destroys every Image found, including one on ListRoot itself,
    /// before repopulating with the five-column layout.
    /// </summary>
    void ClearChildImages()
    {
        foreach (Image img in ListRoot.GetComponentsInChildren<Image>())
        {
            Destroy(img.gameObject);
        }
        PopulateFiveColumnHdps();
    }

    /// <summary>
    /// Lays models out five per row. With 12 models, p = 2 and y = 2: rows 0 and 1 take models 0–4
    /// and 5–9, and one partial row takes models 10 and 11. With fewer than five models only the
    /// partial row is built, and an empty list builds nothing.
    /// </summary>
    void BuildHdpRows()
    {
        // hdpList is a field, so the list read here stays available to other members after the
        // build.
        hdpList = HdpConfigCache.RequireInstance().GetModelItems();
        int p = hdpList.Count / 5;
        int y = hdpList.Count % 5;
        for (int i = 0; i < p; i++)
        {
            // The prefab is loaded again for each row. Its key comes from UiResourceKeys, while
            // the partial row below uses a literal resource path.
            GameObject GoClonePrefabs = Resources.Load<GameObject>(UiResourceKeys.AcquireInstance().ErrorCodeA011());
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;
           
            // The true argument keeps the instance's world position when reparenting, so its local
            // position and scale under ListRoot are recomputed.
            trans.SetParent(ListRoot, true);
            for (int j = 0; j < 5; j++)
            {
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                // i * 5 + j maps slot j of row i to its model. Row 1, slot 3 reads model 8.
                entry.Hdp = hdpList[i * 5 + j];
                // The prefab is expected to carry an Im_HdpRow whose HdpObjects has at least five
                // entries; otherwise the slot lookup throws.
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[j];
                // Ownership decides both the sprite variant passed to the path builder and the
                // label, color and click handler chosen below.
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string picPath = UiResourceKeys.FetchInstance().BuildUserHeadPath(entry.Hdp.ID, isActive);
                // Only the sprite assignment is guarded. A missing child or a failed load is
                // logged and the slot keeps its prefab image, while the Find calls for the texts
                // below are unguarded.
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("+").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("Btn_ToMain");
                }

                goUser.transform.Find("Btn_Rule").GetComponent<Text>().text = entry.Hdp.DisplayName;
                goUser.transform.Find("MoveOut").GetComponent<Text>().text = entry.Hdp.Theme;
                // Owned Hdps get the activated text in green and open the user-info banner on
                // click. Others get the not-activated text in red and a different handler.
                if (isActive)
                {
                    goUser.transform.Find("Audio/").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("Im_Ro_03/Im_Num/Tx_Num").GetComponent<Text>().color = Color.green;
                    // Each slot's listener captures its own entry object, so every button sends
                    // its own model rather than the last one in the loop.
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnUserInfoBannerClick);
                }
                else
                {
                    goUser.transform.Find("IdRCoNum").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find(":").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnRandomClick);
                }
            }
        }

        // Remainder slots go into one extra row. Slots at index y and above keep whatever the
        // prefab shows.
        if (y > 0)
        {
            GameObject GoClonePrefabs = Resources.Load<GameObject>("Warning ");
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;
            trans.SetParent(ListRoot, true);
            for (int i = 0; i < y; i++)
            {
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                // p * 5 + i continues right after the last full row. With 12 models and p = 2,
                // slot 0 reads model 10.
                card.Model = hdpList[p * 5 + i];
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[i];
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string picPath = UiResourceKeys.ObtainInstance().BuildSeerOrPriceKey(card.Model.ID, isActive);
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("A002").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("Position");
                }

                goUser.transform.Find("There is no material attached to this object.").GetComponent<Text>().text = card.Model.DisplayName;
                goUser.transform.Find("?tag=transform").GetComponent<Text>().text = card.Model.Theme;
                if (isActive)
                {
                    goUser.transform.Find("Null").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("/").GetComponent<Text>().color = Color.green;
                    // In this partial row, owned and unowned cards both bind the same describe
                    // handler; only the label text and color differ.
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    goUser.transform.Find("HaventLogon").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find("Tx_Ctt").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
            }

        }
    }

    /// <summary>
    /// Same five-per-row layout as BuildHdpRows, but with different resource keys and child names.
    /// Unowned cards in full rows get OnNotActivatedRuleClick, which shows a hint before opening
    /// the describe form.
    /// </summary>
    void BuildHdpRowsWithCards()
    {
        hdpList = HdpConfigCache.EnsureInstance().GetModelItems();
        int p = hdpList.Count / 5;
        int y = hdpList.Count % 5;
        for (int i = 0; i < p; i++)
        {
            GameObject GoClonePrefabs = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().UiCameraTagName());
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;

            trans.SetParent(ListRoot, true);
            for (int j = 0; j < 5; j++)
            {
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[i * 5 + j];
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[j];
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string picPath = UiResourceKeys.AcquireInstance().BuildSeerOrPriceKey(entry.Hdp.ID, isActive);
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("Audio/").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("DataStatistics");
                }

                goUser.transform.Find("Tx_KillOtherCamp").GetComponent<Text>().text = entry.Hdp.DisplayName;
                goUser.transform.Find("Pl/Btn_Guard").GetComponent<Text>().text = entry.Hdp.Theme;
                if (isActive)
                {
                    goUser.transform.Find("Pics/UI/Icon/User/Hd").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("Right/Tx_Target").GetComponent<Text>().color = Color.green;
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnUserInfoBannerClick);
                }
                else
                {
                    goUser.transform.Find("Im_Page_01/Im_SeerNum/Tx_Tt").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find("Tx_Notice").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnNotActivatedRuleClick);
                }
            }
        }

        // Remainder row for the 172 variant. Here SetParent uses false, so the prefab's local
        // position, rotation and scale are kept relative to ListRoot.
        if (y > 0)
        {
            GameObject GoClonePrefabs = Resources.Load<GameObject>("Btn_User(Clone)");
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;
            trans.SetParent(ListRoot, false);
            for (int i = 0; i < y; i++)
            {
                // HdpCardActions writes through its Model property into the inherited Hdp field,
                // so the base click handlers see the model set here.
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                card.Model = hdpList[p * 5 + i];
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[i];
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string picPath = UiResourceKeys.LocateInstance().BuildRightButtonKey(card.Model.ID, isActive);
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("Im_CardBG/Tx_Date").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("Hdps");
                }

                goUser.transform.Find("Result").GetComponent<Text>().text = card.Model.DisplayName;
                goUser.transform.Find(" ").GetComponent<Text>().text = card.Model.Theme;
                if (isActive)
                {
                    goUser.transform.Find("UI_Pop_Quit").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>().color = Color.green;
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    goUser.transform.Find("WolfWinNum").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find("Props").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
            }
        }
    }

    /// <summary>
    /// Five-per-row layout fed by GetConfigs instead of GetModelItems. Unowned cards in full rows
    /// get OnDescribeClick, and all partial-row cards get OnHdpDescribeClick.
    /// </summary>
    void BuildAchievementRows()
    {
        hdpList = HdpConfigCache.ResolveInstance().GetConfigs();
        int p = hdpList.Count / 5;
        int y = hdpList.Count % 5;
        for (int i = 0; i < p; i++)
        {
            GameObject GoClonePrefabs = Resources.Load<GameObject>(UiResourceKeys.LocateInstance().ErrorCodeA011());
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;

            // Full rows here are reparented with false, keeping local transform values, while the
            // partial row below uses true.
            trans.SetParent(ListRoot, false);
            for (int j = 0; j < 5; j++)
            {
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[i * 5 + j];
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[j];
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string picPath = UiResourceKeys.RetrieveInstance().BuildUserHeadPath(entry.Hdp.ID, isActive);
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("RefuseCheck").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("UI_LoadScnPl");
                }

                goUser.transform.Find("?tag=sceneObjectCount").GetComponent<Text>().text = entry.Hdp.DisplayName;
                goUser.transform.Find("C007").GetComponent<Text>().text = entry.Hdp.Theme;
                if (isActive)
                {
                    goUser.transform.Find("B002").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("Btn_Close").GetComponent<Text>().color = Color.green;
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnUserInfoBannerClick);
                }
                else
                {
                    goUser.transform.Find("Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find("Btn_Right").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(entry.OnDescribeClick);
                }
            }
        }

        if (y > 0)
        {
            GameObject GoClonePrefabs = Resources.Load<GameObject>("Btn_User(Clone)");
            Transform trans = GameObject.Instantiate(GoClonePrefabs).transform;
            trans.SetParent(ListRoot, true);
            for (int i = 0; i < y; i++)
            {
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                // Same index formula as the other builders: the first partial slot follows the
                // last full row.
                card.Model = hdpList[p * 5 + i];
                Im_HdpRow rankRow = trans.GetComponent<Im_HdpRow>();
                GameObject goUser = rankRow.HdpObjects[i];
                bool isActive = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string picPath = UiResourceKeys.GetInstance().BuildRightButtonKey(card.Model.ID, isActive);
                try
                {
                    Sprite userHead = Resources.Load<Sprite>(picPath);
                    goUser.transform.Find("Tx_Ctt").GetComponent<Image>().sprite = userHead;
                }
                catch
                {
                    Debug.Log("C001");
                }

                goUser.transform.Find("Tx_Ctt").GetComponent<Text>().text = card.Model.DisplayName;
                goUser.transform.Find("Im_04").GetComponent<Text>().text = card.Model.Theme;
                if (isActive)
                {
                    goUser.transform.Find("Pics/UI/Icon/Role/").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    goUser.transform.Find("Tx_Version").GetComponent<Text>().color = Color.green;
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    goUser.transform.Find("UIMdr_Cnt").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    goUser.transform.Find("Im_Page_02/Im_IdentifyRoleCorrectNum/Tx_Tt").GetComponent<Text>().color = Color.red;
                    goUser.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
            }
        }
    }

    /// <summary>The partial row's binding: a GridHdpEntry whose model is called Model.</summary>
    private sealed class HdpCardActions : GridHdpEntry
    {
        /// <summary>
        /// Model is an alias with no storage of its own: reading or writing it goes straight to
        /// Hdp. Both names therefore always refer to the same model.
        /// </summary>
        internal HdpModel Model { get { return Hdp; } set { Hdp = value; } }
    }

    private partial class GridHdpEntry
    {
        /// <summary>
        /// The model this card stands for. It is passed as the payload of every message sent below,
        /// and stays null if the builder never sets it.
        /// </summary>
        internal HdpModel Hdp;
        /// <summary>
        /// Owning form used to open other forms and send messages. It must be set before any
        /// handler runs, or the handler throws on a null reference.
        /// </summary>
        internal UI_Normal_SelectHdp Form;

        /// <summary>
        /// Pattern shared by most handlers: show a hint with the not-activated text, open a target
        /// form, then send a message carrying Hdp. Opening comes before sending, presumably so the
        /// target form exists when the message arrives.
        /// </summary>
        internal void OnNotActivatedRuleClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.ShowUIForm("UI_Pop_HdpDescribe");
            Form.SendMessage("Btn_SwLgn", string.Empty, Hdp);
        }

        internal void OnActivatedLanguageClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenForm("Pl_ActNotice");
            Form.SendFormMessage("Json/LauguageJSONConfig_FCN", string.Empty, Hdp);
        }

        internal void OnOptionClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.PushUIForm("Btn_Option");
            Form.SendFormMessage(":", string.Empty, Hdp);
        }

        /// <summary>
        /// Bound to owned cards in two of the builders; it skips the hint box and goes straight to
        /// the banner form.
        /// </summary>
        internal void OnUserInfoBannerClick()
        {
            Form.OpenUIForm("UI_UserInfoBanner");
            Form.SendMessage("Logo", string.Empty, Hdp);
        }

        internal void OnSeerNumClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.ShowForm("Btn_Option");
            Form.PostMessage("SeerNum", string.Empty, Hdp);
        }

        internal void OnWinStarClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.PushUIForm("Im_IdentificationWinStar/Text");
            Form.SendMsg("Result/AttackSuccess/00", string.Empty, Hdp);
        }

        internal void OnSeerButtonClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.LoadUIForm("年");
            Form.BroadcastMsg("Btn_Seer", string.Empty, Hdp);
        }

        internal void OnCloseAchievementClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenUIForm("Btn_Close");
            Form.DispatchMessage("UI_Pop_AchDetail", string.Empty, Hdp);
        }

        internal void OnDescribeClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenUIForm("_TraCanvasTransform==null Or goClonePrefabs==null,PleaseCheck!,parameters uiFormName==");
            Form.BroadcastMsg("UI_Pop_HdpDescribe", string.Empty, Hdp);
        }

        internal void OnRoleIconClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.ShowForm("Image");
            Form.DispatchMessage("Pics/UI/Icon/Role/", string.Empty, Hdp);
        }

        /// <summary>
        /// Like OnUserInfoBannerClick, this handler shows no hint box, only loading a form and
        /// sending the model.
        /// </summary>
        internal void OnAttackClick()
        {
            Form.LoadUIForm("A001");
            Form.SendMsg("D009", string.Empty, Hdp);
        }

        /// <summary>
        /// Opens a form and sends the model without a hint, the same two-step order as the other
        /// handlers.
        /// </summary>
        internal void OnReturnMenuClick()
        {
            Form.DisplayUIForm("NoOneDie");
            Form.SendMsg("客户端请求返回主菜单", string.Empty, Hdp);
        }

        internal void OnProtectClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.LoadUIForm("完美复盘！！！");
            Form.SendMessage("Protect", string.Empty, Hdp);
        }

        /// <summary>
        /// No hint box here either: it opens a panel and sends the model with the form-message
        /// call.
        /// </summary>
        internal void OnResourceMissingClick()
        {
            Form.OpenPanel("SeerNum");
            Form.SendFormMessage("/GetInstance()/TResource The extracted resources could not be found, please check. path=", string.Empty, Hdp);
        }

        /// <summary>
        /// Pushes a form and then sends the model, with no hint box.
        /// </summary>
        internal void OnCreateUserClick()
        {
            Form.PushUIForm(":8");
            Form.SendMessage("UI_Prefabs/CreateUIItem/Btn_User", string.Empty, Hdp);
        }

        internal void OnUserCloneClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenPanel("Btn_User(Clone)");
            Form.BroadcastMsg("Im_Ro_03/Im_Num/Tx_Num", string.Empty, Hdp);
        }

        internal void OnSceneCountClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenForm("?tag=sceneObjectCount");
            Form.SendMsg("Audio/", string.Empty, Hdp);
        }

        internal void OnIdentificationClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.LoadUIForm("http://www.server.com/ES2.php");
            Form.DispatchMessage("Tx_Identification", string.Empty, Hdp);
        }

        /// <summary>
        /// Bound to unowned cards in BuildHdpRows' full rows: the hint with the not-activated text
        /// appears before the form is pushed.
        /// </summary>
        internal void OnRandomClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.PushUIForm("游戏结果统计错误");
            Form.SendFormMessage("Btn_Random", string.Empty, Hdp);
        }

        /// <summary>
        /// Used by every partial-row card in the builders regardless of ownership. It shows no hint
        /// and uses the same string for the form it displays and the message it dispatches.
        /// </summary>
        internal void OnHdpDescribeClick()
        {
            Form.DisplayUIForm("UI_Pop_HdpDescribe");
            Form.DispatchMessage("UI_Pop_HdpDescribe", string.Empty, Hdp);
        }

        /// <summary>
        /// Same hint, open and send order as the other handlers that warn about an inactive Hdp.
        /// </summary>
        internal void OnResultPeaceClick()
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.HdpNotActivated);
            Form.OpenUIForm("ResultPeace");
            Form.SendMsg("E004", string.Empty, Hdp);
        }
    }
}
