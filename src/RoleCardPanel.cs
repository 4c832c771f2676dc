/*
 * Fills a role card with the Civilian role's texts and icon. Awake caches child components by
 * path, then writes localized strings and the sprite, so the lookups must run first. Start
 * subscribes the text refresh to the language change event, and OnDestroy unsubscribes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoleCardPanel : MonoBehaviour
{
    Image roleImage;
    Text FirstLabel;
    Text describeText01;
    Text describeText02;
    Text describeText03;
    Text monitorText01;
    Text monitorText02;

    void FindComponents()
    {
        roleImage = transform.Find("Im_Civilian").GetComponent<Image>();
        FirstLabel = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        // The describe texts are found under the role image, not the panel root.
        describeText01 = roleImage.transform.Find("Tx_Describe_01").GetComponent<Text>();
        describeText02 = roleImage.transform.Find("Tx_Describe_02").GetComponent<Text>();
        describeText03 = roleImage.transform.Find("Tx_Describe_03").GetComponent<Text>();
        monitorText01 = transform.Find("Tx_Monitor_01").GetComponent<Text>();
        monitorText02 = transform.Find("Tx_Monitor_02").GetComponent<Text>();
    }

    /// <summary>
    /// 根据语言设置文本
    /// </summary>
    void SetTextsByLanguage()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Civilian;
        // Describe texts 01 and 03 are cleared, leaving only 02 with content.
        describeText01.text = string.Empty;
        describeText02.text = ServiceLocator.AudioService.LanguageManager.Civilian_Describe_02;
        describeText03.text = string.Empty;
        monitorText01.text = ServiceLocator.AudioService.LanguageManager.Civilian_Monitor_01;
        monitorText02.text = ServiceLocator.AudioService.LanguageManager.Civilian_Monitor_02;
    }

    /// <summary>
    /// 设置图片
    /// </summary>
    void SetRoleSprite()
    {
        Sprite sprite = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Civilian);
        roleImage.sprite = sprite;
    }

    void Awake()
    {
        FindComponents();
        SetTextsByLanguage();
        SetRoleSprite();
    }

    void Start()
    {
        // Awake already set the texts, so this handler only needs to re-apply them on later
        // language switches.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(SetTextsByLanguage);
    }

    void OnDestroy()
    {
        // A new delegate for the same method and instance compares equal, so this removes the
        // handler added in Start and a destroyed panel is not called.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(SetTextsByLanguage);
    }
}
