/*
 * Builds a grid of model cards under ListRoot from a list fetched from HdpConfigCache, with three,
 * four, five or eight cards per row (the method named six-column fills eight). Each populator
 * stores the list in the shared hdpList field. It makes Count / width full rows and one extra row
 * for the Count % width leftovers, and for each filled slot pairs the model with a GridHdpEntry or
 * HdpCardActions holder whose handler is wired to that slot's button. Ownership from HdpManager
 * decides the icon key, the status text and its color, and the handler. ListRoot must be assigned,
 * as the Configure methods do, before any populator runs. The subscribe methods hook handlers to
 * HdpManager's ChangeHdps event.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class UI_Normal_SelectHdp : SUIFW.BaseUIForm
{
    /// <summary>
    /// Sets the form to a fixed panel with reverse-change mode and Lucency transparency, then
    /// points ListRoot at the child named "Failed", which the populators use as the parent of their
    /// row prefabs.
    /// </summary>
    private void ConfigureFailedLayout()
    {
        CurrentUIType.UIPanelMode = PanelMode.Fixed;
        CurrentUIType.UIChangeMode = ChangeMode.ReverseChange;
        GetUIType().UITransparency = TransparencyLevel.Lucency;
        // If no child matches this name, Find returns null, ListRoot is null, and the populators'
        // SetParent calls then leave their rows at the scene root.
        ListRoot = transform.Find("Failed");
        Debug.Log("Tx_Notice" + this.GetType().ToString());
    }

	/// <summary>
	/// With 12 models this builds two full rows from one prefab, then a third row from the "Text"
	/// prefab holding two cards. With 3 models no full row is built and only the leftover row
	/// appears. With 0 models nothing is instantiated.
	/// </summary>
	void PopulateFiveColumnHdps()
	{
		// Overwrites the shared hdpList field, so later code reading hdpList sees the list this
		// layout was built from.
		hdpList = HdpConfigCache.SingletonInstance().GetThemeModels();

		int hangNum = hdpList.Count / 5;
		// The leftover count is taken modulo the five-card row width, so with 12
		// models fNum is 2 and the final row reads indices from hangNum * 5 = 10 onward.
		int fNum = hdpList.Count % 5;

        // The row count divides by the five cards each row holds, and rows start at 0, so with
        // 12 models hangNum is 2 and rows 0 and 1 are built, reading up to index 9.
        for (int hang = 0; hang < hangNum; hang++)
		{
			// The row prefab is loaded and instantiated once per full row, so each row has its own
			// Im_HdpRow and fresh buttons, and listeners added below never pile up on a reused
			// button.
			GameObject UI_Pop_SendMail = Resources.Load<GameObject>(UiResourceKeys.ObtainInstance().BiteTextName());
			Transform Ui_Seer_Server_Prefab = GameObject.Instantiate(UI_Pop_SendMail).transform;
			// Passing true keeps the prefab's world position, so its local position under ListRoot
			// is recomputed; the leftover row below passes false and keeps the prefab's own local
			// values instead.
			Ui_Seer_Server_Prefab.SetParent(ListRoot, true);

			for (int lie = 0; lie < 5; lie++)
			{
				// A new holder per slot captures this card's model and the form, so each button's
				// listener acts on its own model rather than on a shared loop variable.
				GridHdpEntry con = new GridHdpEntry();
				con.Form = this;
				// Each row fills five slots starting at hang * 5, so with 12 models and hang = 1
				// the slots read indices 5 to 9, and consecutive rows do not overlap.
				con.Hdp = hdpList[hang * 5 + lie];
                
                // Slot lie indexes HdpObjects directly, so the row prefab needs at least five
                // entries there or this throws an IndexOutOfRangeException.
                Im_HdpRow rss = Ui_Seer_Server_Prefab.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				// Ownership is checked per model ID and drives everything below: which icon key is
				// built, the status text and color, and which click handler is attached.
				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Hdp.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.LocateInstance().BuildRightButtonKey(con.Hdp.ID, isgot);
				///机甲图标
				try
				{
					// Resources.Load returns null rather than throwing for a missing path, so the
					// catch mainly covers the Find and GetComponent chain; a missing child or
					// Image is logged and the card keeps its prefab sprite.
					Sprite spLocalBtnHdpIcon = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("Pl_Plr/Btn_Plr03").GetComponent<UnityEngine.UI.Image>().sprite = spLocalBtnHdpIcon;
				}
				catch {
					// Logging replaces the exception, so filling continues with the same card's
					// name and theme, which are not inside a try and would end the method if their
					// child were missing.
					Debug.Log("San_BattleSA");
				}
                ///机甲名字
                btnHdp.transform.Find("Tx_Title").GetComponent<Text>().text = con.Hdp.DisplayName;
				//Describe
				btnHdp.transform.Find("?tag=createdObjectCount").GetComponent<Text>().text = con.Hdp.Theme;
				// Owned models get the activated label in green and the others the not-activated
				// label in red, both labels read from LanguageManager.
				if (isgot)
				{
					btnHdp.transform.Find("Pl_Role/Btn_Plr0").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("Tx_Cnnt").GetComponent<Text>().color = Color.green;
					// In every layout, full-row cards get one handler when owned and another when
					// not, whereas leftover-row cards attach OnHdpDescribeClick either way.
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnCreateUserClick);
                }
				else
				{
					btnHdp.transform.Find("UI/Btn/Btn_User").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Btn_Y/Text").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnSeerButtonClick);
				}

			}
		}

		// Any non-zero remainder, including a single model, gets a final row.
		if (fNum > 0)
		{
			// The leftover row uses a separately loaded prefab with only fNum of its slots filled;
			// slots beyond fNum keep whatever the prefab shows and get no listener.
			GameObject UI_Pop_SendMailG = Resources.Load<GameObject>("Text");
			Transform Ui_Seer_Server_PrefabG = GameObject.Instantiate(UI_Pop_SendMailG).transform;
			// With false the prefab's local position, rotation and scale are kept relative to
			// ListRoot.
			Ui_Seer_Server_PrefabG.SetParent(ListRoot, false);
			for (int lie = 0; lie < fNum; lie++)
			{
				// Leftover cards use HdpCardActions with a Model field instead of GridHdpEntry
				// with Hdp.
				HdpCardActions con = new HdpCardActions();
				con.Form = this;
				// The final row starts at hangNum * 5, matching the hang * 5 stride of
				// the full rows above.
				con.Model = hdpList[hangNum * 5 + lie];
                
                Im_HdpRow rss = Ui_Seer_Server_PrefabG.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Model.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.ObtainInstance().BuildIdentifyImagePath(con.Model.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalBtnHdpIcon = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("Identify").GetComponent<UnityEngine.UI.Image>().sprite = spLocalBtnHdpIcon;
				}
				catch {
					Debug.Log("Audio/");
				}
				//RobotName
				btnHdp.transform.Find("年").GetComponent<Text>().text = con.Model.DisplayName;
				//Describe
				btnHdp.transform.Find("StoryPage6PerfectReward").GetComponent<Text>().text = con.Model.Theme;
				if (isgot)
				{
					btnHdp.transform.Find("Btn_Close").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("Leave").GetComponent<Text>().color = Color.green;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);

				}
				else
				{
					btnHdp.transform.Find("Audio/").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Btn_WolfMan").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);
				}
			}
		}

	}
	/// <summary>
	/// With 10 models this builds two full rows and a leftover row of two; with 4 models it builds
	/// one full row and no leftover row, because 4 % 4 is 0.
	/// </summary>
	void PopulateFourColumnHdps()
	{

		// Reads through InstanceOrCreate().GetCachedModels(), a different accessor pair from the
		// other layouts, and stores the result in hdpList.
		hdpList = HdpConfigCache.InstanceOrCreate().GetCachedModels();
		int row = hdpList.Count / 4;
		// Both the remainder and the row count use 4, so with 10 models row is 2, rowNum is
		// 2, and the last row reads from row * 4 = 8.
		int rowNum = hdpList.Count % 4;
		for (int i = 0; i < row; i++)
		{
			GameObject UI_Pop_BuyMoney = Resources.Load<GameObject>(UiResourceKeys.RetrieveInstance().ErrorCodeA011());
            Transform Ui_Seer_ServerPrefabM2 = GameObject.Instantiate(UI_Pop_BuyMoney).transform;
			// Both rows in this method are parented with true, so every row here keeps the
			// prefab's world position.
			Ui_Seer_ServerPrefabM2.SetParent(ListRoot, true);
			for (int j = 0; j < 4; j++)
			{
				GridHdpEntry con = new GridHdpEntry();
				con.Form = this;
				// Slots start at j = 0, so every slot of each row prefab is filled and wired;
				// with i = 1 the cards read indices 4 to 7.
				con.Hdp = hdpList[i * 4 + j];
                
                Im_HdpRow rss = Ui_Seer_ServerPrefabM2.GetComponent<Im_HdpRow>();
				GameObject btnHdpG = rss.HdpObjects[j];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Hdp.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.ObtainInstance().BuildUserHeadPath(con.Hdp.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalHdpIcon_DLD = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdpG.transform.Find("/Text").GetComponent<UnityEngine.UI.Image>().sprite = spLocalHdpIcon_DLD;
				}
				catch {
					Debug.Log("Json/HdpJSONConfig_FCN");
				}
                ///机甲名字
                btnHdpG.transform.Find("/Text").GetComponent<Text>().text = con.Hdp.DisplayName;

				btnHdpG.transform.Find("AudioBG").GetComponent<Text>().text = con.Hdp.Theme;
				if (isgot)
				{
					btnHdpG.transform.Find("要找的按钮名称是").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdpG.transform.Find("Warning ").GetComponent<Text>().color = Color.green;
					btnHdpG.GetComponent<Button>().onClick.AddListener(con.OnUserInfoBannerClick);

				}
				else
				{
					btnHdpG.transform.Find("StartBehavior").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdpG.transform.Find("TotalWinNum").GetComponent<Text>().color = Color.red;
					btnHdpG.GetComponent<Button>().onClick.AddListener(con.OnSceneCountClick);
				}

			}
		}

		// As in the other layouts, a remainder of 1 still produces a final row
		// here.
		if (rowNum > 0)
		{

			// The leftover row prefab is loaded by a fixed resource name, while the full rows take
			// their key from UiResourceKeys.
			GameObject HdpBuyDia = Resources.Load<GameObject>("VampireNum");
			Transform Ui_Seer_ServerPre = GameObject.Instantiate(HdpBuyDia).transform;
			Ui_Seer_ServerPre.SetParent(ListRoot, true);

			for (int lie = 0; lie < rowNum; lie++)
			{
				HdpCardActions con = new HdpCardActions();
				con.Form = this;
				con.Model = hdpList[row * 4 + lie];
                
                Im_HdpRow rss = Ui_Seer_ServerPre.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Model.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.ObtainInstance().BuildRightButtonKey(con.Model.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalHdpIcon_DLD = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("Text").GetComponent<UnityEngine.UI.Image>().sprite = spLocalHdpIcon_DLD;
				}
				catch {
					Debug.Log("UI_Prefabs/CreateUIItem/Btn_User");
				}
                ///机甲名字
                btnHdp.transform.Find("Im_Describe/Text").GetComponent<Text>().text = con.Model.DisplayName;

				btnHdp.transform.Find("Im_IfCheck").GetComponent<Text>().text = con.Model.Theme;
				if (isgot)
				{
					btnHdp.transform.Find("Im_Hdp").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("A010").GetComponent<Text>().color = Color.green;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);

				}
				else
				{
					btnHdp.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Seer_Describe_03").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);
				}

			}
		}

	}
    /// <summary>
    /// 机甲列表
    /// </summary>
	void PopulateThreeColumnHdps()
	{
		// Reads GetConfigs() into hdpList; with 7 models hangNum is 2 and fNum is 1.
		hdpList = HdpConfigCache.SingletonInstance().GetConfigs();

		int hangNum = hdpList.Count / 3;
		int fNum = hdpList.Count % 3;

		// Full rows here are only instantiated and parented, with no slot filled or wired. With 7
		// models two bare row prefabs appear and only index 6 gets a card, in the leftover row.
		for (int hang = 0; hang < hangNum; hang++)
		{
			GameObject UI_Pop_UpMon = Resources.Load<GameObject>(UiResourceKeys.LocateInstance().UiCameraTagName());
			Transform Ui_Seer_Server_Prefab = GameObject.Instantiate(UI_Pop_UpMon).transform;
			Ui_Seer_Server_Prefab.SetParent(ListRoot, false);
		}

		if (fNum > 0)
		{
			GameObject UI_Pop_GetAchShowG = Resources.Load<GameObject>("UI_Pop_GetAchShow");
			Transform Ui_Seer_Server_PrefabG = GameObject.Instantiate(UI_Pop_GetAchShowG).transform;
			Ui_Seer_Server_PrefabG.SetParent(ListRoot, false);
			// The leftover loop starts at 0 and fNum is Count % 3, so each leftover model gets
			// a card.
			for (int lie = 0; lie < fNum; lie++)
			{
				HdpCardActions con = new HdpCardActions();
				con.Form = this;
				// The leftover index starts at hangNum * 3, so with 7 models the single card reads
				// index 6.
				con.Model = hdpList[hangNum * 3 + lie];
                
                Im_HdpRow rss = Ui_Seer_Server_PrefabG.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Model.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.LocateInstance().BuildIdentifyImagePath(con.Model.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalHdpIcon_DLD = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("B007").GetComponent<UnityEngine.UI.Image>().sprite = spLocalHdpIcon_DLD;
				}
				catch {
					Debug.Log("TotalNum");
				}
				//RobotName
				btnHdp.transform.Find("Im_Page_02/Im_EarnStarNum/Tx_Tt").GetComponent<Text>().text = con.Model.DisplayName;
				//Describe
				btnHdp.transform.Find("Stars").GetComponent<Text>().text = con.Model.Theme;
				if (isgot)
				{
					btnHdp.transform.Find("Btn_User(Clone)").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("游戏结束").GetComponent<Text>().color = Color.green;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);

				}
				else
				{
					btnHdp.transform.Find("UIMdr_SdPsnDsr").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Audio/").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);
				}
			}
		}

	}
    
    /// <summary>
    /// Adds ClearRowsThenRefresh to ChangeHdps and then calls it once, so it runs now and again on
    /// each change; every call to this method adds another subscription, so two calls make each
    /// change run the handler twice.
    /// </summary>
    void SubscribeHdpChanges2()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearRowsThenRefresh);
        ClearRowsThenRefresh();
    }
    /// <summary>
    /// Destroys the game object of every Image found under ListRoot, then rebuilds through
    /// BuildHdpRowsSecondary.
    /// </summary>
    void ClearHdpRows2()
    {
        // GetComponentsInChildren also returns an Image on ListRoot itself and, with its default
        // argument, skips inactive objects, so inactive children are left in place.
        UnityEngine.UI.Image[] Hdp_Bing = ListRoot.GetComponentsInChildren<UnityEngine.UI.Image>();
        for (int i = 0; i < Hdp_Bing.Length; i++)
        {
            // Destroy is deferred to the end of the frame, so the old objects still sit under
            // ListRoot while BuildHdpRowsSecondary runs and are removed afterwards.
            Destroy(Hdp_Bing[i].gameObject);
        }
        BuildHdpRowsSecondary();
    }

	/// <summary>
	/// Eight cards per row despite the method name. With 10 models it builds one full row of eight
	/// and a leftover row of two, reading indices 8 and 9.
	/// </summary>
	void PopulateSixColumnHdps()
	{
		// Reads CachedInstance().GetModelRecords() into hdpList.
		hdpList = HdpConfigCache.CachedInstance().GetModelRecords();

		// Dividing by the eight cards each row holds makes hangNum the full row count, so with
		// 10 models hangNum is 1.
		int hangNum = hdpList.Count / 8;
		// The leftover row starts at hangNum * 8, just after the last full row.
		int fNum = hdpList.Count % 8;

		for (int hang = 0; hang < hangNum; hang++)
		{
			GameObject UI_Pop_Row = Resources.Load<GameObject>(UiResourceKeys.ResolveInstance().CountTextName());
			Transform Ui_Seer_Server_Prefab = GameObject.Instantiate(UI_Pop_Row).transform;
			Ui_Seer_Server_Prefab.SetParent(ListRoot, true);

			for (int lie = 0; lie < 8; lie++)
			{
				GridHdpEntry con = new GridHdpEntry();
				con.Form = this;
				con.Hdp = hdpList[hang * 8 + lie];

				Im_HdpRow rss = Ui_Seer_Server_Prefab.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Hdp.ID);
				// Full-row icon keys here come from BuildSeerOrPriceKey, while the leftover row
				// uses BuildRightButtonKey, so the key builder differs by layout and by row kind.
				string hdpIconLocalPath_DLD = UiResourceKeys.AcquireInstance().BuildSeerOrPriceKey(con.Hdp.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalHdpIcon_DLD = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("?tag=prefabCount").GetComponent<UnityEngine.UI.Image>().sprite = spLocalHdpIcon_DLD;
				}
				catch {
					Debug.Log("NickNm");
				}
				///机甲名字
				btnHdp.transform.Find("Im_Night/Tx_Describe_01").GetComponent<Text>().text = con.Hdp.DisplayName;
				//Describe
				btnHdp.transform.Find(":").GetComponent<Text>().text = con.Hdp.Theme;
				if (isgot)
				{
					btnHdp.transform.Find("Tx_WinCnt").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("DeadNum").GetComponent<Text>().color = Color.green;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnResourceMissingClick);
				}
				else
				{
					btnHdp.transform.Find("WolfManNum").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Im_Hdp").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnResultPeaceClick);
				}
			}
		}

		if (fNum > 0)
		{
			GameObject UI_Pop_HdpPurchase = Resources.Load<GameObject>("UI_Pop_HdpPurchase");
			Transform Ui_Seer_Server_PrefabG = GameObject.Instantiate(UI_Pop_HdpPurchase).transform;
			// As in the other leftover rows, false keeps the prefab's local values under ListRoot.
			Ui_Seer_Server_PrefabG.SetParent(ListRoot, false);
			for (int lie = 0; lie < fNum; lie++)
			{
				HdpCardActions con = new HdpCardActions();
				con.Form = this;
				con.Model = hdpList[hangNum * 8 + lie];

				Im_HdpRow rss = Ui_Seer_Server_PrefabG.GetComponent<Im_HdpRow>();
				GameObject btnHdp = rss.HdpObjects[lie];

				bool isgot = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(con.Model.ID);
				string hdpIconLocalPath_DLD = UiResourceKeys.GetInstance().BuildRightButtonKey(con.Model.ID, isgot);
				///机甲图标
				try
				{
					Sprite spLocalHdpIcon_DLD = Resources.Load<Sprite>(hdpIconLocalPath_DLD);
					btnHdp.transform.Find("Btn_User(Clone)").GetComponent<UnityEngine.UI.Image>().sprite = spLocalHdpIcon_DLD;
				}
				catch {
					Debug.Log("C001");
				}
				//RobotName
				btnHdp.transform.Find("SWinNum").GetComponent<Text>().text = con.Model.DisplayName;
				//Describe
				btnHdp.transform.Find("Tx_Cnnt").GetComponent<Text>().text = con.Model.Theme;
				if (isgot)
				{
					btnHdp.transform.Find("Im_IfChoose/Btn_Choose/Text").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
					btnHdp.transform.Find("A006").GetComponent<Text>().color = Color.green;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);
				}
				else
				{
					btnHdp.transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>().text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
					btnHdp.transform.Find("Btn_User(Clone)").GetComponent<Text>().color = Color.red;
					btnHdp.GetComponent<Button>().onClick.AddListener(con.OnHdpDescribeClick);
				}
			}
		}
	}

    /// <summary>
    /// Sets a fixed panel in normal change mode with Translucence transparency and points ListRoot
    /// at "Tx_Ctt"; whichever Configure method ran last decides where the populators parent their
    /// rows.
    /// </summary>
    private void ConfigureContentLayout()
    {
        GetUIType().UIPanelMode = PanelMode.Fixed;
        FetchUIType().UIChangeMode = ChangeMode.Normal;
        FetchUIType().UITransparency = TransparencyLevel.Translucence;
        ListRoot = transform.Find("Tx_Ctt");
        Debug.Log("Btn_User(Clone)" + this.GetType().ToString());
    }

    /// <summary>
    /// Subscribes ClearAllAndFinish to ChangeHdps but runs ClearHdpGridForEach right away, so the
    /// immediate work and the per-change work go through different methods; each call adds another
    /// subscription.
    /// </summary>
    void ResubscribeHdpChanges()
    {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(ClearAllAndFinish);
        ClearHdpGridForEach();
    }
}
