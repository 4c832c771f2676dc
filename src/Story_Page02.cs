/*
 * Fills a child UI Text with Story2 in Awake and refreshes it on each ChangeEveryLanguage event,
 * subscribed in Start and removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

public class Story_Page02 : MonoBehaviour {
    private Text storyText;

    private void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStoryText;
    }

    private void OnDestroy() {
        // Unsubscribing keeps the manager from calling RefreshStoryText on a destroyed component.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshStoryText;
    }

    private void Awake() {
        FindStoryText();
        RefreshStoryText();
    }

    private void FindStoryText() {
        storyText = transform.Find("Im_Describe/Text").GetComponent<Text>();
    }

    private void RefreshStoryText() {
        storyText.text = ServiceLocator.AudioService.LanguageManager.Story2;
    }
}
