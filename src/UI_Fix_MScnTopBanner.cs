/*
 * Drives a fixed top banner that shows the player's avatar image, nickname, coin and star counts
 * and a localized quit label, and opens popups when its buttons are clicked. Awake sets the panel
 * mode, caches the child components by hierarchy path and binds three buttons. Start then
 * subscribes the refresh methods to change events on the managers reached through
 * ServiceLocator.AudioService, and calls each refresh once. Every click handler plays the shared
 * button clip before acting.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;


public class UI_Fix_MScnTopBanner : BaseUIForm
{
    Image HdpSpt;
    Text NickName, Coin, Star, Quit;

    void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.Fixed;
        // Components must be cached here, before Start, because every refresh method writes to
        // these fields.
        InitComponents();
        RegisterButtons();
    }

    void Start()
    {
        RefreshQuitText();
        ServiceLocator.AudioService.CurrencyManager.ChangeCoin += new Mgr_Currency.ChangeHandler(RefreshCoin);
        ServiceLocator.AudioService.CurrencyManager.ChangeStar += new Mgr_Currency.ChangeHandler(RefreshStar);
        ServiceLocator.AudioService.HdpManager.ChangeHdp += new HdpManager.HdpChangedHandler(RefreshHdp);
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(RefreshQuitText);
        ServiceLocator.AudioService.DataPlayer.ChangeNickName += new DataPlayer.NickNameChangedHandler(RefreshNickName);
        // These calls give the texts and image their current values at once, rather than waiting
        // for the first change event.
        RefreshCoin(); RefreshStar(); RefreshHdp(); RefreshNickName();
    }

    void OnDestroy()
    {
        // Removing a newly built delegate works because delegates compare equal by target and
        // method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(RefreshQuitText);
    }

    void InitComponents()
    {
        // transform.Find returns null for a path that doesn't exist, so renaming or moving a child
        // in the prefab makes GetComponent fail here.
        HdpSpt = transform.Find("UserRoot/Btn_Frame/Im_Hdp").GetComponent<Image>();
        NickName = transform.Find("UserRoot/Im_NickNm/Tx_NickNm").GetComponent<Text>();
        Coin = transform.Find("Im_Coin/Tx_Coin").GetComponent<Text>();
        Star = transform.Find("Im_Star/Tx_Star").GetComponent<Text>();
        Quit = transform.Find("Btn_Quit/Tx_Quit").GetComponent<Text>();
    }

    void RegisterButtons()
    {
        RegisterButtonObjectEvent("Btn_Frame", new EventTriggerListener.ClickHandler(OnHdpFrameClick));
        RegisterButtonObjectEvent("Btn_Quit", new EventTriggerListener.ClickHandler(OnQuitClick));
        RegisterButtonObjectEvent("Im_NickNm", new EventTriggerListener.ClickHandler(OnNickNameClick));
    }

    void OnHdpFrameClick(GameObject go)
    {
        // The clip path is "Audio/" followed by the name stored under BUTTONCLIP.
        string clip = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clip);
        // The same button toggles the avatar picker, closing it if it is already open.
        if (IsUIFormOpen("UI_Normal_SelectHdp"))
        {
            CloseUIForm("UI_Normal_SelectHdp");
        }
        else
        {
            OpenUIForm("UI_Normal_SelectHdp");
        }
    }

    void OnQuitClick(GameObject go)
    {
        string clip = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clip);
        OpenUIForm("UI_Pop_Quit");
    }

    void OnNickNameClick(GameObject go)
    {
        string clip = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(clip);
        OpenUIForm("UI_Pop_NickNm");
    }

    void RefreshQuitText()
    {
        Quit.text = ServiceLocator.AudioService.LanguageManager.Quit;
    }

    void RefreshCoin()
    {
        Coin.text = ServiceLocator.AudioService.CurrencyManager.Coin.ToString();
    }

    void RefreshStar()
    {
        Star.text = ServiceLocator.AudioService.CurrencyManager.Star.ToString();
    }

    void RefreshHdp()
    {
        string path = ServiceLocator.AudioService.HdpManager.GetCurrentHdpPath();
        // Resources.Load returns null when no sprite exists at the path, which leaves the image
        // with no sprite.
        Sprite sprite = Resources.Load<Sprite>(path);
        HdpSpt.sprite = sprite;
    }

    void RefreshNickName()
    {
        NickName.text = ServiceLocator.AudioService.DataPlayer.NickName;
    }
}
