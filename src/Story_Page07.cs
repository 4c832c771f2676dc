/*
 * Shows five localized labels on a story page and keeps them in step with the current language.
 * Awake locates the child Text components and fills them at once, Start subscribes the refresh to
 * the language manager's change event, and OnDestroy removes that subscription. All text comes
 * from the language manager reached through ServiceLocator.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;

public class Story_Page07 : MonoBehaviour
{
    private UnityEngine.UI.Text describeText;
    private UnityEngine.UI.Text gameWinStarText;
    private UnityEngine.UI.Text gameLossStarText;
    private UnityEngine.UI.Text identificationWinStarText;
    private UnityEngine.UI.Text identificationLossStarText;

    private void Awake()
    {
        // FindTexts must run first because RefreshTexts writes to the fields it assigns; in the
        // reverse order the first write would hit a null field.
        FindTexts();
        RefreshTexts();
    }

    // Start is called before the first frame update
    void Start()
    {
            // The handler is added here and removed in OnDestroy.
            ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshTexts;
    }

    private void OnDestroy()
    {
        // Without this, the change event would keep invoking RefreshTexts after this page is
        // destroyed.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshTexts;
    }

    private void FindTexts()
    {
        // Paths are relative to this object; a missing child makes Find return null, so
        // GetComponent throws.
        describeText = transform.Find("Im_Describe/Text").GetComponent<UnityEngine.UI.Text>();
        gameWinStarText = transform.Find("Im_GameWinStar/Text").GetComponent<UnityEngine.UI.Text>();
        gameLossStarText = transform.Find("Im_GameLossStar/Text").GetComponent<UnityEngine.UI.Text>();
        identificationWinStarText = transform.Find("Im_IdentificationWinStar/Text").GetComponent<UnityEngine.UI.Text>();
        identificationLossStarText = transform.Find("Im_IdentificationLossStar/Text").GetComponent<UnityEngine.UI.Text>();

    }
    private void RefreshTexts()
    {
        // Each call reads the manager's current strings, so a language switch shows up on the next
        // event.
        describeText.text = ServiceLocator.AudioService.LanguageManager.StoryPage7Describe;
        gameWinStarText.text = ServiceLocator.AudioService.LanguageManager.StoryPage7GameWinStar;
        gameLossStarText.text = ServiceLocator.AudioService.LanguageManager.StoryPage7GameLossStar;
        identificationWinStarText.text = ServiceLocator.AudioService.LanguageManager.StoryPage7IdentificationWinStar;
        identificationLossStarText.text = ServiceLocator.AudioService.LanguageManager.StoryPage7IdentificationLossStar;
    }

}
