/*
 * Sets up a pop-up panel with a random-role and a choose-role option for PVE. Awake makes the form
 * an impenetrable reverse-change pop-up, finds the two button labels, wires the close, choose and
 * random buttons, and fills the labels from the language manager. Start subscribes that refresh to
 * language changes and OnDestroy removes it. Each click plays the button sound first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_PVEPanel : SUIFW.BaseUIForm
{
	private Text randomRoleText;

	private Text chooseRoleText;

	/// <summary>
	/// Built once and shared by every instance, which works because OnRandomClick is static and
	/// uses no instance state.
	/// </summary>
	private static SUIFW.EventTriggerListener.ClickHandler randomClickHandler;

	private void RegisterButtons()
	{
		RegisterButtonEvent("Btn_Close", new SUIFW.EventTriggerListener.ClickHandler(OnCloseClick));
		RegisterButtonEvent("Btn_Choose", new SUIFW.EventTriggerListener.ClickHandler(OnChooseClick));
		string i = "Btn_Random";
		if (randomClickHandler == null)
		{
			randomClickHandler = new SUIFW.EventTriggerListener.ClickHandler(OnRandomClick);
		}
		RegisterButtonEvent(i, randomClickHandler);
	}

	private void RefreshTexts()
	{
		randomRoleText.text = ServiceLocator.AudioService.LanguageManager.RandomRole;
		chooseRoleText.text = ServiceLocator.AudioService.LanguageManager.ChooseRole;
	}

	private void InitTexts()
	{
		// Awake calls this before RefreshTexts, because RefreshTexts writes through these two
		// fields.
		randomRoleText = transform.Find("Im_IfChoose/Btn_Random/Text").GetComponent<Text>();
		chooseRoleText = transform.Find("Im_IfChoose/Btn_Choose/Text").GetComponent<Text>();
	}

	private void Awake()
	{
		UIFormConfig.FormType = PanelMode.PopUp;
		UIFormConfig.ShowMode = ChangeMode.ReverseChange;
		UIFormConfig.Transparency = TransparencyLevel.ImPenetrable;
		InitTexts();
		RegisterButtons();
		RefreshTexts();
	}

	private static void OnRandomClick(GameObject go)
	{
		string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
		// The random choice is stored in a static global before the battle scene loads.
		Static_FNGlobal.PVE_Choose = GameProtocol.Enum_Role.RoleType.Random;
		ServiceLocator.AudioService.SceneLoader.LoadScn("San_BattleSA");
	}

	private void OnChooseClick(GameObject go)
	{
		string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
		OpenForm("UI_Pop_ChooseRole");
	}

	private void Start()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);
	}

	private void OnDestroy()
	{
		// A new delegate still unsubscribes, since delegates for the same method on the same
		// instance compare equal.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
	}

	private void OnCloseClick(GameObject go)
	{
		string h = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(h);
		CloseCurrentForm();
	}
}
