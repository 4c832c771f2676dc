/*
 * Fills a story page listing five roles with localized labels and icons. Awake finds the child
 * Image and Text components by hierarchy path and writes the current language's strings into the
 * texts. It then loads each role's sprite from Resources. Start hooks RefreshTexts to the language
 * manager's change event so labels follow later switches, and OnDestroy removes that hook.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using UnityEngine.UI;

public class Story_Page05 : MonoBehaviour
{
	private Image seerImage;
	private Image guardImage;
	private Image civilianImage;
	private Image wolfManImage;
	private Image vampireImage;
	private Text describeText;
	private Text seerText;
	private Text guardText;
	private Text civilianText;
	private Text wolfManText;
	private Text vampireText;
	private Text noticeText;

	/// <summary>
	/// Reads every label from the language manager at call time, so it can run again on each
	/// language change; the fields must already be filled by FindComponents.
	/// </summary>
	private void RefreshTexts()
	{
		describeText.text = ServiceLocator.AudioService.LanguageManager.StoryPage5Describe;
		seerText.text = ServiceLocator.AudioService.LanguageManager.Seer;
		guardText.text = ServiceLocator.AudioService.LanguageManager.Guard;
		civilianText.text = ServiceLocator.AudioService.LanguageManager.Civilian;
		wolfManText.text = ServiceLocator.AudioService.LanguageManager.WolfMan;
		vampireText.text = ServiceLocator.AudioService.LanguageManager.Vampire;
		string please = ServiceLocator.AudioService.LanguageManager.Please;
		string confirm = ServiceLocator.AudioService.LanguageManager.Confirm;
		string num = ServiceLocator.AudioService.LanguageManager.Num;
		string role = ServiceLocator.AudioService.LanguageManager.Role;
		// The only separator in this join is the literal "1 ", so any spacing between the other
		// parts must come from the localized strings themselves.
		noticeText.text = please + confirm + num + "1 " + role;
	}

	/// <summary>
	/// Paths are relative to this transform; if a child is missing, Find returns null and
	/// GetComponent throws, so the hierarchy must match these names.
	/// </summary>
	private void FindComponents()
	{
		describeText = transform.Find("Im_Describe/Text").GetComponent<Text>();
		seerImage = transform.Find("Im_Identification/Im_Seer/Image").GetComponent<Image>();
		guardImage = transform.Find("Im_Identification/Im_Guard/Image").GetComponent<Image>();
		civilianImage = transform.Find("Im_Identification/Im_Civilian/Image").GetComponent<Image>();
		wolfManImage = transform.Find("Im_Identification/Im_WolfMan/Image").GetComponent<Image>();
		vampireImage = transform.Find("Im_Identification/Im_Vampire/Image").GetComponent<Image>();
		seerText = transform.Find("Im_Identification/Im_Seer/Text").GetComponent<Text>();
		guardText = transform.Find("Im_Identification/Im_Guard/Text").GetComponent<Text>();
		civilianText = transform.Find("Im_Identification/Im_Civilian/Text").GetComponent<Text>();
		wolfManText = transform.Find("Im_Identification/Im_WolfMan/Text").GetComponent<Text>();
		vampireText = transform.Find("Im_Identification/Im_Vampire/Text").GetComponent<Text>();
		noticeText = transform.Find("Im_Identification/Tx_Notice").GetComponent<Text>();
	}

	private void LoadRoleIcons()
	{
		seerImage.sprite = Resources.Load<Sprite>(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.seer));
		guardImage.sprite = Resources.Load<Sprite>(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.guard));
		civilianImage.sprite = Resources.Load<Sprite>(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.civilian));
		wolfManImage.sprite = Resources.Load<Sprite>(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.wolfman));
		vampireImage.sprite = Resources.Load<Sprite>(UiResourceKeys.FetchInstance().BuildRoleIconPath(GameProtocol.Enum_Role.RoleType.vampire));
	}

	private void Start()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);
	}

	private void OnDestroy()
	{
		// A new delegate wrapping the same instance method equals the one added in Start, so this
		// removes it.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
	}

	private void Awake()
	{
		// Both later calls write through fields that only FindComponents assigns, so it must run
		// first.
		FindComponents();
		RefreshTexts();
		LoadRoleIcons();
	}
}
