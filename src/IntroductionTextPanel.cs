/*
 * Fills the child Text labels of an introduction panel with strings from the language manager and
 * fills them again when the language changes. Awake caches the labels and writes the current
 * strings, Start hooks the change event to the same refresh, and OnDestroy unhooks it.
 */
using UnityEngine;
using UnityEngine.UI;

public class IntroductionTextPanel : MonoBehaviour
{
    /// <summary>
    /// Set once in FindTexts; RefreshTexts assumes all seven are already assigned.
    /// </summary>
    Text FirstLabel;
    Text gameNumText;
    Text humanText;
    Text mutantText;
    Text killOtherCampText;
    Text howToWinText;
    Text identificationText;

    void Awake()
    {
        FindTexts();
        RefreshTexts();
    }

    void Start()
    {
        // Subscribed in Start, after Awake has already filled the texts once, so the panel shows
        // the current language even before any change event fires. OnDestroy unsubscribes, so
        // the handler is detached when this panel is destroyed.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    void OnDestroy()
    {
        // A new delegate instance still removes the earlier one, because delegates compare equal
        // by target and method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    /// <summary>
    /// Paths are relative to this panel; a renamed or moved child makes Find return null, so the
    /// chained GetComponent throws.
    /// </summary>
    void FindTexts()
    {
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        gameNumText = transform.Find("Tx_GameNum").GetComponent<Text>();
        humanText = transform.Find("Tx_Human").GetComponent<Text>();
        mutantText = transform.Find("Tx_Mutant").GetComponent<Text>();
        killOtherCampText = transform.Find("Tx_KillOtherCamp").GetComponent<Text>();
        howToWinText = transform.Find("Tx_HowToWin").GetComponent<Text>();
        identificationText = transform.Find("Tx_Identification").GetComponent<Text>();

    }

    /// <summary>
    /// Each label is overwritten from the current language values, so calling this again is
    /// harmless.
    /// </summary>
    void RefreshTexts()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Introduction_Brief;
        gameNumText.text = ServiceLocator.AudioService.LanguageManager.Introduction_GameNum;
        humanText.text = ServiceLocator.AudioService.LanguageManager.Introduction_Human;
        mutantText.text = ServiceLocator.AudioService.LanguageManager.Introduction_Mutant;
        killOtherCampText.text = ServiceLocator.AudioService.LanguageManager.Introduction_KillOtherCamp;
        howToWinText.text = ServiceLocator.AudioService.LanguageManager.Introduction_HowToWin;
        identificationText.text = ServiceLocator.AudioService.LanguageManager.Introduction_Identification;

    }
}
