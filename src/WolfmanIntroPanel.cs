/*
 * Fills a panel's child text labels with strings from the language manager and sets its image to a
 * role icon sprite. Awake finds the children by path, writes the texts, then sets the icon. Start
 * subscribes to language changes so the texts are rewritten, and OnDestroy removes that
 * subscription.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;

public class WolfmanIntroPanel : MonoBehaviour
{
	private Image wolfmanImage;

	private Text FirstLabel;

	private Text describeText01;

	private Text describeText02;

	private Text describeText03;

	private Text killText01;

	private Text killText02;

	private Text idleText;

	private void Awake()
	{
		// Must run first, because RefreshTexts and ShowWolfmanIcon read the fields it assigns.
		FindComponents();
		RefreshTexts();
		ShowWolfmanIcon();
	}

	private void Start()
	{
		// Subscribing re-runs RefreshTexts on each language change; OnDestroy unsubscribes.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshTexts;
	}

	private void OnDestroy()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshTexts;
	}

	private void FindComponents()
	{
		wolfmanImage = base.transform.Find("Im_Wolfman").GetComponent<Image>();
		FirstLabel = base.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
		// The describe texts are looked up beneath the image found above, not the panel root, so
		// that assignment must come first.
		describeText01 = wolfmanImage.transform.Find("Tx_Describe_01").GetComponent<Text>();
		describeText02 = wolfmanImage.transform.Find("Tx_Describe_02").GetComponent<Text>();
		describeText03 = wolfmanImage.transform.Find("Tx_Describe_03").GetComponent<Text>();
		killText01 = base.transform.Find("Tx_Kill_01").GetComponent<Text>();
		killText02 = base.transform.Find("Tx_Kill_02").GetComponent<Text>();
		idleText = base.transform.Find("Tx_Idle").GetComponent<Text>();
	}

	private void RefreshTexts()
	{
		// Calling this again rewrites all seven labels from the manager's current values.
		FirstLabel.text = ServiceLocator.AudioService.LanguageManager.WolfMan;
		describeText01.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Describe_01;
		describeText02.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Describe_02;
		describeText03.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Describe_03;
		killText01.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Kill_01;
		killText02.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Kill_02;
		idleText.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Idle;
	}

	private void ShowWolfmanIcon()
	{
		// The role type comes from casting the constant 4.
		GameProtocol.Enum_Role.RoleType roleType = (Enum_Role.RoleType)4;
		Sprite sprite = UiResourceKeys.FetchInstance().LoadRoleIconSprite(roleType);
		wolfmanImage.sprite = sprite;
	}
}
