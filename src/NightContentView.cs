using UnityEngine;
using UnityEngine.UI;

public class NightContentView : MonoBehaviour
{
    private Text FirstLabel;
    private Text Describe_01;
    private Text Describe_02;
    private Text NT_Tt;
    private Text NT_Ctt;

	// Use this for initialization
	void Start()
	{
		// Subscribed in Start, after Awake has already filled the labels once, so later language
		// switches refill them. OnDestroy unsubscribes, so the handler does not outlive this object.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += Update_Language;
	}

	void OnDestroy()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= Update_Language;
	}

    void Awake()
    {
        // Labels must be found before Update_Language writes to them; reversing these calls throws
        // on null fields.
        Get_UI_Object();
        Update_Language();
    }

    void Update_Language()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Night;
        Describe_01.text = ServiceLocator.AudioService.LanguageManager.Night_Describe_01;
        Describe_02.text = ServiceLocator.AudioService.LanguageManager.Night_Describe_02;
        NT_Tt.text = ServiceLocator.AudioService.LanguageManager.Night_OrderTt;
        NT_Ctt.text = ServiceLocator.AudioService.LanguageManager.Night_OrderCtt;
    }

    void Get_UI_Object()
    {
        // Paths are relative to this transform; renaming a child makes Find return null and
        // GetComponent throw.
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        Describe_01 = transform.Find("Im_Night/Tx_Describe_01").GetComponent<Text>();
        Describe_02 = transform.Find("Im_Night/Tx_Describe_02").GetComponent<Text>();
        NT_Tt = transform.Find("Tx_OrderTt").GetComponent<Text>();
        NT_Ctt = transform.Find("Tx_OrderCtt").GetComponent<Text>();
    }
}
