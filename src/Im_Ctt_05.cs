/*
 * Shows a vampire role panel with localized title, description, bite and idle texts and the
 * vampire role sprite, and keeps the texts current when the language changes. Awake looks up the
 * child components by path, then writes the texts and the sprite once. Start subscribes
 * RefreshTexts to the language change event, and OnDestroy removes it.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;


public class Im_Ctt_05 : MonoBehaviour
{
    private UnityEngine.UI.Image roleImage;
    private UnityEngine.UI.Text FirstLabel;
    private UnityEngine.UI.Text describeText01;
    private UnityEngine.UI.Text describeText02;
    private UnityEngine.UI.Text describeText03;
    private UnityEngine.UI.Text biteText01;
    private UnityEngine.UI.Text biteText02;
    private UnityEngine.UI.Text idleText;

    /// <summary>
    /// A missing child path makes Find return null, so the following GetComponent call throws
    /// during Awake.
    /// </summary>
    void FindComponents()
    {
        roleImage = transform.Find("Im_Vampire").GetComponent<UnityEngine.UI.Image>();
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<UnityEngine.UI.Text>();
        // The three description texts sit under the role image, so the image lookup above must
        // succeed first.
        describeText01 = roleImage.transform.Find("Tx_Describe_01").GetComponent<UnityEngine.UI.Text>();
        describeText02 = roleImage.transform.Find("Tx_Describe_02").GetComponent<UnityEngine.UI.Text>();
        describeText03 = roleImage.transform.Find("Tx_Describe_03").GetComponent<UnityEngine.UI.Text>();
        biteText01 = transform.Find("Tx_Bite_01").GetComponent<UnityEngine.UI.Text>();
        biteText02 = transform.Find("Tx_Bite_02").GetComponent<UnityEngine.UI.Text>();
        idleText = transform.Find("Tx_Idle").GetComponent<UnityEngine.UI.Text>();

    }

    /// <summary>
    /// Must run after FindComponents, since it writes through the cached fields.
    /// </summary>
    void RefreshTexts()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Vampire;
        describeText01.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Describe_01;
        describeText02.text = ServiceLocator.AudioService.LanguageManager.Vampire_Describe_02;
        describeText03.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Describe_03;
        biteText01.text = ServiceLocator.AudioService.LanguageManager.Vampire_Bite_01;
        biteText02.text = ServiceLocator.AudioService.LanguageManager.Vampire_Bite_02;
        idleText.text = ServiceLocator.AudioService.LanguageManager.Wolfman_Idle;
    }

    void SetRoleIcon()
    {
        // Set only once in Awake, because the sprite does not depend on language.
        roleImage.sprite = UiResourceKeys.FetchInstance().LoadRoleIconSprite(Enum_Role.RoleType.Vampire);

    }

 	void Awake () {
		
        FindComponents();
        RefreshTexts();
        SetRoleIcon();
	}

    void Start () {

        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);


    }

    void OnDestroy () {
        // Delegate removal matches on target and method, so this new delegate removes the one
        // added in Start and stops callbacks into a destroyed object.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

}
