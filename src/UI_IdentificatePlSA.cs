/*
 * Walks the player through guessing a role for each of eight seats, one seat per button press, and
 * sends the guesses to the room. Awake looks up the widgets, sets icons and localized labels, and
 * wires the buttons once. OnEnable then resets the guesses to a placeholder role and the prompt to
 * seat 1. Each role button goes through SelectRole, which stores the guess and moves to the next
 * seat; the eighth guess sends the full set and silences the role buttons. Closing early sends the
 * partial set instead, then calls CloseHandler and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_IdentificatePlSA : MonoBehaviour
{
	private void Awake()
	{
		this.FindComponents();
		// Every seat starts as the placeholder role, which Close reads on the last seat to tell a
		// partial set from one that SelectRole has already sent.
		for (int i = 0; i < this.selectedRoles.Length; i++)
		{
			this.selectedRoles[i] = GameProtocol.Enum_Role.RoleType.SexPrefer;
		}
		this.AddListeners();
		this.SetTexts();
	}

	private void OnEnable()
	{
		// Each time the panel is shown (once a game) it prompts from seat 1 again with no guesses,
		// and the buttons answer once again, whether the last game's full set silenced them or not.
		if (this.currentIndex == 7)
		{
			// The close listener and, if the eighth seat was never picked, the role listeners can
			// still be attached here, so all six are cleared first and AddListeners does not
			// attach a second copy of any handler.
			foreach (Button button in new[] { this.closeButton, this.civilianButton, this.guardButton, this.seerButton, this.vampireButton, this.wolfManButton }) button.onClick.RemoveAllListeners();
			this.AddListeners();
		}
		System.Array.Fill(this.selectedRoles, GameProtocol.Enum_Role.RoleType.SexPrefer);
		this.currentIndex = 0;
		this.RefreshPrompt();
		// The act notice is hidden first and switched on again only in Chapter2 games.
		base.transform.Find("Pl_ActNotice").gameObject.SetActive(false);
		if (GameSessionState.CurrentGameType == GameProtocol.SConst.GameType.Chapter2)
		{
			base.transform.Find("Pl_ActNotice").gameObject.SetActive(true);
		}
	}

	private void FindComponents()
	{
		// Each path is looked up under this panel; a missing child makes Find return null and the
		// following GetComponent call throw, so these names must match the panel's hierarchy.
		this.FirstLabel = base.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
		this.contentText = base.transform.Find("Tx_Cnnt").GetComponent<Text>();
		this.noticeText = base.transform.Find("Tx_Notice").GetComponent<Text>();
		this.closeButton = base.transform.Find("Btn_Close").GetComponent<Button>();
		this.civilianButton = base.transform.Find("Pl/Btn_Civilian").GetComponent<Button>();
		this.guardButton = base.transform.Find("Pl/Btn_Guard").GetComponent<Button>();
		this.seerButton = base.transform.Find("Pl/Btn_Seer").GetComponent<Button>();
		this.vampireButton = base.transform.Find("Pl/Btn_Vampire").GetComponent<Button>();
		this.wolfManButton = base.transform.Find("Pl/Btn_WolfMan").GetComponent<Button>();
		// Each role button shows the icon of the role it selects, loaded through the shared
		// resource helper; the button captions are set later in SetTexts.
		Sprite seerIcon = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Seer);
		this.seerButton.transform.Find("Image").GetComponent<Image>().sprite = seerIcon;
		Sprite guardIcon = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Guard);
		this.guardButton.transform.Find("Image").GetComponent<Image>().sprite = guardIcon;
		Sprite wolfManIcon = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.WolfMan);
		this.wolfManButton.transform.Find("Image").GetComponent<Image>().sprite = wolfManIcon;
		Sprite vampireIcon = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Vampire);
		this.vampireButton.transform.Find("Image").GetComponent<Image>().sprite = vampireIcon;
		Sprite civilianIcon = UiResourceKeys.FetchInstance().LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType.Civilian);
		this.civilianButton.transform.Find("Image").GetComponent<Image>().sprite = civilianIcon;
	}

	private void AddListeners()
	{
		// Each role button goes through its own small handler to SelectRole with a fixed role; the
		// close button goes to Close through OnCloseClick.
		this.closeButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCloseClick));
		this.civilianButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnCivilianClick));
		this.guardButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnGuardClick));
		this.seerButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnSeerClick));
		this.vampireButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnVampireClick));
		this.wolfManButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnWolfManClick));
	}

	private void SetTexts()
	{
		// The labels are read from the language manager only here, at Awake, and are not refreshed
		// when the panel is shown again; only the prompt line is rebuilt on each show.
		this.FirstLabel.text = ServiceLocator.AudioService.LanguageManager.Identify;
		this.noticeText.text = ServiceLocator.AudioService.LanguageManager.IdentifyWarnning;
		Text component = this.civilianButton.transform.Find("Text").GetComponent<Text>();
		Text component2 = this.seerButton.transform.Find("Text").GetComponent<Text>();
		Text component3 = this.guardButton.transform.Find("Text").GetComponent<Text>();
		Text component4 = this.wolfManButton.transform.Find("Text").GetComponent<Text>();
		Text component5 = this.vampireButton.transform.Find("Text").GetComponent<Text>();
		component.text = ServiceLocator.AudioService.LanguageManager.Civilian;
		component2.text = ServiceLocator.AudioService.LanguageManager.Seer;
		component3.text = ServiceLocator.AudioService.LanguageManager.Guard;
		component4.text = ServiceLocator.AudioService.LanguageManager.WolfMan;
		component5.text = ServiceLocator.AudioService.LanguageManager.Vampire;
	}

	private void RefreshPrompt()
	{
		string please = ServiceLocator.AudioService.LanguageManager.Please;
		string confirm = ServiceLocator.AudioService.LanguageManager.Confirm;
		string num = ServiceLocator.AudioService.LanguageManager.Num;
		string role = ServiceLocator.AudioService.LanguageManager.Role;
		// The seat shown is one more than the index, so index 0 prompts seat 1 and index 7 prompts
		// seat 8; the pieces are joined with no spaces except before the role word.
		this.contentText.text = please + confirm + num + (this.currentIndex + 1).ToString() + " " + role;
	}

	private void OnCloseClick()
	{
		this.Close();
	}

	private void Close()
	{
		// While the eighth seat holds the placeholder, the panel is closed before the last seat was
		// picked, so the partial guesses are sent here. Seats not yet picked still hold the
		// placeholder role set when shown. Once the eighth is picked, SelectRole has sent the full
		// set, and it is not sent again.
		if (this.selectedRoles[7] == GameProtocol.Enum_Role.RoleType.SexPrefer)
		{
			GameProtocol.model.fight.IdentificationModel identificationModel = new GameProtocol.model.fight.IdentificationModel();
			identificationModel.Roles = this.selectedRoles;
			Server.logic.fight.NFPVERoom.Instance.CastIdentification(identificationModel);
		}
		// The handler is optional, and it runs before the panel is deactivated, so it sees the
		// panel still active.
		if (this.CloseHandler != null)
		{
			this.CloseHandler();
		}
		// Hiding the panel ends this round; the next SetActive(true) runs OnEnable, which resets
		// the seats and the prompt.
		base.transform.gameObject.SetActive(false);
	}

	private void OnCivilianClick()
	{
		this.SelectRole(GameProtocol.Enum_Role.RoleType.Civilian, this.contentText);
	}

	private void OnGuardClick()
	{
		this.SelectRole(GameProtocol.Enum_Role.RoleType.Guard, this.contentText);
	}

	private void OnSeerClick()
	{
		this.SelectRole(GameProtocol.Enum_Role.RoleType.Seer, this.contentText);
	}

	private void OnVampireClick()
	{
		this.SelectRole(GameProtocol.Enum_Role.RoleType.Vampire, this.contentText);
	}

	private void OnWolfManClick()
	{
		this.SelectRole(GameProtocol.Enum_Role.RoleType.WolfMan, this.contentText);
	}

	private void SelectRole(GameProtocol.Enum_Role.RoleType role, Text label)
	{
		// A click writes the seat being guessed and then moves on. Example: after Civilian on seat
		// 1 and Seer on seat 2, the array starts Civilian, Seer, the other six still hold the
		// placeholder, and currentIndex is 2, so the prompt shows seat 3.
		this.selectedRoles[this.currentIndex] = role;
		// Index 7 is the eighth and last seat. The index is not advanced past it, so it stays 7,
		// which keeps later writes inside the array and tells OnEnable to rewire the buttons.
		if (this.currentIndex == 7)
		{
			GameProtocol.model.fight.IdentificationModel identificationModel = new GameProtocol.model.fight.IdentificationModel();
			identificationModel.Roles = this.selectedRoles;
			Server.logic.fight.NFPVERoom.Instance.CastIdentification(identificationModel);
			// After the full set is sent, the role buttons stop reacting, so further clicks cannot
			// overwrite or resend guesses. They are wired up again when the panel is next shown.
			this.civilianButton.onClick.RemoveAllListeners();
			this.guardButton.onClick.RemoveAllListeners();
			this.seerButton.onClick.RemoveAllListeners();
			this.vampireButton.onClick.RemoveAllListeners();
			this.wolfManButton.onClick.RemoveAllListeners();
			return;
		}
		this.currentIndex++;
		this.RefreshPrompt();
	}

	/// <summary>
	/// Replaces the seat prompt with the end text followed by the count, so a count of 3 shows the
	/// IdentifyEnd string with 3 appended; the stored guesses and the buttons are left as they are.
	/// </summary>
	public void ShowIdentifyEndCount(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	/// <summary>
	/// Same body as ShowIdentifyEndCount; this and each variant below, through
	/// GetIdentificateResult, differ only in name.
	/// </summary>
	public void ShowIdentifyEndCountFromFpcn(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromCbep(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromEami(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromOkjb(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromGgln(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromAfif(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromAkfj(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromFfbi(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	public void ShowIdentifyEndCountFromPeh(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	/// <summary>
	/// Also writes the end text and count, so whichever of these methods runs last decides what the
	/// prompt line shows.
	/// </summary>
	public void GetIdentificateResult(int count)
	{
		this.contentText.text = ServiceLocator.AudioService.LanguageManager.IdentifyEnd + count.ToString();
	}

	/// <summary>
	/// Title label, set once in SetTexts to the localized identify text.
	/// </summary>
	private Text FirstLabel;

	private Text contentText;

	private Text noticeText;

	private Button civilianButton;

	private Button guardButton;

	private Button seerButton;

	private Button vampireButton;

	private Button wolfManButton;

	private Button closeButton;

	/// <summary>
	/// Index of the seat being guessed: 0 on each show, raised by each pick up to 7 and never past
	/// it.
	/// </summary>
	private int currentIndex;

	/// <summary>
	/// One slot per seat, eight in all; a slot holds the placeholder role until it is guessed. The
	/// same array is kept across shows and refilled in OnEnable.
	/// </summary>
	private GameProtocol.Enum_Role.RoleType[] selectedRoles = new GameProtocol.Enum_Role.RoleType[8];

	/// <summary>
	/// Optional callback that Close calls, if set, just before hiding the panel.
	/// </summary>
	public UI_IdentificatePlSA.PanelClosedHandler CloseHandler;

	/// <summary>
	/// Signature of CloseHandler: no arguments and no result.
	/// </summary>
	public delegate void PanelClosedHandler();
}
