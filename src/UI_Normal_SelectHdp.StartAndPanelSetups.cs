/*
 * Builds and refreshes this form's avatar selection list. The Init methods set the form config's
 * panel type, show mode and transparency, and pick the ListRoot container. The Bind methods
 * subscribe a handler to HdpManager.ChangeHdps and call a redraw method once. The Clear methods
 * destroy Image objects under ListRoot and then call a builder. Each grid builder stores the item
 * list in the shared hdpList field, fills rows of four, five or seven slots from row prefabs, and
 * wires each slot's button to an entry object made for that slot. Every Clear and Build method
 * shown reads ListRoot, so an unset or null ListRoot breaks every redraw.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using SUIFW;
using UnityEngine.Events;

/// <summary>
/// 选择角色/头像 界面
/// </summary>
public partial class UI_Normal_SelectHdp : BaseUIForm
{
    /// <summary>
    /// Sets PanelMode.Normal, ChangeMode.Normal and TransparencyLevel.Translucence, and takes the
    /// Im_Act child as the container. transform.Find returns null when no child has that name, and
    /// the later GetComponentsInChildren call on ListRoot would then throw.
    /// </summary>
    void InitActPanel()
    {
        GetFormConfig().PanelType = PanelMode.Normal;
        FetchFormConfig().ShowMode = ChangeMode.Normal;
        UIFormConfig.LucencyType = TransparencyLevel.Translucence;
        ListRoot = transform.Find("Im_Act");

        // The log joins a fixed text with this form's runtime type name.
        Debug.Log("Incorrect account number or password" + this.GetType().ToString());
    }

    /// <summary>
    /// Subscribes ClearRowsThenRefresh for later ChangeHdps raises, but draws now with
    /// ClearChildImages. Each call adds one more subscription, so calling this twice makes a single
    /// ChangeHdps raise run the handler twice.
    /// </summary>
    private void BindHdpsAndRender()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearRowsThenRefresh;
        ClearChildImages();
    }

    /// <summary>
    /// Unity calls Start once, before this component's first frame update. The same method is both
    /// subscribed and called right away, so the first draw and every later ChangeHdps refresh go
    /// through one path.
    /// </summary>
    void Start()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearChildImagesThenReset;
        ClearChildImagesThenReset();
    }

    /// <summary>
    /// Forwards to ClearExceptFirstChild, which rebuilds through BuildHdpGridBySevens.
    /// </summary>
    private void RefreshPanel()
    {
        ClearExceptFirstChild();
    }

    /// <summary>
    /// Clears the list, then redraws it through BuildHdpGridByFours. By default
    /// GetComponentsInChildren skips inactive objects, so inactive rows under ListRoot stay in
    /// place.
    /// </summary>
    private void ClearImagesAndReload()
    {
        //加载前先清空列表
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        foreach (Image image in imageList)
        {
            // Destroy takes effect at the end of the frame, so the old rows still exist while the
            // builder adds new ones in the same call.
            Destroy(image.gameObject);
        }
        BuildHdpGridByFours();
    }

    void ClearExceptFirstChild()
    {
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        // Starting at 1 spares the first Image returned. GetComponentsInChildren lists the
        // GameObject itself before its descendants, so index 0 is ListRoot's own Image when it has
        // one, and otherwise the first Image found below it.
        for (int i = 1; i < imageList.Length; i++)
        {
            Destroy(imageList[i].gameObject);
        }
        BuildHdpGridBySevens();
    }

    /// <summary>
    /// Sets PanelMode.Fixed, ChangeMode.Normal and Translucence, and takes the WolfWinNum child as
    /// the container.
    /// </summary>
    void InitWolfWinPanel()
    {
        ResolveFormConfig().PanelType = PanelMode.Fixed;
        AcquireFormConfig().ShowMode = ChangeMode.Normal;
        LocateFormConfig().LucencyType = TransparencyLevel.Translucence;
        ListRoot = transform.Find("WolfWinNum");

        Debug.Log("Btn_Close" + this.GetType().ToString());
    }

    private void RefreshCards()
    {
        ClearExtraRows();
    }

    /// <summary>
    /// Subscribes ClearExtraRows for later changes, but draws now through ClearHdpGridKeepFirst.
    /// </summary>
    private void BindAndShowCards()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearExtraRows;
        ClearHdpGridKeepFirst();
    }

    /// <summary>
    /// Destroys every Image under ListRoot, index 0 included, then rebuilds through BuildHdpRows.
    /// </summary>
    private void ClearAllImageChildren()
    {
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < imageList.Length; i++)
        {
            Destroy(imageList[i].gameObject);
        }
        BuildHdpRows();
    }

    /// <summary>
    /// Lays items out four per row and first replaces hdpList with GetThemeModels. Full rows use
    /// the prefab named by CountTextName and a GridHdpEntry per slot. The remaining one to three
    /// items share a single row from a fixed Resources path and use HdpCardActions.
    /// </summary>
    void BuildHdpGridSix()
    {
        //加载数据
        hdpList = HdpConfigCache.EnsureInstance().GetThemeModels();

        // Example: 10 items give listCnt 2 and miss 2. Items 0 to 7 fill two full rows at index
        // i*4+j, and items 8 and 9 go into slots 0 and 1 of the extra row. An empty list gives 0
        // and 0 and adds nothing.
        int listCnt = hdpList.Count / 4;
        int miss = hdpList.Count % 4;

        for (int i = 0; i < listCnt; i++)
        {
            //加载HDP行的预制体
            GameObject prefabHdpRow = Resources.Load<GameObject>(UiResourceKeys.AcquireInstance().CountTextName());
            // The prefab is loaded again for every row. The clone is created without a parent and
            // only then moved under ListRoot.
            Transform hdpRow = GameObject.Instantiate<GameObject>(prefabHdpRow).transform;
            //将HDP行设置在滚动条里
            hdpRow.SetParent(ListRoot, true);

            // The row prefab needs an Im_HdpRow component whose HdpObjects holds at least four
            // entries, otherwise the indexing below throws.
            for (int j = 0; j < 4; j++)
            {
                // Each slot gets a new entry holding this form and its item. The listener added
                // below is a delegate to the entry's method, so the button keeps that entry alive,
                // and the handler can reach the slot's item through it.
                GridHdpEntry hdpBind = new GridHdpEntry();
                hdpBind.Form = this;
                hdpBind.Hdp = hdpList[i * 4 + j];
                Im_HdpRow hRow = hdpRow.GetComponent<Im_HdpRow>();
                GameObject hdpObject = hRow.HdpObjects[j];

                // Ownership picks both the sprite path variant and whether the slot shows the
                // activated or the not-activated state.
                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Hdp.ID);

                //获得头像路径
                string path = UiResourceKeys.GetInstance().BuildRightButtonKey(hdpBind.Hdp.ID, ifHave);
                // Resources.Load returns null rather than throwing when nothing exists at the
                // path, so a missing sprite just leaves the Image empty. The catch handles errors
                // such as a missing child: Find returns null and GetComponent then throws.
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(path);
                    //获取image组件
                    Image imgHdp = hdpObject.transform.Find("LastGetDSYear").GetComponent<Image>();
                    imgHdp.sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("被咬次数为");
                }

                // These lookups are outside the try, so a missing child named here throws and
                // stops the rest of the build.
                hdpObject.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>().text = hdpBind.Hdp.DisplayName;
                hdpObject.transform.Find("Im_Civilian").GetComponent<Text>().text = hdpBind.Hdp.Theme;

                // Owned items get green status text and OnAttackClick. Other items get the
                // not-activated text, red text and OnProtectClick. AddListener adds to any
                // listeners the prefab already carries instead of replacing them.
                if (ifHave)
                {
                    hdpObject.transform.Find("Pl_StatusBar/NightBanner").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdpObject.transform.Find("Text").GetComponent<Text>().color = Color.green;
                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnAttackClick);
                }
                else { 
                    hdpObject.transform.Find("Text").GetComponent<Text>().text = 
                        ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdpObject.transform.Find("Btn_User(Clone)").GetComponent<Text>().color = Color.red;

                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnProtectClick);
                }
            }
        }
        // The extra row is created only when the remainder is non-zero. Its slots from index miss
        // onward keep whatever content the prefab holds.
        if (miss > 0)
        {
            //创建缺省行的预制体
            GameObject prefabHdpRowMiss = Resources.Load<GameObject>("Pl/Btn_Seer");
            Transform hdpRowMiss = GameObject.Instantiate<GameObject>(prefabHdpRowMiss).transform;
            hdpRowMiss.SetParent(ListRoot, true);
            for (int i = 0; i < miss; i++)
            {
                HdpCardActions hdpBind = new HdpCardActions();
                hdpBind.Form = this;
                // listCnt*4+i continues right after the last item placed in a full row.
                hdpBind.Model = hdpList[listCnt * 4 + i];
                Im_HdpRow hRow = hdpRowMiss.GetComponent<Im_HdpRow>();
                GameObject hdpObject = hRow.HdpObjects[i];

                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Model.ID);

                //获得头像路径
                string path = UiResourceKeys.LocateInstance().BuildRightButtonKey(hdpBind.Model.ID, ifHave);
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(path);
                    //获取image组件
                    Image imgHdp = hdpObject.transform.Find("UI_Normal_SelectHdp").GetComponent<Image>();
                    imgHdp.sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("CiWinNum");
                }
                hdpObject.transform.Find("Tx_Ctt").GetComponent<Text>().text = hdpBind.Model.DisplayName;
                hdpObject.transform.Find("DeadNum").GetComponent<Text>().text = hdpBind.Model.Theme;

                if (ifHave)
                {
                    hdpObject.transform.Find("AWSD = Move | Spacebar = Jump | Mouse = Turn | Q/E = Prev/Next Skybox").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdpObject.transform.Find("Tx_RsrAcs").GetComponent<Text>().color = Color.green;
                    // Both branches register OnHdpDescribeClick, so in this row ownership changes
                    // only the status text and color.
                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
                else
                {
                    hdpObject.transform.Find("Left/Tx_Vot").GetComponent<Text>().text =
                        ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdpObject.transform.Find("CurrentHdp").GetComponent<Text>().color = Color.red;

                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
            }
        }
    }

    /// <summary>
    /// Subscribes ClearChildImagesThenReset, the handler Start also registers, and draws now
    /// through ClearHdpGridForEach.
    /// </summary>
    private void BindHdpGridRefresh()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearChildImagesThenReset;
        ClearHdpGridForEach();
    }

    /// <summary>
    /// Sets PanelMode.Fixed, ChangeMode.ReverseChange and Translucence. The container is found by a
    /// nested path, and Find returns null if any step of that path is missing.
    /// </summary>
    void InitOptionButtons()
    {
        ObtainFormConfig().PanelType = PanelMode.Fixed;
        LocateFormConfig().ShowMode = ChangeMode.ReverseChange;
        FetchFormConfig().LucencyType = TransparencyLevel.Translucence;
        ListRoot = transform.Find("ImGoalBG/ImGoalPosition/Pa_Btns");

        Debug.Log("Btn_Option/Text" + this.GetType().ToString());
    }

    /// <summary>
    /// Subscribes ClearImageChildrenAndRebuild but draws now with ClearAllImageChildren. The first
    /// draw therefore goes through BuildHdpRows, and later ones through BuildAchievementRows.
    /// </summary>
    private void BindClearAndRefresh()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearImageChildrenAndRebuild;
        ClearAllImageChildren();
    }

    /// <summary>
    /// Registers OnHdpsChangedA for later changes and draws now through ClearExceptFirstChild.
    /// </summary>
    private void BindAndClearExceptFirst()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += OnHdpsChangedA;
        ClearExceptFirstChild();
    }

    /// <summary>
    /// Same layout steps as BuildHdpGridSix, but seven items per row, using the list from
    /// GetAllEntries and paths from BuildUserHeadPath. Full-row buttons get OnReturnMenuClick when
    /// the item is owned and OnSceneCountClick when it is not.
    /// </summary>
    private void BuildHdpGridFour()
    {
        int maxRowCount = 7;
        //获取地图对象数据集合
        hdpList = HdpConfigCache.SharedInstance().GetAllEntries();
        // Both divisions use 7, since maxRowCount holds that value. Example: 17 items give 2 full
        // rows for indexes 0 to 13, and miss 3 places indexes 14 to 16 in the extra row.
        int listCnt = hdpList.Count / 7;
        int miss = hdpList.Count % maxRowCount;
         
        for (int i = 0; i < listCnt; i++)
        {
            //加载HDP行的预制体
            GameObject prefabHdpRow = Resources.Load<GameObject>(UiResourceKeys.GetInstance().SendMessageButtonName());
            Transform hdpRow = GameObject.Instantiate<GameObject>(prefabHdpRow).transform;
            //将HDP行设置在滚动条里
            hdpRow.SetParent(ListRoot, true);

            for (int j = 0; j < 7; j++)
            {
                GridHdpEntry hdpBind = new GridHdpEntry();
                hdpBind.Form = this;
                hdpBind.Hdp = hdpList[i * 7 + j];
                Im_HdpRow hRow = hdpRow.GetComponent<Im_HdpRow>();
                // The row prefab must hold at least seven HdpObjects for j to reach 6.
                GameObject hdpObject = hRow.HdpObjects[j];

                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Hdp.ID);

                //获得头像路径
                string path = UiResourceKeys.GetInstance().BuildUserHeadPath(hdpBind.Hdp.ID, ifHave);
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(path);
                    //获取image组件
                    Image imgHdp = hdpObject.transform.Find("Tx_Num").GetComponent<Image>();
                    imgHdp.sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("Seer_Describe_03");
                }


                hdpObject.transform.Find("表述的技能为：").GetComponent<Text>().text = hdpBind.Hdp.DisplayName;
                hdpObject.transform.Find("Audio/").GetComponent<Text>().text = hdpBind.Hdp.Theme;

                if (ifHave)
                {
                    hdpObject.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdpObject.transform.Find("CurrentHdp").GetComponent<Text>().color = Color.green;
                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnReturnMenuClick);
                }
                else
                {
                    hdpObject.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>().text =
                        ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdpObject.transform.Find("A101").GetComponent<Text>().color = Color.red;

                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnSceneCountClick);
                }
            }
        }
        // Created only for a non-zero remainder, from a fixed Resources path. Its slots bind
        // HdpCardActions and register OnHdpDescribeClick in both branches.
        if (miss > 0)
        {
            //创建缺省行的预制体
            GameObject prefabHdpRowMiss = Resources.Load<GameObject>("Pics/SdPsnDsr/");
            Transform hdpRowMiss = GameObject.Instantiate<GameObject>(prefabHdpRowMiss).transform;
            hdpRowMiss.SetParent(ListRoot, true);
            for (int i = 0; i < miss; i++)
            {
                HdpCardActions hdpBind = new HdpCardActions();
                hdpBind.Form = this;
                // listCnt*7+i picks up right after the last full-row item.
                hdpBind.Model = hdpList[listCnt * 7 + i];
                Im_HdpRow hRow = hdpRowMiss.GetComponent<Im_HdpRow>();
                GameObject hdpObject = hRow.HdpObjects[i];

                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Model.ID);

                //获得头像路径
                string path = UiResourceKeys.ResolveInstance().BuildUserHeadPath(hdpBind.Model.ID, ifHave);
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(path);
                    //获取image组件
                    Image imgHdp = hdpObject.transform.Find("IfReturnMain").GetComponent<Image>();
                    imgHdp.sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("Btn_SdPsnDsr");
                }

                hdpObject.transform.Find("Clip_01").GetComponent<Text>().text = hdpBind.Model.DisplayName;
                hdpObject.transform.Find("OnTriggerExit=").GetComponent<Text>().text = hdpBind.Model.Theme;

                if (ifHave)
                {
                    hdpObject.transform.Find("_Hdp_Main").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdpObject.transform.Find("Text").GetComponent<Text>().color = Color.green;
                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
                else
                {
                    hdpObject.transform.Find("Result/AttackFail").GetComponent<Text>().text =
                        ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdpObject.transform.Find("Im_GetFrom/Tx_GetFromCtt").GetComponent<Text>().color = Color.red;

                    hdpObject.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
            }
        }
    }

    /// <summary>
    /// Forwards to ClearImageChildrenAndRebuild.
    /// </summary>
    private void ReloadAfterClear()
    {
        ClearImageChildrenAndRebuild();
    }

    /// <summary>
    /// Forwards to OnHdpsChangedA.
    /// </summary>
    private void ReloadHdpList()
    {
        OnHdpsChangedA();
    }

    /// <summary>
    /// Destroys every Image under ListRoot, then rebuilds through BuildAchievementRows.
    /// BindClearAndRefresh and BindClearThenReload register it as their ChangeHdps handler.
    /// </summary>
    private void ClearImageChildrenAndRebuild()
    {
        //加载前先清空列表
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        foreach (Image image in imageList)
        {
            Destroy(image.gameObject);
        }
        BuildAchievementRows();
    }

    /// <summary>
    /// 2.加载世界列表
    /// </summary>
    void BuildHdpGridFive()
    {
        //获取地图数据
        hdpList = HdpConfigCache.InstanceHandle().GetModelCollection();
        // Five per row from GetModelCollection. Example: 12 items give listCnt 2 and miss 2, so
        // indexes 0 to 9 fill full rows and 10 and 11 go into slots 0 and 1 of the extra row. Both
        // row kinds write the sprite, name, theme and status into the same child paths.
        int listCnt = hdpList.Count / 5;
        int miss = hdpList.Count % 5;

        for (int i = 0; i < listCnt; i++)
        {
            //生成地图对象
            GameObject prefab = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().GetHeadRowPrefab());
            Transform hdp_Row = GameObject.Instantiate<GameObject>(prefab).transform;
            // With worldPositionStays false, the row's local position, rotation and scale are
            // applied relative to ListRoot.
            hdp_Row.SetParent(ListRoot, false);
            for (int j = 0; j < 5; j++)
            {
                GridHdpEntry hdpBind = new GridHdpEntry();
                hdpBind.Form = this;
                hdpBind.Hdp = hdpList[i * 5 + j];
                Im_HdpRow list = hdp_Row.GetComponent<Im_HdpRow>();
                GameObject hdp = list.HdpObjects[j];

                //判断是否拥有HDP
                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Hdp.ID);
                //获取HDP的资源路径
                string HdpImgPath = UiResourceKeys.FetchInstance().BuildUserHeadPath(hdpBind.Hdp.ID, ifHave);
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(HdpImgPath);
                    hdp.transform.Find("Im_Hdp").GetComponent<Image>().sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("加载头像出现问题");
                }
                hdp.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>().text = hdpBind.Hdp.DisplayName;
                hdp.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>().text = hdpBind.Hdp.Theme;
                // Either branch registers OnHdpDescribeClick; ownership changes only Tx_Notice's
                // text and its green or red color.
                if (ifHave)//当前可以选择
                {
                    hdp.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp.transform.Find("Tx_Notice").GetComponent<Text>().color = Color.green;
                    hdp.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
                else
                {
                    hdp.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp.transform.Find("Tx_Notice").GetComponent<Text>().color = Color.red;
                    hdp.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
            }
        }
        // The extra row comes from a fixed Resources path instead of GetHeadRowPrefab, and binds
        // HdpCardActions instead of GridHdpEntry.
        if (miss > 0)
        {
            //生成地图对象
            GameObject prefab_Miss = Resources.Load<GameObject>("UI_Prefabs/CreateUIItem/Im_HdpRow");
            Transform hdp_Row_Miss = GameObject.Instantiate<GameObject>(prefab_Miss).transform;
            hdp_Row_Miss.SetParent(ListRoot, false);
            for (int i = 0; i < miss; i++)
            {
                HdpCardActions hdpBind = new HdpCardActions();
                hdpBind.Form = this;
                hdpBind.Model = hdpList[listCnt * 5 + i];
                Im_HdpRow hRow = hdp_Row_Miss.GetComponent<Im_HdpRow>();
                GameObject hObj = hRow.HdpObjects[i];

                //判断是否拥有HDP
                bool ifHave = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpBind.Model.ID);
                //获取HDP的资源路径
                string HdpImgPath = UiResourceKeys.FetchInstance().BuildUserHeadPath(hdpBind.Model.ID, ifHave);
                try
                {
                    Sprite HdpSprite = Resources.Load<Sprite>(HdpImgPath);
                    hObj.transform.Find("Im_Hdp").GetComponent<Image>().sprite = HdpSprite;
                }
                catch
                {
                    Debug.Log("加载头像出现问题");
                }
                hObj.transform.Find("Im_Nm/Tx_Nm").GetComponent<Text>().text = hdpBind.Model.DisplayName;
                hObj.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>().text = hdpBind.Model.Theme;
                if (ifHave)
                {
                    hObj.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hObj.transform.Find("Tx_Notice").GetComponent<Text>().color = Color.green;
                    hObj.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
                else
                {
                    hObj.transform.Find("Tx_Notice").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hObj.transform.Find("Tx_Notice").GetComponent<Text>().color = Color.red;
                    hObj.GetComponent<Button>().onClick.AddListener(hdpBind.OnHdpDescribeClick);
                }
            }

        }
    }

    /// <summary>
    /// Spares the first Image returned, as ClearExceptFirstChild does, then rebuilds five per row.
    /// BindBuildAndRefresh registers it for ChangeHdps.
    /// </summary>
    private void ClearAndBuildFiveGrid()
    {
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 1; i < imageList.Length; i++)
        {
            Destroy(imageList[i].gameObject);
        }
        BuildHdpGridFive();
    }

    /// <summary>
    /// Sets PanelMode.Normal, ChangeMode.Normal and Translucence, and takes the SetCheckResult
    /// child as the container.
    /// </summary>
    void InitCheckResultPanel()
    {
        GetFormConfig().PanelType = PanelMode.Normal;
        GetFormConfig().ShowMode = ChangeMode.Normal;
        ResolveFormConfig().LucencyType = TransparencyLevel.Translucence;
        ListRoot = transform.Find("SetCheckResult");

        Debug.Log("UI_Pop_CheckRoleSA" + this.GetType().ToString());
    }

    /// <summary>
    /// Destroys every Image under ListRoot, index 0 included, then builds through
    /// BuildHdpRowsDefault.
    /// </summary>
    private void ClearAllAndFinish()
    {
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < imageList.Length; i++)
        {
            Destroy(imageList[i].gameObject);
        }
        BuildHdpRowsDefault();
    }

    /// <summary>
    /// Runs the same steps as ClearAllAndFinish.
    /// </summary>
    private void ClearAllAndRebuild()
    {
        Image[] imageList = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < imageList.Length; i++)
        {
            Destroy(imageList[i].gameObject);
        }
        BuildHdpRowsDefault();
    }

    /// <summary>
    /// Unlike most Init methods here, this one sets TransparencyLevel.Lucency. The container is the
    /// E006 child.
    /// </summary>
    void InitE006Panel()
    {
        UIFormConfig.PanelType = PanelMode.Normal;
        ResolveFormConfig().ShowMode = ChangeMode.Normal;
        UIFormConfig.LucencyType = TransparencyLevel.Lucency;
        ListRoot = transform.Find("E006");

        Debug.Log("日" + this.GetType().ToString());
    }

    /// <summary>
    /// Registers ClearImageChildrenAndRebuild for later changes, but draws now with OnHdpsChangedA.
    /// </summary>
    private void BindClearThenReload()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearImageChildrenAndRebuild;
        OnHdpsChangedA();
    }

    /// <summary>
    /// Registers ClearAndBuildFiveGrid for later changes, while the immediate draw uses
    /// ClearExtraRows.
    /// </summary>
    private void BindBuildAndRefresh()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearAndBuildFiveGrid;
        ClearExtraRows();
    }

    /// <summary>
    /// Registers ClearRowImages for later changes and draws now through ClearHdpGridAll.
    /// </summary>
    private void BindAndShowPanel()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearRowImages;
        ClearHdpGridAll();
    }

    /// <summary>
    /// Sets PanelMode.Normal, ChangeMode.Normal and Lucency, and takes the Btn_Yes child as the
    /// container.
    /// </summary>
    void InitYesButtonPanel()
    {
        GetFormConfig().PanelType = PanelMode.Normal;
        QueryFormConfig().ShowMode = ChangeMode.Normal;
        GetFormConfig().LucencyType = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Btn_Yes");

        Debug.Log("Tx_Describe_02" + this.GetType().ToString());
    }

    /// <summary>
    /// Later ChangeHdps raises rebuild through ClearAllImageChildren; the first draw goes through
    /// ClearHdpGridAll.
    /// </summary>
    private void BindClearAndShow()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += ClearAllImageChildren;
        ClearHdpGridAll();
    }

    /// <summary>
    /// Sets PanelMode.Fixed, ChangeMode.Normal and Translucence. The container is a node three
    /// levels down, so Find returns null if any level is missing.
    /// </summary>
    void InitPageFiveDescribe()
    {
        GetFormConfig().PanelType = PanelMode.Fixed;
        GetFormConfig().ShowMode = ChangeMode.Normal;
        QueryFormConfig().LucencyType = TransparencyLevel.Translucence;
        ListRoot = transform.Find("Im_Page_02/Im_AchNum/Tx_Tt");

        Debug.Log("StoryPage5Describe" + this.GetType().ToString());
    }
}
