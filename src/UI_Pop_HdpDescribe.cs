/*
 * Shows a pop-up describing one Hdp model: its picture, name, theme, source, description,
 * ownership state and an option button. Awake finds the child controls and subscribes to this
 * form's message, whose payload becomes the model to draw. Start fills the localized titles and
 * hooks the Hdp-change and language-change events, so the view redraws when ownership or language
 * changes. Each redraw rebinds the option button, whose action depends on ownership and the
 * model's unlock way.
 */
using GameProtocol;
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_HdpDescribe : BaseUIForm
{
	private HdpModel hdpModel;

	private Image hdpImage;

	private Text nameText;

	private Text themeText;

	private Text stateText;

	private Text getFromText;

	private Text describeText;

	private Text optionText;

	private Text getFromTitleText;

	private Text describeTitleText;

	private void Awake()
	{
		UIFormConfig.PanelMode = PanelMode.PopUp;
		UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
		UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
		// Controls are found before messages are subscribed, because a message triggers
		// RefreshHdp, which writes to them.
		InitControls();
		RegisterButtons();
		RegisterMessages();
	}

	private void Start()
	{
		RefreshTitles();
		// RefreshHdp returns early until a message has supplied a model, so subscribing here
		// before any message arrives does nothing.
		ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(RefreshHdp);
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTitles);
	}

	private void OnDestroy()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTitles);
	}

	private void InitControls()
	{
		hdpImage = base.transform.Find("Btn_Hdp/Im_Hdp").GetComponent<Image>();
		nameText = base.transform.Find("Im_Title/Tx_Nm").GetComponent<Text>();
		themeText = base.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>();
		stateText = base.transform.Find("Im_State/Tx_State").GetComponent<Text>();
		getFromText = base.transform.Find("Im_GetFrom/Tx_GetFromCtt").GetComponent<Text>();
		describeText = base.transform.Find("Im_Describe/Tx_DescribeCtt").GetComponent<Text>();
		optionText = base.transform.Find("Btn_Option/Text").GetComponent<Text>();
		getFromTitleText = base.transform.Find("Im_GetFrom/Tx_GetFromTt").GetComponent<Text>();
		describeTitleText = base.transform.Find("Im_Describe/Tx_DescribeTt").GetComponent<Text>();
	}

	private void RegisterButtons()
	{
		RegisterButtonObjectEvent("Btn_Close", new EventTriggerListener.ClickHandler(OnCloseClicked));
	}

	private void RegisterMessages()
	{
		ReceiveMessage("UI_Pop_HdpDescribe", new MessageHub.MessageHandler(OnHdpMessage));
	}

	private void OnHdpMessage(LabeledValue message)
	{
		// The as-cast gives null for a payload of another type, and RefreshHdp then leaves the
		// view unchanged.
		hdpModel = message.Payload as HdpModel;
		RefreshHdp();
	}

	private void OnCloseClicked(GameObject clickedObject)
	{
		// The button clip path is the registry entry for BUTTONCLIP with "Audio/" in front, the
		// same path the option button uses.
		string clipPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipPath);
		CloseUIForm();
	}

	private void RefreshTitles()
	{
		// A colon is appended to each title, and this is rerun on every language change.
		getFromTitleText.text = ServiceLocator.AudioService.LanguageManager.GetFrom + ":";
		describeTitleText.text = ServiceLocator.AudioService.LanguageManager.Title + ":";
	}

	private void RefreshHdp()
	{
		if (hdpModel == null)
		{
			return;
		}
		// isOwned selects the sprite variant, the button and state texts and the state colour, and
		// the click delegate below captures it.
		bool isOwned = ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(hdpModel.ID);
		string resourcePath = UiResourceKeys.FetchInstance().BuildUserHeadPath(hdpModel.ID, isOwned);
		Sprite sprite = Resources.Load<Sprite>(resourcePath);
		hdpImage.sprite = sprite;
		nameText.text = hdpModel.DisplayName;
		themeText.text = hdpModel.Theme;
		getFromText.text = hdpModel.GetFrom;
		describeText.text = hdpModel.Describe;
		if (isOwned)
		{
			optionText.text = ServiceLocator.AudioService.LanguageManager.Use;
			stateText.text = ServiceLocator.AudioService.LanguageManager.HdpActivated;
			stateText.color = Color.green;
		}
		else
		{
			optionText.text = ServiceLocator.AudioService.LanguageManager.Get;
			stateText.text = ServiceLocator.AudioService.LanguageManager.HdpNotActivated;
			stateText.color = Color.red;
		}
		// The previous listener is removed before a new one is attached, because each delegate
		// holds the isOwned value and model from its own refresh.
		RemoveButtonObjectEvent("Btn_Option");
		RegisterButtonObjectEvent("Btn_Option", delegate(GameObject clickedObject)
		{
			string clipPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
			ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clipPath);
			if (isOwned)
			{
				// An owned model becomes the current one, and both this pop-up and the selection
				// form close.
				ServiceLocator.AudioService.HdpManager.CurrentHdp = hdpModel.ID;
				CloseUIForm();
				CloseUIForm("UI_Normal_SelectHdp");
			}
			else if (hdpModel.UnlockWay == "None")
			{
				OpenUIForm("UI_Pop_HdpPurchase");
				SendMessage("UI_Pop_HdpPurchase", string.Empty, hdpModel.ID);
			}
			else if (hdpModel.UnlockWay == "Star")
			{
				// The purchase form opens only if the star count reaches the cost; with 5 stars, a
				// cost of 5 passes and a cost of 6 shows the hint.
				if (ServiceLocator.AudioService.CurrencyManager.Star >= hdpModel.Star)
				{
					OpenUIForm("UI_Pop_HdpPurchase");
					SendMessage("UI_Pop_HdpPurchase", string.Empty, hdpModel.ID);
				}
				else
				{
					ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughStars);
				}
			}
			else
			{
				// Any unlock way other than "None" or "Star" only shows the OnlyGetByAch hint.
				ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.OnlyGetByAch);
			}
		});
	}
}
