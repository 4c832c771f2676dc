/*
 * A Unity game-rules panel that shows one rule picture at a time and lets the player page through
 * them. Awake finds the child widgets, loads the rule sprites, wires the buttons and sets the
 * title text. The left and right buttons step a page index through 0 to 7 with wrap-around, and
 * the close button hides the panel. Each button plays the same click sound first.
 */
using UnityEngine;
using UnityEngine.UI;
public class UI_GameRules : MonoBehaviour
{
    Text FirstLabel;
    Button _close;
    Button _prov;
    Button _next;
    Sprite[] gameLogo;
    Image gameLogo1;
    /// <summary>
    /// Index of the sprite currently shown; it starts at 0, which matches the first page set in
    /// Awake.
    /// </summary>
    int rulaNumber;
    #region GameTime负责人
    void GameTime_ReText()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.GameRules;
    }
    void GameTime_BtnEvent()
    {
        // Clearing listeners before adding keeps repeated calls from stacking duplicate handlers
        // on one click.
        _close.onClick.RemoveAllListeners();
        _close.onClick.AddListener(GameTime_BackMusic);
        _prov.onClick.RemoveAllListeners();
        _prov.onClick.AddListener(GameTime_BtnLeftEvent);
        _next.onClick.RemoveAllListeners();
        _next.onClick.AddListener(GameTime_BtnRightEvent);
    }
    void GameTime_BtnLeftEvent()
    {
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(str);
        //播放button按钮音效
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        // Wraps backward, so pressing left on page 0 goes to page 7.
        if (rulaNumber == 0)
        {
            rulaNumber = 7;
        }
        else
        {
            rulaNumber -= 1;
        }

        gameLogo1.sprite = gameLogo[rulaNumber];
    }
    void GameTime_BtnRightEvent()
    {
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(str);
        //播放button按钮音效
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        // Wraps forward, so pressing right on page 7 returns to page 0.
        if (rulaNumber == 7)
        {
            rulaNumber = 0;
        }
        else
        {
            rulaNumber += 1;
        }

        gameLogo1.sprite = gameLogo[rulaNumber];
    }

    void GameTime_BackMusic()
    {
        string str = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        Debug.Log(str);
        //播放button按钮音效
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(str);
        // Deactivating only hides the panel, so rulaNumber and the loaded sprites are kept for its
        // next showing.
        this.gameObject.SetActive(false);
    }
    #endregion

    public UI_GameRules()
    {
    }

    void Awake()
    {
        FirstLabel = this.transform.Find("Tx_Title").GetComponent<Text>();
        gameLogo1 = this.transform.Find("Im_Cnnt").GetComponent<Image>();
        _close = this.transform.Find("Btn_Close").GetComponent<Button>();
        _prov = this.transform.Find("Btn_Left").GetComponent<Button>();
        _next = this.transform.Find("Btn_Right").GetComponent<Button>();
        // Loads every sprite in this Resources folder in one call.
        gameLogo = Resources.LoadAll<Sprite>("Pics/UI/GameRules_CN/");
        gameLogo1.sprite = gameLogo[0];
        GameTime_BtnEvent();
        GameTime_ReText();
    }
}
