/// Hub through which managers register themselves in Awake and other scripts reach them.
/// Each manager is reached under one name.
public class ServiceLocator
{
    private static ServiceLocator hub;
    public static ServiceLocator AudioService { get { if (hub == null) hub = new ServiceLocator(); return hub; } }

    public Mgr_Language LanguageManager { get; set; }
    public DataStore DataStore { get; set; }
    public Mgr_Save SaveManager { get; set; }
    public Mgr_Currency CurrencyManager { get; set; }
    public Mgr_Ach AchManager { get; set; }
    public HdpManager HdpManager { get; set; }
    public GameUIManager UIManager { get; set; }
    public CommonHintDlg CommonHintDlg { get; set; }
    public TimeManager Scheduler { get; set; }
    public MusicManger AudioManager { get; set; }
    public ResourcesManager ResourcesManager { get; set; }
    public Mgr_LoadScn SceneLoader { get; set; }
    public GameLevelManager LevelManager { get; set; }
    public DataPlayer DataPlayer { get; set; }
    public UI_Normal_BattleSAScn NormalBattleScn { get; set; }
    public UI_Head head { get; set; }
    public GameOther gameOther { get; set; }

    // Nothing registers this one; the main scene only destroys its object when it is set.
    public UnityEngine.MonoBehaviour MainAudio { get; set; }

    public BuildInfo Build { get; set; } = new BuildInfo();
}
