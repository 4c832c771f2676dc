/// Hub through which managers register themselves in Awake and other scripts reach them.
/// Every static accessor returns the same hub; every property name of one manager shares its field.
public class ServiceLocator
{
    private static ServiceLocator hub;
    public static ServiceLocator AudioService { get { if (hub == null) hub = new ServiceLocator(); return hub; } }

    public static ServiceLocator AFIFBMMFHID() => AudioService;
    public static ServiceLocator AKFJHJANLGB() => AudioService;
    public static ServiceLocator AccessInstance() => AudioService;
    public static ServiceLocator AccessServices() => AudioService;
    public static ServiceLocator AcquireInstance() => AudioService;
    public static ServiceLocator AcquireServices() => AudioService;
    public static ServiceLocator ActiveInstance() => AudioService;
    public static ServiceLocator BDDIKNJHHHM() => AudioService;
    public static ServiceLocator CBEPBECGKIA() => AudioService;
    public static ServiceLocator CollectServices() => AudioService;
    public static ServiceLocator CurrentInstance() => AudioService;
    public static ServiceLocator DGENOCOMEKB() => AudioService;
    public static ServiceLocator DefaultInstance() => AudioService;
    public static ServiceLocator EAMIAJPPCEG() => AudioService;
    public static ServiceLocator EIDAHBPKCJJ() => AudioService;
    public static ServiceLocator FFBIDOPGFGL() => AudioService;
    public static ServiceLocator FJFIOIEGEPK() => AudioService;
    public static ServiceLocator FMDDOPLEHPF() => AudioService;
    public static ServiceLocator FNBNJDGLFEF() => AudioService;
    public static ServiceLocator FPCNNNFHEHB() => AudioService;
    public static ServiceLocator FetchInstance() => AudioService;
    public static ServiceLocator FetchServices() => AudioService;
    public static ServiceLocator FifthHub() => AudioService;
    public static ServiceLocator FindInstance() => AudioService;
    public static ServiceLocator FindServices() => AudioService;
    public static ServiceLocator FirstHub() => AudioService;
    public static ServiceLocator FourthHub() => AudioService;
    public static ServiceLocator GGLNCPMEDLE() => AudioService;
    public static ServiceLocator GMKGIJLJDEG() => AudioService;
    public static ServiceLocator GatherServices() => AudioService;
    public static ServiceLocator GetAccount() => AudioService;
    public static ServiceLocator GetAccountContext() => AudioService;
    public static ServiceLocator GetAccountForUpdate() => AudioService;
    public static ServiceLocator GetActive() => AudioService;
    public static ServiceLocator GetApp() => AudioService;
    public static ServiceLocator GetAudioService01() => AudioService;
    public static ServiceLocator GetAudioService02() => AudioService;
    public static ServiceLocator GetAudioService03() => AudioService;
    public static ServiceLocator GetAudioService04() => AudioService;
    public static ServiceLocator GetAudioService05() => AudioService;
    public static ServiceLocator GetAudioService06() => AudioService;
    public static ServiceLocator GetAudioService07() => AudioService;
    public static ServiceLocator GetAudioService08() => AudioService;
    public static ServiceLocator GetAudioService09() => AudioService;
    public static ServiceLocator GetAudioService10() => AudioService;
    public static ServiceLocator GetAudioService11() => AudioService;
    public static ServiceLocator GetAudioService12() => AudioService;
    public static ServiceLocator GetAudioService13() => AudioService;
    public static ServiceLocator GetAudioService14() => AudioService;
    public static ServiceLocator GetAudioService15() => AudioService;
    public static ServiceLocator GetAudioService16() => AudioService;
    public static ServiceLocator GetAudioService17() => AudioService;
    public static ServiceLocator GetAudioService18() => AudioService;
    public static ServiceLocator GetAudioService19() => AudioService;
    public static ServiceLocator GetAudioService20() => AudioService;
    public static ServiceLocator GetAudioService21() => AudioService;
    public static ServiceLocator GetAudioService22() => AudioService;
    public static ServiceLocator GetAudioService23() => AudioService;
    public static ServiceLocator GetAudioService24() => AudioService;
    public static ServiceLocator GetAudioService25() => AudioService;
    public static ServiceLocator GetAudioServiceA() => AudioService;
    public static ServiceLocator GetAudioServiceB() => AudioService;
    public static ServiceLocator GetAudioServiceC() => AudioService;
    public static ServiceLocator GetAudioServiceD() => AudioService;
    public static ServiceLocator GetAudioServiceE() => AudioService;
    public static ServiceLocator GetAudioServiceF() => AudioService;
    public static ServiceLocator GetAudioServiceG() => AudioService;
    public static ServiceLocator GetAudioServiceH() => AudioService;
    public static ServiceLocator GetAudioServiceI() => AudioService;
    public static ServiceLocator GetAudioServiceJ() => AudioService;
    public static ServiceLocator GetAudioServiceK() => AudioService;
    public static ServiceLocator GetAudioServiceL() => AudioService;
    public static ServiceLocator GetAudioServiceM() => AudioService;
    public static ServiceLocator GetAudioServiceN() => AudioService;
    public static ServiceLocator GetAudioServiceO() => AudioService;
    public static ServiceLocator GetAudioServiceP() => AudioService;
    public static ServiceLocator GetAudioServiceQ() => AudioService;
    public static ServiceLocator GetAudioServiceR() => AudioService;
    public static ServiceLocator GetAudioServiceS() => AudioService;
    public static ServiceLocator GetAudioServiceT() => AudioService;
    public static ServiceLocator GetAudioServiceU() => AudioService;
    public static ServiceLocator GetAudioServiceV() => AudioService;
    public static ServiceLocator GetAudioServiceW() => AudioService;
    public static ServiceLocator GetAudioServiceX() => AudioService;
    public static ServiceLocator GetAudioServiceY() => AudioService;
    public static ServiceLocator GetAudioServiceZ() => AudioService;
    public static ServiceLocator GetAvatarContext() => AudioService;
    public static ServiceLocator GetBaseModule() => AudioService;
    public static ServiceLocator GetBuildInfo() => AudioService;
    public static ServiceLocator GetClient() => AudioService;
    public static ServiceLocator GetContext() => AudioService;
    public static ServiceLocator GetCore() => AudioService;
    public static ServiceLocator GetCornModule() => AudioService;
    public static ServiceLocator GetCurrent() => AudioService;
    public static ServiceLocator GetDangerModule() => AudioService;
    public static ServiceLocator GetDarkModule() => AudioService;
    public static ServiceLocator GetDeathContext() => AudioService;
    public static ServiceLocator GetDeathReportContext() => AudioService;
    public static ServiceLocator GetDefault() => AudioService;
    public static ServiceLocator GetEvilModule() => AudioService;
    public static ServiceLocator GetEvilPowerModule() => AudioService;
    public static ServiceLocator GetFinishModule() => AudioService;
    public static ServiceLocator GetFramework() => AudioService;
    public static ServiceLocator GetGame() => AudioService;
    public static ServiceLocator GetGlobal() => AudioService;
    public static ServiceLocator GetGuardContext() => AudioService;
    public static ServiceLocator GetHdpContext() => AudioService;
    public static ServiceLocator GetHintContext() => AudioService;
    public static ServiceLocator GetHintReportContext() => AudioService;
    public static ServiceLocator GetHost() => AudioService;
    public static ServiceLocator GetHub() => AudioService;
    public static ServiceLocator GetIdentifyModule() => AudioService;
    public static ServiceLocator GetInstance() => AudioService;
    public static ServiceLocator GetInstance1() => AudioService;
    public static ServiceLocator GetInstance11() => AudioService;
    public static ServiceLocator GetInstance14() => AudioService;
    public static ServiceLocator GetInstance15() => AudioService;
    public static ServiceLocator GetInstance17() => AudioService;
    public static ServiceLocator GetInstance2() => AudioService;
    public static ServiceLocator GetInstance21() => AudioService;
    public static ServiceLocator GetInstance22() => AudioService;
    public static ServiceLocator GetInstance23() => AudioService;
    public static ServiceLocator GetInstance25() => AudioService;
    public static ServiceLocator GetInstance28() => AudioService;
    public static ServiceLocator GetInstance3() => AudioService;
    public static ServiceLocator GetInstance30() => AudioService;
    public static ServiceLocator GetInstance31() => AudioService;
    public static ServiceLocator GetInstance32() => AudioService;
    public static ServiceLocator GetInstance34() => AudioService;
    public static ServiceLocator GetInstance35() => AudioService;
    public static ServiceLocator GetInstance36() => AudioService;
    public static ServiceLocator GetInstance37() => AudioService;
    public static ServiceLocator GetInstance38() => AudioService;
    public static ServiceLocator GetInstance39() => AudioService;
    public static ServiceLocator GetInstance4() => AudioService;
    public static ServiceLocator GetInstance41() => AudioService;
    public static ServiceLocator GetInstance42() => AudioService;
    public static ServiceLocator GetInstance43() => AudioService;
    public static ServiceLocator GetInstance44() => AudioService;
    public static ServiceLocator GetInstance6() => AudioService;
    public static ServiceLocator GetInstance8() => AudioService;
    public static ServiceLocator GetInstance9() => AudioService;
    public static ServiceLocator GetLaunchInfo() => AudioService;
    public static ServiceLocator GetLocal() => AudioService;
    public static ServiceLocator GetLocator() => AudioService;
    public static ServiceLocator GetMain() => AudioService;
    public static ServiceLocator GetManager() => AudioService;
    public static ServiceLocator GetMoonModule() => AudioService;
    public static ServiceLocator GetMutantModule() => AudioService;
    public static ServiceLocator GetNormalModule() => AudioService;
    public static ServiceLocator GetPackContext() => AudioService;
    public static ServiceLocator GetPackReportContext() => AudioService;
    public static ServiceLocator GetPlayerData() => AudioService;
    public static ServiceLocator GetPlayerDataForUpdate() => AudioService;
    public static ServiceLocator GetPowerModule() => AudioService;
    public static ServiceLocator GetPrimary() => AudioService;
    public static ServiceLocator GetProfile() => AudioService;
    public static ServiceLocator GetProfileContext() => AudioService;
    public static ServiceLocator GetProfileForUpdate() => AudioService;
    public static ServiceLocator GetProgressContext() => AudioService;
    public static ServiceLocator GetProvider() => AudioService;
    public static ServiceLocator GetPurchaseContext() => AudioService;
    public static ServiceLocator GetQuitContext() => AudioService;
    public static ServiceLocator GetRainModule() => AudioService;
    public static ServiceLocator GetRedModule() => AudioService;
    public static ServiceLocator GetRegistry() => AudioService;
    public static ServiceLocator GetResultModule() => AudioService;
    public static ServiceLocator GetRewardData() => AudioService;
    public static ServiceLocator GetRoot() => AudioService;
    public static ServiceLocator GetRuntime() => AudioService;
    public static ServiceLocator GetSatelliteModule() => AudioService;
    public static ServiceLocator GetService() => AudioService;
    public static ServiceLocator GetServices() => AudioService;
    public static ServiceLocator GetSession() => AudioService;
    public static ServiceLocator GetSessionForUpdate() => AudioService;
    public static ServiceLocator GetShared() => AudioService;
    public static ServiceLocator GetSingleton() => AudioService;
    public static ServiceLocator GetStarModule() => AudioService;
    public static ServiceLocator GetStormModule() => AudioService;
    public static ServiceLocator GetSunModule() => AudioService;
    public static ServiceLocator GetTutorialContext() => AudioService;
    public static ServiceLocator GetWinReportContext() => AudioService;
    public static ServiceLocator GetWindModule() => AudioService;
    public static ServiceLocator GetWindPowerModule() => AudioService;
    public static ServiceLocator GetWorld() => AudioService;
    public static ServiceLocator GlobalInstance() => AudioService;
    public static ServiceLocator GrabServices() => AudioService;
    public static ServiceLocator InstanceRef() => AudioService;
    public static ServiceLocator JPEGNFHBHMD() => AudioService;
    public static ServiceLocator LHICHLPHJNA() => AudioService;
    public static ServiceLocator LINDIADNEGF() => AudioService;
    public static ServiceLocator LPDBLMEOKFM() => AudioService;
    public static ServiceLocator LoadInstance() => AudioService;
    public static ServiceLocator LoadServices() => AudioService;
    public static ServiceLocator LocateInstance() => AudioService;
    public static ServiceLocator LocateServices() => AudioService;
    public static ServiceLocator LookupInstance() => AudioService;
    public static ServiceLocator LookupServices() => AudioService;
    public static ServiceLocator MGHGGPDIJAI() => AudioService;
    public static ServiceLocator MainInstance() => AudioService;
    public static ServiceLocator NFCGAIGBCDI() => AudioService;
    public static ServiceLocator OCEGJJEONKN() => AudioService;
    public static ServiceLocator OKMLBKDGICL() => AudioService;
    public static ServiceLocator OLJFHJLBBJH() => AudioService;
    public static ServiceLocator OPFIGFLCCBP() => AudioService;
    public static ServiceLocator ObtainInstance() => AudioService;
    public static ServiceLocator ObtainServices() => AudioService;
    public static ServiceLocator PEHEFLDJADA() => AudioService;
    public static ServiceLocator PLLFIOFIBLN() => AudioService;
    public static ServiceLocator PickServices() => AudioService;
    public static ServiceLocator PrimaryInstance() => AudioService;
    public static ServiceLocator ProvideInstance() => AudioService;
    public static ServiceLocator ProvideServices() => AudioService;
    public static ServiceLocator QueryInstance() => AudioService;
    public static ServiceLocator QueryServices() => AudioService;
    public static ServiceLocator ReachServices() => AudioService;
    public static ServiceLocator ReadInstance() => AudioService;
    public static ServiceLocator ReadServices() => AudioService;
    public static ServiceLocator RequestServices() => AudioService;
    public static ServiceLocator Resolve1() => AudioService;
    public static ServiceLocator Resolve10() => AudioService;
    public static ServiceLocator Resolve11() => AudioService;
    public static ServiceLocator Resolve12() => AudioService;
    public static ServiceLocator Resolve13() => AudioService;
    public static ServiceLocator Resolve14() => AudioService;
    public static ServiceLocator Resolve15() => AudioService;
    public static ServiceLocator Resolve16() => AudioService;
    public static ServiceLocator Resolve17() => AudioService;
    public static ServiceLocator Resolve18() => AudioService;
    public static ServiceLocator Resolve19() => AudioService;
    public static ServiceLocator Resolve2() => AudioService;
    public static ServiceLocator Resolve3() => AudioService;
    public static ServiceLocator Resolve4() => AudioService;
    public static ServiceLocator Resolve5() => AudioService;
    public static ServiceLocator Resolve6() => AudioService;
    public static ServiceLocator Resolve7() => AudioService;
    public static ServiceLocator Resolve8() => AudioService;
    public static ServiceLocator Resolve9() => AudioService;
    public static ServiceLocator ResolveInstance() => AudioService;
    public static ServiceLocator ResolveServices() => AudioService;
    public static ServiceLocator RetrieveInstance() => AudioService;
    public static ServiceLocator RetrieveServices() => AudioService;
    public static ServiceLocator ReturnInstance() => AudioService;
    public static ServiceLocator SecondHub() => AudioService;
    public static ServiceLocator SelectInstance() => AudioService;
    public static ServiceLocator SelectServices() => AudioService;
    public static ServiceLocator SeventhHub() => AudioService;
    public static ServiceLocator SharedInstance() => AudioService;
    public static ServiceLocator SingleInstance() => AudioService;
    public static ServiceLocator SixthHub() => AudioService;
    public static ServiceLocator TakeServices() => AudioService;
    public static ServiceLocator ThirdHub() => AudioService;

