/*
 * Defines enum keys for scenes, canvases, audio clips, items, panels and resource kinds, plus a
 * lazily created shared instance whose LoadSettingsGroup fills ResourceRegistry collections with a
 * name or path for each key. Callers must run LoadSettingsGroup before looking up any key, because
 * the registry gets these entries only here. Each loader writes one enum type into one registry
 * collection, so a name is found by pairing the enum with the collection its loader fills.
 */
using UnityEngine;

public class UiTextConfig
{
    public enum SceneKind
    {
        START,
        LOGO,
        LOGIN,
        MAIN,
        BATTLE,
        STANDALONE
    }

    public enum CanvasKind
    {
        CANVASLOGO,
        CANVASLOGIN,
        CANVASMAIN,
        CANCASBATTLE
    }
    /// <summary>
    /// LoadAudioNames registers only MAINBACKGROUDMUSIC, BUTTONCLIP, GAMEEND and GETACH, so NULL
    /// and the other members have no name here.
    /// </summary>
    public enum AudioKind
    {
        NULL,
        MAINBACKGROUDMUSIC,
        BUTTONCLIP,
        GAMEEND,
        GETACH,
        PAGETURN,
        Recharge,
        Complete,
        BUTTON,
        PROTECT,
        PAGEBACK,
        UI3_Effect_Quit,
        UI3_Jump_Page,
        UI3_Mobile_Permission,
        EVT_CLICK1,
        Close,
        Level_Fail,
        SendCode
    }
    public enum ItemKind
    {
        HINTBOXITEM,
        TPHEAD,
        TPBETCOIN,
        TPSETTLMENTITEM
    }
    /// <summary>
    /// LoadPanelPaths gives no path to NULL or Popup, so lookups for them find no entry from this
    /// class.
    /// </summary>
    public enum PanelKind
    {
        NULL,
        UIHINTLOGPANEL,
        UIOPTIONSPANEL,
        MATCHPANEL,
        CARDOTHER_TP,
        UIFIGHT_TP,
        TPSETTLMENT,
        Popup
    }
    public enum ResourceKind
    {
        TEXTASSET,
        AUDIO,
        SPRITE,
        PREFAB
    }
    
    /// <summary>
    /// Each path constant ends in a slash, so appending a registered name forms a full path
    /// directly. For example, UiPrefabPath plus "system/HintLogPanel" gives
    /// "Prefab/UI/system/HintLogPanel".
    /// </summary>
    public const string ItemPrefabPath = "Prefab/Item/";

    public const string UiPrefabPath = "Prefab/UI/";

    public const string AudioNfPath = "Audio/NF/";

    public const string AudioPath = "Audio/";

    private static UiTextConfig instance;

    /// <summary>
    /// The instance is created on first access and reused afterwards; nothing shown resets it.
    /// </summary>
    public static UiTextConfig SharedInstance { get { if (instance == null) instance = new UiTextConfig(); return instance; } }

    /// <summary>
    /// Runs the five loaders in turn, each adding its entries with Add rather than by index
    /// assignment.
    /// </summary>
    public void LoadSettingsGroup()
    {
        LoadSceneNames();
        LoadCanvasNames();
        LoadPanelPaths();
        LoadItemNames();
        LoadAudioNames();
    }

    private void LoadSceneNames()
    {
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.START, "Start");
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.LOGO, "Logo");
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.LOGIN, "Login");
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.MAIN, "Main");
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.BATTLE, "Battle");
        ResourceRegistry.Instance.TextsByKey.Add(SceneKind.STANDALONE, "StandAloneTest");
    }

    /// <summary>
    /// Canvas names are stored in SoundNamesByKey, so code reading a canvas name must look in that
    /// collection.
    /// </summary>
    private void LoadCanvasNames()
    {
        ResourceRegistry.Instance.SoundNamesByKey.Add(CanvasKind.CANVASLOGO, "LogoCanvas");
        ResourceRegistry.Instance.SoundNamesByKey.Add(CanvasKind.CANVASLOGIN, "LoginCanvas");
        ResourceRegistry.Instance.SoundNamesByKey.Add(CanvasKind.CANVASMAIN, "MainCanvas");
        ResourceRegistry.Instance.SoundNamesByKey.Add(CanvasKind.CANCASBATTLE, "BattleCanvas");
    }

    private void LoadPanelPaths()
    {
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.UIHINTLOGPANEL, "system/HintLogPanel");
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.UIOPTIONSPANEL, "system/OptionsPanel");
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.MATCHPANEL, "system/MatchPanel");
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.CARDOTHER_TP, "system/CardPanel_TP");
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.UIFIGHT_TP, "system/UI_FightTP");
        ResourceRegistry.Instance.PrefabPathsByKey.Add(PanelKind.TPSETTLMENT, "system/TpSettlment");
    }

    private void LoadItemNames()
    {
        // These are bare names or subpaths with no folder prefix attached.
        ResourceRegistry.Instance.ImagePathsByKey.Add(ItemKind.HINTBOXITEM, "hintitem");
        ResourceRegistry.Instance.ImagePathsByKey.Add(ItemKind.TPHEAD, "head0");
        ResourceRegistry.Instance.ImagePathsByKey.Add(ItemKind.TPBETCOIN, "tpbetcoin/Coin");
        ResourceRegistry.Instance.ImagePathsByKey.Add(ItemKind.TPSETTLMENTITEM, "TpsettlmentItem");
    }

    /// <summary>
    /// Audio clip names are stored in ScreenTitlesByKey, so audio lookups must use that collection.
    /// </summary>
    private void LoadAudioNames()
    {
        ResourceRegistry.Instance.ScreenTitlesByKey.Add(AudioKind.MAINBACKGROUDMUSIC, "backmusic");
        ResourceRegistry.Instance.ScreenTitlesByKey.Add(AudioKind.BUTTONCLIP, "Clip_01");
        ResourceRegistry.Instance.ScreenTitlesByKey.Add(AudioKind.GAMEEND, "GameEnd");
        ResourceRegistry.Instance.ScreenTitlesByKey.Add(AudioKind.GETACH, "Au_GetAch");
    }
}
