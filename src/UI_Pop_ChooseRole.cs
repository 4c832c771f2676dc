/*
 * Shows a pop-up where the player picks one of five roles for a PVE match, and each pick costs one
 * coin. Awake sets the display mode, then finds the child widgets, wires the click handlers, loads
 * the role icons and fills in the localized text, in that order, because each later step reads
 * fields that findOutUI stores. Start subscribes the text refresh to the language-change event,
 * and OnDestroy removes it. A role handler spends a coin, stores the role in the static PVE_Choose
 * and loads the battle scene. With fewer than one coin it only shows a hint.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_ChooseRole : BaseUIForm {
	/// <summary>
	/// 规则title文本
	/// </summary>
	Text Title_Rule;

	/// <summary>
	/// 角色描述文本
	/// </summary>
	Text Description_Rule;
	//关闭
	Button btn_Close;
	//狼人
	Button btn_Role;
	//预言家
	Button btn_Defen;
	//守卫
	Button btn_Wolf;
	//平民
	Button btn_grub;
	//吸血鬼
	Button btn_Vam;
	/// <summary>
	/// Starts at NONE and is set only by a role handler after the coin check passes. OnDisable puts
	/// it back to NONE.
	/// </summary>
	GameProtocol.Enum_Role.RoleType choose = GameProtocol.Enum_Role.RoleType.NONE;
	bool isstarted = true;

	void Start(){
		// Awake has already applied the current language once, so this subscription only covers
		// later changes. OnDestroy removes it so the event stops calling into a destroyed form.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(Btn_Update_ChangeLanguage);
	}

	/// <summary>
	/// 查找界面UI
	/// </summary>
	private void findOutUI(){
		// The paths are relative to this form's transform. If a child is renamed or missing, Find
		// returns null and GetComponent throws, which stops Awake before the later steps run.
		Title_Rule = transform.Find ("Im_Title/Tx_Title").GetComponent<Text>();
		Description_Rule = transform.Find ("Tx_Cnnt").GetComponent<Text> ();

		btn_Close  =transform.Find("Btn_Close").GetComponent<Button> ();
		// Each field holds the child named here: btn_Defen holds Btn_Seer, btn_Wolf holds
		// Btn_Guard, btn_Role holds Btn_WolfMan and btn_grub holds Btn_Civilian.
		btn_Defen = transform.Find ("Btn_Seer").GetComponent<Button> ();
		btn_Wolf = transform.Find ("Btn_Guard").GetComponent<Button> ();
		btn_Role = transform.Find ("Btn_WolfMan").GetComponent<Button> ();
		btn_grub = transform.Find ("Btn_Civilian").GetComponent<Button> ();
		btn_Vam = transform.Find ("Btn_Vampire").GetComponent<Button> ();
	}

	/// <summary>
	/// 按钮添加监听
	/// </summary>
	private void addButtonFunc(){
		// Clearing first leaves each button with one script-added handler, even if this method
		// runs more than once.
		btn_Close.onClick.RemoveAllListeners ();
		btn_Close.onClick.AddListener (Btn_Close);

		btn_Defen.onClick.RemoveAllListeners ();
		btn_Defen.onClick.AddListener (btn_Seer);

		btn_Wolf.onClick.RemoveAllListeners ();
		btn_Wolf.onClick.AddListener (btn_Guard);

		btn_Role.onClick.RemoveAllListeners ();
		btn_Role.onClick.AddListener (btn_WolfMan);

		btn_Vam.onClick.RemoveAllListeners ();
		btn_Vam.onClick.AddListener (btn_Vampire);

		btn_grub.onClick.RemoveAllListeners ();
		btn_grub.onClick.AddListener (btn_CivilianMan);
	}
	
	/// <summary>
	/// 查找五类角色的卡牌图片;
	/// </summary>
	private void showRoleIcons(){
        // Each button needs a child named Image, whose sprite is replaced with the icon of the
        // role that button buys.
        Sprite Role_Seer = UiResourceKeys.FetchInstance().LoadRoleIconSprite (GameProtocol.Enum_Role.RoleType.WEREWOLF_SEER);
		btn_Defen.transform.Find ("Image").GetComponent<Image>().sprite = Role_Seer;

        Sprite Role_Guard = UiResourceKeys.FetchInstance().LoadRoleIconSprite (GameProtocol.Enum_Role.RoleType.WEREWOLF_GUARD);
		btn_Wolf.transform.Find ("Image").GetComponent<Image>().sprite = Role_Guard;

        Sprite Role_Wolf = UiResourceKeys.FetchInstance().LoadRoleIconSprite (GameProtocol.Enum_Role.RoleType.WEREWOLF_WOLFMAN);
		btn_Role.transform.Find ("Image").GetComponent<Image>().sprite = Role_Wolf;

        Sprite Role_Vampire = UiResourceKeys.FetchInstance().LoadRoleIconSprite (GameProtocol.Enum_Role.RoleType.WEREWOLF_VAMPIRE);
		btn_Vam.transform.Find ("Image").GetComponent<Image>().sprite = Role_Vampire;

        Sprite Role_Civilian = UiResourceKeys.FetchInstance().LoadRoleIconSprite (GameProtocol.Enum_Role.RoleType.WEREWOLF_CIVILIAN);
		btn_grub.transform.Find ("Image").GetComponent<Image>().sprite = Role_Civilian;

	}

	private void Btn_Update_ChangeLanguage(){
		// The texts are read from the language manager's current properties on every call, so
		// running this again after a language change rewrites every label.
		Title_Rule.text = ServiceLocator.AudioService.LanguageManager.ChooseRole;//"身份选择";
		Description_Rule.text = ServiceLocator.AudioService.LanguageManager.ChooseRoleNotice;//"点击下方身份，不同的身份在游戏中会有不同的技能";

		// A button's label is its child named Text.
		Text BtnDefen = btn_Defen.transform.Find ("Text").GetComponent<Text> ();
		BtnDefen.text = ServiceLocator.AudioService.LanguageManager.Seer; //"预言家";

		Text BtnWolf = btn_Wolf.transform.Find ("Text").GetComponent<Text> ();
		BtnWolf.text = ServiceLocator.AudioService.LanguageManager.Guard;//"守卫";

		Text BtnRole = btn_Role.transform.Find ("Text").GetComponent<Text> ();
		BtnRole.text = ServiceLocator.AudioService.LanguageManager.WolfMan;//"狼人";

		Text BtnVam = btn_Vam.transform.Find ("Text").GetComponent<Text> ();
		BtnVam.text = ServiceLocator.AudioService.LanguageManager.Vampire;//"吸血鬼";

		Text BtnGrub = btn_grub.transform.Find ("Text").GetComponent<Text> ();
		BtnGrub.text = ServiceLocator.AudioService.LanguageManager.Civilian;//"平民";
	}


    void Awake()
    {
        //DisplaySetting
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
        UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
        // findOutUI must run first, because the next three calls read the button and text fields
        // it fills.
        findOutUI();
        addButtonFunc();
        showRoleIcons();
        Btn_Update_ChangeLanguage();
    }

	//播放按钮点击声音
	private void Btn_ClickAudio(){
		// The clip name is looked up by the BUTTONCLIP key and prefixed with the Audio/ folder,
		// and the path is logged before the clip plays.
		string clipPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		Debug.Log (clipPath);
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect (clipPath);
	}

	//关闭
	private void Btn_Close(){
		Btn_ClickAudio ();
		// The click sound starts before the form closes.
		CloseUIForm ();
	}

	//预言家
	private void btn_Seer(){
		Btn_ClickAudio ();
		// With Coin at 1, the charge brings it to 0 and the role is taken. With Coin at 0, the
		// hint opens and the method returns before choose, PVE_Choose or the scene change.
		if (ServiceLocator.AudioService.CurrencyManager.Coin >= 1)
			ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);    //减金币数量
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
			return;
		}
		choose = GameProtocol.Enum_Role.RoleType.WEREWOLF_SEER;
		// The role reaches the battle scene through the static PVE_Choose, because this form's own
		// choose is reset in OnDisable.
		Static_FNGlobal.PVE_Choose = choose;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}
	//守卫
	private void btn_Guard(){

		// Same flow as btn_Seer, but for the guard role.
		Btn_ClickAudio ();
		if (ServiceLocator.AudioService.CurrencyManager.Coin >= 1)
			ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);    //减金币数量
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
			return;
		}
		choose = GameProtocol.Enum_Role.RoleType.WEREWOLF_GUARD;
		Static_FNGlobal.PVE_Choose = choose;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}
	//狼人
	private void btn_WolfMan(){
		// Same flow as btn_Seer, but for the wolfman role.
		Btn_ClickAudio ();
		if (ServiceLocator.AudioService.CurrencyManager.Coin >= 1)
			ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);    //减金币数量
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
			return;
		}
		choose = GameProtocol.Enum_Role.RoleType.WEREWOLF_WOLFMAN;
		Static_FNGlobal.PVE_Choose = choose;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}
	//平民
	private void btn_CivilianMan(){
		// Same flow as btn_Seer, but for the civilian role.
		Btn_ClickAudio ();
		if (ServiceLocator.AudioService.CurrencyManager.Coin >= 1)
			ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);    //减金币数量
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
			return;
		}
		choose = GameProtocol.Enum_Role.RoleType.WEREWOLF_CIVILIAN;
		Static_FNGlobal.PVE_Choose = choose;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}
	//吸血鬼
	private void btn_Vampire(){
		// Same flow as btn_Seer, but for the vampire role.
		Btn_ClickAudio ();
		if (ServiceLocator.AudioService.CurrencyManager.Coin >= 1)
			ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);    //减金币数量
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
			return;
		}
		choose = GameProtocol.Enum_Role.RoleType.WEREWOLF_VAMPIRE;
		Static_FNGlobal.PVE_Choose = choose;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}

	void OnDisable(){
		// Clears the local pick whenever the form is hidden, so a reopened form starts at NONE.
		// PVE_Choose keeps the last paid role.
		choose = GameProtocol.Enum_Role.RoleType.NONE;
	}

	void OnDestroy(){
		// A new delegate instance still removes the one added in Start, because delegate equality
		// compares the target object and the method.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(Btn_Update_ChangeLanguage);
	}
}