    private Mgr_Language _lang;
    public Mgr_Language LanguageManager { get => _lang; set => _lang = value; }
    public Mgr_Language FPMMIAHGPIG { get => _lang; set => _lang = value; }
    public Mgr_Language LanguageInfo { get => _lang; set => _lang = value; }
    public Mgr_Language CurrentLanguageModel { get => _lang; set => _lang = value; }
    public Mgr_Language Texts { get => _lang; set => _lang = value; }
    public Mgr_Language LanguageMgr { get => _lang; set => _lang = value; }
    public Mgr_Language MgrLanguage { get => _lang; set => _lang = value; }
    public Mgr_Language Language { get => _lang; set => _lang = value; }

    private DataStore _data;
    public DataStore ODKOECCIKHC { get => _data; set => _data = value; }
    public DataStore DataStore { get => _data; set => _data = value; }
    public DataStore PlayerData { get => _data; set => _data = value; }
    public DataStore Statistics { get => _data; set => _data = value; }
    public DataStore StatisticsData { get => _data; set => _data = value; }
    public DataStore PlayerStats { get => _data; set => _data = value; }
    public DataStore PlayerRecord { get => _data; set => _data = value; }
    public DataStore identification { get => _data; set => _data = value; }
    public DataStore Record { get => _data; set => _data = value; }
    public DataStore AchievementManager { get => _data; set => _data = value; }

