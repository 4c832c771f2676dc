/*
 * Sets up a role panel for the Seer: Awake finds the child components by path, fills them with
 * strings from the language manager and sets the role icon sprite. Start subscribes RefreshTexts
 * to the language-change event so the texts follow language switches, and OnDestroy unsubscribes
 * it.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;


public class RoleInfoPanel : MonoBehaviour
{
    private Image roleImage;
    private Text titleText;
    private Text describeText01;
    private Text describeText02;
    private Text describeText03;
    private Text prophesyText;

    /// <summary>
    /// The describe texts are searched under the role image, not the panel root, so these paths
    /// must match the prefab hierarchy.
    /// </summary>
    private void FindComponents() {
        roleImage = (Image)transform.Find("Im_Seer").GetComponent<Image>();
        titleText = (Text)transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        describeText01 = (Text)roleImage.transform.Find("Tx_Describe_01").GetComponent<Text>();
        describeText02 = (Text)roleImage.transform.Find("Tx_Describe_02").GetComponent<Text>();
        describeText03 = (Text)roleImage.transform.Find("Tx_Describe_03").GetComponent<Text>();
        prophesyText = (Text)transform.Find("Tx_Prophesy_01").GetComponent<Text>();
    }

    /// <summary>
    /// FindComponents must run first, because RefreshTexts and LoadRoleIcon write into the fields
    /// it fills.
    /// </summary>
    private void Awake() {
        FindComponents();
        RefreshTexts();
        LoadRoleIcon();
    }

    private void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    private void OnDestroy() {
        // A new delegate instance still unsubscribes, since delegates compare equal by target and
        // method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    private void RefreshTexts() {
        titleText.text = ServiceLocator.AudioService.LanguageManager.Seer;
        describeText01.text = ServiceLocator.AudioService.LanguageManager.Seer_Describe_01;
        describeText02.text = ServiceLocator.AudioService.LanguageManager.Seer_Describe_02;
        describeText03.text = ServiceLocator.AudioService.LanguageManager.Seer_Describe_03;
        prophesyText.text = ServiceLocator.AudioService.LanguageManager.Seer_Prophesy_01;
    }

    private void LoadRoleIcon() {
        Sprite m = UiResourceKeys.FetchInstance().LoadRoleIconSprite(Enum_Role.RoleType.Seer);
        roleImage.sprite = m;
    }
}
