/*
 * Localizes a story page's describe text, notice, collapse label and four option labels. Awake
 * caches each Text by its child path and then fills it from LanguageManager. Start subscribes the
 * same fill method to ChangeEveryLanguage, so the labels are rewritten on each language change.
 */
using UnityEngine;
using UnityEngine.UI;

public class Story_Page04 : MonoBehaviour {

	Text describeText;
	Text noticeText;
	Text collapseText;
	Text option1Text;
	Text option2Text;
	Text option3Text;
	Text option4Text;

	/// <summary>
	/// FindTexts has to run first because RefreshTexts dereferences the cached fields.
	/// </summary>
	void Awake () {
		FindTexts();
		RefreshTexts();
	}

	void Start () {

			ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage                 += RefreshTexts;
	}

	/// <summary>
	/// transform.Find returns null for a child path that does not exist, so a renamed child makes
	/// GetComponent throw here.
	/// </summary>
	void FindTexts () {
		describeText = transform.Find("Im_Describe/Text").GetComponent<Text>();
		noticeText = transform.Find("Im_Act/Tx_Notice").GetComponent<Text>();
		collapseText = transform.Find("Im_Act/Im_Collapse/Text").GetComponent<Text>();
		option1Text = transform.Find("Im_Act/Im_Act_01/Text").GetComponent<Text>();
		option2Text = transform.Find("Im_Act/Im_Act_02/Text").GetComponent<Text>();
		option3Text = transform.Find("Im_Act/Im_Act_03/Text").GetComponent<Text>();
		option4Text = transform.Find("Im_Act/Im_Act_04/Text").GetComponent<Text>();

	}


	void RefreshTexts () {

		describeText.text  = ServiceLocator.AudioService.LanguageManager.ActUIFormDescribe;
		noticeText.text  = ServiceLocator.AudioService.LanguageManager.StoryPage4Notice;
		collapseText.text  = ServiceLocator.AudioService.LanguageManager.Collapse;
		// The option number is appended after OptionTarget; if OptionTarget were "Target ",
		// option1Text would read "Target 1".
		option1Text.text  = ServiceLocator.AudioService.LanguageManager.OptionTarget + "1";
		option2Text.text  = ServiceLocator.AudioService.LanguageManager.OptionTarget + "2";
		option3Text.text  = ServiceLocator.AudioService.LanguageManager.OptionTarget + "3";
		option4Text.text  = ServiceLocator.AudioService.LanguageManager.OptionTarget + "4";

	}


}