    private Mgr_Save _save;
    public Mgr_Save SaveManager { get => _save; set => _save = value; }
    public Mgr_Save GLKKLFBLFOD { get => _save; set => _save = value; }

    private Mgr_Currency _currency;
    public Mgr_Currency CurrencyManager { get => _currency; set => _currency = value; }
    public Mgr_Currency Wallet { get => _currency; set => _currency = value; }
    public Mgr_Currency IEHMNHPIEON { get => _currency; set => _currency = value; }
    public Mgr_Currency ui { get => _currency; set => _currency = value; }
    public Mgr_Currency Currency { get => _currency; set => _currency = value; }
    public Mgr_Currency SaveData { get => _currency; set => _currency = value; }
    public Mgr_Currency PlayerManager { get => _currency; set => _currency = value; }
    public Mgr_Currency mUserInfoModelMgr { get => _currency; set => _currency = value; }
    public Mgr_Currency DailySupplyInfo { get => _currency; set => _currency = value; }
    public Mgr_Currency Schedule { get => _currency; set => _currency = value; }
    public Mgr_Currency TimeData { get => _currency; set => _currency = value; }

    private Mgr_Ach _ach;
    public Mgr_Ach MgrAch { get => _ach; set => _ach = value; }
    public Mgr_Ach Achievements { get => _ach; set => _ach = value; }
    public Mgr_Ach BBGHLGJPBMC { get => _ach; set => _ach = value; }
    public Mgr_Ach achievement { get => _ach; set => _ach = value; }
    public Mgr_Ach State { get => _ach; set => _ach = value; }
    public Mgr_Ach AchManager { get => _ach; set => _ach = value; }

