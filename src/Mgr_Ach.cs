/*
 * Tracks which achievement ids are unlocked and which have had their rewards claimed, and unlocks
 * ids from game counters. Awake registers the component on ServiceLocator.AudioService; Start then
 * subscribes check methods to DataStore change events and to one Mgr_Currency event. The
 * counter-based checks read the current DataStore value and let CheckCount or CheckRate unlock the
 * id once its threshold is met. Unlocking goes through Black_AlreadyAchieved, which records the
 * id, shows the UI_Pop_GetAchShow form and raises ChangeAch. Get_AchReward pays the reward of an
 * unlocked, unclaimed achievement and then records the claim through Black_GetReward, which raises
 * GetAchReward.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using SUIFW;

/// <summary>
/// Holds two string lists, unlocked ids and rewarded ids, and two handler fields that are invoked
/// whenever either list changes through the paths that raise them.
/// </summary>
public class Mgr_Ach : MonoBehaviour
{
    /// <summary>
    /// 在解锁的每个成就中Add成就名
    /// </summary>
    /// <param name="ach"></param>
    void Black_AlreadyAchieved(string ach)
    {
        // No duplicate check is made here, so guarding is left to callers. CheckCount, Check_E007
        // and Check_E010 test AchievedIds first; the B, C and D003 methods call straight in, so
        // repeating one of them adds the id again and shows the popup again.
        alreadyAchieveAchieve.Add(ach);
        // The id is added before the popup and the event, so a listener that reads AchievedIds
        // already sees the new entry.
        ShowGetAchPopup(ach);
        if (ChangeAch != null)
            this.ChangeAch();
    }
    /// <summary>
    /// 弹出获得成就界面
    /// </summary>
    /// <param name="ach"></param>
    void ShowGetAchPopup(string ach)
    {
        // The form is opened first and the achievement id is then passed to it as the message
        // value, with an empty string as the second argument.
        UIManager.GetInstance().ShowUIForms("UI_Pop_GetAchShow");
        UIManager.GetInstance().SendMessage("UI_Pop_GetAchShow", string.Empty, ach);
    }
    public List<string> AchievedIds
    {
        get { return alreadyAchieveAchieve; }
        set
        {
            // Replacing the list through this setter raises ChangeAch, unlike
            // LoadAchsAlreadyAchieved, which swaps the list without notifying anyone.
            alreadyAchieveAchieve = value;
            if (ChangeAch != null)
                this.ChangeAch();
        }

    }
    // Other names the fight code and the progress keys read the unlocked list under.
    public List<string> CompletedIds => AchievedIds;
    /// <summary>
    /// Each alias returns the same list object as AchievedIds, so adding or removing through any of
    /// them changes the unlocked set directly and raises no ChangeAch.
    /// </summary>
    public List<string> UnlockedIds => AchievedIds;
    public List<string> Completed => AchievedIds;
    public List<string> DoneList => AchievedIds;
    public List<string> GetUnlockedIds() => AchievedIds;
    public List<string> GetCompletedIds() => AchievedIds;
    public List<string> GetCompletedKeys() => AchievedIds;
    public List<string> GetFinishedKeys() => AchievedIds;
    public List<string> ListUnlocked() => AchievedIds;
    public List<string> GetDoneList() => AchievedIds;
    public List<string> GetDoneNames() => AchievedIds;
    /// <summary>
    /// Backing list for the unlocked ids; it starts empty, so every check treats every achievement
    /// as locked until a load or the setter supplies saved data.
    /// </summary>
    List<string> alreadyAchieveAchieve = new List<string>();
    /// <summary>
    /// 判断  已经解锁
    /// </summary>
    /// <param name="ach"></param>
    /// <returns></returns>
    public bool IfAlreadyAchieved(string ach)
    {
        bool temp = false;
        // A linear, case-sensitive search of the unlocked list.
        if (AchievedIds.Contains(ach))
        {
            temp = true;
        }
        return temp;
    }
    /// <summary>
    /// 加载已解锁
    /// </summary>
    /// <param name="alreadyAchieve"></param>
    public void LoadAchsAlreadyAchieved(List<string> alreadyAchieve)
    {
        // The caller's list object itself becomes the stored list, so later changes made by either
        // side are seen by both, and no ChangeAch is raised.
        alreadyAchieveAchieve = alreadyAchieve;
    }
    public void RemoveAchsAlreadyAchieved(string ach)
    {
        // List.Remove drops only the first matching entry and does nothing if the id is absent;
        // ChangeAch is raised in both cases.
        alreadyAchieveAchieve.Remove(ach);
        if (ChangeAch != null)
            this.ChangeAch();
    }
    /// <summary>
    /// Backing list for ids whose reward has been claimed; Get_AchReward checks it first to stop a
    /// second payout.
    /// </summary>
    List<string> alreadyGetReward = new List<string>();
    /// <summary>
    /// 加载已领取奖励
    /// </summary>
    /// <param name="alreadyAchieve"></param>
    public void LoadAchsAreadyGetReward(List<string> alreadyAchieve)
    {
        // Like the unlocked-list load, this stores the given list object directly and raises no
        // GetAchReward.
        alreadyGetReward = alreadyAchieve;
    }
    /// <summary>
    /// 在已领取奖励中Add成就名
    /// </summary>
    /// <param name="ach"></param>
    void Black_GetReward(string ach)
    {
        // Called only after the reward has been paid, so an id lands in this list only once its
        // payout code has run without throwing.
        RewardedIds.Add(ach);
        if (GetAchReward != null)
            this.GetAchReward();
    }
    public List<string> RewardedIds
    {
        get { return alreadyGetReward; }
        set
        {
            // Replacing the rewarded list through this setter raises GetAchReward.
            alreadyGetReward = value;
            if (GetAchReward != null)
                this.GetAchReward();
        }

    }
    /// <summary>
    /// 判断  已经领取奖励
    /// </summary>
    /// <param name="ach"></param>
    /// <returns></returns>
    public bool IfAlreadyGetReward(string ach)
    {
        bool temp = false;
        if (RewardedIds.Contains(ach))
        {
            temp = true;
        }
        return temp;
    }
    /// <summary>
    /// Both handler fields below start null, which is why every invocation in the class is preceded
    /// by a null test.
    /// </summary>
    public delegate void AchChangedHandler();
    /// <summary>
    /// As a public field rather than an event, any caller can replace all subscribers with a plain
    /// assignment as well as add with +=.
    /// </summary>
    public AchChangedHandler ChangeAch;
    public AchChangedHandler GetAchReward;


    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="AchName"></param>
    public void Get_AchReward(string AchName)
    {
        // A claimed id returns at once, so a repeated call pays nothing.
        if (RewardedIds.Contains(AchName))
        {
            return;
        }
        // An id that is not yet unlocked cannot be claimed.
        if (!AchievedIds.Contains(AchName))
        {
            return;
        }
        AchModel ach = AchievementManager.GetSharedInstance13().FindAchievementById1(AchName);
        string RewardType = ach.RewardType;
        string Value = ach.Value;
        // The value is logged before the empty checks, so an empty value is logged too.
        Debug.Log(Value);
        // An empty reward type or value ends the call without recording a claim, so the
        // achievement stays claimable.
        if (string.IsNullOrEmpty(RewardType))
        {
            return;
        }
        if (string.IsNullOrEmpty(Value))
        {
            return;
        }

        // Gold and Star values must parse as integers for int.Parse; "Hdp" passes the raw string
        // to AddHdp. Any other reward type pays nothing but still falls through and is recorded as
        // claimed.
        if (RewardType == "Gold")
        {
            ServiceLocator.AudioService.CurrencyManager.Change_Coin(int.Parse(Value));
        }
        else if (RewardType == "Star")
        {
            ServiceLocator.AudioService.CurrencyManager.Change_Star(int.Parse(Value));
        }
        else if (RewardType == "Hdp")
        {
            ServiceLocator.AudioService.HdpManager.AddHdp(Value);
        }
        Black_GetReward(AchName);

    }

    void Awake()
    {
        // Registered in Awake so that other components' Start methods can already reach this
        // manager through ServiceLocator.
        ServiceLocator.AudioService.AchManager = this;
    }

    void Start()
    {
        DataStore data = ServiceLocator.AudioService.DataStore;
        // Some events feed several checks and some checks listen to several events: EnterGameNum
        // drives A009 and A010, HdpNum drives A014, A015 and E009, and A011 listens to the seer,
        // guard and civilian win events.
        data.ChangeVampireWinNum += new DataStore.ChangeHandler(Check_A001);
        data.ChangeWolfManWinNum += new DataStore.ChangeHandler(Check_A002);
        data.ChangeDeadNum += new DataStore.ChangeHandler(Check_A003);
        data.ChangeSeerWinNum += new DataStore.ChangeHandler(Check_A004);
        data.ChangeGuardWinNum += new DataStore.ChangeHandler(Check_A005);
        data.ChangeCivilianWinNum += new DataStore.ChangeHandler(Check_A006);
        data.ChangeTotalNum += new DataStore.ChangeHandler(Check_A007);
        data.ChangeEarnCoinNum += new DataStore.ChangeHandler(Check_A008);
        data.ChangeEnterGameNum += new DataStore.ChangeHandler(Check_A009);
        data.ChangeEnterGameNum += new DataStore.ChangeHandler(Check_A010);
        data.ChangeCivilianWinNum += new DataStore.ChangeHandler(Check_A011);
        data.ChangeSeerWinNum += new DataStore.ChangeHandler(Check_A011);
        data.ChangeGuardWinNum += new DataStore.ChangeHandler(Check_A011);
        data.ChangeVampireWinNum += new DataStore.ChangeHandler(Check_A012);
        data.ChangeWolfManWinNum += new DataStore.ChangeHandler(Check_A012);
        data.ChangeIdentifyPerfectNum += new DataStore.ChangeHandler(Check_A013);
        data.ChangeHdpNum += new DataStore.ChangeHandler(Check_A014);
        data.ChangeHdpNum += new DataStore.ChangeHandler(Check_A015);
        data.ChangeHumanPerfect += new DataStore.ChangeHandler(Check_D001);
        data.ChangeMutantPerfect += new DataStore.ChangeHandler(Check_D002);
        data.ChangeTotalNum += new DataStore.ChangeHandler(Check_D004);
        data.ChangeWolfManNum += new DataStore.ChangeHandler(Check_D005);
        data.ChangeGuardNum += new DataStore.ChangeHandler(Check_D006);
        data.ChangeVampireNum += new DataStore.ChangeHandler(Check_D007);
        data.ChangeSeerNum += new DataStore.ChangeHandler(Check_D008);
        data.ChangeCivilianNum += new DataStore.ChangeHandler(Check_D009);
        data.ChangeSeerNum += new DataStore.ChangeHandler(Check_E001);
        data.ChangeGuardNum += new DataStore.ChangeHandler(Check_E002);
        data.ChangeCivilianNum += new DataStore.ChangeHandler(Check_E003);
        data.ChangeVampireNum += new DataStore.ChangeHandler(Check_E004);
        data.ChangeWolfManNum += new DataStore.ChangeHandler(Check_E005);
        data.ChangeTotalWinNum += new DataStore.ChangeHandler(Check_E006);
        data.ChangeIdentifyPerfectNum += new DataStore.ChangeHandler(Check_E008);
        data.ChangeHdpNum += new DataStore.ChangeHandler(Check_E009);
        // E007 is tied to the daily-date event of the currency manager and unlocks on its first
        // firing, whatever the value.
        ServiceLocator.AudioService.CurrencyManager.ChangeGetDailyDate += new Mgr_Currency.ChangeHandler(Check_E007);
    }

    /// <summary>
    /// 数值达到目标时解锁成就
    /// </summary>
    void CheckCount(string ach, int value, int target)
    {
        // Already-unlocked ids return first, so a counter that keeps rising past its target does
        // not unlock the id again.
        if (AchievedIds.Contains(ach))
        {
            return;
        }
        // For example, A001 with VampireWinNum 19 does nothing, and the change to 20 unlocks it.
        if (value >= target)
        {
            Black_AlreadyAchieved(ach);
        }
    }
    /// <summary>
    /// 场次足够且胜率达到目标时解锁成就
    /// </summary>
    void CheckRate(string ach, int count, int part, int whole, float rate)
    {
        if (AchievedIds.Contains(ach))
        {
            return;
        }
        // At least 100 games are required before the rate is checked, regardless of the rate.
        if (count < 100)
        {
            return;
        }
        // The rate is part over whole as floats. For example, D005 with WolfManNum 120 and
        // WolfManWinNum 80 gives 0.667, which meets 0.6, so D005 unlocks.
        float temp = (float)part / (float)whole;
        if (temp >= rate)
        {
            Black_AlreadyAchieved(ach);
        }
    }

    public void Check_A001()
    {
        CheckCount("A001", ServiceLocator.AudioService.DataStore.VampireWinNum, 20);
    }
    public void Check_A002()
    {
        CheckCount("A002", ServiceLocator.AudioService.DataStore.WolfManWinNum, 20);
    }
    public void Check_A003()
    {
        CheckCount("A003", ServiceLocator.AudioService.DataStore.DeadNum, 100);
    }
    public void Check_A004()
    {
        CheckCount("A004", ServiceLocator.AudioService.DataStore.SeerWinNum, 20);
    }
    public void Check_A005()
    {
        CheckCount("A005", ServiceLocator.AudioService.DataStore.GuardWinNum, 20);
    }
    public void Check_A006()
    {
        CheckCount("A006", ServiceLocator.AudioService.DataStore.CivilianWinNum, 20);
    }
    public void Check_A007()
    {
        CheckCount("A007", ServiceLocator.AudioService.DataStore.TotalNum, 1000);
    }
    public void Check_A008()
    {
        CheckCount("A008", ServiceLocator.AudioService.DataStore.EarnCoinNum, 10000);
    }
    public void Check_A009()
    {
        CheckCount("A009", ServiceLocator.AudioService.DataStore.EnterGameNum, 20);
    }
    public void Check_A010()
    {
        CheckCount("A010", ServiceLocator.AudioService.DataStore.EnterGameNum, 50);
    }
    public void Check_A011()
    {
        // Returns before reading DataStore once unlocked; CheckCount would reject it anyway.
        if (AchievedIds.Contains("A011"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        // The threshold of 100 applies to the sum of the three win counters, so 40 seer, 30 guard
        // and 30 civilian wins together unlock A011.
        CheckCount("A011", data.SeerWinNum + data.GuardWinNum + data.CivilianWinNum, 100);
    }
    public void Check_A012()
    {
        if (AchievedIds.Contains("A012"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        // The threshold of 100 applies to the combined wolf-man and vampire wins.
        CheckCount("A012", data.WolfManWinNum + data.VampireWinNum, 100);
    }
    public void Check_A013()
    {
        CheckCount("A013", ServiceLocator.AudioService.DataStore.IdentifyPerfectNum, 100);
    }
    public void Check_A014()
    {
        CheckCount("A014", ServiceLocator.AudioService.DataStore.HdpNum, 10);
    }
    public void Check_A015()
    {
        CheckCount("A015", ServiceLocator.AudioService.DataStore.HdpNum, 20);
    }

    /// <summary>
    /// The B and C methods unlock unconditionally when called; nothing in Start subscribes them, so
    /// they fire only when other code calls them or their aliases.
    /// </summary>
    public void Check_B001()
    {
        Black_AlreadyAchieved("B001");
    }
    public void Check_B002()
    {
        Black_AlreadyAchieved("B002");
    }
    public void Check_B003()
    {
        Black_AlreadyAchieved("B003");
    }
    public void Check_B004()
    {
        Black_AlreadyAchieved("B004");
    }
    public void Check_B005()
    {
        Black_AlreadyAchieved("B005");
    }
    public void Check_B006()
    {
        Black_AlreadyAchieved("B006");
    }
    public void Check_B007()
    {
        Black_AlreadyAchieved("B007");
    }
    public void Check_B008()
    {
        Black_AlreadyAchieved("B008");
    }
    public void Check_B009()
    {
        Black_AlreadyAchieved("B009");
    }
    public void Check_B010()
    {
        Black_AlreadyAchieved("B010");
    }
    public void Check_B011()
    {
        Black_AlreadyAchieved("B011");
    }
    public void Check_B012()
    {
        Black_AlreadyAchieved("B012");
    }

    public void Check_C001()
    {
        Black_AlreadyAchieved("C001");
    }
    public void Check_C002()
    {
        Black_AlreadyAchieved("C002");
    }
    public void Check_C003()
    {
        Black_AlreadyAchieved("C003");
    }
    public void Check_C004()
    {
        Black_AlreadyAchieved("C004");
    }
    public void Check_C005()
    {
        Black_AlreadyAchieved("C005");
    }
    public void Check_C006()
    {
        Black_AlreadyAchieved("C006");
    }
    public void Check_C007()
    {
        Black_AlreadyAchieved("C007");
    }

    public void Check_D001()
    {
        CheckCount("D001", ServiceLocator.AudioService.DataStore.HumanPerfect, 100);
    }
    public void Check_D002()
    {
        CheckCount("D002", ServiceLocator.AudioService.DataStore.MutantPerfect, 100);
    }
    public void Check_D003()
    {
        Black_AlreadyAchieved("D003");
    }
    public void Check_D004()
    {
        if (AchievedIds.Contains("D004"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        // The 100-game gate is applied here on TotalNum, so the constant 100 passed as count
        // always clears CheckRate's own gate.
        if (data.TotalNum < 100)
        {
            return;
        }
        // The rate is IdentifyRoleCorrectNum over IdentifyRoleNum, for example 85 of 100 gives
        // 0.85, which meets 0.8.
        CheckRate("D004", 100, data.IdentifyRoleCorrectNum, data.IdentifyRoleNum, 0.8f);
    }
    public void Check_D005()
    {
        if (AchievedIds.Contains("D005"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        // The role's game count serves as both the 100-game gate and the divisor, so it must be at
        // least 100 before any rate is computed.
        CheckRate("D005", data.WolfManNum, data.WolfManWinNum, data.WolfManNum, 0.6f);
    }
    public void Check_D006()
    {
        if (AchievedIds.Contains("D006"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        CheckRate("D006", data.GuardNum, data.GuardWinNum, data.GuardNum, 0.5f);
    }
    public void Check_D007()
    {
        if (AchievedIds.Contains("D007"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        CheckRate("D007", data.VampireNum, data.VampireWinNum, data.VampireNum, 0.6f);
    }
    public void Check_D008()
    {
        if (AchievedIds.Contains("D008"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        CheckRate("D008", data.SeerNum, data.SeerWinNum, data.SeerNum, 0.5f);
    }
    public void Check_D009()
    {
        if (AchievedIds.Contains("D009"))
        {
            return;
        }
        DataStore data = ServiceLocator.AudioService.DataStore;
        CheckRate("D009", data.CivilianNum, data.CivilianWinNum, data.CivilianNum, 0.5f);
    }

    public void Check_E001()
    {
        // A target of 1 unlocks on the first change event that finds the counter at 1 or more.
        CheckCount("E001", ServiceLocator.AudioService.DataStore.SeerNum, 1);
    }
    public void Check_E002()
    {
        CheckCount("E002", ServiceLocator.AudioService.DataStore.GuardNum, 1);
    }
    public void Check_E003()
    {
        CheckCount("E003", ServiceLocator.AudioService.DataStore.CivilianNum, 1);
    }
    public void Check_E004()
    {
        CheckCount("E004", ServiceLocator.AudioService.DataStore.VampireNum, 1);
    }
    public void Check_E005()
    {
        CheckCount("E005", ServiceLocator.AudioService.DataStore.WolfManNum, 1);
    }
    public void Check_E006()
    {
        CheckCount("E006", ServiceLocator.AudioService.DataStore.TotalWinNum, 1);
    }
    public void Check_E007()
    {
        if (AchievedIds.Contains("E007"))
        {
            return;
        }
        // Unlocks on the first call; later calls return at the check above.
        Black_AlreadyAchieved("E007");
    }
    public void Check_E008()
    {
        CheckCount("E008", ServiceLocator.AudioService.DataStore.IdentifyPerfectNum, 1);
    }
    public void Check_E009()
    {
        CheckCount("E009", ServiceLocator.AudioService.DataStore.HdpNum, 1);
    }
    public void Check_E010()
    {
        if (AchievedIds.Contains("E010"))
        {
            return;
        }
        Black_AlreadyAchieved("E010");
    }
    // Other names the fight code calls the event checks under.
    public void CheckSpecialTitle() => Check_E010();
    public void CheckDevelopReward() => Check_D003();
    /// <summary>
    /// Both CheckTargetAchievement and CheckVoteKill lead to B008, which has no already-unlocked
    /// check, so either one adds B008 again on each call.
    /// </summary>
    public void CheckTargetAchievement() => Check_B008();
    public void CheckVoteKill() => Check_B008();
    public void CheckWinAchievement() => Check_B010();
    public void Check_Guard() => Check_B004();
    /// <summary>
    /// Check_Seer and CheckSeerReward both lead to C004 and add it on every call.
    /// </summary>
    public void Check_Seer() => Check_C004();
    public void CheckSeerReward() => Check_C004();
    public void Check_AttackFail() => Check_C006();
}
