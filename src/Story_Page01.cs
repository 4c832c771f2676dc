/*
 * Shows the first story string in a child UI Text and rewrites it on each ChangeEveryLanguage
 * event. Awake fills it at once, Start subscribes and OnDestroy unsubscribes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Story_Page01 : MonoBehaviour {
    private Text storyText;

    private void RefreshStoryText() {
        storyText.text = ServiceLocator.AudioService.LanguageManager.Story1;
    }

    private void Awake() {
        FindStoryText();
        RefreshStoryText();
    }

    private void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshStoryText;
    }

    private void OnDestroy() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshStoryText;
    }

    private void FindStoryText() {
        // The path is relative to this object, and Find returns null if that child is missing.
        storyText = transform.Find("Im_Describe/Text").GetComponent<Text>();
    }
}
