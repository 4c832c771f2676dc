/*
 * Shows a pop-up achievement browser that lays achievements out in pages of eight, with one page
 * visible at a time and left and right buttons cycling through them. Awake sets the form up as an
 * impenetrable pop-up and wires the close button. OnEnable destroys any earlier pages and rebuilds
 * them from the achievement list, so each showing reflects the current achieved state. Start sets
 * the title and subscribes it to language changes, and OnDestroy removes that subscription.
 * Clicking an item opens the detail form and sends it the achievement ID.
 */
using GameProtocol;
using SUIFW;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_Pop_Ach : BaseUIForm {
	private List<AchModel> achievementList;
	private List<Transform> PageObjects;
	/// <summary>
	/// Index into PageObjects of the page that is currently active; BuildPages resets it to 0.
	/// </summary>
	private int CurrentPageIndex;
	private const string LeftButtonName = "Btn_Left";
	private const string RightButtonName = "Btn_Right";
	private Text FirstLabel;
	private void Awake() {
		UIFormConfig.PanelMode = PanelMode.PopUp;
		UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
		UIFormConfig.TransparencyLevel = TransparencyLevel.ImPenetrable;
		// The title label is looked up here because both Start and the language-change handler
		// write to it.
		this.FindTitleText();
		this.RegisterCloseButton();
	}
	private void OnEnable() {
		this.RebuildPages();
	}
	private void Start() {
		this.RefreshTitle();
		// The subscription is removed in OnDestroy; a new delegate for the same instance method
		// compares equal, so the removal matches this one.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshTitle);
	}

	private void OnDestroy() {
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(this.RefreshTitle);
	}
	private void FindTitleText() {
		this.FirstLabel = base.transform.Find("Im_TitleBG/Tx_Title").GetComponent<Text>();
	}
	private void RegisterCloseButton() {
		this.RegisterButtonObjectEvent("Btn_Close", ((GameObject go) =>  {
			this.OnCloseClicked(go);
		}
		));
	}
	private void OnCloseClicked(GameObject go) {
		// The click sound path is "Audio/" followed by the entry for the button clip key, and it
		// is played before the form closes.
		string audioPath = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
		ServiceLocator.AudioService.AudioManager.PlayAudioEffect(audioPath);
		this.CloseUIForm();
	}
	private void RefreshTitle() {
		this.FirstLabel.text = ServiceLocator.AudioService.LanguageManager.MyAchievement;
	}
	private void RebuildPages() {
		// Old pages are destroyed before BuildPages replaces the list, so re-enabling the form
		// does not stack another set of pages under it.
		if (this.PageObjects != null && this.PageObjects.Count > 0) {
			for (int pageIndex = 0; pageIndex < this.PageObjects.Count; pageIndex++) {
				GameObject.Destroy(((Component)this.PageObjects[pageIndex]).gameObject);
			}
		}
		this.BuildPages();
	}
	private void RegisterPageButtons(int pageCount) {
		// Earlier handlers are cleared before registering new ones that capture this build's
		// pageCount.
		this.RemoveButtonObjectEvent("Btn_Left");
		this.RemoveButtonObjectEvent("Btn_Right");
		this.RegisterButtonObjectEvent("Btn_Left", ((GameObject go) =>  {
			((Component)this.PageObjects[this.CurrentPageIndex]).gameObject.SetActive(false);
			// Wraps around, so with pageCount 3, Left from index 0 goes to index 2.
			if (this.CurrentPageIndex == 0) {
				this.CurrentPageIndex = pageCount - 1;
			} else {
				this.CurrentPageIndex--;
			}
			((Component)this.PageObjects[this.CurrentPageIndex]).gameObject.SetActive(true);
		}
		));
		this.RegisterButtonObjectEvent("Btn_Right", ((GameObject go) =>  {
			((Component)this.PageObjects[this.CurrentPageIndex]).gameObject.SetActive(false);
			// Wraps around, so with pageCount 3, Right from index 2 goes back to 0.
			if (this.CurrentPageIndex == pageCount - 1) {
				this.CurrentPageIndex = 0;
			} else {
				this.CurrentPageIndex++;
			}
			((Component)this.PageObjects[this.CurrentPageIndex]).gameObject.SetActive(true);
		}
		));
	}
	private void BuildPages() {
		this.CurrentPageIndex = 0;
		this.PageObjects = new List<Transform>();
		this.achievementList = AchievementManager.GetSharedInstance13().GetAchievements6();
		// For example, 19 achievements give 2 full pages holding entries 0 to 15 and a remainder
		// of 3 for a third page; pageCount becomes 3 further down.
		int pageCount = this.achievementList.Count / 8;
		int remainder = this.achievementList.Count % 8;
		for (int pageIndex = 0; pageIndex < pageCount; pageIndex++) {
			GameObject pagePrefab = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().GetAchievementPagePrefab());
			Transform page = Instantiate(pagePrefab).transform;
			page.name = "page" + pageIndex.ToString();
			page.SetParent(this.transform, false);
			this.PageObjects.Add(page);
			// Only the first page starts visible, matching CurrentPageIndex 0.
			if (pageIndex > 0) {
				((Component)page).gameObject.SetActive(false);
			}
			for (int itemIndex = 0; itemIndex < 8; itemIndex++) {
				// List position is pageIndex * 8 + itemIndex, so item 2 on page 1 is entry 10.
				AchModel achievement = this.achievementList[pageIndex * 8 + itemIndex];
				GameObject itemPrefab = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().GetAchievementPrefab());
				Transform item = Instantiate(itemPrefab).transform;
				item.SetParent(this.PageObjects[pageIndex], false);
				// The achieved flag picks the icon variant and decides whether the name is greyed
				// out.
				bool achieved = ServiceLocator.AudioService.AchManager.IfAlreadyAchieved(achievement.ID);
				string iconPath = UiResourceKeys.FetchInstance().BuildAchievementIconPath(achievement.ID, achieved);
				Sprite iconSprite = Resources.Load<Sprite>(iconPath);
				Image iconImage = item.Find("Btn_Ach").GetComponent<Image>();
				iconImage.sprite = iconSprite;
				Text nameText = item.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
				nameText.text = achievement.Nm;
				if (achieved == false) {
					// Unachieved names get a dark grey tint (84, 87, 87 out of 255), while
					// achieved ones keep the prefab's colour.
					nameText.color = new Color(84f / 255.0f, 87f / 255.0f, 87f / 255.0f, 1f);
				}
				Button achievementButton = item.Find("Btn_Ach").GetComponent<Button>();
				// achievement is declared inside the loop body, so each listener captures its own
				// item. The detail form is opened before SendMessage passes it the ID.
				achievementButton.onClick.AddListener(delegate  {
					this.OpenUIForm("UI_Pop_AchDetail");
					this.SendMessage("UI_Pop_AchDetail", string.Empty, achievement.ID);
				}
				);
			}
		}
		if (remainder > 0) {
			GameObject pagePrefab = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().GetAchievementPagePrefab());
			Transform page = Instantiate(pagePrefab).transform;
			page.name = "page" + pageCount.ToString();
			page.SetParent(this.transform, false);
			// The partial page is hidden only when full pages exist. With fewer than eight
			// achievements it is page 0 and stays visible.
			if (this.PageObjects.Count > 0) {
				((Component)page).gameObject.SetActive(false);
			}
			this.PageObjects.Add(page);
			for (int itemIndex = 0; itemIndex < remainder; itemIndex++) {
				AchModel achievement = this.achievementList[pageCount * 8 + itemIndex];
				GameObject itemPrefab = Resources.Load<GameObject>(UiResourceKeys.FetchInstance().GetAchievementPrefab());
				Transform item = Instantiate(itemPrefab).transform;
				// PageObjects[pageCount] is the partial page that was just added as the last
				// entry.
				item.SetParent(this.PageObjects[pageCount], false);
				bool achieved = ServiceLocator.AudioService.AchManager.IfAlreadyAchieved(achievement.ID);
				string iconPath = UiResourceKeys.FetchInstance().BuildAchievementIconPath(achievement.ID, achieved);
				Sprite iconSprite = Resources.Load<Sprite>(iconPath);
				Image iconImage = item.Find("Btn_Ach").GetComponent<Image>();
				iconImage.sprite = iconSprite;
				Text nameText = item.Find("Im_Nm/Tx_Nm").GetComponent<Text>();
				nameText.text = achievement.Nm;
				if (achieved == false) {
					nameText.color = new Color(84f / 255.0f, 87f / 255.0f, 87f / 255.0f, 1f);
				}
				Button achievementButton = item.Find("Btn_Ach").GetComponent<Button>();
				achievementButton.onClick.AddListener(delegate  {
					this.OpenUIForm("UI_Pop_AchDetail");
					this.SendMessage("UI_Pop_AchDetail", string.Empty, achievement.ID);
				}
				);
			}
			// The partial page is counted so navigation wraps over it as well.
			pageCount++;
		}
		this.RegisterPageButtons(pageCount);
	}
}
