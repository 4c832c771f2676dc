/// Hub through which managers register themselves in Awake and other scripts reach them.
/// Each manager is reached under one name.
public class ServiceLocator
{
    private static ServiceLocator hub;
    public static ServiceLocator AudioService { get { if (hub == null) hub = new ServiceLocator(); return hub; } }

    private Mgr_Language _lang;
    public Mgr_Language LanguageManager { get => _lang; set => _lang = value; }

    private DataStore _data;
    public DataStore DataStore { get => _data; set => _data = value; }

    private Mgr_Save _save;
    public Mgr_Save SaveManager { get => _save; set => _save = value; }

    private Mgr_Currency _currency;
    public Mgr_Currency CurrencyManager { get => _currency; set => _currency = value; }

    private Mgr_Ach _ach;
    public Mgr_Ach AchManager { get => _ach; set => _ach = value; }

    private HdpManager _hdp;
    public HdpManager HdpManager { get => _hdp; set => _hdp = value; }

    private GameUIManager _ui;
    public GameUIManager UIManager { get => _ui; set => _ui = value; }

    private CommonHintDlg _hint;
    public CommonHintDlg CommonHintDlg { get => _hint; set => _hint = value; }

    private TimeManager _time;
    public TimeManager Scheduler { get => _time; set => _time = value; }

    private MusicManger _music;
    public MusicManger AudioManager { get => _music; set => _music = value; }

    private ResourcesManager _res;
    public ResourcesManager ResourcesManager { get => _res; set => _res = value; }

    private Mgr_LoadScn _loadScn;
    public Mgr_LoadScn SceneLoader { get => _loadScn; set => _loadScn = value; }

    private GameLevelManager _level;
    public GameLevelManager LevelManager { get => _level; set => _level = value; }

    private DataPlayer _player;
    public DataPlayer DataPlayer { get => _player; set => _player = value; }

    private UI_Normal_BattleSAScn _battle;
    public UI_Normal_BattleSAScn NormalBattleScn { get => _battle; set => _battle = value; }

    private UI_Head _head;
    public UI_Head head { get => _head; set => _head = value; }

    private GameOther _other;
    public GameOther gameOther { get => _other; set => _other = value; }

    // Nothing registers this one; the main scene only destroys its object when it is set.
    private UnityEngine.MonoBehaviour _mainAudio;
    public UnityEngine.MonoBehaviour MainAudio { get => _mainAudio; set => _mainAudio = value; }

    private BuildInfo _build = new BuildInfo();
    public BuildInfo Build { get => _build; set => _build = value; }
}
