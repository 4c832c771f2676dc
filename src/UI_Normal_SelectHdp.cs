/*
 * Builds the badge selection list of a UI form by reading a list of models from HdpConfigCache and
 * laying them out as rows instantiated from prefabs under ListRoot. Each slot gets an icon, a
 * name, a theme, a colored status text and a click handler, and which of these it gets depends on
 * whether HdpManager reports the badge as owned. The Init methods set the form's show mode, change
 * mode and transparency and locate ListRoot, so one of them must run before any build or clear
 * method that uses ListRoot. The Subscribe methods attach a handler to HdpManager.ChangeHdps and
 * then run an initial clear or build, so later changes rebuild the list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SUIFW;

/// <summary>
/// 身份选择
/// </summary>
public partial class UI_Normal_SelectHdp : BaseUIForm
{

    #region 私有字段
    /// <summary>
    /// Parent for every instantiated row. Only the Init methods assign it, each through
    /// transform.Find, so it stays null until one of them runs.
    /// </summary>
    private Transform ListRoot;
    /// <summary>
    /// Shared list that each Build method overwrites before indexing into it. Row and slot
    /// positions are computed from its Count, so it must not change while a build is running.
    /// </summary>
    private List<HdpModel> hdpList;
    #endregion

    #region 系统方法
    /// <summary>
    /// Lays badges out eight to a row. Full rows come from one prefab and any remainder goes into a
    /// second, shorter prefab. A full-row slot reads hdpList[i * 8 + j], so row 1, column 3 shows
    /// hdpList[11]. The full-row prefab's Im_HdpRow.HdpObjects must have at least eight entries,
    /// and the remainder prefab at least num1 entries (up to seven).
    /// </summary>
    private void BuildHdpRowsDefault()
    {
        #region 添加物体
        hdpList = HdpConfigCache.SingletonInstance().GetCachedModels();
        // num is the number of full rows of eight and num1 is the leftover count after them.
        // With 20 badges, num = 20 / 8 = 2 and num1 = 20 % 8 = 4.
        int num = hdpList.Count / 8;
        int num1 = hdpList.Count % 8;

        for (int i = 0; i < num; i++)
        {
            // The full-row prefab path comes from UiResourceKeys and is loaded again for every
            // row.
            GameObject pre = Resources.Load<GameObject>(UiResourceKeys.GetInstance().CountTextName());
            Transform pic_go = GameObject.Instantiate(pre).transform;
            // With worldPositionStays true, a full row keeps its world transform when reparented.
            // The remainder row passes false and so takes its local values relative to ListRoot.
            pic_go.SetParent(ListRoot, true);

            for (int j = 0; j < 8; j++)
            {
                // A new GridHdpEntry is made for each slot so that each button's listener is bound
                // to its own model and to this form.
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[i * 8 + j]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[j];
                // This one ownership check drives four things for the slot: the icon path, the
                // status text, the status color and which click handler is attached.
                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string SkillBorderIconName = UiResourceKeys.RetrieveInstance().BuildUserHeadPath(entry.Hdp.ID, isHas);
                // Resources.Load returns null for a missing asset instead of throwing, so a bad
                // path leaves the image with no sprite. The catch handles failures in the Find and
                // GetComponent chain by logging and moving on to the text fields.
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(SkillBorderIconName);
                    obj.transform.Find("Tx_Notice").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("Unachieved");
                }


                //设置文本
                obj.transform.Find("Btn_Close").GetComponent<Text>().text = entry.Hdp.DisplayName;
                // These text lookups are outside the try, so a missing child here throws and stops
                // the rest of the build.
                obj.transform.Find("CivilianWinNum").GetComponent<Text>().text = entry.Hdp.Theme;

                //是否成就
                if (isHas)
                {
                    // An owned badge shows the activated text in green and opens
                    // OnUserInfoBannerClick.
                    obj.transform.Find("Im_Hdp").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("CurrentHdp").GetComponent<Text>().color = Color.green;
                    // Listeners are added to buttons on rows instantiated during this build, so
                    // each build attaches one handler per slot.
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnUserInfoBannerClick);
                }
                else
                {
                    // A badge that is not owned shows the not-activated text in red and opens
                    // OnProtectClick.
                    obj.transform.Find("Im_Ro_07/Im_Num/Tx_Num").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnProtectClick);
                }


            }
        }




        // The remainder row is skipped when the count divides evenly, so 16 badges give exactly
        // two full rows and no partial row.
        if (num1 > 0)
        {
            // The remainder prefab is loaded from a fixed resource path, not through
            // UiResourceKeys.
            GameObject pre = Resources.Load<GameObject>("Im_IdentificationWinStar/Text");
            Transform pic_go = GameObject.Instantiate(pre).transform;
            pic_go.SetParent(ListRoot, false);

            for (int i = 0; i < num1; i++)
            {
                // Remainder slots use HdpCardActions, and both ownership branches attach
                // OnHdpDescribeClick. Only the status text and its color differ between them.
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                // Remainder slot i follows the full rows, so with 20 badges slots 0 to 3 show
                // hdpList[16] to hdpList[19].
                card.Model = hdpList[num * 8 + i]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[i];
                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string SkillBorderIconName = UiResourceKeys.FetchInstance().BuildUserHeadPath(card.Model.ID, isHas);
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(SkillBorderIconName);
                    obj.transform.Find("UI_Pop_HdpDescribe").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("B002");
                }

                obj.transform.Find("Pl_ListMask/Im_BtnList").GetComponent<Text>().text = card.Model.DisplayName;
                obj.transform.Find("UI_Pop_ChooseRole").GetComponent<Text>().text = card.Model.Theme;

                if (isHas)
                {
                    obj.transform.Find("GameOver").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("UserName").GetComponent<Text>().color = Color.green;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    obj.transform.Find("StoryBG").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("Btn").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }

            }


        }
        #endregion
    }

    /// <summary>
    /// Sets Normal show mode, ReverseChange and Translucence, then finds ListRoot. It must run
    /// before a build places rows under ListRoot.
    /// </summary>
    private void InitLastGetView()
    {
        GetFormConfig().ShowMode = PanelMode.Normal;
        GetFormSettings().ChangeMode = ChangeMode.ReverseChange;
        GetFormSettings().Transparency = TransparencyLevel.Translucence;
        ListRoot = transform.Find("LastGetDSMonth");
        Debug.Log("Im_Theme/Tx_Theme" + GetType().ToString());
    }

    /// <summary>
    /// Lays badges out two to a row, using the collection from GetModelCollection. With 5 badges,
    /// num is 2 and num1 is 1, so rows 0 and 1 hold indices 0 to 3 and the remainder row holds
    /// index 4.
    /// </summary>
    private void BuildHdpRowsSecondary()
    {
        hdpList = HdpConfigCache.ProvideInstance().GetModelCollection();
        int num = hdpList.Count / 2;
        int num1 = hdpList.Count % 2;

        // Rows here start at index 0, so with num of 0 no full row is built.
        for (int i = 0; i < num; i++)
        {
            GameObject pre = Resources.Load<GameObject>(UiResourceKeys.RetrieveInstance().ErrorCodeA011());
            Transform pic_go = GameObject.Instantiate(pre).transform;
            pic_go.SetParent(ListRoot, true);
            for (int j = 0; j < 2; j++)
            {
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[i * 2 + j]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[j];
                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                // Full-row icons use BuildIdentifyImagePath. The remainder slot below uses
                // BuildUserHeadPath instead.
                string hdpFlamePath = UiResourceKeys.ResolveInstance().BuildIdentifyImagePath(entry.Hdp.ID, isHas);
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(hdpFlamePath);
                    obj.transform.Find("Check").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("Audio/");
                }

                obj.transform.Find("Btn_Quit").GetComponent<Text>().text = entry.Hdp.DisplayName;
                obj.transform.Find("Scn_Main").GetComponent<Text>().text = entry.Hdp.Theme;

                //是否成就
                if (isHas)
                {
                    obj.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("+").GetComponent<Text>().color = Color.green;
                    // Owned full-row slots open OnCreateUserClick. Slots that are not owned open
                    // OnNotActivatedRuleClick.
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnCreateUserClick);
                }
                else
                {
                    obj.transform.Find("Ach").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("要找的按钮名称是").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnNotActivatedRuleClick);
                }
            }
        }


        // The leftover row is made for any remaining badge, a single leftover included.
        if (num1 > 0)
        {
            GameObject pre = Resources.Load<GameObject>("Btn_No");
            Transform pic_go = GameObject.Instantiate(pre).transform;
            pic_go.SetParent(ListRoot, false);

            for (int i = 0; i < num1; i++)
            {
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                // With an odd count, this is always the last element, at index num * 2.
                card.Model = hdpList[num * 2 + i]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[i];

                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string hdpFlamePath = UiResourceKeys.LocateInstance().BuildUserHeadPath(card.Model.ID, isHas);
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(hdpFlamePath);
                    obj.transform.Find("}}").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("MoveIn");
                }
                obj.transform.Find("E010").GetComponent<Text>().text = card.Model.DisplayName;
                obj.transform.Find("玩家").GetComponent<Text>().text = card.Model.Theme;

                if (isHas)
                {
                    obj.transform.Find("Im_Page_02/Im_IdentifyPerfectNum/Tx_Tt").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("EarnCoinNum").GetComponent<Text>().color = Color.green;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    obj.transform.Find(":").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("Audio/").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }

            }


        }
    }

    /// <summary>
    /// Uses Normal show mode, Normal change mode and Translucence, and finds ListRoot under a
    /// nested path.
    /// </summary>
    private void InitPicsIconView()
    {
        GetFormConfig().ShowMode = PanelMode.Normal;
        GetFormOptions().ChangeMode = ChangeMode.Normal;
        GetFormOptions().Transparency = TransparencyLevel.Translucence;
        ListRoot = transform.Find("Pics/UI/Icon/Skill/Bite/00");
        Debug.Log("UI_Pop_HdpDescribe" + GetType().ToString());
    }

    /// <summary>
    /// Writes ChangeMode straight through UIFormConfig and the other two settings through getters.
    /// Transparency is Lucency.
    /// </summary>
    private void InitUserClonedView()
    {
        GetFormConfig().ShowMode = PanelMode.Normal;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        GetFormInfo().Transparency = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Btn_User(Clone)");
        Debug.Log("Im_Notice/Text" + GetType().ToString());
    }

    /// <summary>
    /// Differs from the Init methods above in using Fixed show mode.
    /// </summary>
    private void InitFixedUserView()
    {
        GetFormSettings().ShowMode = PanelMode.Fixed;
        GetFormOptions().ChangeMode = ChangeMode.ReverseChange;
        GetFormSetup().Transparency = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Btn_User(Clone)");
        Debug.Log("Im_Ro_04/Im_Num/Tx_Num" + GetType().ToString());
    }

    /// <summary>
    /// Lays badges out two to a row, using the entries from GetEntries. Every icon, in full rows
    /// and in the remainder, comes from BuildRightButtonKey. Owned full-row slots open
    /// OnHdpDescribeClick and the others open OnDescribeClick.
    /// </summary>
    private void BuildHdpRowsTertiary()
    {
        hdpList = HdpConfigCache.SingletonInstance().GetEntries();
        int num = hdpList.Count / 2;
        int num1 = hdpList.Count % 2;

        for (int i = 0; i < num; i++)
        {
            GameObject pre = Resources.Load<GameObject>(UiResourceKeys.AcquireInstance().CountTextName());
            Transform pic_go = GameObject.Instantiate(pre).transform;
            pic_go.SetParent(ListRoot, true);
            for (int j = 0; j < 2; j++)
            {
                GridHdpEntry entry = new GridHdpEntry();
                entry.Form = this;
                // For example, row 2, column 1 reads hdpList[5].
                entry.Hdp = hdpList[i * 2 + j]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[j];
                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string hdpFlamePath = UiResourceKeys.ResolveInstance().BuildRightButtonKey(entry.Hdp.ID, isHas);
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(hdpFlamePath);
                    obj.transform.Find("WolfWinNum").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("Wolfman_Describe_02");
                }

                obj.transform.Find("A009").GetComponent<Text>().text = entry.Hdp.DisplayName;
                obj.transform.Find("Btn_User(Clone)").GetComponent<Text>().text = entry.Hdp.Theme;

                //是否成就
                if (isHas)
                {
                    obj.transform.Find("Pl_Cnt").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("Im_BtnsPa").GetComponent<Text>().color = Color.green;
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnHdpDescribeClick);
                }
                else
                {
                    obj.transform.Find("Right/Tx_User").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("Btn_Ach").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(entry.OnDescribeClick);
                }
            }
        }


        if (num1 > 0)
        {
            GameObject pre = Resources.Load<GameObject>("YourBehaviorLastNight");
            Transform pic_go = GameObject.Instantiate(pre).transform;
            pic_go.SetParent(ListRoot, false);

            for (int i = 0; i < num1; i++)
            {
                HdpCardActions card = new HdpCardActions();
                card.Form = this;
                // With an odd count, this is always the last element, at index num * 2.
                card.Model = hdpList[num * 2 + i]; //当前下标
                Im_HdpRow pic = pic_go.GetComponent<Im_HdpRow>();
                GameObject obj = pic.HdpObjects[i];

                bool isHas = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string hdpIconPath = UiResourceKeys.ObtainInstance().BuildRightButtonKey(card.Model.ID, isHas);
                try
                {
                    Sprite hdpIcon = Resources.Load<Sprite>(hdpIconPath);
                    obj.transform.Find("Im_Hdp_00").GetComponent<Image>().sprite = hdpIcon;
                }
                catch
                {
                    Debug.Log("Btn_Check");
                }
                obj.transform.Find("Im_Ro_03/Im_Num/Tx_Num").GetComponent<Text>().text = card.Model.DisplayName;
                obj.transform.Find("GameEffect/opentog").GetComponent<Text>().text = card.Model.Theme;

                if (isHas)
                {
                    obj.transform.Find("Tx_DPty").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    obj.transform.Find("Stars").GetComponent<Text>().color = Color.green;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }
                else
                {
                    obj.transform.Find("/Image").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    obj.transform.Find("Im_Page_02/Im_EarnStarNum/Tx_Tt").GetComponent<Text>().color = Color.red;
                    obj.GetComponent<Button>().onClick.AddListener(card.OnHdpDescribeClick);
                }

            }


        }
    }

    /// <summary>
    /// Normal show mode, Normal change mode and Lucency, with ListRoot found by a single child
    /// name.
    /// </summary>
    private void InitCttView()
    {
        UIFormConfig.ShowMode = PanelMode.Normal;
        GetFormState().ChangeMode = ChangeMode.Normal;
        GetFormSetup().Transparency = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Tx_Ctt");
        Debug.Log("VNum" + GetType().ToString());
    }

    /// <summary>
    /// Forwards to ClearExtraRows and does nothing else.
    /// </summary>
    private void RequestHdpReload()
    {
        ClearExtraRows();
    }

    /// <summary>
    /// Forwards to ClearRowsAndRebuild and does nothing else.
    /// </summary>
    private void RelayHdpRefresh()
    {
        ClearRowsAndRebuild();
    }

    /// <summary>
    /// This overload of GetComponentsInChildren returns only active objects and includes ListRoot's
    /// own GameObject, so inactive rows survive the clear. Destroy takes effect at the end of the
    /// frame, so old and new rows both sit under ListRoot until then.
    /// </summary>
    private void ClearChildImagesThenReset()
    {
        foreach (Image image in ListRoot.GetComponentsInChildren<Image>())
        {
            Destroy(image.gameObject);
        }
        BuildHdpGridFive();
    }

    /// <summary>
    /// Forwards to ClearRowImages and does nothing else.
    /// </summary>
    private void ClearRowImagesHandler()
    {
        ClearRowImages();
    }

    /// <summary>
    /// Destroys every active Image-bearing object under ListRoot, then rebuilds through
    /// BuildHdpRowsD. Because Destroy is deferred, the new rows are added while the old ones still
    /// exist in this frame.
    /// </summary>
    private void ClearRowImages()
    {
        Image[] images = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < images.Length; i++)
        {
            Destroy(images[i].gameObject);
        }
        BuildHdpRowsD();
    }

    /// <summary>
    /// Each call adds another handler with +=, so calling it twice makes every change run
    /// ClearAndRebuildHdps twice.
    /// </summary>
    private void SubscribeHdpChangesA()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearAndRebuildHdps);
        ClearHdpRows2();
    }

    /// <summary>
    /// Registers ClearAllAndFinish for later changes, then clears and loads once right away.
    /// </summary>
    private void SubscribeHdpChangesB()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearAllAndFinish);
        ClearRowsThenLoad();
    }

    /// <summary>
    /// A second relay to ClearRowImages with the same effect as ClearRowImagesHandler.
    /// </summary>
    private void ClearRowImagesRelay()
    {
        ClearRowImages();
    }

    private void ResetPanelState()
    {
        ClearAllAndRebuild();
    }

    /// <summary>
    /// Registers ClearImageChildrenAndRebuild for later changes. The initial build goes through
    /// ClearRowImagesAndRebuild, which ends in BuildHdpRowsDefault.
    /// </summary>
    private void SubscribeHdpChangesC()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearImageChildrenAndRebuild);
        ClearRowImagesAndRebuild();
    }

    /// <summary>
    /// Registers ClearRowsAndRebuild for later changes, then runs ClearChildImages once.
    /// </summary>
    private void SubscribeHdpChangesD()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearRowsAndRebuild);
        ClearChildImages();
    }

    /// <summary>
    /// Fixed show mode, Normal change mode and Lucency, with ListRoot under the same child name
    /// used by the other Fixed and Lucency setups.
    /// </summary>
    private void InitRoleCivilianView()
    {
        GetFormData().ShowMode = PanelMode.Fixed;
        GetFormData().ChangeMode = ChangeMode.Normal;
        GetFormOptions().Transparency = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Btn_User(Clone)");
        Debug.Log("Role/Civilian/00" + GetType().ToString());
    }

    /// <summary>
    /// Same destroy pass as ClearRowImages, but it rebuilds with the eight-per-row layout.
    /// </summary>
    private void ClearRowImagesAndRebuild()
    {
        Image[] images = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < images.Length; i++)
        {
            Destroy(images[i].gameObject);
        }
        BuildHdpRowsDefault();
    }

    /// <summary>
    /// Registers OnHdpsChangedA for later changes, then clears the grid once.
    /// </summary>
    private void SubscribeHdpChangesE()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(OnHdpsChangedA);
        ClearHdpGrid();
    }

    private void SubscribeHdpChangesF()
    {
        // Each later change destroys the current rows through ClearRowImages, which then calls
        // BuildHdpRowsD. The first build instead runs ClearAndRebuildHdps.
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearRowImages);
        ClearAndRebuildHdps();
    }
    #endregion
}