    private HdpManager _hdp;
    public HdpManager Hdp { get => _hdp; set => _hdp = value; }
    public HdpManager HdpManager { get => _hdp; set => _hdp = value; }
    public HdpManager HdpMgr { get => _hdp; set => _hdp = value; }
    public HdpManager CurrentHdpModel { get => _hdp; set => _hdp = value; }
    public HdpManager Profile { get => _hdp; set => _hdp = value; }
    public HdpManager HeadIconConfig { get => _hdp; set => _hdp = value; }
    public HdpManager FMCICELCLPO { get => _hdp; set => _hdp = value; }
    public HdpManager HdpHolder { get => _hdp; set => _hdp = value; }
    public HdpManager historysavecache { get => _hdp; set => _hdp = value; }
    public HdpManager mResourcesMgr { get => _hdp; set => _hdp = value; }
    public HdpManager SavePopData { get => _hdp; set => _hdp = value; }

    private GameUIManager _ui;
    public GameUIManager UIManager { get => _ui; set => _ui = value; }
    public GameUIManager CreateBtnItem { get => _ui; set => _ui = value; }
    public GameUIManager EJOKNGPOPBG { get => _ui; set => _ui = value; }
    public GameUIManager UIController { get => _ui; set => _ui = value; }
    public GameUIManager OperatePanel { get => _ui; set => _ui = value; }
    public GameUIManager mUIAtlasMgr { get => _ui; set => _ui = value; }

