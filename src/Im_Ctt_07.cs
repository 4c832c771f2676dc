/*
 * Fills a role info panel for the Guard role. Awake finds the child image and texts by fixed
 * hierarchy paths, writes the localized strings and sets the Guard icon. Start then subscribes
 * RefreshTexts to the language-change event so the labels follow language switches, and OnDestroy
 * removes that subscription.
 */
using UnityEngine;

public class Im_Ctt_07 : MonoBehaviour
{
    
    private UnityEngine.UI.Image roleImage;

    private UnityEngine.UI.Text FirstLabel;

    private UnityEngine.UI.Text describeLabel01;

    private UnityEngine.UI.Text describeLabel02;

    private UnityEngine.UI.Text describeLabel03;

    private UnityEngine.UI.Text protectLabel;

    private UnityEngine.UI.Text lieLabel;

    private void SetRoleSprite() {
        UnityEngine.Sprite roleSprite=UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Guard);
        roleImage.sprite=roleSprite;
    }

    /// <summary>
    /// FindComponents must run first, since RefreshTexts and SetRoleSprite write to the fields it
    /// fills.
    /// </summary>
    private void Awake() {
        FindComponents();
        RefreshTexts();
        SetRoleSprite();
    }

    private void Start() {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    private void OnDestroy() {
        // A new delegate over the same method on the same instance compares equal, so this removes
        // the handler added in Start.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshTexts);
    }

    private void FindComponents() {
        roleImage=base.transform.Find("Im_Guard").GetComponent<UnityEngine.UI.Image>();
        FirstLabel=base.transform.Find("Im_Title/Tx_Title").GetComponent<UnityEngine.UI.Text>();
        // The three description labels are children of the Guard image, not of this object.
        describeLabel01=roleImage.transform.Find("Tx_Describe_01").GetComponent<UnityEngine.UI.Text>();
        describeLabel02=roleImage.transform.Find("Tx_Describe_02").GetComponent<UnityEngine.UI.Text>();
        describeLabel03=roleImage.transform.Find("Tx_Describe_03").GetComponent<UnityEngine.UI.Text>();
        protectLabel=base.transform.Find("Tx_Protect_01").GetComponent<UnityEngine.UI.Text>();
        lieLabel=base.transform.Find("Tx_Lie").GetComponent<UnityEngine.UI.Text>();
    }

    private void RefreshTexts() {
        FirstLabel.text=ServiceLocator.AudioService.LanguageManager.Guard;
        // The first description line is cleared rather than given a localized string.
        describeLabel01.text=string.Empty;
        describeLabel02.text=ServiceLocator.AudioService.LanguageManager.Guard_Describe_02;
        describeLabel03.text=ServiceLocator.AudioService.LanguageManager.Guard_Describe_03;
        protectLabel.text=ServiceLocator.AudioService.LanguageManager.Guard_Protect_01;
        lieLabel.text=ServiceLocator.AudioService.LanguageManager.Guard_Lie;
    }

    
}
