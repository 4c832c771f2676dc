/*
 * Shows a pop-up of story pages with a title and a chapter caption, and lets the player page
 * through them with left and right buttons that wrap around. Awake sets the pop-up mode, finds
 * both labels and wires the buttons, and a nested navigator steps the owner's PageIndex. Setting
 * PageIndex rewrites the caption, and Start and every language change rewrite both labels.
 */
using SUIFW;
using UnityEngine;
using UnityEngine.UI;

public class UI_Pop_Story : BaseUIForm
{
    /// <summary>
    /// Page objects addressed by PageIndex; their count is read once in RegisterButtons and stays
    /// fixed for the navigator after that.
    /// </summary>
    public Transform[] Pages;
    private Text FirstLabel;
    private Text ChapterLabel;
    /// <summary>
    /// Index of the shown page, starting at 0; assign it through PageIndex so the chapter caption
    /// follows.
    /// </summary>
    private int CurrentPageIndex;
    private const string PrevButtonName = "Btn_Left";
    private const string NextButtonName = "Btn_Right";

    private void Awake()
    {
        base.CurrentUIType.FormType = PanelMode.PopUp;
        base.CurrentUIType.ShowMode = ChangeMode.ReverseChange;
        base.CurrentUIType.LucencyType = TransparencyLevel.ImPenetrable;
        // Both labels are found by child path, so these paths must match the prefab's hierarchy.
        this.FirstLabel = base.transform.Find("Im_TitleBG/Tx_Title").GetComponent<Text>();
        this.ChapterLabel = base.transform.Find("Im_Chapter/Text").GetComponent<Text>();
        this.RegisterButtons();
    }

    private void RegisterButtons()
    {
        base.RegisterButtonObjectEvent("Btn_Close", new EventTriggerListener.ClickHandler(this.OnCloseClicked));
        this.SetupPageButtons(this.Pages.Length);
    }

    private void OnCloseClicked(GameObject clickedObject)
    {
        // The sound path is "Audio/" plus the registry entry for the button clip key, and the
        // sound plays before the form closes.
        string fileName = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
        ServiceLocator.AudioService.AudioManager.PlayAudioEffect(fileName);
        this.CloseForm();
    }

    private void SetupPageButtons(int pageCount)
    {
        // Both button handlers are methods of this one navigator, so they share its PageCount.
        UI_Pop_Story.PageNavigator navigator = new UI_Pop_Story.PageNavigator();
        navigator.PageCount = pageCount;
        navigator.Owner = this;
        base.RemoveButtonObjectEvent(UI_Pop_Story.PrevButtonName);
        base.RemoveButtonObjectEvent(UI_Pop_Story.NextButtonName);
        base.RegisterButtonObjectEvent(UI_Pop_Story.PrevButtonName, new EventTriggerListener.ClickHandler(navigator.HideLastAndStepBackWrap));
        base.RegisterButtonObjectEvent(UI_Pop_Story.NextButtonName, new EventTriggerListener.ClickHandler(navigator.HideLastAndStepForward));
    }

    public int PageIndex
    {
        get
        {
            return this.CurrentPageIndex;
        }
        set
        {
            this.CurrentPageIndex = value;
            // Every assignment refreshes the caption, including each step the navigator makes.
            this.RefreshChapterLabel();
        }
    }

    private void Start()
    {
        this.RefreshTexts();
        // Registered in Start rather than Awake so the first refresh runs before the
        // language-change subscription exists. The handler is removed in OnDestroy.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshTexts);
    }

    private void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(this.RefreshTexts);
    }

    private void RefreshTexts()
    {
        // Runs at Start and on each language change, so the title and caption switch language
        // while the form stays open.
        this.FirstLabel.text = ServiceLocator.AudioService.LanguageManager.NoviceTeaching;
        this.RefreshChapterLabel();
    }

    private void RefreshChapterLabel()
    {
        // Pages 0–1 belong to chapter 1, 2–4 to chapter 2 and 5–6 to chapter 3; any other index
        // leaves the previous caption in place.
        switch (this.CurrentPageIndex)
        {
            case 0:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter1 + ": " + ServiceLocator.AudioService.LanguageManager.StoryBG;
                break;
            case 1:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter1 + ": " + ServiceLocator.AudioService.LanguageManager.StoryBG;
                break;
            case 2:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter2 + ": " + ServiceLocator.AudioService.LanguageManager.GameUI;
                break;
            case 3:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter2 + ": " + ServiceLocator.AudioService.LanguageManager.GameUI;
                break;
            case 4:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter2 + ": " + ServiceLocator.AudioService.LanguageManager.GameUI;
                break;
            case 5:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter3 + ": " + ServiceLocator.AudioService.LanguageManager.CurrencySys;
                break;
            case 6:
                this.ChapterLabel.text = ServiceLocator.AudioService.LanguageManager.Chapter3 + ": " + ServiceLocator.AudioService.LanguageManager.CurrencySys;
                break;
        }
    }

    /// <summary>
    /// Only the page being left and the page being entered change visibility, so every other page
    /// keeps whatever active state it already had.
    /// </summary>
    private sealed class PageNavigator
    {
        internal int PageCount;
        internal UI_Pop_Story Owner;

        internal void HideLastAndStepBackWrap(GameObject clickedObject)
        {
            // The current page is hidden before the index moves, because afterwards PageIndex
            // names the new page.
            this.Owner.Pages[this.Owner.PageIndex].gameObject.SetActive(false);

            // Wraps backward: with 7 pages, index 0 goes to 6, while index 3 simply goes to 2.
            if (this.Owner.PageIndex == 0)
            {
                this.Owner.PageIndex = this.PageCount - 1;
            }
            else
            {
                this.Owner.PageIndex -= 1;
            }
            this.Owner.Pages[this.Owner.PageIndex].gameObject.SetActive(true);
        }

        internal void HideLastAndStepForward(GameObject clickedObject)
        {
            this.Owner.Pages[this.Owner.PageIndex].gameObject.SetActive(false);

            // Wraps forward: with 7 pages, index 6 goes to 0, while index 2 simply goes to 3.
            if (this.Owner.PageIndex == this.PageCount - 1)
            {
                this.Owner.PageIndex = 0;
            }
            else
            {
                this.Owner.PageIndex += 1;
            }
            this.Owner.Pages[this.Owner.PageIndex].gameObject.SetActive(true);
        }
    }
}