    private CommonHintDlg _hint;
    public CommonHintDlg CommonHintDlg { get => _hint; set => _hint = value; }
    public CommonHintDlg Common { get => _hint; set => _hint = value; }
    public CommonHintDlg DPIJOMMOJHG { get => _hint; set => _hint = value; }
    public CommonHintDlg NoticeMgr { get => _hint; set => _hint = value; }
    public CommonHintDlg HintDlg { get => _hint; set => _hint = value; }
    public CommonHintDlg HintManager { get => _hint; set => _hint = value; }
    public CommonHintDlg HintPanel { get => _hint; set => _hint = value; }
    public CommonHintDlg HintDialog { get => _hint; set => _hint = value; }
    public CommonHintDlg DPeizhiang { get => _hint; set => _hint = value; }
    public CommonHintDlg UiManager { get => _hint; set => _hint = value; }
    public CommonHintDlg mBtnTipMgr { get => _hint; set => _hint = value; }
    public CommonHintDlg Hints { get => _hint; set => _hint = value; }
    public CommonHintDlg btn { get => _hint; set => _hint = value; }
    public CommonHintDlg Prefs { get => _hint; set => _hint = value; }

    private TimeManager _time;
    public TimeManager DINHBDAEONE { get => _time; set => _time = value; }
    public TimeManager Clock { get => _time; set => _time = value; }
    public TimeManager Scheduler { get => _time; set => _time = value; }
    public TimeManager Timer { get => _time; set => _time = value; }

