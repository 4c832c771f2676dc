/*
 * Keeps five UI labels on a story page filled with localized strings, filling them once in Awake
 * and again whenever the language manager raises its language-change event.
 */
using UnityEngine;
using UnityEngine.UI;

public class Story_Page06 : MonoBehaviour {
	Text tex_Describe;
	Text tex_Reward01;
	Text tex_Reward02;
	Text tex_Reward03;
	Text tex_Reward04;

	void FindTexts(){
		tex_Describe = transform.Find ("Im_Describe/Text").GetComponent<Text>();
		tex_Reward01 = transform.Find ("Im_DailyReward/Text").GetComponent<Text>();
		tex_Reward02 = transform.Find ("Im_GameReward/Text").GetComponent<Text>();
		tex_Reward03 = transform.Find ("Im_IdentificationReward/Text").GetComponent<Text>();
		tex_Reward04 = transform.Find ("Im_PerfectReward/Text").GetComponent<Text>();
	}
	void RefreshTexts() {
		tex_Describe.text = ServiceLocator.AudioService.LanguageManager.StoryPage6Describe;
		tex_Reward01.text = ServiceLocator.AudioService.LanguageManager.StoryPage6DailyReward;
		tex_Reward02.text = ServiceLocator.AudioService.LanguageManager.StoryPage6GameReward;
		tex_Reward03.text = ServiceLocator.AudioService.LanguageManager.StoryPage6IdentificationReward;
		tex_Reward04.text = ServiceLocator.AudioService.LanguageManager.StoryPage6PerfectReward;
	}

	void Start () {
		// Subscribing here and unsubscribing in OnDestroy pairs the handler, so a destroyed page
		// is not refreshed after a language change.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshTexts;
	}

	void OnDestroy () {
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshTexts;
	}

	void Awake () {
		// FindTexts must run first, because RefreshTexts writes to the fields it assigns.
		FindTexts ();
		RefreshTexts ();
	}
}
