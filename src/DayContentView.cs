/*
 * Fills five UI Text labels under this object with day-phase strings from the language manager,
 * and refills them when the language changes. Awake caches the labels by child path, then fills
 * them; the cache must come first, because filling writes through it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DayContentView : MonoBehaviour
{
    private Text FirstLabel;
    private Text Describe_01;
    private Text Describe_02;
    private Text DT_Tt;
    private Text DT_Ctt;

    void Awake()
    {
        // Without this lookup first, the fields are null and the fill below throws.
        Get_UI_Object();
        Update_Language();
    }

    // Use this for initialization
    void Start()
    {
        // Runs after Awake's first fill; each later language change calls Update_Language again.
        // The matching unsubscribe is in OnDestroy.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += Update_Language;
    }

    void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= Update_Language;
    }

    void Get_UI_Object()
    {
        // Paths are relative to this transform; a renamed or moved child makes Find return null,
        // so GetComponent throws.
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        Describe_01 = transform.Find("Im_Day/Tx_Describe_01").GetComponent<Text>();
        Describe_02 = transform.Find("Im_Day/Tx_Describe_02").GetComponent<Text>();
        DT_Tt = transform.Find("Tx_VotTt").GetComponent<Text>();
        DT_Ctt = transform.Find("Tx_VotCtt").GetComponent<Text>();
    }

    void Update_Language()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Day;
        Describe_01.text = ServiceLocator.AudioService.LanguageManager.Day_Describe_01;
        Describe_02.text = ServiceLocator.AudioService.LanguageManager.Day_Describe_02;
        DT_Tt.text = ServiceLocator.AudioService.LanguageManager.Day_VotTt;
        DT_Ctt.text = ServiceLocator.AudioService.LanguageManager.Day_VotCtt;
    }
}
