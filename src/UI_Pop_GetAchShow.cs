/*
 * Shows one queued achievement per opening of a popup form. Ids arrive through a message handler
 * and wait in a list. Each time the object is enabled, a coroutine pauses 0.1 seconds, takes the
 * oldest id, plays a sound, and fills the icon and the caption. Update closes the form once the
 * frame's animation has played through. Disabling hides the icon again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_GetAchShow : SUIFW.BaseUIForm {
	private Transform achievementFrame;

	private Image achievementIcon;

	private Text achievementText;

	/// <summary>
	/// Ids are kept in arrival order, and ShowAchievement removes index 0, so the oldest is shown
	/// first.
	/// </summary>
	private List<string> pendingAchievements = new List<string>();

	private bool isShowing;

	private void Awake()
	{
		UIFormConfig.PanelMode = PanelMode.PopUp;
		UIFormConfig.ShowMode = ChangeMode.ReverseChange;
		UIFormConfig.Transparency = TransparencyLevel.ImPenetrable;
		FindComponents();
		RegisterMessages();
	}

	private void OnEnable()
	{
		// Only one id is shown per enable; ids queued beyond that wait for the next one.
		StartCoroutine(ShowAchievement());
	}

	private void Update()
	{
		// On layer 0, normalizedTime reaches 1 after one full pass of the current state, for
		// example 0.5 at the halfway point.
		if (((Component)achievementFrame).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) {
			CloseUIForm();
		}
	}

	private void OnDisable()
	{
		isShowing = false;
		((Component)achievementIcon).gameObject.SetActive(false);
	}

	private void FindComponents()
	{
		achievementFrame = base.transform.Find("Im_AchFrame");
		achievementIcon = ((Component)base.transform.Find("Im_AchFrame/Im_Ach")).GetComponent<Image>();
		achievementText = ((Component)base.transform.Find("Im_AchFrame/Im_Notice/Text")).GetComponent<Text>();
	}

	private void RegisterMessages()
	{
		ReceiveMessage("UI_Pop_GetAchShow", new MessageHub.MessageHandler(OnAchievementMessage));
	}

	private void OnAchievementMessage(LabeledValue message)
	{
		// A payload that is not a string gives null, and the null is still queued.
		string str = message.Payload as string;
		pendingAchievements.Add(str);
	}

	private IEnumerator ShowAchievement()
	{
		yield return new WaitForSeconds(0.1f);
		// The list must hold at least one id by the end of the delay.
		string achievementId = pendingAchievements[0];
		pendingAchievements.RemoveAt(0);
		isShowing = true;
		string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.GETACH];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
		string spritePath = UiResourceKeys.FetchInstance().BuildAchievementIconPath(achievementId, true);
		Sprite sprite = Resources.Load<Sprite>(spritePath);
		achievementIcon.sprite = sprite;
		((Component)achievementIcon).gameObject.SetActive(true);
		string achievementName = AchievementManager.GetSharedInstance13().FindAchievementById1(achievementId).Nm;
		achievementText.text = achievementName + " " + ServiceLocator.AudioService.LanguageManager.Achieved;
	}
}
