/*
 * Builds and rebuilds a grid of clickable portrait cards under ListRoot. Awake or one of the
 * InitLayout methods sets the panel mode, exit animation and mask level, and picks the ListRoot
 * child that every builder and clear method then uses. Each builder reads a model list into
 * hdpList and splits it into full rows plus one partial row of a fixed width. It instantiates a
 * row prefab per row and fills each card with a sprite, name, theme and a status label; the
 * label's text and color and the card's click handler follow HdpManager ownership. Clear methods
 * destroy the Image-bearing objects under ListRoot and then call a builder, and the subscribe
 * methods register a handler on HdpManager.ChangeHdps before an initial clear or build.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class UI_Normal_SelectHdp : SUIFW.BaseUIForm
{
    /// <summary>
    /// Alternative setup to Awake with a translucent mask, a reverse exit animation and a different
    /// ListRoot child. Whichever setup runs last decides the container all builders parent rows to.
    /// If Find returns null, the clear methods later throw NullReferenceException on
    /// ListRoot.GetComponentsInChildren.
    /// </summary>
    private void InitLayoutDefault()
    {
        UIFormConfig.PanelMode = PanelMode.Normal;
        UIFormConfig.Animation_Exit = ChangeMode.ReverseChange;
        UIFormConfig.MaskCfg = TransparencyLevel.Translucence;
        ListRoot = transform.Find("D008");
        Debug.Log("Im_State/Tx_State" + GetType().ToString());
    }
    /// <summary>
    /// Setup with a normal exit animation and a lucent mask. Two of the three settings go through
    /// GetFormConfig() and FormConfig() rather than the UIFormConfig field used on the line before.
    /// </summary>
    private void InitLayoutAudio()
    {
        UIFormConfig.PanelMode = PanelMode.Normal;
        GetFormConfig().Animation_Exit = ChangeMode.Normal;
        FormConfig().MaskCfg = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Audio/");
        Debug.Log("Introduction_GameNum" + GetType().ToString());
    }
    /// <summary>
    /// Lays hdpList out three per row. The row prefab must carry Im_HdpRow with at least three
    /// HdpObjects, or the indexing below throws outside the try block. Example: with 10 models, row
    /// 2 slot 1 reads hdpList[2*3+1], which is index 7, and the partial row holds index 9 alone.
    /// </summary>
    private void BuildHdpGridByThrees()
    {
        // hdpList is a field, so this fetch replaces the list stored by any earlier builder.
        hdpList = HdpConfigCache.FetchInstance().GetModelList();
        // Integer division and remainder split the count. With 0 models both are 0 and nothing is
        // built. With 2 models num is 0, so only the partial row appears.
        int num = hdpList.Count / 3;
        int num2 = hdpList.Count % 3;
        for (int num3 = 0; num3 < num; num3++)
        {
            GameObject gameObject = Resources.Load<GameObject>(UiResourceKeys.ResolveInstance().CountTextName());
            Transform transform = Instantiate<GameObject>(gameObject).transform;
            // With worldPositionStays false, the row takes its local position, rotation and scale
            // relative to ListRoot instead of keeping its world placement.
            transform.SetParent(ListRoot, false);
            for (int num4 = 0; num4 < 3; num4++)
            {
                // A fresh entry per card holds this form and its own model. Its method is bound as
                // that button's listener, so each button acts on its own model.
                UI_Normal_SelectHdp.GridHdpEntry entry = new UI_Normal_SelectHdp.GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[num3 * 3 + num4];
                GameObject hdp = transform.GetComponent<Im_HdpRow>().HdpObjects[num4];
                // Ownership is read once per card and then drives the sprite key, the label text,
                // the label color and the chosen click handler, so all four agree.
                bool flag = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string path = UiResourceKeys.GetInstance().BuildSeerOrPriceKey(entry.Hdp.ID, flag);
                // Resources.Load returns null for a missing asset rather than throwing. The catch
                // mainly covers a missing child: Find returns null, GetComponent then throws
                // NullReferenceException, the failure is logged, and the card is still filled.
                try
                {
                    Sprite sprite = Resources.Load<Sprite>(path);
                    hdp.transform.Find("|").GetComponent<Image>().sprite = sprite;
                }
                catch
                {
                    Debug.Log("Btn_User(Clone)");
                }
                hdp.transform.Find("Tx_Version").GetComponent<Text>().text = entry.Hdp.DisplayName;
                hdp.transform.Find("Im_Hdp").GetComponent<Text>().text = entry.Hdp.Theme;
                // Owned cards get the activated text, a green label and one handler. Unowned cards
                // get the not-activated text, a red label and a different handler.
                if (flag)
                {
                    hdp.transform.Find("游戏结束").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp.transform.Find("Btn_User(Clone)").GetComponent<Text>().color = Color.green;
                    hdp.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnUserInfoBannerClick));
                }
                else
                {
                    hdp.transform.Find("Right/Tx_Target").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp.transform.Find("Pl/Btn_Vampire").GetComponent<Text>().color = Color.red;
                    hdp.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnActivatedLanguageClick));
                }
            }
        }
        // Runs only when the count is not a multiple of three. It loads a separate prefab and
        // fills just its first num2 slots, at most two here, and leaves any other HdpObjects as
        // the prefab has them.
        if (num2 > 0)
        {
            GameObject gameObject2 = Resources.Load<GameObject>("AudioBG");
            Transform transform2 = Instantiate<GameObject>(gameObject2).transform;
            transform2.SetParent(ListRoot, false);
            for (int i = 0; i < num2; i++)
            {
                // Partial-row cards use HdpCardActions rather than GridHdpEntry. Both branches
                // below bind OnHdpDescribeClick, so here ownership changes only the sprite, text
                // and color.
                UI_Normal_SelectHdp.HdpCardActions card = new UI_Normal_SelectHdp.HdpCardActions();
                card.Form = this;
                card.Model = hdpList[num * 3 + i];
                GameObject hdp2 = transform2.GetComponent<Im_HdpRow>().HdpObjects[i];
                bool flag2 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                // The sprite key comes from BuildUserHeadPath, not BuildSeerOrPriceKey as in the
                // full rows, so cards with the same ownership can load from differently built
                // keys.
                string path2 = UiResourceKeys.ResolveInstance().BuildUserHeadPath(card.Model.ID, flag2);
                try
                {
                    Sprite sprite2 = Resources.Load<Sprite>(path2);
                    hdp2.transform.Find("?tag=transform").GetComponent<Image>().sprite = sprite2;
                }
                catch
                {
                    Debug.Log("Audio/");
                }
                hdp2.transform.Find("WolfManNum").GetComponent<Text>().text = card.Model.DisplayName;
                hdp2.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>().text = card.Model.Theme;
                if (flag2)
                {
                    hdp2.transform.Find("UI/Btn/Btn_Hdp").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp2.transform.Find("Can't instantiate a prefab which has no UniqueID attached.").GetComponent<Text>().color = Color.green;
                    hdp2.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
                else
                {
                    hdp2.transform.Find("IdentifyRoleNum").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp2.transform.Find("Im_Ro_07/Im_Num/Tx_Num").GetComponent<Text>().color = Color.red;
                    hdp2.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
            }
        }
    }
    /// <summary>
    /// Destroys every GameObject under ListRoot that has an Image, then rebuilds through
    /// PopulateThreeColumnHdps. GetComponentsInChildren includes ListRoot itself when it has an
    /// Image and skips inactive objects. Destroy takes effect at the end of the frame, so the old
    /// rows still exist while the rebuild adds new ones.
    /// </summary>
    private void ClearHdpGrid()
    {
        Image[] componentsInChildren = ListRoot.GetComponentsInChildren<Image>();
        foreach (Image image in componentsInChildren)
        {
            Destroy(image.gameObject);
        }
        PopulateThreeColumnHdps();
    }
    /// <summary>
    /// Same scheme as the three-wide builder, with rowSize 7 and a differently keyed row prefab.
    /// With 15 models, row 1 slot 6 reads hdpList[1*7+6], which is index 13, and the partial row
    /// holds index 14. The inner loop bound and the index multiplier are the literal 7, so editing
    /// rowSize alone changes only the count split.
    /// </summary>
    private void BuildHdpGridBySevens()
    {
        int rowSize = 7;
        hdpList = HdpConfigCache.CurrentInstance().GetStoredModels();
        // The quotient gives the count of full rows and the remainder gives the size of the
        // trailing partial row.
        int num = hdpList.Count / rowSize;
        int num2 = hdpList.Count % rowSize;
        for (int num3 = 0; num3 < num; num3++)
        {
            GameObject gameObject = Resources.Load<GameObject>(UiResourceKeys.ObtainInstance().UiCameraTagName());
            Transform transform = Instantiate<GameObject>(gameObject).transform;
            transform.SetParent(ListRoot, false);
            for (int i = 0; i < 7; i++)
            {
                UI_Normal_SelectHdp.GridHdpEntry entry = new UI_Normal_SelectHdp.GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[num3 * 7 + i];
                // The full-row prefab needs seven HdpObjects for this index to stay in range.
                GameObject hdp3 = transform.GetComponent<Im_HdpRow>().HdpObjects[i];
                bool flag3 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string path3 = UiResourceKeys.GetInstance().BuildUserHeadPath(entry.Hdp.ID, flag3);
                try
                {
                    Sprite sprite3 = Resources.Load<Sprite>(path3);
                    hdp3.transform.Find("UI/Btn/Btn_User").GetComponent<Image>().sprite = sprite3;
                }
                catch
                {
                    Debug.Log("/");
                }
                hdp3.transform.Find("Star").GetComponent<Text>().text = entry.Hdp.DisplayName;
                hdp3.transform.Find("UI/Btn/Btn_User").GetComponent<Text>().text = entry.Hdp.Theme;
                if (flag3)
                {
                    hdp3.transform.Find("Im_Hdp").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp3.transform.Find("Text").GetComponent<Text>().color = Color.green;
                    // Owned and unowned full-row cards bind different GridHdpEntry handlers,
                    // OnHdpDescribeClick here and OnOptionClick below.
                    hdp3.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnHdpDescribeClick));
                }
                else
                {
                    hdp3.transform.Find("Monitor").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp3.transform.Find("选中了英文").GetComponent<Text>().color = Color.red;
                    hdp3.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnOptionClick));
                }
            }
        }
        // The partial row holds at most six cards for a width of seven, so its prefab needs that
        // many slots.
        if (num2 > 0)
        {
            GameObject gameObject2 = Resources.Load<GameObject>("Tx_Num");
            Transform transform2 = Instantiate<GameObject>(gameObject2).transform;
            // Unlike the full rows above, this row is parented with worldPositionStays true, so it
            // keeps its world placement and its local transform is recomputed under ListRoot.
            transform2.SetParent(ListRoot, true);
            for (int j = 0; j < num2; j++)
            {
                UI_Normal_SelectHdp.HdpCardActions card = new UI_Normal_SelectHdp.HdpCardActions();
                card.Form = this;
                card.Model = hdpList[num * 7 + j];
                GameObject hdp4 = transform2.GetComponent<Im_HdpRow>().HdpObjects[j];
                bool flag4 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                // The partial row builds its key with BuildIdentifyImagePath, and the full rows
                // use BuildUserHeadPath.
                string path4 = UiResourceKeys.FetchInstance().BuildIdentifyImagePath(card.Model.ID, flag4);
                try
                {
                    Sprite sprite4 = Resources.Load<Sprite>(path4);
                    hdp4.transform.Find("确认技能施放对象为").GetComponent<Image>().sprite = sprite4;
                }
                catch
                {
                    Debug.Log("Pl/Btn_Vampire");
                }
                hdp4.transform.Find("Civilian_Monitor_01").GetComponent<Text>().text = card.Model.DisplayName;
                hdp4.transform.Find("EarnCoinNum").GetComponent<Text>().text = card.Model.Theme;
                if (flag4)
                {
                    hdp4.transform.Find("StageBG").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp4.transform.Find(":").GetComponent<Text>().color = Color.green;
                    hdp4.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
                else
                {
                    hdp4.transform.Find("Pics/UI/Icon/Role/").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp4.transform.Find(": ").GetComponent<Text>().color = Color.red;
                    hdp4.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
            }
        }
    }
    /// <summary>
    /// Destroys every Image-bearing object under ListRoot except the first one found, then rebuilds
    /// two per row. The array is in depth-first order starting at ListRoot, so index 0 is
    /// ListRoot's own Image when it has one, otherwise the first Image beneath it. An empty or
    /// single-element array destroys nothing, and the build still runs.
    /// </summary>
    private void ClearHdpGridKeepFirst()
    {
        Image[] componentsInChildren = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 1; i < componentsInChildren.Length; i++)
        {
            Destroy(componentsInChildren[i].gameObject);
        }
        BuildHdpGridByTwos();
    }
    /// <summary>
    /// Two-wide layout. Here the full rows are parented with worldPositionStays true, while the
    /// three-, seven- and four-wide full rows use false. With 9 models, row 3 slot 1 reads
    /// hdpList[3*2+1], which is index 7, and the partial row reads index 8.
    /// </summary>
    private void BuildHdpGridByTwos()
    {
        hdpList = HdpConfigCache.OpenInstance().GetModels();
        // Both counts are taken against the row width of two, so the leftover row follows the
        // full rows. For 9 portraits, num is 4 and num2 is 1.
        int num = hdpList.Count / 2;
        int num2 = hdpList.Count % 2;
        for (int num3 = 0; num3 < num; num3++)
        {
            GameObject gameObject = Resources.Load<GameObject>(UiResourceKeys.LocateInstance().CountTextName());
            Transform transform = Instantiate<GameObject>(gameObject).transform;
            transform.SetParent(ListRoot, true);
            for (int num4 = 0; num4 < 2; num4++)
            {
                UI_Normal_SelectHdp.GridHdpEntry entry = new UI_Normal_SelectHdp.GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[num3 * 2 + num4];
                GameObject hdp5 = transform.GetComponent<Im_HdpRow>().HdpObjects[num4];
                // Ownership is read through IfHdpAlreadyHave for full rows and for the leftover row alike.
                bool flag5 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string path5 = UiResourceKeys.RetrieveInstance().BuildSeerOrPriceKey(entry.Hdp.ID, flag5);
                try
                {
                    Sprite sprite5 = Resources.Load<Sprite>(path5);
                    hdp5.transform.Find("Tx_Describe_02").GetComponent<Image>().sprite = sprite5;
                }
                catch
                {
                    Debug.Log("ChooseRoleNotice");
                }
                hdp5.transform.Find("加载头像出现问题").GetComponent<Text>().text = entry.Hdp.DisplayName;
                hdp5.transform.Find("EarnStarNum").GetComponent<Text>().text = entry.Hdp.Theme;
                if (flag5)
                {
                    hdp5.transform.Find("UI_Pop_LoadingPanel").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp5.transform.Find("Star").GetComponent<Text>().color = Color.green;
                    // Owned cards bind OnResourceMissingClick and unowned cards bind
                    // OnCloseAchievementClick. The partial row below binds OnHdpDescribeClick in
                    // both cases.
                    hdp5.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnResourceMissingClick));
                }
                else
                {
                    hdp5.transform.Find("C006").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp5.transform.Find("Target").GetComponent<Text>().color = Color.red;
                    hdp5.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnCloseAchievementClick));
                }
            }
        }
        // With a width of two, the partial row has exactly one card whenever it exists, so its
        // prefab needs only one HdpObjects slot.
        if (num2 > 0)
        {
            GameObject gameObject2 = Resources.Load<GameObject>("Btn_Random");
            Transform transform2 = Instantiate<GameObject>(gameObject2).transform;
            transform2.SetParent(ListRoot, true);
            for (int k = 0; k < num2; k++)
            {
                UI_Normal_SelectHdp.HdpCardActions card = new UI_Normal_SelectHdp.HdpCardActions();
                card.Form = this;
                card.Model = hdpList[num * 2 + k];
                GameObject hdp6 = transform2.GetComponent<Im_HdpRow>().HdpObjects[k];
                bool flag6 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                // The full rows key their sprites with BuildSeerOrPriceKey, and this row uses
                // BuildIdentifyImagePath.
                string path6 = UiResourceKeys.ObtainInstance().BuildIdentifyImagePath(card.Model.ID, flag6);
                try
                {
                    Sprite sprite6 = Resources.Load<Sprite>(path6);
                    hdp6.transform.Find("Im_Nm/Tx_Nm").GetComponent<Image>().sprite = sprite6;
                }
                catch
                {
                    Debug.Log("RandomRole");
                }
                hdp6.transform.Find("加载头像出现问题").GetComponent<Text>().text = card.Model.DisplayName;
                hdp6.transform.Find("A001").GetComponent<Text>().text = card.Model.Theme;
                if (flag6)
                {
                    hdp6.transform.Find("ChooseRole").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp6.transform.Find("Coins").GetComponent<Text>().color = Color.green;
                    hdp6.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
                else
                {
                    hdp6.transform.Find("LEVEL ").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp6.transform.Find("没有读到信息").GetComponent<Text>().color = Color.red;
                    hdp6.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
            }
        }
    }
    /// <summary>
    /// Only delegates to ClearAllAndFinish, exactly as RefreshHdpsOnEnable does.
    /// </summary>
    private void RefreshHdpsFromEvent()
    {
        ClearAllAndFinish();
    }
    private void RefreshHdpsOnEnable()
    {
        ClearAllAndFinish();
    }
    /// <summary>
    /// Registers OnHdpsChangedA on ChangeHdps, then calls ClearHdpRows for the initial state. Each
    /// call adds one more registration with +=, and the handler then runs once per registration on
    /// every change.
    /// </summary>
    private void SubscribeHdpChanges()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(OnHdpsChangedA);
        ClearHdpRows();
    }
    /// <summary>
    /// Index-loop form of ClearHdpGrid. It destroys every Image-bearing object found, index 0
    /// included, which is the difference from ClearHdpGridKeepFirst. It then repopulates through
    /// PopulateThreeColumnHdps.
    /// </summary>
    private void ClearHdpGridAll()
    {
        Image[] componentsInChildren = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            Destroy(componentsInChildren[i].gameObject);
        }
        PopulateThreeColumnHdps();
    }
    /// <summary>
    /// Unity calls Awake when the object loads and before Start, so this default setup fixes
    /// ListRoot before any builder or clear method reads it. It sets normal panel mode, a normal
    /// exit animation, a lucent mask and a nested container path.
    /// </summary>
    private void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.Normal;
        UIFormConfig.Animation_Exit = ChangeMode.Normal;
        UIFormConfig.MaskCfg = TransparencyLevel.Lucency;
        ListRoot = transform.Find("ImGoalBG/ImGoalPosition/Pa_Btns");
        Debug.Log("获取到类名为" + GetType().ToString());
    }
    /// <summary>
    /// Binds ClearImageChildrenAndRebuild to ChangeHdps, then runs ClearRowsAndRebuild once so the
    /// grid shows the current state before any change event arrives.
    /// </summary>
    private void SubscribeHdpChangesOnStart()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearImageChildrenAndRebuild);
        ClearRowsAndRebuild();
    }
    /// <summary>
    /// Binds ClearRowImages to ChangeHdps, then clears and rebuilds three wide through
    /// ClearHdpGridAll.
    /// </summary>
    private void ResetGridAndBindChanges()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearRowImages);
        ClearHdpGridAll();
    }
    /// <summary>
    /// Only delegates to ClearAllImageChildren.
    /// </summary>
    private void RefreshHdpLayout()
    {
        ClearAllImageChildren();
    }
    /// <summary>
    /// Setup that marks the panel Fixed rather than Normal. Two of its three settings go through
    /// CurrentFormConfig() and ActiveFormConfig() instead of the UIFormConfig field.
    /// </summary>
    private void InitLayoutWay()
    {
        CurrentFormConfig().PanelMode = PanelMode.Fixed;
        UIFormConfig.Animation_Exit = ChangeMode.Normal;
        ActiveFormConfig().MaskCfg = TransparencyLevel.Lucency;
        ListRoot = transform.Find("Way");
        Debug.Log("Tx_Num" + GetType().ToString());
    }
    /// <summary>
    /// Destroys every Image-bearing object under ListRoot, index 0 included, then builds through
    /// BuildHdpRowsD.
    /// </summary>
    private void ClearAndRebuildHdps()
    {
        Image[] componentsInChildren = ListRoot.GetComponentsInChildren<Image>();
        for (int i = 0; i < componentsInChildren.Length; i++)
        {
            Destroy(componentsInChildren[i].gameObject);
        }
        BuildHdpRowsD();
    }
    /// <summary>
    /// Only forwards to ClearHdpGrid, which clears and repopulates three wide.
    /// </summary>
    private void ClearHdpGridAlias()
    {
        ClearHdpGrid();
    }
    /// <summary>
    /// Four-wide layout with its own list source and row prefab key. With 10 models num is 2 and
    /// num2 is 2. Row 1 slot 3 reads hdpList[1*4+3], which is index 7, and the partial row puts
    /// indices 8 and 9 into HdpObjects 0 and 1.
    /// </summary>
    private void BuildHdpGridByFours()
    {
        hdpList = HdpConfigCache.ObtainInstance().GetThemeModels();
        // Four per row for full rows. For 9 portraits, num is 2. num2 is taken modulo four, which
        // leaves 1 here.
        int num = hdpList.Count / 4;
        int num2 = hdpList.Count % 4;
        for (int i = 0; i < num; i++)
        {
            GameObject gameObject = Resources.Load<GameObject>(UiResourceKeys.ObtainInstance().GetHeadRowPrefab());
            Transform transform = Instantiate<GameObject>(gameObject).transform;
            transform.SetParent(ListRoot, false);
            for (int num3 = 0; num3 < 4; num3++)
            {
                UI_Normal_SelectHdp.GridHdpEntry entry = new UI_Normal_SelectHdp.GridHdpEntry();
                entry.Form = this;
                entry.Hdp = hdpList[i * 4 + num3];
                GameObject hdp7 = transform.GetComponent<Im_HdpRow>().HdpObjects[num3];
                // Here the flag comes from IfHdpAlreadyHave, yet it still picks the green
                // activated text exactly as ownership does in the other builders.
                bool flag7 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(entry.Hdp.ID);
                string path7 = UiResourceKeys.ResolveInstance().BuildSeerOrPriceKey(entry.Hdp.ID, flag7);
                try
                {
                    Sprite sprite7 = Resources.Load<Sprite>(path7);
                    hdp7.transform.Find(":5").GetComponent<Image>().sprite = sprite7;
                }
                catch
                {
                    Debug.Log("Im_Ro");
                }
                hdp7.transform.Find("Btn_Refuse").GetComponent<Text>().text = entry.Hdp.DisplayName;
                hdp7.transform.Find("UI_Normal_SelectHdp").GetComponent<Text>().text = entry.Hdp.Theme;
                if (flag7)
                {
                    hdp7.transform.Find("Tx_Mutant").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp7.transform.Find("musicdata.txt").GetComponent<Text>().color = Color.green;
                    // Owned full-row cards bind OnReturnMenuClick and unowned ones bind
                    // OnHdpDescribeClick. In the partial row below, both cases bind
                    // OnHdpDescribeClick.
                    hdp7.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnReturnMenuClick));
                }
                else
                {
                    hdp7.transform.Find("Tx_Num").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp7.transform.Find("Pics/UI/Icon/User/Hd/").GetComponent<Text>().color = Color.red;
                    hdp7.GetComponent<Button>().onClick.AddListener(new UnityAction(entry.OnHdpDescribeClick));
                }
            }
        }
        // The partial row holds at most three cards here. Like the other partial rows after the
        // three-wide one, it is parented with worldPositionStays true.
        if (num2 > 0)
        {
            GameObject gameObject2 = Resources.Load<GameObject>("Tx_Cnnt");
            Transform transform2 = Instantiate<GameObject>(gameObject2).transform;
            transform2.SetParent(ListRoot, true);
            for (int j = 0; j < num2; j++)
            {
                UI_Normal_SelectHdp.HdpCardActions card = new UI_Normal_SelectHdp.HdpCardActions();
                card.Form = this;
                // The leftover offset uses the same multiplier of 4 as the full rows, so the leftover
                // indices follow the last full row in hdpList.
                card.Model = hdpList[num * 4 + j];
                GameObject hdp8 = transform2.GetComponent<Im_HdpRow>().HdpObjects[j];
                bool flag8 = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(card.Model.ID);
                string path8 = UiResourceKeys.ResolveInstance().BuildIdentifyImagePath(card.Model.ID, flag8);
                try
                {
                    Sprite sprite8 = Resources.Load<Sprite>(path8);
                    hdp8.transform.Find("Tx_Ctt").GetComponent<Image>().sprite = sprite8;
                }
                catch
                {
                    Debug.Log(": ");
                }
                hdp8.transform.Find("Tx_Num").GetComponent<Text>().text = card.Model.DisplayName;
                hdp8.transform.Find("Right/Tx_Result").GetComponent<Text>().text = card.Model.Theme;
                if (flag8)
                {
                    hdp8.transform.Find("玩家的位置序号为：").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
                    hdp8.transform.Find("UI_Pop_HdpPurchase").GetComponent<Text>().color = Color.green;
                    hdp8.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
                else
                {
                    hdp8.transform.Find("Pl_Role/Btn_Plr0").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
                    hdp8.transform.Find("E010").GetComponent<Text>().color = Color.red;
                    hdp8.GetComponent<Button>().onClick.AddListener(new UnityAction(card.OnHdpDescribeClick));
                }
            }
        }
    }
    /// <summary>
    /// Only delegates to ClearRowsThenLoad.
    /// </summary>
    private void RebuildHdpPanel()
    {
        ClearRowsThenLoad();
    }
    /// <summary>
    /// Destroys every Image-bearing object under ListRoot, then builds through BuildHdpGridFive.
    /// </summary>
    private void ClearHdpGridForEach()
    {
        Image[] componentsInChildren = ListRoot.GetComponentsInChildren<Image>();
        foreach (Image image in componentsInChildren)
        {
            Destroy(image.gameObject);
        }
        BuildHdpGridFive();
    }
    /// <summary>
    /// Binds ClearExceptFirstChild to ChangeHdps, then runs ClearHdpGridKeepFirst, which keeps the
    /// first Image found and rebuilds two per row. Repeated calls stack further registrations of
    /// the handler.
    /// </summary>
    private void SubscribeHdpChangesAndClear()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearExceptFirstChild);
        ClearHdpGridKeepFirst();
    }
}
