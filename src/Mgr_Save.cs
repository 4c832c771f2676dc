/*
 * Keeps player progress in Easy Save 3 (ES3) key storage, and moves values between that storage
 * and the game's managers in both directions. Awake puts this component into the service locator.
 * Start then hooks one Save method onto each change event of the portrait, achievement, currency,
 * statistics and player managers, so a change is written to disk right away. The Load methods do
 * the reverse: each checks its key and hands the stored value to the manager that owns it. A save
 * method and its load method are tied only by the shared key string.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 数据存取管理器。
/// 负责保存游戏数据（所有需要保存的数据都输入到ES3文件中）
/// </summary>
public class Mgr_Save : MonoBehaviour {

    #region 订阅事件
    /// <summary>
    /// 将自身注册到服务定位器
    /// </summary>
    void Awake()
    {
        // This runs in Awake. Unity runs every Awake of the objects in a loaded scene before any
        // Start, so components that look up SaveManager in their own Start will already find it
        // here.
        ServiceLocator.AudioService.SaveManager = this;
    }

    /// <summary>
    /// 订阅基础监听
    /// </summary>
    void Start()
    {
        // Subscribing in Start assumes the managers reached through ServiceLocator.AudioService
        // were registered during their own Awake. A null manager throws here and skips every
        // subscription after it. The handlers take no arguments and read the new value from the
        // manager, so each manager must update its state before it raises the event.
        ServiceLocator.AudioService.HdpManager.ChangeHdp += SaveCurrentHdp;//当前头像改变时调用--保存当前头像
        ServiceLocator.AudioService.HdpManager.ChangeHdps += SaveHdpsAlreadyHave;//已拥有的头像改变时调用--保存拥有的头像【修改进度】
        // Achievement progress and reward claims are kept under two separate keys with two
        // separate events. Raising one event does not refresh the other key.
        ServiceLocator.AudioService.AchManager.ChangeAch += SaveAchsAlreadyAchieved;//成就状态改变 --保存成就状态【更新成就进度】
        ServiceLocator.AudioService.AchManager.GetAchReward += SaveAchsAreadyGetReward;//关于成就，领取奖励时调用--保存关于成就，已经领取奖励的数据
        // The currency handlers store the balance as it is at the moment of the event, not the
        // amount of the change.
        ServiceLocator.AudioService.CurrencyManager.ChangeCoin += SaveCoin;//游戏币改变时调用--保存游戏币
        ServiceLocator.AudioService.CurrencyManager.ChangeStar += SaveStar;//星数改变时调用--保存星数
        // One event here writes four keys (year, month, day and hour of the last claim) through
        // SaveDaily.
        ServiceLocator.AudioService.CurrencyManager.ChangeGetDailyDate += SaveDaily;//领取每日补给时调用--保存时间
        // Every statistics counter from here to MutantPerfect follows one pattern: a DataStore
        // event, a matching Save method, and one int key written each time the event fires.
        ServiceLocator.AudioService.DataStore.ChangeTotalNum += SaveTotalNum;//总次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeTotalWinNum += SaveTotalWinNum;//总赢得次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeWolfManNum += SaveWolfManNum;//狼人次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeWolfManWinNum += SaveWolfManWinNum;//狼人胜利次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeVampireNum += SaveVampireNum;//转换狼人改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeVampireWinNum += SaveVampireWinNum;//转换狼人胜利时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeSeerNum += SaveSeerNum;//预言家次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeSeerWinNum += SaveSeerWinNum;//预言家胜利次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeGuardNum += SaveGuardNum;//守卫次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeGuardWinNum += SaveGuardWinNum;//守卫胜利次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeCivilianNum += SaveCivilianNum;//平民次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeCivilianWinNum += SaveCivilianWinNum;//平民胜利次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeIdentifyNum += SaveIdentifyNum;//身份确认次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeIdentifyPerfectNum += SaveIdentifyPerfectNum;//身份确认完美时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeIdentifyRoleNum += SaveIdentifyRoleNum;//角色确认次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeIdentifyRoleCorrectNum += SaveIdentifyRoleCorrectNum;//角色确认正确次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeAchNum += SaveAchNum;//获得的成就数量改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeHdpNum += SaveHdpNum;//拥有的头像数量改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeDeadNum += SaveDeadNum;//死亡次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeEnterGameNum += SaveEnterGameNum;//进入游戏次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeEarnCoinNum += SaveEarnCoinNum;//获得的游戏币数量改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeEarnStarNum += SaveEarnStarNum;//获得的星星数量改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeHumanPerfect += SaveHumanPerfect;//人类完美胜利次数改变时调用--保存
        ServiceLocator.AudioService.DataStore.ChangeMutantPerfect += SaveMutantPerfect;//变异人类完美胜利次数改变时调用--保存

        // The nickname is the only player field saved. The handler's broader name does not mean
        // more fields are written.
        ServiceLocator.AudioService.DataPlayer.ChangeNickName += SavePlayerData;//玩家昵称改变时调用--保存“玩家数据”
    }

    #endregion

    #region 初始化存档数据
    /// <summary>
    /// 初始化已拥有的头像存档数据
    /// </summary>
    public void LoadHdpsAlreadyHave()
    {
        // If the key is absent, for example when no save exists yet, nothing is loaded and
        // HdpManager keeps whatever it already holds.
        if (ES3.KeyExists("Hdps"))
        {
            // The key string must stay identical to the one in SaveHdpsAlreadyHave. Renaming
            // either one makes existing saves unreachable by the other.
            List<string> _list = ES3.Load<List<string>>("Hdps");
            ServiceLocator.AudioService.HdpManager.LoadHdpsAlreadyHave(_list);//加载头像已拥有数据
        }
    }
    /// <summary>
    /// 初始化当前头像存档数据
    /// </summary>
    public void LoadCurrentHdp()
    {
        // With no stored value, HdpManager.LoadCurrentHdp is never called, and the current
        // portrait stays at the manager's default.
        if (ES3.KeyExists("CurrentHdp"))
        {
            string _str = ES3.Load<string>("CurrentHdp");
            ServiceLocator.AudioService.HdpManager.LoadCurrentHdp(_str);//加载当前头像数据
        }
    }
    /// <summary>
    /// 初始化已有成就数据
    /// </summary>
    public void LoadAchsAlreadyAchieved()
    {
        // The list of achieved IDs is stored apart from the list of claimed rewards
        // (AchsGetReward), so each list loads on its own.
        if (ES3.KeyExists("AchsAchieved"))
        {
            List<string> _list = ES3.Load<List<string>>("AchsAchieved");
            ServiceLocator.AudioService.AchManager.LoadAchsAlreadyAchieved(_list);//加载成就完成的情况
        }
    }
    /// <summary>
    /// 初始化成就奖励已领取的数据
    /// </summary>
    public void LoadAchsAreadyGetReward()
    {
        if (ES3.KeyExists("AchsGetReward"))
        {
            List<string> _list = ES3.Load<List<string>>("AchsGetReward");
            ServiceLocator.AudioService.AchManager.LoadAchsAreadyGetReward(_list);//加载奖励是否已经被领取的情况
        }
    }
    /// <summary>
    /// 加载游戏币数据
    /// </summary>
    public void LoadCoin()
    {
        // The stored key is "Coins" (plural), and SaveCoin uses the same spelling. The two strings
        // must match for the round trip to work.
        if (ES3.KeyExists("Coins"))
        {
            int _value = ES3.Load<int>("Coins");
            ServiceLocator.AudioService.CurrencyManager.LoadCoin(_value);
        }
    }
    /// <summary>
    /// 加载星星数据
    /// </summary>
    public void LoadStar()
    {
        if (ES3.KeyExists("Stars"))
        {
            int _value = ES3.Load<int>("Stars");
            ServiceLocator.AudioService.CurrencyManager.LoadStar(_value);
        }
    }
    /// <summary>
    /// 加载领取每日补给的时间
    /// </summary>
    public void LoadDaily()
    {
        // Only the year key is checked. The month, day and hour keys are then read with no check,
        // which depends on SaveDaily having written all four together.
        if (ES3.KeyExists("LastGetDSYear"))
        {
            int _year = ES3.Load<int>("LastGetDSYear");
            int _moon = ES3.Load<int>("LastGetDSMonth");
            int _day = ES3.Load<int>("LastGetDSDay");
            int _hour = ES3.Load<int>("LastGetDSHour");
            Debug.Log("读取领取每日补给的时间为：" + _year + "年" + _moon + "月" + _day + "日" + _hour + "时");
            // SelectionState carries the date as follows: Row holds the year, SelectedIndex the
            // month, Column the day and Length the hour. This mapping must mirror SaveDaily field
            // for field, or saving and loading would shuffle the parts of the date.
            SelectionState times = new SelectionState();
            times.Row = _year;
            times.SelectedIndex = _moon;
            times.Column = _day;
            times.Length = _hour;
            // Unlike the other loads, this one assigns the property on CurrencyManager directly
            // instead of going through a Load method.
            ServiceLocator.AudioService.CurrencyManager.DailyDate = times;
        }
    }

    /// <summary>
    /// 加载总次数数据
    /// </summary>
    public void LoadTotalNum()
    {
        // Each counter load below has the same shape: check the key, read an int, and pass it to
        // the matching Load method on DataStore. A missing key leaves the DataStore value
        // unchanged.
        if (ES3.KeyExists("TotalNum"))
        {
            int _value = ES3.Load<int>("TotalNum");
            ServiceLocator.AudioService.DataStore.LoadTotalNum(_value);
        }
    }
    /// <summary>
    /// 加载赢得次数数据
    /// </summary>
    public void LoadTotalWinNum()
    {
        if (ES3.KeyExists("TotalWinNum"))
        {
            int _value = ES3.Load<int>("TotalWinNum");
            ServiceLocator.AudioService.DataStore.LoadTotalWinNum(_value);
        }
    }
    /// <summary>
    /// 加载狼人数数据
    /// </summary>
    public void LoadWolfManNum()
    {
        if (ES3.KeyExists("WolfManNum"))
        {
            int _value = ES3.Load<int>("WolfManNum");
            ServiceLocator.AudioService.DataStore.LoadWolfManNum(_value);
        }
    }
    /// <summary>
    /// 加载狼人胜利数据
    /// </summary>
    public void LoadWolfManWinNum()
    {
        // The value is stored under "WolfWinNum", not under the property name. SaveWolfManWinNum
        // uses the same short key, and the two strings have to change together.
        if (ES3.KeyExists("WolfWinNum"))
        {
            int _value = ES3.Load<int>("WolfWinNum");
            ServiceLocator.AudioService.DataStore.LoadWolfManWinNum(_value);
        }
    }
    /// <summary>
    /// 加载转换数据
    /// </summary>
    public void LoadVampireNum()
    {
        // The vampire counters use the short keys "VNum" and "VWinNum". These are shared with
        // SaveVampireNum and SaveVampireWinNum.
        if (ES3.KeyExists("VNum"))
        {
            int _value = ES3.Load<int>("VNum");
            ServiceLocator.AudioService.DataStore.LoadVampireNum(_value);
        }
    }
    /// <summary>
    /// 加载转换胜利数据
    /// </summary>
    public void LoadVampireWinNum()
    {
        if (ES3.KeyExists("VWinNum"))
        {
            int _value = ES3.Load<int>("VWinNum");
            ServiceLocator.AudioService.DataStore.LoadVampireWinNum(_value);
        }
    }
    /// <summary>
    /// 加载预言家数据
    /// </summary>
    public void LoadSeerNum()
    {
        if (ES3.KeyExists("SeerNum"))
        {
            int _value = ES3.Load<int>("SeerNum");
            ServiceLocator.AudioService.DataStore.LoadSeerNum(_value);
        }
    }
    /// <summary>
    /// 加载预言家胜利数据
    /// </summary>
    public void LoadSeerWinNum()
    {
        // The key is "SWinNum", shared with SaveSeerWinNum.
        if (ES3.KeyExists("SWinNum"))
        {
            int _value = ES3.Load<int>("SWinNum");
            ServiceLocator.AudioService.DataStore.LoadSeerWinNum(_value);
        }
    }
    /// <summary>
    /// 加载守卫数据
    /// </summary>
    public void LoadGuardNum()
    {
        if (ES3.KeyExists("GuardNum"))
        {
            int _value = ES3.Load<int>("GuardNum");
            ServiceLocator.AudioService.DataStore.LoadGuardNum(_value);
        }
    }
    /// <summary>
    /// 加载守卫胜利数据
    /// </summary>
    public void LoadGuardWinNum()
    {
        // The key is "GWinNum", shared with SaveGuardWinNum.
        if (ES3.KeyExists("GWinNum"))
        {
            int _value = ES3.Load<int>("GWinNum");
            ServiceLocator.AudioService.DataStore.LoadGuardWinNum(_value);
        }
    }
    /// <summary>
    /// 加载平民数据
    /// </summary>
    public void LoadCivilianNum()
    {
        // The civilian counters use "CiNum" and "CiWinNum". The save methods write the same keys.
        if (ES3.KeyExists("CiNum"))
        {
            int _value = ES3.Load<int>("CiNum");
            ServiceLocator.AudioService.DataStore.LoadCivilianNum(_value);
        }
    }
    /// <summary>
    /// 加载平民胜利数据
    /// </summary>
    public void LoadCivilianWinNum()
    {
        if (ES3.KeyExists("CiWinNum"))
        {
            int _value = ES3.Load<int>("CiWinNum");
            ServiceLocator.AudioService.DataStore.LoadCivilianWinNum(_value);
        }
    }
    /// <summary>
    /// 加载身份识别数据
    /// </summary>
    public void LoadIdentifyNum()
    {
        if (ES3.KeyExists("IdentifyNum"))
        {
            int _value = ES3.Load<int>("IdentifyNum");
            ServiceLocator.AudioService.DataStore.LoadIdentifyNum(_value);
        }
    }
    /// <summary>
    /// 加载身份识别完美数据
    /// </summary>
    public void LoadIdentifyPerfectNum()
    {
        // The key is "IdPerfectNum", shared with SaveIdentifyPerfectNum.
        if (ES3.KeyExists("IdPerfectNum"))
        {
            int _value = ES3.Load<int>("IdPerfectNum");
            ServiceLocator.AudioService.DataStore.LoadIdentifyPerfectNum(_value);
        }
    }
    /// <summary>
    /// 加载角色识别数据
    /// </summary>
    public void LoadIdentifyRoleNum()
    {
        if (ES3.KeyExists("IdRoleNum"))
        {
            int _value = ES3.Load<int>("IdRoleNum");
            ServiceLocator.AudioService.DataStore.LoadIdentifyRoleNum(_value);
        }
    }
    /// <summary>
    /// 加载角色识别正确数据
    /// </summary>
    public void LoadIdentifyRoleCorrectNum()
    {
        // The key is "IdRCoNum", shared with SaveIdentifyRoleCorrectNum.
        if (ES3.KeyExists("IdRCoNum"))
        {
            int _value = ES3.Load<int>("IdRCoNum");
            ServiceLocator.AudioService.DataStore.LoadIdentifyRoleCorrectNum(_value);
        }
    }
    /// <summary>
    /// 加载获得的成就数量
    /// </summary>
    public void LoadAchNum()
    {
        // This count is stored separately from the AchsAchieved list, so loading one does not
        // change the other.
        if (ES3.KeyExists("AchNum"))
        {
            int _value = ES3.Load<int>("AchNum");
            ServiceLocator.AudioService.DataStore.LoadAchNum(_value);
        }
    }
    /// <summary>
    /// 加载获得的头像数量
    /// </summary>
    public void LoadHdpNum()
    {
        if (ES3.KeyExists("HdpNum"))
        {
            int _value = ES3.Load<int>("HdpNum");
            ServiceLocator.AudioService.DataStore.LoadHdpNum(_value);
        }
    }
    /// <summary>
    /// 加载死亡次数数据
    /// </summary>
    public void LoadDeadNum()
    {
        if (ES3.KeyExists("DeadNum"))
        {
            int _value = ES3.Load<int>("DeadNum");
            ServiceLocator.AudioService.DataStore.LoadDeadNum(_value);
        }
    }
    /// <summary>
    /// 加载进入游戏次数数据
    /// </summary>
    public void LoadEnterGameNum()
    {
        // The key is "EnterGNum", shared with SaveEnterGameNum.
        if (ES3.KeyExists("EnterGNum"))
        {
            int _value = ES3.Load<int>("EnterGNum");
            ServiceLocator.AudioService.DataStore.LoadEnterGameNum(_value);
        }
    }
    /// <summary>
    /// 加载获得的游戏币数据
    /// </summary>
    public void LoadEarnCoinNum()
    {
        if (ES3.KeyExists("EarnCoinNum"))
        {
            int _value = ES3.Load<int>("EarnCoinNum");
            ServiceLocator.AudioService.DataStore.LoadEarnCoinNum(_value);
        }
    }
    /// <summary>
    /// 加载获得的星星数据
    /// </summary>
    public void LoadEarnStarNum()
    {
        if (ES3.KeyExists("EarnStarNum"))
        {
            int _value = ES3.Load<int>("EarnStarNum");
            ServiceLocator.AudioService.DataStore.LoadEarnStarNum(_value);
        }
    }
    /// <summary>
    /// 加载人类完美胜利数据
    /// </summary>
    public void LoadHumanPerfect()
    {
        // The human and mutant perfect-win counters use their property names as keys, and the save
        // methods use the same keys.
        if (ES3.KeyExists("HumanPerfect"))
        {
            int _value = ES3.Load<int>("HumanPerfect");
            ServiceLocator.AudioService.DataStore.LoadHumanPerfect(_value);
        }
    }
    /// <summary>
    /// 加载变异人类完美胜利数据
    /// </summary>
    public void LoadMutantPerfect()
    {
        if (ES3.KeyExists("MutantPerfect"))
        {
            int _value = ES3.Load<int>("MutantPerfect");
            ServiceLocator.AudioService.DataStore.LoadMutantPerfect(_value);
        }
    }


    /// <summary>
    /// 加载玩家数据(昵称)
    /// </summary>
    public void LoadPlayerData()
    {
        // The nickname is stored under "NickNm", which SavePlayerData also writes. If the key is
        // missing, DataPlayer keeps its current name.
        if (ES3.KeyExists("NickNm"))
        {
            string _nickName = ES3.Load<string>("NickNm");
            ServiceLocator.AudioService.DataPlayer.LoadNickNm(_nickName);//加载--玩家昵称
        }
    }
    #endregion

    #region 保存数据到硬盘
    /// <summary>
    /// 保存已拥有的头像ID
    /// </summary>
    public void SaveHdpsAlreadyHave()
    {
        // This saves the full list of owned IDs from HdpManager, not just the new one. ES3.Save
        // overwrites the key each time, so the stored list always equals the latest list returned.
        List<string> _list = ServiceLocator.AudioService.HdpManager.GetAllHdpIDAlreadyHave();
        ES3.Save("Hdps", _list);
        Debug.Log("保存了已有头像:" + _list);
    }
    /// <summary>
    /// 保存当前头像ID
    /// </summary>
    public void SaveCurrentHdp()
    {
        // The value is read from HdpManager.CurrentHdp after the ChangeHdp event, so it is the
        // portrait just chosen.
        string _str = ServiceLocator.AudioService.HdpManager.CurrentHdp;
        ES3.Save("CurrentHdp", _str);

    }
    /// <summary>
    /// 保存现有的成就
    /// </summary>
    public void SaveAchsAlreadyAchieved()
    {
        // This writes AchievedIds exactly as AchManager holds it when ChangeAch fires.
        // LoadAchsAlreadyAchieved reads the list back from the same key.
        List<string> _list = ServiceLocator.AudioService.AchManager.AchievedIds;
        ES3.Save("AchsAchieved", _list);
    }
    /// <summary>
    /// 保存关于成就--已获得奖励的数据
    /// </summary>
    public void SaveAchsAreadyGetReward()
    {
        // This writes RewardedIds on each GetAchReward event, replacing the list stored before.
        List<string> _list = ServiceLocator.AudioService.AchManager.RewardedIds;
        ES3.Save("AchsGetReward", _list);
    }
    /// <summary>
    /// 保存游戏币
    /// </summary>
    public void SaveCoin()
    {
        // The balance is read after CurrencyManager has changed it. For example, if a purchase
        // drops the balance from 150 to 100, the key "Coins" is overwritten with 100.
        int _value = ServiceLocator.AudioService.CurrencyManager.Coin;
        ES3.Save("Coins", _value);
    }
    /// <summary>
    /// 保存星星
    /// </summary>
    public void SaveStar()
    {
        // The star total is saved the same way as coins, under the key "Stars".
        int _value = ServiceLocator.AudioService.CurrencyManager.Star;
        ES3.Save("Stars", _value);
    }
    /// <summary>
    /// 保存领取每日补给的时间
    /// </summary>
    public void SaveDaily()
    {
        // When DailyDate is null, nothing is written and the claim time stored earlier stays in
        // place.
        if (ServiceLocator.AudioService.CurrencyManager.DailyDate != null)
        {
            // The date parts are read with the same field mapping that LoadDaily fills: Row for
            // year, SelectedIndex for month, Column for day and Length for hour.
            int _year = ServiceLocator.AudioService.CurrencyManager.DailyDate.Row;
            int _moon = ServiceLocator.AudioService.CurrencyManager.DailyDate.SelectedIndex;
            int _day = ServiceLocator.AudioService.CurrencyManager.DailyDate.Column;
            int _hour = ServiceLocator.AudioService.CurrencyManager.DailyDate.Length;
            // Each part goes to its own key. LoadDaily checks only "LastGetDSYear", so all four
            // keys need to be written together here.
            ES3.Save("LastGetDSYear", _year);
            ES3.Save("LastGetDSMonth", _moon);
            ES3.Save("LastGetDSDay", _day);
            ES3.Save("LastGetDSHour", _hour);
        }
    }

    /// <summary>
    /// 保存总次数
    /// </summary>
    public void SaveTotalNum()
    {
        // Each counter save below reads the current DataStore property and overwrites its key. The
        // stored value is the whole total, never a difference to add.
        int _value = ServiceLocator.AudioService.DataStore.TotalNum;
        ES3.Save("TotalNum", _value);
    }
    /// <summary>
    /// 保存总赢得次数
    /// </summary>
    public void SaveTotalWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.TotalWinNum;
        // The total-wins counter is saved under "TotalWinNum", the same key LoadTotalWinNum
        // checks.
        ES3.Save("TotalWinNum", _value);

    }
    /// <summary>
    /// 保存狼人数
    /// </summary>
    public void SaveWolfManNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.WolfManNum;
        ES3.Save("WolfManNum", _value);
    }
    /// <summary>
    /// 保存狼人胜利数
    /// </summary>
    public void SaveWolfManWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.WolfManWinNum;
        // The key is "WolfWinNum", matching LoadWolfManWinNum even though the property is
        // WolfManWinNum.
        ES3.Save("WolfWinNum", _value);
    }
    /// <summary>
    /// 保存转换数据
    /// </summary>
    public void SaveVampireNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.VampireNum;
        // The key is "VNum", matching LoadVampireNum.
        ES3.Save("VNum", _value);
    }
    /// <summary>
    /// 保存转换胜利数据
    /// </summary>
    public void SaveVampireWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.VampireWinNum;
        // The key is "VWinNum", matching LoadVampireWinNum.
        ES3.Save("VWinNum", _value);
    }
    /// <summary>
    /// 保存预言家数
    /// </summary>
    public void SaveSeerNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.SeerNum;
        ES3.Save("SeerNum", _value);
    }
    /// <summary>
    /// 保存预言家胜利数据
    /// </summary>
    public void SaveSeerWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.SeerWinNum;
        // The key is "SWinNum", matching LoadSeerWinNum.
        ES3.Save("SWinNum", _value);
    }
    /// <summary>
    /// 保存守卫数据
    /// </summary>
    public void SaveGuardNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.GuardNum;
        ES3.Save("GuardNum", _value);
    }
    /// <summary>
    /// 保存守卫胜利数据
    /// </summary>
    public void SaveGuardWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.GuardWinNum;
        // The key is "GWinNum", matching LoadGuardWinNum.
        ES3.Save("GWinNum", _value);
    }
    /// <summary>
    /// 保存平民数据
    /// </summary>
    public void SaveCivilianNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.CivilianNum;
        // The key is "CiNum", matching LoadCivilianNum.
        ES3.Save("CiNum", _value);
    }
    /// <summary>
    /// 保存平民胜利数据
    /// </summary>
    public void SaveCivilianWinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.CivilianWinNum;
        // The key is "CiWinNum", matching LoadCivilianWinNum.
        ES3.Save("CiWinNum", _value);
    }
    /// <summary>
    /// 保存身份识别数据
    /// </summary>
    public void SaveIdentifyNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.IdentifyNum;
        ES3.Save("IdentifyNum", _value);

    }
    /// <summary>
    /// 保存身份识别完美数据
    /// </summary>
    public void SaveIdentifyPerfectNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.IdentifyPerfectNum;
        // The key is "IdPerfectNum", matching LoadIdentifyPerfectNum.
        ES3.Save("IdPerfectNum", _value);
    }
    /// <summary>
    /// 保存角色识别数据
    /// </summary>
    public void SaveIdentifyRoleNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.IdentifyRoleNum;
        // The key is "IdRoleNum", matching LoadIdentifyRoleNum.
        ES3.Save("IdRoleNum", _value);
    }
    /// <summary>
    /// 保存角色识别正确数据
    /// </summary>
    public void SaveIdentifyRoleCorrectNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.IdentifyRoleCorrectNum;
        // The key is "IdRCoNum", matching LoadIdentifyRoleCorrectNum.
        ES3.Save("IdRCoNum", _value);
    }
    /// <summary>
    /// 保存获得的成就数量
    /// </summary>
    public void SaveAchNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.AchNum;
        // This saves the achievement count that DataStore keeps, which is separate from the
        // AchievedIds list written under "AchsAchieved".
        ES3.Save("AchNum", _value);
    }
    /// <summary>
    /// 保存获得的头像数量
    /// </summary>
    public void SaveHdpNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.HdpNum;
        // This saves the portrait count from DataStore, which is separate from the owned-ID list
        // written under "Hdps".
        ES3.Save("HdpNum", _value);
    }
    /// <summary>
    /// 保存死亡次数
    /// </summary>
    public void SaveDeadNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.DeadNum;
        ES3.Save("DeadNum", _value);
    }
    /// <summary>
    /// 保存进入游戏次数
    /// </summary>
    public void SaveEnterGameNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.EnterGameNum;
        // The key is "EnterGNum", matching LoadEnterGameNum.
        ES3.Save("EnterGNum", _value);
    }
    /// <summary>
    /// 保存获得的游戏币数据
    /// </summary>
    public void SaveEarnCoinNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.EarnCoinNum;
        // This saves the running total of coins earned from DataStore, not the current balance
        // that SaveCoin writes.
        ES3.Save("EarnCoinNum", _value);
    }
    /// <summary>
    /// 保存获得的星星数据
    /// </summary>
    public void SaveEarnStarNum()
    {
        int _value = ServiceLocator.AudioService.DataStore.EarnStarNum;
        // This saves the running total of stars earned from DataStore, separate from the "Stars"
        // balance.
        ES3.Save("EarnStarNum", _value);
    }
    /// <summary>
    /// 保存人类完美胜利数据
    /// </summary>
    public void SaveHumanPerfect()
    {
        int _value = ServiceLocator.AudioService.DataStore.HumanPerfect;
        ES3.Save("HumanPerfect", _value);
    }
    /// <summary>
    /// 保存变异人类完美胜利
    /// </summary>
    public void SaveMutantPerfect()
    {
        int _value = ServiceLocator.AudioService.DataStore.MutantPerfect;
        // The key is "MutantPerfect", matching LoadMutantPerfect.
        ES3.Save("MutantPerfect", _value);
    }
    /// <summary>
    /// 保存玩家数据(昵称)
    /// </summary>
    public void SavePlayerData()
    {
        string _nickName = ServiceLocator.AudioService.DataPlayer.NickName;
        // This runs on ChangeNickName and overwrites "NickNm" with the current
        // DataPlayer.NickName.
        ES3.Save("NickNm", _nickName);
    }


    #endregion

}
