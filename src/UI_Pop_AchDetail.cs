/*
 * Displays a pop-up with the details of one achievement and lets the player claim its reward.
 * Awake sets the form up as an impenetrable pop-up, binds the child widgets, wires the close
 * button and listens for the "UI_Pop_AchDetail" message. The message payload is stored in m_ID,
 * and WordShow fills in the icon, texts and state for that id. If the achievement is done but its
 * reward is unclaimed, Btn_GetReward is wired to GetItem_OnClick, which claims the reward and
 * greys out the button label.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UI_Pop_AchDetail : BaseUIForm
{
    Image m_Icon;
    Text m_NameText;
    Text m_StateText;
    Text m_NoticeText;
    Text m_RewardTitleText;
    Text m_RewardContentText;
    Text m_RewardBtnText;
    /// <summary>
    /// Set by each incoming message and read later by GetItem_OnClick, so a click claims the reward
    /// for the id that was received last.
    /// </summary>
    string m_ID = string.Empty;

    void BindUI()
    {
        // Paths are relative to this form's transform. If a child is renamed, Find returns null
        // and GetComponent throws during Awake.
        m_Icon = transform.Find("Im_Ach").GetComponent<Image>();
        m_NameText = transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        m_StateText = transform.Find("Im_State/Tx_State").GetComponent<Text>();
        m_NoticeText = transform.Find("Im_AchDetails/Tx_AchDetails").GetComponent<Text>();
        m_RewardTitleText = transform.Find("Im_Reward/Tx_RewardTt").GetComponent<Text>();
        m_RewardContentText = transform.Find("Im_Reward/Tx_RewardCtt").GetComponent<Text>();
        m_RewardBtnText = transform.Find("Btn_GetReward/Tx_GetReward").GetComponent<Text>();
    }
    void RegisterButtonObjectEvent()
    {
        RegisterButtonObjectEvent("Btn_Close", Btn_Close);
    }
    void Btn_Close(GameObject btnObj)
    {
        string buttonAudioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];

        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(buttonAudioPath);
        ClosePopUpForm();//close current Window
    }
    void InitAchDetail(LabeledValue param)
    {
        // `as` gives null rather than throwing when the payload is not a string, so m_ID can
        // become null here.
        m_ID = param.Payload as string;
        WordShow();
    }
    void ReceiveMsg()
    {
        ReceiveMessage("UI_Pop_AchDetail", InitAchDetail);
    }
    void InitWord_OnlyGetReward()
    {

    }
    void WordShow()
    {
        AchModel tmpAchModel = AchievementManager.GetSharedInstance13().FindAchievementById1(m_ID);
        bool isAchieved = ServiceLocator.AudioService.AchManager.IfAlreadyAchieved(m_ID);
        // The path is built from both the id and the achieved flag, so the sprite can differ
        // between achieved and unachieved states.
        string achSpritePath = UiResourceKeys.FetchInstance().BuildAchievementIconPath(m_ID, isAchieved);
        Sprite tmpsprite = Resources.Load<Sprite>(achSpritePath);
        m_Icon.sprite = tmpsprite;

        m_NameText.text = tmpAchModel.Nm;

        m_NoticeText.text = tmpAchModel.Describe;


        m_RewardTitleText.text = ServiceLocator.AudioService.LanguageManager.Reward + ":";

        m_RewardContentText.text = tmpAchModel.RewardDescribe;

        if (isAchieved)
        {
            m_StateText.text = ServiceLocator.AudioService.LanguageManager.Achieved;
            m_StateText.color = Color.green;

            bool getReawrd = ServiceLocator.AudioService.AchManager.IfAlreadyGetReward(m_ID);
            Debug.Log(m_ID + " " + getReawrd);
            if (getReawrd)
            {
                m_RewardBtnText.text = ServiceLocator.AudioService.LanguageManager.Already + ServiceLocator.AudioService.LanguageManager.Get1;
                // This grey marks an already-claimed reward. GetItem_OnClick uses the same value
                // so both paths look the same.
                m_RewardBtnText.color = new Color(0.32941177f, 0.34117648f, 0.34117648f, 1.0f);
            }
            else
            {
                m_RewardBtnText.text = ServiceLocator.AudioService.LanguageManager.Get1;
                m_RewardBtnText.color = Color.green;
                // WordShow runs on every message and can reach this branch repeatedly, so any
                // earlier handler is removed before the new one is registered.
                RemoveButtonObjectEvent("Btn_GetReward");
                RegisterButtonObjectEvent("Btn_GetReward", GetItem_OnClick);
            }

        }
        else
        {
            m_StateText.text = ServiceLocator.AudioService.LanguageManager.Unachieved;
            m_StateText.color = Color.red;
            m_RewardBtnText.text = ServiceLocator.AudioService.LanguageManager.Unachieved;
            m_RewardBtnText.color = Color.red;
        }
    }

    void GetItem_OnClick(GameObject btnObj)
    {
        string buttonAudioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];

        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(buttonAudioPath);

        ServiceLocator.AudioService.AchManager.Get_AchReward(m_ID);
        // Unhooking the button right after claiming keeps further clicks from calling
        // Get_AchReward again for the same id.
        RemoveButtonObjectEvent("Btn_GetReward");
        m_RewardBtnText.text = ServiceLocator.AudioService.LanguageManager.Already + ServiceLocator.AudioService.LanguageManager.Get1;
        m_RewardBtnText.color = new Color(0.32941177f, 0.34117648f, 0.34117648f, 1.0f);
    }

    void Awake()
    {
        UIFormConfig.PanelMode = PanelMode.PopUp;
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.Shade = TransparencyLevel.ImPenetrable;
        // Binding comes before ReceiveMsg so the fields are set before any message can trigger
        // WordShow.
        BindUI();
        RegisterButtonObjectEvent();
        ReceiveMsg();
    }
    void Start()
    {
        InitWord_OnlyGetReward();
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += InitWord_OnlyGetReward;
    }

    void OnDestroy()
    {
        // Removes the handler added in Start so the language manager stops calling into this
        // destroyed form.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= InitWord_OnlyGetReward;
    }
}
