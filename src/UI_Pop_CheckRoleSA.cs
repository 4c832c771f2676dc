/*
 * A popup that lets the player pick one of eight seats and reveal that seat's role. Each time it
 * is shown, it reloads every seat's head image, blanks the matching result slot and rebinds the
 * seat click handlers. A click stores the seat index in selectedIndex. PayAndCheck then spends one
 * coin to request the check, or shows a hint if the balance is short. Results and payment or VIP
 * answers arrive as hub messages addressed to "UI_Pop_CheckRoleSA". The close button sends a check
 * with index -1, which leaves for the main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;
using static GameProtocol.Enum_Role;
using GameProtocol.model.fight;
using SUIFW;
using Server.logic.fight;

public class UI_Pop_CheckRoleSA : BaseUIForm
{
    private Text FirstLabel;

    private Text txtNotice;

    private Text txtCorresponding;

    private Button btnPlayer01;

    private Button btnPlayer02;

    private Button btnPlayer03;

    private Button btnPlayer04;

    private Button btnPlayer05;

    private Button btnPlayer06;

    private Button btnPlayer07;

    private Button btnPlayer08;

    /// <summary>
    /// Zero-based seat index (0 to 7) of the last click. The "IfPaySuc" and "IfUserIsVIP" messages
    /// reuse it, so they always act on the most recent click.
    /// </summary>
    private int selectedIndex;

    /// <summary>
    /// Filled by AddPlayerButtonListeners rather than InitComponents. Slot i holds the button named
    /// Btn_Plr0{i+1}, and the loops in OnEnable and RefreshLanguage fail if it is still empty.
    /// </summary>
    private Button[] playerButtons = new Button[8];

    private void Awake()
    {
        UIFormConfig.UIForms_Type = PanelMode.PopUp;
        UIFormConfig.UIForms_ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.UIForms_LucencyType = TransparencyLevel.ImPenetrable;
        // Order matters here. AddPlayerButtonListeners, called from RegisterEvents, reads the
        // btnPlayer fields set here and fills playerButtons, which RefreshLanguage then iterates.
        this.InitComponents();
        this.RegisterEvents();
        this.RegisterMessages();
        this.RefreshLanguage();
    }

    private void Start()
    {
        // Paired with the removal in OnDestroy. Removing a newly built delegate works because
        // delegates with the same target and method compare equal.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshLanguage);
    }

    private void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(this.RefreshLanguage);
    }

    private void OnEnable()
    {
        for (int i = 0; i < this.playerButtons.Length; i++)
        {
            // Clearing every seat first means the single set added below never stacks across
            // repeated enables. It also makes seats clickable again after ShowCheckResult disabled
            // them. This loop reads NormalBattleScn.Players[0..7], so it expects at least eight
            // players.
            this.RemovePlayerButtonListeners(i);
            string hdpID = ServiceLocator.AudioService.NormalBattleScn.Players[i].HeadID;
            string hdpPathByID = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(hdpID);
            Sprite sprite = Resources.Load<Sprite>(hdpPathByID);
            Image image = this.playerButtons[i].transform.Find("Image").GetComponent<Image>();
            image.sprite = sprite;
            Image image2 = this.transform.Find("Pl_Role/Btn_Plr0" + (i + 1) + "/Image").GetComponent<Image>();
            Text text = this.transform.Find("Pl_Role/Btn_Plr0" + (i + 1) + "/Text").GetComponent<Text>();
            // Blanks the result slot with a transparent sprite and empty text, so results from an
            // earlier showing do not linger.
            image2.sprite = Resources.Load<Sprite>("Pics/Trans/Trans");
            text.text = string.Empty;
        }
        this.AddPlayerButtonListeners();
    }

    private void InitComponents()
    {
        FirstLabel = this.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        txtNotice = this.transform.Find("Tx_Notice").GetComponent<Text>();
        txtCorresponding = this.transform.Find("Tx_Corresponding").GetComponent<Text>();
        btnPlayer01 = this.transform.Find("Pl_Plr/Btn_Plr01").GetComponent<Button>();
        btnPlayer02 = this.transform.Find("Pl_Plr/Btn_Plr02").GetComponent<Button>();
        btnPlayer03 = this.transform.Find("Pl_Plr/Btn_Plr03").GetComponent<Button>();
        btnPlayer04 = this.transform.Find("Pl_Plr/Btn_Plr04").GetComponent<Button>();
        btnPlayer05 = this.transform.Find("Pl_Plr/Btn_Plr05").GetComponent<Button>();
        btnPlayer06 = this.transform.Find("Pl_Plr/Btn_Plr06").GetComponent<Button>();
        btnPlayer07 = this.transform.Find("Pl_Plr/Btn_Plr07").GetComponent<Button>();
        btnPlayer08 = this.transform.Find("Pl_Plr/Btn_Plr08").GetComponent<Button>();
    }

    private void RegisterEvents()
    {
        this.RegisterButtonObjectEvent("Btn_Close", new EventTriggerListener.ClickHandler(this.OnCloseClick));
        this.AddPlayerButtonListeners();
    }

    private void RegisterMessages()
    {
        base.ReceiveMessage("UI_Pop_CheckRoleSA", new MessageHub.MessageHandler(this.OnReceiveMessage));
    }

    /// <summary>
    /// Adds exactly one handler per button on each call. Calling it again without
    /// RemovePlayerButtonListeners would make one click run PayAndCheck twice and charge twice.
    /// </summary>
    private void AddPlayerButtonListeners()
    {
        this.btnPlayer01.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer01();
        });
        this.btnPlayer02.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer02();
        });
        this.btnPlayer03.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer03();
        });
        this.btnPlayer04.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer04();
        });
        this.btnPlayer05.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer05();
        });
        this.btnPlayer06.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer06();
        });
        this.btnPlayer07.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer07();
        });
        this.btnPlayer08.onClick.AddListener(delegate ()
        {
            this.OnClickPlayer08();
        });
        this.playerButtons[0] = this.btnPlayer01;
        this.playerButtons[1] = this.btnPlayer02;
        this.playerButtons[2] = this.btnPlayer03;
        this.playerButtons[3] = this.btnPlayer04;
        this.playerButtons[4] = this.btnPlayer05;
        this.playerButtons[5] = this.btnPlayer06;
        this.playerButtons[6] = this.btnPlayer07;
        this.playerButtons[7] = this.btnPlayer08;
    }

    private void RemovePlayerButtonListeners(int index)
    {
        this.playerButtons[index].onClick.RemoveAllListeners();
    }

    private void RefreshLanguage()
    {
        FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Check + ServiceLocator.AudioService.LanguageManager.Role;
        txtNotice.text = ServiceLocator.AudioService.LanguageManager.CheckRoleNotice;
        txtCorresponding.text = ServiceLocator.AudioService.LanguageManager.CheckCorresponding;
        // This loop labels the eight seat buttons under Pl_Plr. The next loop labels the eight
        // result slots under Pl_Role, e.g. i = 2 gives "Pl_Role/Btn_Plr03/Text" the text Num +
        // "3".
        for (int i = 0; i < this.playerButtons.Length; i++)
        {
            Text tx = this.playerButtons[i].transform.Find("Text").GetComponent<Text>();
            tx.text = ServiceLocator.AudioService.LanguageManager.Num + (i + 1);
        }
        for (int i = 0; i < 8; i++)
        {
            Text tx = this.transform.Find("Pl_Role/Btn_Plr0" + (i + 1) + "/Text").GetComponent<Text>();
            tx.text = ServiceLocator.AudioService.LanguageManager.Num + (i + 1);
        }
    }

    /// <summary>
    /// The three labels are tested one after another. The bool casts throw if the payload of
    /// "IfPaySuc" or "IfUserIsVIP" is not a bool.
    /// </summary>
    private void OnReceiveMessage(LabeledValue message)
    {
        string messageName = message.Label;
        if (messageName == "SetCheckResult")
        {
            CheckRoleModel checkRoleModel = message.Payload as CheckRoleModel;
            this.ShowCheckResult(checkRoleModel);
        }
        if (messageName == "IfPaySuc")
        {
            bool paySucceeded = (bool)message.Payload;
            if (paySucceeded)
            {
                this.CheckTarget(selectedIndex);
            }
        }
        if (messageName == "IfUserIsVIP")
        {
            bool isVip = (bool)message.Payload;
            if (isVip)
            {
                this.CheckTarget(selectedIndex);
            }
            else
            {
                // Non-VIP users get the cost popup, told through "JustOpen" which form opened it.
                base.OpenUIForm("UI_Pop_CostWay");
                base.SendMessage("UI_Pop_CostWay", "JustOpen", "UI_Pop_CheckRoleSA");
            }
        }
    }

    private void ShowCheckResult(CheckRoleModel checkRoleModel)
    {
        // Any open cost popup is closed first. Then the checked seat loses its listeners, so it
        // cannot be checked again until the next enable, even when the role comes back Empty and
        // the slot stays blank.
        UIManager.GetInstance().CloseUIForms("UI_Pop_CostWay");
        RoleType role = checkRoleModel.Role;
        int targetIndex = checkRoleModel.TargetIndex;
        this.RemovePlayerButtonListeners(targetIndex);
        if (role == RoleType.Empty)
        {
            return;
        }
        string spriteName = string.Empty;
        string text = string.Empty;
        spriteName = UiResourceKeys.FetchInstance().BuildRoleIconPath(role);
        text = GameTextLookup.GetInstance().GetRoleCivilianName(role);
        // The target index maps to a one-based child name, e.g. index 4 gives
        // "Pl_Role/Btn_Plr05/Image".
        Image u = this.transform.Find("Pl_Role/Btn_Plr0" + (targetIndex + 1) + "/Image").GetComponent<Image>();
        Text u1 = this.transform.Find("Pl_Role/Btn_Plr0" + (targetIndex + 1) + "/Text").GetComponent<Text>();
        ServiceLocator.AudioService.UIManager.SetSprite(u.gameObject, spriteName);
        u1.text = text;
    }

    private void CheckTarget(int targetIndex)
    {
        // A real index only sends the request here, and the answer comes back later as
        // "SetCheckResult". The value -1 is also sent to the room before the scene switch below.
        NFPVERoom.Instance.CheckTargetRole(targetIndex);
        if (targetIndex == -1)
        {
            ServiceLocator.AudioService.NormalBattleScn.SetSkillShowOrNot();
            ServiceLocator.AudioService.SceneLoader.LoadScn("Scn_Main");
            return;
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // The button click sound is found by looking up the clip name under the Resources "Audio/"
        // folder.
        string path = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(path);
        this.CheckTarget(-1);
    }

    /// <summary>
    /// Each of the eight seat handlers stores its fixed zero-based index, then runs the shared coin
    /// check.
    /// </summary>
    private void OnClickPlayer01()
    {
        selectedIndex = 0;
        this.PayAndCheck();
    }

    private void OnClickPlayer02()
    {
        selectedIndex = 1;
        this.PayAndCheck();
    }

    private void OnClickPlayer03()
    {
        selectedIndex = 2;
        this.PayAndCheck();
    }

    private void OnClickPlayer04()
    {
        selectedIndex = 3;
        this.PayAndCheck();
    }

    private void OnClickPlayer05()
    {
        selectedIndex = 4;
        this.PayAndCheck();
    }

    private void OnClickPlayer06()
    {
        selectedIndex = 5;
        this.PayAndCheck();
    }

    private void OnClickPlayer07()
    {
        selectedIndex = 6;
        this.PayAndCheck();
    }

    private void OnClickPlayer08()
    {
        selectedIndex = 7;
        this.PayAndCheck();
    }

    private void PayAndCheck()
    {
        // At least one coin is required. The check request goes out before exactly one coin is
        // deducted, e.g. a balance of 3 sends the request and leaves 2, while a balance of 0 only
        // shows the not-enough-coins hint.
        if (ServiceLocator.AudioService.CurrencyManager.UserMoney >= 1)
        {
            this.CheckTarget(selectedIndex);
            ServiceLocator.AudioService.CurrencyManager.Change_Coin(-1);
        }
        else
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.NotEnoughCoins);
        }
    }
}
