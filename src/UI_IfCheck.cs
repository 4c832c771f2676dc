/*
 * Shows a two-button panel whose labels come from the language manager. The check button only
 * hides the panel; the other hides it and then loads the main scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_IfCheck : MonoBehaviour
{
	private Button checkButton;

	private Button toMainButton;

	private void Awake()
	{
		// Both buttons must be direct children with these names, each with a child named "Text"
		// holding a Text component, or Awake fails.
		checkButton = base.transform.Find("Btn_Check").GetComponent<Button>();
		toMainButton = base.transform.Find("Btn_ToMain").GetComponent<Button>();
		AddListeners();
		SetTexts();
	}

	private void AddListeners()
	{
		checkButton.onClick.AddListener(OnCheck);
		toMainButton.onClick.AddListener(OnToMain);
	}

	private void SetTexts()
	{
		Text component = checkButton.transform.Find("Text").GetComponent<Text>();
		// The two strings are joined with no separator.
		component.text = ServiceLocator.AudioService.LanguageManager.Check + ServiceLocator.AudioService.LanguageManager.Role;
		Text component2 = toMainButton.transform.Find("Text").GetComponent<Text>();
		component2.text = ServiceLocator.AudioService.LanguageManager.Refuse;
	}

	private void OnCheck()
	{
		base.transform.gameObject.SetActive(value: false);
	}

	private void OnToMain()
	{
		base.transform.gameObject.SetActive(value: false);
		ServiceLocator.AudioService.SceneLoader.LoadScene(UiTextConfig.SceneKind.MAIN);
	}
}
