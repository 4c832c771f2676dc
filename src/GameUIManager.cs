/*
 * Gives a battle scene shared uGUI helpers. In Awake it registers itself as the static Instance
 * and as ServiceLocator.AudioService.UIManager, then finds the day and night status banners; Start
 * fills the banners' column labels from LanguageManager. Callers create items from Resources
 * prefabs, set their text and sprite, and place them under a parent with one of several
 * anchor-and-offset layouts driven by an index. Button rows under NormalBattleScn.TrasPlr are
 * cleared by destroying Button children while FinishIniBtns is held false. One GameOverPanel is
 * reused by the four Show...Panel methods, each setting a text and replacing one button's
 * listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; reading it before any instance has woken yields null.
    /// </summary>
    public static GameUIManager Instance;
    
    private GameObject DayBanner;
    private GameObject NightBanner;
    
    /// <summary>
    /// Shared by ShowGameOverPanel, ShowTransitionPanel, ShowRewardPanel and ShowGuardVotePanel, so
    /// showing one replaces the text and button handler left by another.
    /// </summary>
    public GameObject GameOverPanel;
    /// <summary>
    /// Starts as an empty list rather than null, so callers can add to it directly.
    /// </summary>
    public List<Transform> TraPlrPosAll = new List<Transform>();

    /// <summary>
    /// Loads every Material under the Resources path url and gives the Image on thisObj the one at
    /// index; if fewer than index + 1 materials load, the array access throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void SetMaterial(GameObject thisObj, string url, int index)
    {
        // 調用Resources類的靜態方法LoadAll獲取Material全部物件，存放到對應的數組mat中
        Material[] mat = Resources.LoadAll<Material>(url);
        // 讀取到的集合，得到對應的圖片
        thisObj.GetComponent<Image>().material = mat[index];
    }

    /// <summary>
    /// Resources.Load returns null for a missing path, in which case the Image is left with no
    /// sprite instead of an error.
    /// </summary>
    public void SetSprite(GameObject thisObj, string url)
    {
        Sprite sprite = Resources.Load<Sprite>(url);
        thisObj.GetComponent<Image>().sprite = sprite;
    }

    /// <summary>
    /// Destroys every Button child of each transform in NormalBattleScn.TrasPlr while FinishIniBtns
    /// is false, then sets it true; non-button children are kept.
    /// </summary>
    public void ClearBtns()
    {
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = false;
        
        Transform[] TraPlr = ServiceLocator.AudioService.NormalBattleScn.TrasPlr;
        // With an empty array the method returns here, so FinishIniBtns stays false.
        if (TraPlr.Length == 0)
        {
            return;
        }
    
        for (int i = 0; i < TraPlr.Length; i++)
        {
            // Destroy is deferred to the end of the frame, so removing children inside this
            // foreach does not disturb the enumeration, but the destroyed children still count as
            // children until then.
            foreach (Transform child in TraPlr[i])
            {
                Button btn = child.GetComponent<Button>();
                if (btn)
                {
                    Destroy(child.gameObject);
                }
            }
        }
        
        // Force finish ini btns
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = true;
    }
    
    /// <summary>
    /// Destroys every Button sibling under the same parent except the given transform; siblings
    /// without a Button survive.
    /// </summary>
    public void DestroyInvalidBtns(Transform thisSelectedBtnToBeMoveToTail)
    {
        Transform parent = thisSelectedBtnToBeMoveToTail.parent;
        foreach (Transform child in parent)
        {
            Button btn = child.GetComponent<Button>();
            if (btn && child.transform != thisSelectedBtnToBeMoveToTail)
            {
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Like every banner toggle here, this needs Awake to have run first, or the banner field is
    /// still null.
    /// </summary>
    public void SetDayBanner(bool yesOrNo)
    {
        DayBanner.SetActive(yesOrNo);
    }

    public void SetDayBannerVisible(bool yesOrNo)
    {
        DayBanner.SetActive(yesOrNo);
    }

    /// <summary>
    /// Each Find path must exist under GameOverPanel; Transform.Find returns null for a missing
    /// child, and GetComponent on it then throws NullReferenceException.
    /// </summary>
    public void ShowGameOverPanel(string textString)
    {
        GameOverPanel.SetActive(true);
        Text text = GameOverPanel.transform.Find("Win").GetComponent<Text>();
        text.text = textString;
        Button btn = GameOverPanel.transform.Find("Button").GetComponent<Button>();
        btn.onClick.RemoveAllListeners();  // 清除舊的 UnityAction
        // RemoveAllListeners only drops listeners added from script, so a handler set in the
        // Inspector would still run alongside this one.
        btn.onClick.AddListener(OnCloseTips);
    }

    /// <summary>
    /// Ids 2, 4 and 6 take the first layout and all others the second; each moves the item along x
    /// by a fixed step per index before parenting.
    /// </summary>
    public void LayoutIconForCount(Transform parent, Transform newItem, int id, int index)
    {
        if (id == 4 || id == 2 || id == 4 || id == 6)
        {
            // Example: index 2 gives x = 13 - 2 * -86 = 185, so items step right by 86.
            newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(13 - index * -86, 1777f, 1884f);
            newItem.GetComponent<RectTransform>().anchorMax = new Vector2(555.0f, 1489.0f);
            newItem.GetComponent<RectTransform>().anchorMin = new Vector2(1456.0f, 1392.0f);
        }
        else
        {
            // Example: index 2 gives x = 55 + 2 * -162 = -269, so items step left by 162.
            newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(55 + index * -162, 1952f, 1828f);
            newItem.GetComponent<RectTransform>().anchorMax = new Vector2(897.0f, 554.0f);
            newItem.GetComponent<RectTransform>().anchorMin = new Vector2(177.0f, 1684.0f);
        }
        // Passing false keeps the anchored values just set as local values under the new parent.
        newItem.transform.SetParent(parent, false);
    }

    /// <summary>
    /// Positions with x = -90 + index * 23 (index 3 gives -21), then parents with
    /// worldPositionStays true.
    /// </summary>
    public void PlaceTeamIcon(Transform parent, Transform newItem, int index)
    {
        newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-90 + index * 23, 553f, 170f);
        newItem.GetComponent<RectTransform>().anchorMax = new Vector2(1832f, 495f);
        newItem.GetComponent<RectTransform>().anchorMin = new Vector2(1986f, 17f);
        // Because world position is kept here, Unity adjusts the local offsets set above to
        // preserve where the item was in world space.
        newItem.transform.SetParent(parent, true);
    }

    /// <summary>
    /// Instantiates the user button prefab through the registered UIManager, writes n into its
    /// Tx_Num label, lays it out with SetActTransform when a parent is given and loads sprite path
    /// sp into Im_Hdp.
    /// </summary>
    public GameObject CreateBattleIcon(string n, string sp, int index, Transform parent = null)
    {
        GameObject thisObj = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");

        Text tf = thisObj.transform.Find("Tx_Num").GetComponent<Text>();
        tf.text = n;

        // Without a parent the new object stays at the scene root with the prefab's own layout.
        if (parent != null)
        {
            Transform parentTra = parent;
            ServiceLocator.AudioService.UIManager.SetActTransform(parentTra, thisObj.transform, index);
        }
            
        GameObject img = thisObj.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, sp);

        return thisObj;
    }

    /// <summary>
    /// Same rule as DestroyInvalidBtns: only Button siblings other than the given transform are
    /// destroyed, at the end of the frame.
    /// </summary>
    public void DestroyNeighborButtons(Transform thisSelectedBtnToBeMoveToTail)
    {
        Transform parent = thisSelectedBtnToBeMoveToTail.parent;
        foreach (Transform child in parent)
        {
            if (child.GetComponent<Button>() && child.transform != thisSelectedBtnToBeMoveToTail)
            {
                Destroy(child.gameObject);
            }
        }
    }
    public void DestroySiblingButtons(Transform thisSelectedBtnToBeMoveToTail)
    {
        Transform parent = thisSelectedBtnToBeMoveToTail.parent;
        foreach (Transform child in parent)
        {
            if (child.GetComponent<Button>() && child.transform != thisSelectedBtnToBeMoveToTail)
            {
                Destroy(child.gameObject);
            }
        }
    }
    public void DestroyOtherSiblingButtons(Transform thisSelectedBtnToBeMoveToTail)
    {
        Transform parent = thisSelectedBtnToBeMoveToTail.parent;
        foreach (Transform child in parent)
        {
            if (child.GetComponent<Button>() && child.transform != thisSelectedBtnToBeMoveToTail)
            {
                Destroy(child.gameObject);
            }
        }
    }
    public void DestroyPeerButtons(Transform thisSelectedBtnToBeMoveToTail)
    {
        Transform parent = thisSelectedBtnToBeMoveToTail.parent;
        foreach (Transform child in parent)
        {
            if (child.GetComponent<Button>() && child.transform != thisSelectedBtnToBeMoveToTail)
            {
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// Anchors the item to the parent's left-middle edge and spaces items 150 apart: index 0 gives
    /// x 160, index 1 gives 310, index 2 gives 460, each 22 below centre.
    /// </summary>
    public void SetActTransform(Transform parent, Transform newItem, int index)
    {
        newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(160 + index * 150, -22f, 0);
        newItem.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
        newItem.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
        newItem.transform.SetParent(parent, false);
    }
    
    /// <summary>
    /// Runs before any Start, so the banners found here are ready for SetBannerInformation and the
    /// banner toggles.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        ServiceLocator.AudioService.UIManager = Instance;
        // GameObject.Find only finds active objects, so both banners must be active when the scene
        // loads; a null result makes the .gameObject access throw.
        DayBanner = GameObject.Find("Pl_StatusBar/DayBanner").gameObject;
        NightBanner = GameObject.Find("Pl_StatusBar/NightBanner").gameObject;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Runs after every Awake, so LanguageManager registered on ServiceLocator.AudioService is
        // expected to be set by then.
        SetBannerInformation();
    }
    
    /// <summary>
    /// Writes localized headers into the Left and Right halves of both banners; each child path
    /// must exist or Find returns null and the GetComponent call throws.
    /// </summary>
    void SetBannerInformation()
    {
        Text banP = DayBanner.transform.Find("Left/Tx_User").GetComponent<Text>();
        Text banP2 = DayBanner.transform.Find("Right/Tx_User").GetComponent<Text>();
        Text banN = NightBanner.transform.Find("Left/Tx_User").GetComponent<Text>();
        Text banN2 = NightBanner.transform.Find("Right/Tx_User").GetComponent<Text>();
        banP.text = ServiceLocator.AudioService.LanguageManager.Player;
        banP2.text = ServiceLocator.AudioService.LanguageManager.Player;
        banN.text = ServiceLocator.AudioService.LanguageManager.Player;
        banN2.text = ServiceLocator.AudioService.LanguageManager.Player;
        
        // Role labels are written only on the day banner.
        Text banP3 = DayBanner.transform.Find("Left/Tx_Ro").GetComponent<Text>();
        Text banP4 = DayBanner.transform.Find("Right/Tx_Ro").GetComponent<Text>();
        banP3.text = ServiceLocator.AudioService.LanguageManager.Role;
        banP4.text = ServiceLocator.AudioService.LanguageManager.Role;
        
        Text banP5 = DayBanner.transform.Find("Left/Tx_Sk").GetComponent<Text>();
        Text banP6 = DayBanner.transform.Find("Right/Tx_Sk").GetComponent<Text>();
        Text banN3 = NightBanner.transform.Find("Left/Tx_Sk").GetComponent<Text>();
        Text banN4 = NightBanner.transform.Find("Right/Tx_Sk").GetComponent<Text>();
        banP5.text = ServiceLocator.AudioService.LanguageManager.Action;
        banP6.text = ServiceLocator.AudioService.LanguageManager.Action;
        banN3.text = ServiceLocator.AudioService.LanguageManager.Action;
        banN4.text = ServiceLocator.AudioService.LanguageManager.Action;
        
        Text banP7 = DayBanner.transform.Find("Left/Tx_Target").GetComponent<Text>();
        Text banP8 = DayBanner.transform.Find("Right/Tx_Target").GetComponent<Text>();
        Text banN5 = NightBanner.transform.Find("Left/Tx_Target").GetComponent<Text>();
        Text banN6 = NightBanner.transform.Find("Right/Tx_Target").GetComponent<Text>();
        banP7.text = ServiceLocator.AudioService.LanguageManager.Target;
        banP8.text = ServiceLocator.AudioService.LanguageManager.Target;
        banN5.text = ServiceLocator.AudioService.LanguageManager.Target;
        banN6.text = ServiceLocator.AudioService.LanguageManager.Target;
        
        Text banP9 = DayBanner.transform.Find("Left/Tx_Result").GetComponent<Text>();
        Text banP10 = DayBanner.transform.Find("Right/Tx_Result").GetComponent<Text>();
        Text banN7 = NightBanner.transform.Find("Left/Tx_Result").GetComponent<Text>();
        Text banN8 = NightBanner.transform.Find("Right/Tx_Result").GetComponent<Text>();
        banP9.text = ServiceLocator.AudioService.LanguageManager.Result;
        banP10.text = ServiceLocator.AudioService.LanguageManager.Result;
        banN7.text = ServiceLocator.AudioService.LanguageManager.Result;
        banN8.text = ServiceLocator.AudioService.LanguageManager.Result;
        
        // Vote labels also exist only on the day banner, so the night banner gets Player, Action,
        // Target and Result headers alone.
        Text banP11 = DayBanner.transform.Find("Left/Tx_Vot").GetComponent<Text>();
        Text banP12 = DayBanner.transform.Find("Right/Tx_Vot").GetComponent<Text>();
        banP11.text = ServiceLocator.AudioService.LanguageManager.Vote;
        banP12.text = ServiceLocator.AudioService.LanguageManager.Vote;
    }


    public void SetNightBanner(bool yesOrNo)
    {
        NightBanner.SetActive(yesOrNo);
    }
    
    /// <summary>
    /// Hides the shared panel; used as the click handler by ShowGameOverPanel and
    /// ShowGuardVotePanel.
    /// </summary>
    private void OnCloseTips()
    {
        GameOverPanel.SetActive(false);
    }

    private void OnCloseTipsClassTipsTwo()
    {
        GameOverPanel.SetActive(false);
    }
    
    /// <summary>
    /// Follows the ShowGameOverPanel pattern with other child paths, wiring
    /// OnCloseTipsClassTipsTwo, which also just hides the panel.
    /// </summary>
    public void ShowTransitionPanel(string notice)
    {
        GameOverPanel.SetActive(true);
        Text text = GameOverPanel.transform.Find("Can't instantiate a prefab which has no UniqueID attached.").GetComponent<Text>();
        text.text = notice;
        Button btn = GameOverPanel.transform.Find("Pics/Trans/Trans").GetComponent<Button>();
        
        btn.onClick.RemoveAllListeners();  // 清除舊的 UnityAction
        btn.onClick.AddListener(OnCloseTipsClassTipsTwo);
    }

    /// <summary>
    /// Reuses GameOverPanel too, so it overwrites any text and handler set by the other Show
    /// methods.
    /// </summary>
    public void ShowRewardPanel(string notice)
    {
        GameOverPanel.SetActive(true);
        Text text = GameOverPanel.transform.Find("Btn_GetReward").GetComponent<Text>();
        text.text = notice;
        Button btn = GameOverPanel.transform.Find("Im_DailyReward/Text").GetComponent<Button>();
        
        btn.onClick.RemoveAllListeners();  // 清除舊的 UnityAction
        btn.onClick.AddListener(OnCloseTipsClassTipsTwo);
    }
    
    public void SetNightBannerActive(bool yesOrNo)
    {
        NightBanner.SetActive(yesOrNo);
    }
    
    public void SetNightBannerShown(bool yesOrNo)
    {
        NightBanner.SetActive(yesOrNo);
    }

    /// <summary>
    /// Same as ClearBtns except the loop starts at 1, leaving the first transform's buttons in
    /// place.
    /// </summary>
    public void ClearPlayerButtonsSkipFirst()
    {
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = false;
        
        Transform[] TraPlr = ServiceLocator.AudioService.NormalBattleScn.TrasPlr;
        if (TraPlr.Length == 0)
        {
            return;
        }
    
        // With a one-element array this loop does not run, yet FinishIniBtns still ends up true.
        for (int i = 1; i < TraPlr.Length; i++)
        {
            foreach (Transform child in TraPlr[i])
            {
                Button btn = child.GetComponent<Button>();
                if (btn)
                {
                    Destroy(child.gameObject);
                }
            }
        }
        // Force finish ini btns
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = true;
    }

    /// <summary>
    /// Clears buttons under every TrasPlr entry, starting from index 0 like ClearBtns.
    /// </summary>
    public void ClearNightPlayerButtons()
    {
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = false;
        
        Transform[] TraPlr = ServiceLocator.AudioService.NormalBattleScn.TrasPlr;
        if (TraPlr.Length == 0)
        {
            return;
        }
    
        for (int i = 0; i < TraPlr.Length; i++)
        {
            foreach (Transform child in TraPlr[i])
            {
                Button btn = child.GetComponent<Button>();
                if (btn)
                {
                    Destroy(child.gameObject);
                }
            }
        }
        // Force finish ini btns
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = true;
    }

    public void ClearDayPlayerButtons()
    {
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = false;
        
        Transform[] TraPlr = ServiceLocator.AudioService.NormalBattleScn.TrasPlr;
        if (TraPlr.Length == 0)
        {
            return;
        }
    
        for (int i = 0; i < TraPlr.Length; i++)
        {
            foreach (Transform child in TraPlr[i])
            {
                Button btn = child.GetComponent<Button>();
                if (btn)
                {
                    Destroy(child.gameObject);
                }
            }
        }
        
        // Force finish ini btns
        ServiceLocator.AudioService.NormalBattleScn.FinishIniBtns = true;
    }
    
    /// <summary>
    /// Loads the prefab at a Resources path and returns a new instance at the root; a missing path
    /// makes Resources.Load return null, and Instantiate then throws ArgumentException.
    /// </summary>
    public GameObject GetPrefab(string path)
    {
        var obj = Instantiate(Resources.Load<GameObject>(path)); // 在 path 底下看得到的...
        return obj;
    }


    public GameObject SpawnPrefabInstance(string path)
    {
        var obj = Instantiate(Resources.Load<GameObject>(path)); // 在 path 底下看得到的...
        return obj;
    }

    public GameObject SpawnPrefabClone(string path)
    {
        var obj = Instantiate(Resources.Load<GameObject>(path)); // 在 path 底下看得到的...
        return obj;
    }

    public GameObject InstantiatePrefab(string path)
    {
        var obj = Instantiate(Resources.Load<GameObject>(path)); // 在 path 底下看得到的...
        return obj;
    }

    /// <summary>
    /// Builds a button from the Btn_Quit prefab, writes n into one child label, places it with
    /// PlaceTeamIcon (world position kept) when a parent is given and sets a child's sprite from
    /// sp.
    /// </summary>
    public GameObject CreateQuitButton(string n, string sp, int index, Transform parent = null)
    {
        GameObject thisObj = ServiceLocator.AudioService.UIManager.InstantiatePrefab("Btn_Quit");

        Text tf = thisObj.transform.Find(":").GetComponent<Text>();
        tf.text = n;

        if (parent != null)
        {
            Transform parentTra = parent;
            ServiceLocator.AudioService.UIManager.PlaceTeamIcon(parentTra, thisObj.transform, index);
        }
            
        GameObject img = thisObj.transform.Find("TotalWinNum").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, sp);

        return thisObj;
    }
    public GameObject SpawnPrefabCopy(string path)
    {
        var obj = Instantiate(Resources.Load<GameObject>(path)); // 在 path 底下看得到的...
        return obj;
    }

    /// <summary>
    /// Same steps as CreateBattleIcon with other child names, using SetActTransform for placement.
    /// </summary>
    public GameObject CreateCloseButton(string n, string sp, int index, Transform parent = null)
    {
        GameObject thisObj = ServiceLocator.AudioService.UIManager.SpawnPrefabCopy("00");

        Text tf = thisObj.transform.Find("Btn_Close").GetComponent<Text>();
        tf.text = n;

        if (parent != null)
        {
            Transform parentTra = parent;
            ServiceLocator.AudioService.UIManager.SetActTransform(parentTra, thisObj.transform, index);
        }
            
        GameObject img = thisObj.transform.Find("Im_IfCheck").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, sp);

        return thisObj;
    }

    /// <summary>
    /// Shows the shared panel with textString and wires OnCloseTips on the GuardNum child's Button.
    /// </summary>
    public void ShowGuardVotePanel(string textString)
    {
        GameOverPanel.SetActive(true);
        Text text = GameOverPanel.transform.Find("Tx_VotCtt").GetComponent<Text>();
        text.text = textString;
        Button btn = GameOverPanel.transform.Find("GuardNum").GetComponent<Button>();
        
        btn.onClick.RemoveAllListeners();  // 清除舊的 UnityAction
        btn.onClick.AddListener(OnCloseTips);
    }

    /// <summary>
    /// Ids 4 to 7 anchor to the parent's left-middle point and extend left; other ids anchor to the
    /// right-middle point and extend right, 130 apart.
    /// </summary>
    public void SetTransform(Transform parent, Transform newItem, int id, int index)
    {
        if (id == 4 || id == 5 || id == 6 || id == 7)
        {
            // Example: index 1 gives x = -65 - 130 = -195.
            newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(-65 - index * 130, 0, 0);
            newItem.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
            newItem.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
        }
        else
        {
            // Example: index 1 gives x = 65 + 130 = 195, mirroring the other branch.
            newItem.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(65 + index * 130, 0, 0);
            newItem.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.5f);
            newItem.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0.5f);
        }
        newItem.transform.SetParent(parent, false);
    }
}
