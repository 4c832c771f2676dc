/*
 * Runs the game-over panel: Awake finds child texts and buttons by name, wires the three buttons
 * and fills the localized texts, while OnEnable shows an extra notice only for the identification
 * game type. Identify just hides the panel; refuse and close both hide it and reveal the sibling
 * check panel.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UI_GameOver : MonoBehaviour
{
	private Text FirstLabel;

	private Text noticeText;

	private Button identifyButton;

	private Button refuseButton;

	private Button closeButton;

	public UI_GameOver()
	{
	}

	/// <summary>
	/// Child names must match the hierarchy exactly; Find returns null for a missing child, so the
	/// GetComponent call after it would throw.
	/// </summary>
	private void Awake()
	{
		this.FirstLabel = base.transform.Find("Tx_Title").GetComponent<Text>();
		this.noticeText = base.transform.Find("Tx_Notice").GetComponent<Text>();
		this.identifyButton = base.transform.Find("Btn_Identificate").GetComponent<Button>();
		this.refuseButton = base.transform.Find("Btn_Refuse").GetComponent<Button>();
		this.closeButton = base.transform.Find("Btn_Close").GetComponent<Button>();
		this.BindButtons();
		this.ApplyTexts();
	}

	private void OnEnable()
	{
		// Hiding the notice first means it stays off when the panel is shown again after the game
		// type has changed.
		base.transform.Find("Pl_ActNotice").gameObject.SetActive(false);
		if (GameSessionState.CurrentGameType == SConst.GameType.Identification)
		{
			base.transform.Find("Pl_ActNotice").gameObject.SetActive(true);
		}
	}

	private void BindButtons()
	{
		// Clearing runtime listeners before adding one keeps a click from running its handler
		// twice if binding repeats.
		this.identifyButton.onClick.RemoveAllListeners();
		this.identifyButton.onClick.AddListener(new UnityAction(this.OnIdentifyClicked));
		this.refuseButton.onClick.RemoveAllListeners();
		this.refuseButton.onClick.AddListener(new UnityAction(this.OnRefuseClicked));
		this.closeButton.onClick.RemoveAllListeners();
		this.closeButton.onClick.AddListener(new UnityAction(this.OnCloseClicked));
	}

	private void ApplyTexts()
	{
		// The two trailing CRLF pairs put blank lines below the notice text.
		this.noticeText.text = ServiceLocator.AudioService.LanguageManager.GameOverNotice1 + "\r\n\r\n";
		Text component = this.identifyButton.transform.Find("Text").GetComponent<Text>();
		component.text = ServiceLocator.AudioService.LanguageManager.Identify;
		Text component2 = this.refuseButton.transform.Find("Text").GetComponent<Text>();
		component2.text = ServiceLocator.AudioService.LanguageManager.Refuse;
	}

	private void OnIdentifyClicked()
	{
		base.transform.gameObject.SetActive(false);
	}

	private void OnRefuseClicked()
	{
		base.transform.parent.Find("Im_IfCheck").gameObject.SetActive(true);
		base.transform.gameObject.SetActive(false);
	}

	private void OnCloseClicked()
	{
		base.transform.parent.Find("Im_IfCheck").gameObject.SetActive(true);
		base.transform.gameObject.SetActive(false);
	}
}
