/*
 * Switches which JSON text file the LanguageManager uses and then republishes the text that
 * depends on it. Each public entry point passes its jsonName to LoadLogonSystem on a
 * LanguageManager object, runs one refresh routine, and then raises ChangeEveryLanguage so
 * subscribers can update. The order is load, then refresh, then notify. InitializeTextBindings
 * overwrites the component's string fields by calling typed LanguageManager getters with literal
 * keys. Small private wrappers run single refresh routines without loading or notifying, and
 * RegisterLanguageManager stores this component on ServiceLocator.AudioService.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class Mgr_Language : MonoBehaviour
{
    // 切换语言后执行的事件
    public LanguageChangedHandler ChangeEveryLanguage;

    /// <summary>
    /// Entry point that gets its LanguageManager through GetInstance and refreshes through
    /// InitializeTextReferences. Its body matches ApplyLanguageFromFile step for step, so the two
    /// give the same result for the same jsonName. The name is passed on unchanged, so what happens
    /// on a null, empty or unknown name is decided inside LoadLogonSystem. If LoadLogonSystem
    /// throws, neither the refresh nor the event runs.
    /// </summary>
    public void SetLanguageByKey(string jsonName)
    {
        // Loading comes first so that the refresh step below works against the data this call just
        // loaded, not against the previous language.
        LanguageManager.GetInstance().LoadLogonSystem(jsonName);
        // The refresh runs before the event so that handlers of ChangeEveryLanguage see the state
        // after both the load and the refresh.
        InitializeTextReferences();
        // 最后执行切换语言后的方法
        if (ChangeEveryLanguage != null)
        {
            // The null check is needed because invoking a delegate with no subscribers throws
            // NullReferenceException. Because the field is public, outside code can also assign it
            // directly, which replaces every earlier subscriber, or set it to null. With several
            // subscribers, each handler runs in the order it was added. An exception in one
            // handler stops the handlers after it and leaves this method after the load and
            // refresh have already taken effect.
            ChangeEveryLanguage();
        }
    }

    /// <summary>
    /// Same load, refresh and notify sequence, but it reaches the LanguageManager through
    /// GetSingleton and refreshes with BindUiElements2. ReloadTexts runs the same refresh on its
    /// own, without loading a file or raising the event.
    /// </summary>
    public void SetLanguageFromConfig(string jsonName)
    {
        LanguageManager.GetSingleton().LoadLogonSystem(jsonName);
        // The refresh follows the load for the same reason as in SetLanguageByKey: it has to see
        // the file that was just loaded.
        BindUiElements2();
        // 最后执行切换语言后的方法
        if (ChangeEveryLanguage != null)
        {
            // Listeners are notified only after BindUiElements2 has returned. If it throws, they
            // are not notified at all.
            ChangeEveryLanguage();
        }
    }

    /// <summary>
    /// Forwards to LoadTexts only. Nothing is loaded and ChangeEveryLanguage is not raised, so
    /// subscribers learn nothing of this refresh.
    /// </summary>
    private void HandleLanguageRefresh()
    {
        LoadTexts();
    }

    /// <summary>
    /// Third variant of the sequence: it reaches the LanguageManager through ReturnInstance and
    /// refreshes with LoadLocalizedStrings. jsonName is passed through untouched, as in the other
    /// entry points.
    /// </summary>
    public void SetLanguageFromResource(string jsonName)
    {
        LanguageManager.ReturnInstance().LoadLogonSystem(jsonName);
        LoadLocalizedStrings();
        // 最后执行切换语言后的方法
        if (ChangeEveryLanguage != null)
        {
            // Invoked last, as in every entry point, so each handler sees the results of
            // LoadLocalizedStrings.
            ChangeEveryLanguage();
        }
    }

    /// <summary>
    /// Runs the same refresh that SetLanguageFromConfig uses, without a load and without an event.
    /// It reflects whatever data the LanguageManager holds at that moment.
    /// </summary>
    private void ReloadTexts()
    {
        BindUiElements2();
    }

    /// <summary>
    /// Stores this component in the LanguageManager property of ServiceLocator.AudioService. It is
    /// a single property assignment, so a later call from another instance replaces this one.
    /// </summary>
    private void RegisterLanguageManager()
    {
        ServiceLocator.AudioService.LanguageManager = this;
    }

    /// <summary>
    /// Overwrites each string field below with a fresh lookup, 231 assignments in all, one per
    /// line. No line reads another field, so their order has no effect on the values. Each line
    /// reaches a LanguageManager object through one of several static accessors, then calls a typed
    /// getter with a literal key. The results reflect the data loaded at the time of the call, so
    /// running this before any load gives whatever the getters return then.
    /// </summary>
    private void InitializeTextBindings()
    {
        // The key "Im_Title/Tx_Title" goes through GetShowTextQueryText here and again for
        // IdentifyPerfectNum. Request, ResultWolfMan and GameRules pass the same key to
        // GetIndexText, GetLeftButtonText and GetNfpveButtonText, so their results can differ from
        // this one.
        Please = LanguageManager.GetInstance().GetShowTextQueryText("Im_Title/Tx_Title");
        Input = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/Icon/State/Dead");
        UserName = LanguageManager.GetInstance().GetShowTextQueryText("");
        // Password and IdentifyWarnning both call GetVoteText("Text"), but through ReturnInstance
        // and ObtainInstance respectively. Whether they match depends on what those two accessors
        // return.
        Password = LanguageManager.ReturnInstance().GetVoteText("Text");
        CantEmpty = LanguageManager.GrabInstance().GetPlayerText("WolfManNum");
        Inconsistent = LanguageManager.ObtainInstance().GetSkillText("NickNm");
        Request = LanguageManager.GrabInstance().GetIndexText("Im_Title/Tx_Title");
        Return = LanguageManager.GetCoreInstance().GetAttackFailText("LogMaxCapacity");
        NickName = LanguageManager.ReturnInstance().GetSkillText("EarnStarNum");
        Confirm = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/Icon/Skill/Bite/00");
        Progress = LanguageManager.ObtainInstance().GetProgressText("Btn_Left");
        Civilian = LanguageManager.GetInstance().GetShowTextQueryText("Im_Page_02/Im_IdentifyRoleCorrectNum/Tx_Tt");
        Seer = LanguageManager.GetInstance().GetShowTextQueryText("Im_Page_02/Im_EarnCoinNum/Tx_Tt");
        Guard = LanguageManager.ProvideInstance().GetLeftButtonText("D006");
        Vampire = LanguageManager.ServeInstance().GetVersionText("X");
        WolfMan = LanguageManager.GetManagerInstance().GetWolfManText("ResultAttackSuccess");
        Dead = LanguageManager.GetInstance().GetShowTextQueryText("取消了英文");
        Idle = LanguageManager.GetInstance().GetShowTextQueryText("ResultCivilian");
        Prophesy = LanguageManager.GetInstance().GetShowTextQueryText("Btn_No/Text");
        Protect = LanguageManager.GetLanguageHandle().GetA001Text("B001");
        Bite = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
        Kill = LanguageManager.SharedAccess().GetUserButtonText("Num");
        Curse = LanguageManager.ResolveInstance().GetVoteText("HaventLogon");
        Monitor = LanguageManager.GetInstance().GetVoteText("Start");
        BeDead = LanguageManager.GrabInstance().GetVoteText("VampireNum");
        ResultIdle = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/BG/Day/00");
        ResultCursed = LanguageManager.GetInstance().GetShowTextQueryText("}}");
        ResultWolfMan = LanguageManager.GetCoreInstance().GetLeftButtonText("Im_Title/Tx_Title");
        ResultVampire = LanguageManager.GetManager().GetLeaveText("A008");
        ResultCivilian = LanguageManager.GetLanguageHandle().GetPlainText("Im_Ro_08/Im_Num/Tx_Num");
        ResultGuard = LanguageManager.GetInstance().GetShowTextQueryText("Im_AchDetails/Tx_AchDetails");
        ResultBeAttacked = LanguageManager.GrabInstance().GetCastTarget("Already");
        ResultPeace = LanguageManager.GetInstance().GetTextureFileText("Btn_User(Clone)");
        // The same "Audio/" key is sent to GetWolfManButtonText here and for Guard_Describe_02,
        // and to GetIdentifyButtonText for SeerNum.
        ResultAttackSuccess = LanguageManager.GetSingleton().GetWolfManButtonText("Audio/");
        ResultAttackFail = LanguageManager.GetLanguageHandle().GetVersionText("Im_IfCheck");
        ResultActed = LanguageManager.ReturnInstance().GetTextureFileText("Im_Vote");
        ResultNoActed = LanguageManager.ObtainInstance().GetCloseButtonText("PVENotice");
        ResultWait = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Describe_03");
        ResultSeer = LanguageManager.GetSingleton().GetPerfectNumText("");
        ResultBeDead = LanguageManager.ResolveInstance().GetCloseButtonText("Pl/Btn_Vampire");
        ExceedingTime = LanguageManager.GetManager().GetVoteText("Role/Civilian/00");
        Successful = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
        Error = LanguageManager.GetInstance().GetShowTextQueryText("E002");
        GameWillStart = LanguageManager.SupplyInstance().GetPerfectNumText("Image");
        InsufficientBalance = LanguageManager.GetSingleton().GetTextureFileText("");
        PVE = LanguageManager.GetInstance().GetShowTextQueryText("Result/Peace/00");
        Position = LanguageManager.GetCentralInstance().GetVersionText("Role/Guard/00");
        Role = LanguageManager.GetInstance().GetShowTextQueryText("{\"music\":{\"bgm\":");
        Num = LanguageManager.SharedAccess().GetWolfManText("Main");
        Night = LanguageManager.ProvideInstance().GetWolfManButtonText("YourIndex");
        Day = LanguageManager.GetInstance().GetShowTextQueryText("HdpActivated");
        // Quantifier_1 and StoryPage5Describe make the identical
        // GetInstance().GetShowTextQueryText("DeadNum") call.
        Quantifier_1 = LanguageManager.GetInstance().GetShowTextQueryText("DeadNum");
        No = LanguageManager.GetSingleton().GetAudioEffectText("Btn_GetReward");
        Player = LanguageManager.GetCoreInstance().GetA001Text("Tx_Human");
        Die = LanguageManager.GetInstance().GetShowTextQueryText("?tag=");
        Human = LanguageManager.GetManager().GetLeftButtonText("StoryPage6PerfectReward");
        Mutant = LanguageManager.ProvideInstance().GetPerfectNumText("Im_CardBG/Tx_Date");
        Win = LanguageManager.GetCentralInstance().GetTextureFileText("TotalNum");
        StrStart = LanguageManager.ObtainInstance().GetPlayerText("B004");
        Check = LanguageManager.ServeInstance().GetSkillText("Text");
        Select = LanguageManager.GetInstance().GetShowTextQueryText("E003");
        Action = LanguageManager.SupplyInstance().GetLeftButtonText("Tx_Num");
        ToDo = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
        Target = LanguageManager.GetManagerInstance().GetIndexText("Im_AchFrame/Im_Ach");
        StartBehavior = LanguageManager.GetInstance().GetShowTextQueryText("Text_Details");
        BehaviorFinish = LanguageManager.GetInstance().GetShowTextQueryText("UI_Prefabs/Common/UI_HintFrame");
        Show = LanguageManager.GetManager().GetWolfManText(": ");
        Your = LanguageManager.GetInstance().GetPerfectNumText("UI_Pop_SelectAct");
        Last = LanguageManager.ObtainInstance().GetPerfectNumText("Pics/UI/Effect/BG/Main/");
        YourBehaviorLastNight = LanguageManager.ReturnInstance().GetTextureFileText("system/HintLogPanel");
        // YourTargetLastNight and Get1 make the identical call with the same literal key.
        YourTargetLastNight = LanguageManager.GetInstance().GetShowTextQueryText("确认技能施放对象为");
        YourResultLastNight = LanguageManager.ReturnInstance().GetTextureFileText("Day_Describe_02");
        Result = LanguageManager.ProvideInstance().GetNfpveButtonText("");
        Vote = LanguageManager.GrabInstance().GetPlayerText("OnlyGetByAch");
        ExecuteSomeone = LanguageManager.GetManager().GetProgressText("UI/Btn/Btn_User");
        NoOneDie = LanguageManager.SharedAccess().GetIdentifyButtonText("B002");
        SomeOneDie = LanguageManager.GetSingleton().GetTextureFileText("无施放对象");
        FlatTicket = LanguageManager.GetInstance().GetShowTextQueryText("Pl_ActNotice");
        ReturnMain = LanguageManager.ReturnInstance().GetTextureFileText("A006");
        GameRules = LanguageManager.ProvideInstance().GetNfpveButtonText("Im_Title/Tx_Title");
        CheckRoleNotice = LanguageManager.GetLanguageHandle().GetAttackFailText("Scn_Main");
        CheckCorresponding = LanguageManager.GetInstance().GetShowTextQueryText("_Hdp_Main");
        Cancel = LanguageManager.GrabInstance().GetCastTarget("Story2");
        GameOverNotice1 = LanguageManager.GrabInstance().GetNfpveButtonText("Wolfman_Idle");
        Identify = LanguageManager.GetLanguageHandle().GetUserButtonText("/Image");
        Refuse = LanguageManager.GetInstance().GetShowTextQueryText("Json/HdpJSONConfig_FCN");
        Settings = LanguageManager.GetInstance().GetShowTextQueryText("");
        // QuitGame and VampireWinNum both pass "StoryPage5Describe" to GetShowTextQueryText
        // through GetInstance.
        QuitGame = LanguageManager.GetInstance().GetShowTextQueryText("StoryPage5Describe");
        // Here GetShowTextQueryText is reached through GetManagerInstance rather than GetInstance.
        // VampireNum and StoryPage7IdentificationLossStar do the same through SupplyInstance and
        // ReturnInstance.
        PVENotice = LanguageManager.GetManagerInstance().GetShowTextQueryText("UI_Pop_Identificate");
        RandomRole = LanguageManager.ResolveInstance().GetProgressText("Im_Center/Im_Index/Text");
        ChooseRole = LanguageManager.GetCentralInstance().GetAudioEffectText("Button");
        HaventLogon = LanguageManager.ServeInstance().GetVersionText("UI_Pop_HdpDescribe");
        HdpActivated = LanguageManager.GetInstance().GetNfpveButtonText("Pics/UI/Icon/State/Dead/00");
        HdpNotActivated = LanguageManager.GetInstance().GetShowTextQueryText("Role/Vampire/00");
        Finish = LanguageManager.SupplyInstance().GetTextureFileText("Left/Tx_Ro");
        IfReturnMain = LanguageManager.ResolveInstance().GetWolfManText("DungeonFighterLog.txt");
        RefuseCheck = LanguageManager.ProvideInstance().GetUserButtonText("");
        ChooseRoleNotice = LanguageManager.GrabInstance().GetCastTarget("Im_Ro");
        IdentifyAlready = LanguageManager.GetCentralInstance().GetCastTarget("system/MatchPanel");
        IdentifyEnd = LanguageManager.ObtainInstance().GetWolfManButtonText("Btn_User(Clone)");
        IdentifyWarnning = LanguageManager.ObtainInstance().GetVoteText("Text");
        Collapse = LanguageManager.GetInstance().GetShowTextQueryText("Btn_NoviceTeaching");
        Open = LanguageManager.GetInstance().GetShowTextQueryText("Price");
        AudioBG = LanguageManager.SharedAccess().GetCastTarget("00");
        AudioEffect = LanguageManager.GetCoreInstance().GetAttackFailText("Image");
        Version = LanguageManager.SharedAccess().GetPerfectNumText("Return");
        Coin = LanguageManager.GetLanguageHandle().GetNfpveButtonText("Im_A");
        Cash = LanguageManager.GetInstance().GetShowTextQueryText("");
        Use = LanguageManager.GrabInstance().GetPlainText("Pl/Btn_Civilian");
        // "Btn_User(Clone)" goes to GetShowTextQueryText for Purchase and IdentifyNum.
        // ResultPeace, IdentifyEnd, GuardNum and OptionTarget send it to GetTextureFileText,
        // GetWolfManButtonText, GetUserButtonText and GetAttackFailText.
        Purchase = LanguageManager.GetInstance().GetShowTextQueryText("Btn_User(Clone)");
        Introduction_Brief = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Random");
        Introduction_GameNum = LanguageManager.GetManagerInstance().GetNfpveButtonText("AudioEffect/opentog");
        Introduction_Human = LanguageManager.SharedAccess().GetWolfManText("Btn_Purchase/Text");
        Introduction_Mutant = LanguageManager.GetInstance().GetShowTextQueryText("LastGetDSHour");
        Introduction_KillOtherCamp = LanguageManager.GetInstance().GetAttackFailText("Pics/UI/Icon/User/Hd");
        Introduction_HowToWin = LanguageManager.GetInstance().GetCastTarget("");
        Introduction_Identification = LanguageManager.GetInstance().GetShowTextQueryText("E008");
        Night_Describe_01 = LanguageManager.GetLanguageHandle().GetAchievementDetailText("没有读到信息");
        Night_Describe_02 = LanguageManager.ObtainInstance().GetCastTarget("Image");
        Night_OrderTt = LanguageManager.GetInstance().GetShowTextQueryText("Result/NoActed");
        Night_OrderCtt = LanguageManager.ServeInstance().GetA001Text("Tx_OrderCtt");
        Day_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText(" ");
        Day_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText("要表述的玩家位置是：");
        Day_VotTt = LanguageManager.GetCentralInstance().GetUserButtonText("年");
        Day_VotCtt = LanguageManager.ObtainInstance().GetProgressText("go");
        Wolfman_Describe_01 = LanguageManager.GetManagerInstance().GetAchievementDetailText("UI_Prefabs/CreateUIItem/Im_HdpRow");
        Wolfman_Describe_02 = LanguageManager.SharedAccess().GetAchievementDetailText("Text");
        Wolfman_Describe_03 = LanguageManager.ObtainInstance().GetSkillText("号玩家对应根节点的名称是");
        Wolfman_Kill_01 = LanguageManager.ServeInstance().GetAudioEffectText("EarnCoinNum");
        Wolfman_Kill_02 = LanguageManager.GetInstance().GetShowTextQueryText("");
        Wolfman_Idle = LanguageManager.GetInstance().GetShowTextQueryText("\r\n\r\n");
        Vampire_Describe_02 = LanguageManager.ProvideInstance().GetPerfectNumText("Text");
        Vampire_Bite_01 = LanguageManager.GetInstance().GetShowTextQueryText("Text");
        Vampire_Bite_02 = LanguageManager.GetCoreInstance().GetIdentifyButtonText("Seer");
        Seer_Describe_01 = LanguageManager.ReturnInstance().GetVoteText("IdPerfectNum");
        Seer_Describe_02 = LanguageManager.ServeInstance().GetAchievementDetailText("/Text");
        Seer_Describe_03 = LanguageManager.GetInstance().GetShowTextQueryText("%");
        Seer_Prophesy_01 = LanguageManager.SupplyInstance().GetSkillText("Right/Tx_Vot");
        Civilian_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText("日");
        Civilian_Monitor_01 = LanguageManager.GetManagerInstance().GetVoteText("LoadScn");
        Civilian_Monitor_02 = LanguageManager.GetInstance().GetShowTextQueryText("");
        Guard_Describe_02 = LanguageManager.GetCoreInstance().GetWolfManButtonText("Audio/");
        Guard_Describe_03 = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
        // GetSceneObjectCountText is used by three fields: Guard_Protect_01, State and DailyCoins,
        // each with its own key.
        Guard_Protect_01 = LanguageManager.GetInstance().GetSceneObjectCountText("");
        Guard_Lie = LanguageManager.GetInstance().GetShowTextQueryText("Chapter3");
        MyCollections = LanguageManager.GetInstance().GetShowTextQueryText("Dead");
        MyAchievement = LanguageManager.ObtainInstance().GetWolfManText("Btn");
        ComingSoon = LanguageManager.GetLanguageHandle().GetCloseButtonText("Gold");
        Center = LanguageManager.GetLanguageHandle().GetA001Text("2015-2025");
        Failed = LanguageManager.GetManagerInstance().GetNfpveButtonText("UI_Pop_HdpPurchase");
        UnknownCause = LanguageManager.SupplyInstance().GetSkillText("Pics/UI/Effect/BG/A/04/");
        Way = LanguageManager.GetInstance().GetShowTextQueryText("UI_Normal_BattleSAScn");
        Leave = LanguageManager.SharedAccess().GetUserCloneText("UI_Pop_SelectLanguage");
        Hdp = LanguageManager.SharedAccess().GetUserCloneText("UI_Prefabs/CreateUIItem/Btn_User");
        Nm = LanguageManager.GetInstance().GetShowTextQueryText("Tx_StageIndex");
        Theme = LanguageManager.GetInstance().GetShowTextQueryText(":5");
        State = LanguageManager.GetSingleton().GetSceneObjectCountText("Btn_MyAch");
        GetFrom = LanguageManager.GetInstance().GetShowTextQueryText("SysConfigInfo");
        Story = LanguageManager.GetInstance().GetCloseButtonText("Im_Identification/Im_WolfMan/Text");
        Get = LanguageManager.ProvideInstance().GetVoteText("Result/Acted/00");
        Price = LanguageManager.GetInstance().GetShowTextQueryText("UI/Btn/Btn_User");
        Achieved = LanguageManager.GetLanguageHandle().GetUserCloneText("A014");
        Unachieved = LanguageManager.GetInstance().GetShowTextQueryText("|");
        Reward = LanguageManager.ReturnInstance().GetLeaveText("4");
        Get1 = LanguageManager.GetInstance().GetShowTextQueryText("确认技能施放对象为");
        Quit = LanguageManager.GetSingleton().GetUserButtonText("Btn_Mission");
        Title = LanguageManager.GetInstance().GetShowTextQueryText("Im_CardBG/Tx_FmyNm");
        Already = LanguageManager.GetManagerInstance().GetPlayerText("E010");
        OnlyGetByAch = LanguageManager.GetInstance().GetShowTextQueryText("Im_Hdp_00");
        NotEnoughCoins = LanguageManager.GetManagerInstance().GetPerfectNumText("Json/LauguageJSONConfig_FCN");
        NotEnoughStars = LanguageManager.GetInstance().GetPlayerText("UI_Prefabs/CreateUIItem/Btn_User");
        DataStatistics = LanguageManager.ProvideInstance().GetAudioEffectText("");
        NoviceTeaching = LanguageManager.GetInstance().GetShowTextQueryText("1990");
        TotalNum = LanguageManager.GetCentralInstance().GetLeftButtonText("Btn_Close");
        TotalWinNum = LanguageManager.ReturnInstance().GetPlainText("Btn_Right");
        WolfManNum = LanguageManager.GetInstance().GetShowTextQueryText(" ");
        WolfManWinNum = LanguageManager.ServeInstance().GetPerfectNumText("Start");
        // Each NN and NNWinNum pair is fetched independently, often through different getters. A
        // change to one key therefore leaves its partner untouched.
        VampireNum = LanguageManager.SupplyInstance().GetShowTextQueryText("Text");
        VampireWinNum = LanguageManager.GetInstance().GetShowTextQueryText("StoryPage5Describe");
        SeerNum = LanguageManager.ResolveInstance().GetIdentifyButtonText("Audio/");
        SeerWinNum = LanguageManager.ObtainInstance().GetSkillText("Im_IdentificationLossStar/Text");
        GuardNum = LanguageManager.SupplyInstance().GetUserButtonText("Btn_User(Clone)");
        GuardWinNum = LanguageManager.GetSingleton().GetCloseButtonText("Text (1)");
        CivilianNum = LanguageManager.GetInstance().GetShowTextQueryText("C002");
        CivilianWinNum = LanguageManager.GetInstance().GetShowTextQueryText("Im_Identification/Im_Civilian/Image");
        IdentifyNum = LanguageManager.GetInstance().GetShowTextQueryText("Btn_User(Clone)");
        IdentifyPerfectNum = LanguageManager.GetInstance().GetShowTextQueryText("Im_Title/Tx_Title");
        IdentifyRoleNum = LanguageManager.GrabInstance().GetNfpveButtonText("0000");
        IdentifyRoleCorrectNum = LanguageManager.GetInstance().GetShowTextQueryText("... 0%");
        AchNum = LanguageManager.GetInstance().GetShowTextQueryText("CurrentHdp");
        HdpNum = LanguageManager.GetManager().GetLeaveText("Btn_Cancel");
        DeadNum = LanguageManager.GetInstance().GetShowTextQueryText("TotalNum");
        EnterGameNum = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/Icon/User/Hd");
        EarnCoinNum = LanguageManager.GetInstance().GetShowTextQueryText("UI_Pop_Identificate");
        EarnStarNum = LanguageManager.GetInstance().GetShowTextQueryText(":");
        HumanPerfect = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Close");
        MutantPerfect = LanguageManager.SupplyInstance().GetPlainText("UI_Pop_LoadingPanel");
        GameOver = LanguageManager.GetSingleton().GetLeftButtonText("IfPaySuc");
        Star = LanguageManager.GetInstance().GetShowTextQueryText("UI/Btn/Btn_User");
        DailyCoins = LanguageManager.GetCentralInstance().GetSceneObjectCountText("UI_Prefabs/CreateUIItem/Im_HdpRow");
        DailyEnterGame = LanguageManager.ObtainInstance().GetVersionText("");
        ConfirmQuit = LanguageManager.ObtainInstance().GetAudioEffectText("/Start()/UI_Camera is Null!,Please Check");
        Chapter1 = LanguageManager.ReturnInstance().GetAudioEffectText("//");
        StoryBG = LanguageManager.ObtainInstance().GetLeftButtonText("Tx_Bite_02");
        Story1 = LanguageManager.GetManager().GetVersionText("1 ");
        Story2 = LanguageManager.GetLanguageHandle().GetVersionText("00");
        Chapter2 = LanguageManager.ServeInstance().GetWolfManText("Btn_Ach");
        GameUI = LanguageManager.GetInstance().GetShowTextQueryText("");
        UIWhenPlay = LanguageManager.ReturnInstance().GetAchievementDetailText("Im_AchDetails/Tx_AchDetails");
        ThePlayerMono = LanguageManager.GetInstance().GetShowTextQueryText("Right/Tx_Result");
        Time = LanguageManager.GetCentralInstance().GetUserCloneText("Tx_Num");
        YourIndex = LanguageManager.GetCoreInstance().GetAttackFailText("go/ValueSlider");
        YourRole = LanguageManager.GetInstance().GetShowTextQueryText("Im_Page_01/Im_GuardWinNum/Tx_Tt");
        VoteFinalTarget = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Version");
        ActUIFormDescribe = LanguageManager.GetInstance().GetShowTextQueryText("");
        OptionTarget = LanguageManager.GetManagerInstance().GetAttackFailText("Btn_User(Clone)");
        StoryPage4Notice = LanguageManager.ReturnInstance().GetIndexText("Protect");
        StoryPage5Describe = LanguageManager.GetInstance().GetShowTextQueryText("DeadNum");
        StoryPage6Describe = LanguageManager.SupplyInstance().GetSkillText("Hdp");
        StoryPage6DailyReward = LanguageManager.GetCentralInstance().GetVersionText("Btn_Close");
        StoryPage6GameReward = LanguageManager.GetInstance().GetShowTextQueryText("Image");
        StoryPage6IdentificationReward = LanguageManager.GetInstance().GetShowTextQueryText("WolfWinNum");
        StoryPage6PerfectReward = LanguageManager.GetInstance().GetShowTextQueryText("_Hdp_Main");
        StoryPage7Describe = LanguageManager.GetSingleton().GetProgressText("WolfManNum");
        StoryPage7GameWinStar = LanguageManager.GetCentralInstance().GetCloseButtonText("Text");
        StoryPage7GameLossStar = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Bite_02");
        StoryPage7IdentificationWinStar = LanguageManager.GetInstance().GetShowTextQueryText("D003");
        StoryPage7IdentificationLossStar = LanguageManager.ReturnInstance().GetShowTextQueryText("Im_Page_01/Im_WolfManWinNum/Tx_Tt");
        Chapter3 = LanguageManager.ResolveInstance().GetProgressText("Show");
        CurrencySys = LanguageManager.ObtainInstance().GetNfpveButtonText("Btn_Vampire");
        // This is the last assignment. Once the method returns, every field above holds the result
        // of this pass, while copies made elsewhere earlier keep the older text until they are
        // read again.
        Setting = LanguageManager.GetCoreInstance().GetCastTarget("允许玩家复盘");
    }

    /// <summary>
    /// Identical to SetLanguageByKey: the same GetInstance accessor, the same
    /// InitializeTextReferences refresh and the same guarded event. Either name can be called with
    /// the same effect.
    /// </summary>
    public void ApplyLanguageFromFile(string jsonName)
    {
        LanguageManager.GetInstance().LoadLogonSystem(jsonName);
        InitializeTextReferences();
        // 最后执行切换语言后的方法
        if (ChangeEveryLanguage != null)
        {
            ChangeEveryLanguage();
        }
    }

    /// <summary>
    /// Forwards to InitializeTextBindings, rewriting all 231 string fields from the data currently
    /// loaded. It neither loads a file nor raises ChangeEveryLanguage, so listeners are not told
    /// that the fields changed.
    /// </summary>
    private void StartTextBindings()
    {
        InitializeTextBindings();
    }

    /// <summary>
    /// Forwards to BindUiElements, a different routine from the BindUiElements2 used by
    /// SetLanguageFromConfig and ReloadTexts. Like the other wrappers, it does not load a file and
    /// does not raise the event.
    /// </summary>
    private void PrepareLanguageView()
    {
        BindUiElements();
    }
}