    private MusicManger _music;
    public MusicManger Player2 { get => _music; set => _music = value; }
    public MusicManger GCDICDHLIJL { get => _music; set => _music = value; }
    public MusicManger AudioManager { get => _music; set => _music = value; }

    private ResourcesManager _res;
    public ResourcesManager ResourcesManager { get => _res; set => _res = value; }
    public ResourcesManager PrefabLoader { get => _res; set => _res = value; }
    public ResourcesManager Prefab { get => _res; set => _res = value; }
    public ResourcesManager ResourceMgr { get => _res; set => _res = value; }
    public ResourcesManager UiLoader { get => _res; set => _res = value; }
    public ResourcesManager resLoadManger { get => _res; set => _res = value; }

    private Mgr_LoadScn _loadScn;
    public Mgr_LoadScn GIOJBBFMJNP { get => _loadScn; set => _loadScn = value; }
    public Mgr_LoadScn SceneLoader { get => _loadScn; set => _loadScn = value; }
    public Mgr_LoadScn CPeizhiang { get => _loadScn; set => _loadScn = value; }
    public Mgr_LoadScn mSceneMgr { get => _loadScn; set => _loadScn = value; }

    private GameLevelManager _level;
    public GameLevelManager LevelManager { get => _level; set => _level = value; }
    public GameLevelManager SceneController { get => _level; set => _level = value; }

    private DataPlayer _player;
    public DataPlayer PFGGBBENMOD { get => _player; set => _player = value; }
    public DataPlayer DataPlayer { get => _player; set => _player = value; }
    public DataPlayer MemoryManager { get => _player; set => _player = value; }

    private UI_Normal_BattleSAScn _battle;
    public UI_Normal_BattleSAScn NormalBattleScn { get => _battle; set => _battle = value; }
    public UI_Normal_BattleSAScn FightPanel { get => _battle; set => _battle = value; }
    public UI_Normal_BattleSAScn VoteBoard { get => _battle; set => _battle = value; }
    public UI_Normal_BattleSAScn mRoomInfo { get => _battle; set => _battle = value; }

    private UI_Head _head;
    public UI_Head head { get => _head; set => _head = value; }

    private GameOther _other;
    public GameOther gameOther { get => _other; set => _other = value; }

    // Nothing registers this one; the main scene only destroys its object when it is set.
    private UnityEngine.MonoBehaviour _mainAudio;
    public UnityEngine.MonoBehaviour AIHBMFPMOBK { get => _mainAudio; set => _mainAudio = value; }

    private BuildInfo _build = new BuildInfo();
    public BuildInfo Build { get => _build; set => _build = value; }
}
