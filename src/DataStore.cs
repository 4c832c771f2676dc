/*
 * Keeps twenty-four integer counters on a Unity component and tells listeners when any of them
 * changes. The counters are named for roles, wins, identifications, deaths, coins, stars and
 * similar tallies. Each counter has a private int field, a public property and a parameterless
 * ChangeHandler delegate field. Writes through the property, or through a Set, Store or Apply
 * method, invoke that delegate, while Load, Replace, Assign, Overwrite and Write methods change
 * only the field and notify nobody. Delta methods read the current value, add a signed amount and
 * store the sum, raising it to a lower bound of 0 or 1 when the sum falls below that bound. At
 * Awake the component registers itself on ServiceLocator.AudioService, and at Start it subscribes
 * to the HdpManager so that each change signal from that manager adds one to the hdp counter.
 */
using UnityEngine;

/// <summary>
/// Attach this to a GameObject and let Unity create it. All counters start at 0 until a loader or
/// writer sets them, and nothing in this class saves them.
/// </summary>
public class DataStore : MonoBehaviour {
    /// <summary>
    /// One public delegate field per counter, each named after the counter it reports. Listeners
    /// attach with += and are called with no arguments after the value is written. A field stays
    /// null while nobody listens, which is why every caller below checks for null before invoking.
    /// </summary>
    public DataStore.ChangeHandler ChangeTotalNum;

    public DataStore.ChangeHandler ChangeTotalWinNum;

    public DataStore.ChangeHandler ChangeWolfManNum;

    public DataStore.ChangeHandler ChangeWolfManWinNum;

    public DataStore.ChangeHandler ChangeVampireNum;

    public DataStore.ChangeHandler ChangeVampireWinNum;

    public DataStore.ChangeHandler ChangeSeerNum;

    public DataStore.ChangeHandler ChangeSeerWinNum;

    public DataStore.ChangeHandler ChangeGuardNum;

    public DataStore.ChangeHandler ChangeGuardWinNum;

    public DataStore.ChangeHandler ChangeCivilianNum;

    public DataStore.ChangeHandler ChangeCivilianWinNum;

    public DataStore.ChangeHandler ChangeIdentifyNum;

    public DataStore.ChangeHandler ChangeIdentifyPerfectNum;

    public DataStore.ChangeHandler ChangeIdentifyRoleNum;

    public DataStore.ChangeHandler ChangeIdentifyRoleCorrectNum;

    public DataStore.ChangeHandler ChangeAchNum;

    public DataStore.ChangeHandler ChangeHdpNum;

    public DataStore.ChangeHandler ChangeDeadNum;

    public DataStore.ChangeHandler ChangeEnterGameNum;

    public DataStore.ChangeHandler ChangeEarnCoinNum;

    public DataStore.ChangeHandler ChangeEarnStarNum;

    public DataStore.ChangeHandler ChangeHumanPerfect;

    public DataStore.ChangeHandler ChangeMutantPerfect;

    /// <summary>
    /// Backing fields for the counters. Writing them directly, as the Load, Replace, Assign and
    /// Overwrite methods do, skips the matching ChangeHandler, so listeners keep showing the old
    /// value until the next notifying write.
    /// </summary>
    private int totalNum;

    private int totalWinNum;

    private int wolfManNum;

    private int wolfManWinNum;

    private int vampireNum;

    private int vampireWinNum;

    private int seerNum;

    private int seerWinNum;

    private int guardNum;

    private int guardWinNum;

    private int civilianNum;

    private int civilianWinNum;

    private int identifyNum;

    private int identifyPerfectNum;

    private int identifyRoleNum;

    private int identifyRoleCorrectNum;

    private int achNum;

    private int hdpNum;

    private int deadNum;

    private int enterGameNum;

    private int earnCoinNum;

    private int earnStarNum;

    private int humanPerfect;

    private int mutantPerfect;

    /// <summary>
    /// Adds a signed delta and stops the result at 0. With EnterGameNum 3 and num -5, the sum -2 is
    /// below 0, so 0 is stored. With num 2 the result is 5. Both branches go through the property,
    /// so ChangeEnterGameNum fires exactly once per call, even when the stored value does not
    /// change.
    /// </summary>
    public void Change_EnterGameNum(int num) {
        if (EnterGameNum + num < 0) {
            EnterGameNum = 0;
        } else {
            EnterGameNum += num;
        }
    }

    /// <summary>
    /// Has the same effect as the IdentifyPerfectNum setter: it writes the field, then notifies if
    /// a listener is attached.
    /// </summary>
    public void SetIdentifyPerfectNum(int value) {
        identifyPerfectNum = value;
        if (ChangeIdentifyPerfectNum != null) {
            ChangeIdentifyPerfectNum();
        }
    }

    /// <summary>
    /// Same zero-clamped delta as Change_EnterGameNum. With CivilianNum 1 and num -1 the sum is 0,
    /// which is not below 0, so the else branch stores 0 through +=. Because += on a property reads
    /// once and writes once, listeners run once.
    /// </summary>
    public void Change_CivilianNum(int num) {
        if (CivilianNum + num < 0) {
            CivilianNum = 0;
        } else {
            CivilianNum += num;
        }
    }

    /// <summary>
    /// Testing against 1 gives the same outcome as a zero clamp. A sum of exactly 0 takes the reset
    /// branch and is stored as 0 either way, and any sum of 1 or more is added normally.
    /// </summary>
    public void AdjustWolfManWinNum(int num) {
        if (WolfManWinNum + num < 1) {
            WolfManWinNum = 0;
        } else {
            WolfManWinNum += num;
        }
    }

    /// <summary>
    /// Zero-clamped delta on the vampire win counter. In C#'s default unchecked arithmetic, a sum
    /// past int.MaxValue wraps to a negative number, so that case also lands in the reset branch
    /// and stores 0.
    /// </summary>
    public void Change_VampireWinNum(int num) {
        if (VampireWinNum + num < 0) {
            VampireWinNum = 0;
        } else {
            VampireWinNum += num;
        }
    }

    /// <summary>
    /// Notifying writer for hdpNum. HdpNum, ApplyHdpNum and StoreHdpNum do the same thing, so any
    /// of them reaches the same listeners.
    /// </summary>
    public void SetHdpNum(int value) {
        hdpNum = value;
        if (ChangeHdpNum != null) {
            ChangeHdpNum();
        }
    }

    /// <summary>
    /// Silent writer: sets deadNum without invoking ChangeDeadNum. It suits restoring many values
    /// at once, followed by a separate refresh of whatever displays them.
    /// </summary>
    public void LoadDeadNum(int num) {
        deadNum = num;
    }

    public void WriteGuardNum(int num) {
        guardNum = num;
    }

    /// <summary>
    /// Notifying property. The setter always invokes the handler, even when the new value equals
    /// the old one.
    /// </summary>
    public int GuardWinNum {
        get {
            return guardWinNum;
        }
        set {
            guardWinNum = value;
            if (ChangeGuardWinNum != null) {
                ChangeGuardWinNum();
            }
        }
    }

    public void LoadVampireWinNum(int num) {
        vampireWinNum = num;
    }

    /// <summary>
    /// Plain read of the field. It matches the SeerNum getter and ReadSeerNum.
    /// </summary>
    public int GetSeerNum() {
        return seerNum;
    }

    /// <summary>
    /// Lower bound here is 1, not 0. With VampireWinNum 2 and num -5 the sum -3 stores 1. With 0
    /// and num 0 the sum 0 is below 1, so the counter becomes 1. Otherwise the sum is written
    /// through the property. Both paths notify ChangeVampireWinNum.
    /// </summary>
    public void AdjustVampireWinNum(int num) {
        if (VampireWinNum + num < 1) {
            SetVampireWinNum(1);
        } else {
            VampireWinNum = GetVampireWinNum() + num;
        }
    }

    /// <summary>
    /// Notifying writer for seerWinNum. It does the same thing as the SeerWinNum setter,
    /// StoreSeerWinNum and ApplySeerWinNum.
    /// </summary>
    public void SetSeerWinNum(int value) {
        seerWinNum = value;
        if (ChangeSeerWinNum != null) {
            ChangeSeerWinNum();
        }
    }

    /// <summary>
    /// Zero-clamped delta that reads through ReadIdentifyPerfectNum and writes through either the
    /// property or SetIdentifyPerfectNum. Both paths notify, so the mix of accessors does not
    /// change what listeners see.
    /// </summary>
    public void AdjustIdentifyPerfectNum(int num) {
        if (ReadIdentifyPerfectNum() + num < 0) {
            IdentifyPerfectNum = 0;
        } else {
            SetIdentifyPerfectNum(GetIdentifyPerfectNum() + num);
        }
    }

    public void Change_WolfManWinNum(int num) {
        if (WolfManWinNum + num < 0) {
            WolfManWinNum = 0;
        } else {
            WolfManWinNum += num;
        }
    }

    public int GetVampireNum() {
        return vampireNum;
    }

    /// <summary>
    /// The &lt; 1 test means a sum of 0 is stored by the reset branch rather than by
    /// SetEarnCoinNum. Both paths notify ChangeEarnCoinNum, so the result and the notification are
    /// the same as for a plain zero clamp.
    /// </summary>
    public void AdjustEarnCoinNum(int num) {
        if (EarnCoinNum + num < 1) {
            EarnCoinNum = 0;
        } else {
            SetEarnCoinNum(EarnCoinNum + num);
        }
    }

    public int GetAchNum() {
        return achNum;
    }

    /// <summary>
    /// Notifying property for achNum, used by the Change, Adjust and Clamp methods below.
    /// </summary>
    public int AchNum {
        get {
            return achNum;
        }
        set {
            achNum = value;
            if (ChangeAchNum != null) {
                ChangeAchNum();
            }
        }
    }

    /// <summary>
    /// Silent writer: vampireNum changes but ChangeVampireNum is not called.
    /// </summary>
    public void ReplaceVampireNum(int num) {
        vampireNum = num;
    }

    public void SetIdentifyRoleCorrectNum(int value) {
        identifyRoleCorrectNum = value;
        if (ChangeIdentifyRoleCorrectNum != null) {
            ChangeIdentifyRoleCorrectNum();
        }
    }

    public int HdpNum {
        get {
            return hdpNum;
        }
        set {
            hdpNum = value;
            if (ChangeHdpNum != null) {
                ChangeHdpNum();
            }
        }
    }

    public void SetCivilianWinNum(int value) {
        civilianWinNum = value;
        if (ChangeCivilianWinNum != null) {
            ChangeCivilianWinNum();
        }
    }

    /// <summary>
    /// Notifying property. SetMutantPerfect and StoreMutantPerfect perform the same write and
    /// notification.
    /// </summary>
    public int MutantPerfect {
        get {
            return mutantPerfect;
        }
        set {
            mutantPerfect = value;
            if (ChangeMutantPerfect != null) {
                ChangeMutantPerfect();
            }
        }
    }

    public void LoadEnterGameNum(int num) {
        enterGameNum = num;
    }

    /// <summary>
    /// Zero-clamped delta on total wins. For example, 4 plus -1 stores 3, and 0 plus -1 stores 0.
    /// Each call notifies once.
    /// </summary>
    public void Change_TotalWinNum(int num) {
        if (TotalWinNum + num < 0) {
            TotalWinNum = 0;
        } else {
            TotalWinNum += num;
        }
    }

    public void SetMutantPerfect(int value) {
        mutantPerfect = value;
        if (ChangeMutantPerfect != null) {
            ChangeMutantPerfect();
        }
    }

    public void ReplaceTotalNum(int num) {
        totalNum = num;
    }

    /// <summary>
    /// Zero-clamped delta on hdpNum. The else branch reads through ReadHdpNum and writes through
    /// SetHdpNum, which has the same effect as HdpNum += num.
    /// </summary>
    public void AdjustHdpNum(int num) {
        if (HdpNum + num < 0) {
            HdpNum = 0;
        } else {
            SetHdpNum(ReadHdpNum() + num);
        }
    }

    public void SetWolfManWinNum(int value) {
        wolfManWinNum = value;
        if (ChangeWolfManWinNum != null) {
            ChangeWolfManWinNum();
        }
    }

    public int SeerWinNum {
        get {
            return seerWinNum;
        }
        set {
            seerWinNum = value;
            if (ChangeSeerWinNum != null) {
                ChangeSeerWinNum();
            }
        }
    }

    /// <summary>
    /// Keeps DeadNum at 1 or more. With DeadNum 0 and num 0 the sum is below 1, so 1 is stored.
    /// With DeadNum 3 and num -4 the result is also 1. With 3 and 2 the result is 5.
    /// </summary>
    public void FloorDeadNum(int num) {
        if (DeadNum + num < 1) {
            DeadNum = 1;
        } else {
            DeadNum += num;
        }
    }

    public void OverwriteGuardNum(int num) {
        guardNum = num;
    }

    public void LoadHumanPerfect(int num) {
        humanPerfect = num;
    }

    public void OverwriteGuardWinNum(int num) {
        guardWinNum = num;
    }

    public void SetGuardWinNum(int value) {
        guardWinNum = value;
        if (ChangeGuardWinNum != null) {
            ChangeGuardWinNum();
        }
    }

    /// <summary>
    /// A sum below 1 stores 0 through SetAchNum, and any other sum goes through StoreAchNum. Both
    /// notify ChangeAchNum, and a sum of exactly 0 ends at 0 either way.
    /// </summary>
    public void AdjustAchNum(int num) {
        if (AchNum + num < 1) {
            SetAchNum(0);
        } else {
            StoreAchNum(AchNum + num);
        }
    }

    public void LoadHdpNum(int num) {
        hdpNum = num;
    }

    public int GetGuardNum() {
        return guardNum;
    }

    public void StoreSeerWinNum(int value) {
        seerWinNum = value;
        if (ChangeSeerWinNum != null) {
            ChangeSeerWinNum();
        }
    }

    public int ReadIdentifyRoleCorrectNum() {
        return identifyRoleCorrectNum;
    }

    public int CivilianNum {
        get {
            return civilianNum;
        }
        set {
            civilianNum = value;
            if (ChangeCivilianNum != null) {
                ChangeCivilianNum();
            }
        }
    }

    public void SetEarnStarNum(int value) {
        earnStarNum = value;
        if (ChangeEarnStarNum != null) {
            ChangeEarnStarNum();
        }
    }

    public void LoadAchNum(int num) {
        achNum = num;
    }

    public void AssignGuardWinNum(int num) {
        guardWinNum = num;
    }

    public void AssignTotalWinNum(int num) {
        totalWinNum = num;
    }

    public void LoadEarnStarNum(int num) {
        earnStarNum = num;
    }

    public void AssignWolfManNum(int num) {
        wolfManNum = num;
    }

    public void LoadGuardNum(int num) {
        guardNum = num;
    }

    public void OverwriteIdentifyPerfectNum(int num) {
        identifyPerfectNum = num;
    }

    public void AdjustDeadNum(int num) {
        if (GetDeadNum() + num < 0) {
            DeadNum = 1;
        } else {
            SetDeadNum(DeadNum + num);
        }
    }

    public void ReplaceEnterGameNum(int num) {
        enterGameNum = num;
    }

    public int ReadAchNum() {
        return achNum;
    }

    /// <summary>
    /// Zero-clamped delta through the AchNum property, with one notification per call.
    /// </summary>
    public void Change_AchNum(int num) {
        if (AchNum + num < 0) {
            AchNum = 0;
        } else {
            AchNum += num;
        }
    }

    public void AssignHumanPerfect(int num) {
        humanPerfect = num;
    }

    /// <summary>
    /// Reset branch triggers below 1 and stores 0, so the outcome matches a zero clamp. For
    /// example, 2 plus -2 stores 0, and 2 plus 1 stores 3.
    /// </summary>
    public void ClampDeadNum(int num) {
        if (ReadDeadNum() + num < 1) {
            DeadNum = 0;
        } else {
            DeadNum = ReadDeadNum() + num;
        }
    }

    public int CivilianWinNum {
        get {
            return civilianWinNum;
        }
        set {
            civilianWinNum = value;
            if (ChangeCivilianWinNum != null) {
                ChangeCivilianWinNum();
            }
        }
    }

    public int GetEnterGameNum() {
        return enterGameNum;
    }

    public void Change_IdentifyRoleCorrectNum(int num) {
        if (IdentifyRoleCorrectNum + num < 0) {
            IdentifyRoleCorrectNum = 0;
        } else {
            IdentifyRoleCorrectNum += num;
        }
    }

    /// <summary>
    /// Notifying property for enterGameNum. The getter has the same effect as GetEnterGameNum, and
    /// the setter is what Change_EnterGameNum and FloorEnterGameNum write through.
    /// </summary>
    public int EnterGameNum {
        get {
            return enterGameNum;
        }
        set {
            enterGameNum = value;
            if (ChangeEnterGameNum != null) {
                ChangeEnterGameNum();
            }
        }
    }

    public void AssignGuardNum(int num) {
        guardNum = num;
    }

    public void AdjustGuardWinNum(int num) {
        if (GetGuardWinNum() + num < 0) {
            GuardWinNum = 1;
        } else {
            GuardWinNum += num;
        }
    }

    public void ReplaceIdentifyRoleCorrectNum(int num) {
        identifyRoleCorrectNum = num;
    }

    public int GetHumanPerfect() {
        return humanPerfect;
    }

    public int GetDeadNum() {
        return deadNum;
    }

    public void ReplaceHdpNum(int num) {
        hdpNum = num;
    }

    public int GuardNum {
        get {
            return guardNum;
        }
        set {
            guardNum = value;
            if (ChangeGuardNum != null) {
                ChangeGuardNum();
            }
        }
    }

    public void ReplaceIdentifyRoleNum(int num) {
        identifyRoleNum = num;
    }

    public void SetTotalWinNum(int value) {
        totalWinNum = value;
        if (ChangeTotalWinNum != null) {
            ChangeTotalWinNum();
        }
    }

    public void ApplySeerWinNum(int value) {
        seerWinNum = value;
        if (ChangeSeerWinNum != null) {
            ChangeSeerWinNum();
        }
    }

    public void LoadIdentifyRoleCorrectNum(int num) {
        identifyRoleCorrectNum = num;
    }

    public void AdjustSeerWinNum(int num) {
        if (SeerWinNum + num < 0) {
            ApplySeerWinNum(1);
        } else {
            ApplySeerWinNum(SeerWinNum + num);
        }
    }

    /// <summary>
    /// Zero-clamped delta. SetTotalWinNum and StoreTotalWinNum write and notify identically, so
    /// both branches reach the ChangeTotalWinNum listeners.
    /// </summary>
    public void AdjustTotalWinNum(int num) {
        if (GetTotalWinNum() + num < 0) {
            SetTotalWinNum(0);
        } else {
            StoreTotalWinNum(GetTotalWinNum() + num);
        }
    }

    public int GetCivilianWinNum() {
        return civilianWinNum;
    }

    public int IdentifyRoleNum {
        get {
            return identifyRoleNum;
        }
        set {
            identifyRoleNum = value;
            if (ChangeIdentifyRoleNum != null) {
                ChangeIdentifyRoleNum();
            }
        }
    }

    public void Change_SeerNum(int num) {
        if (SeerNum + num < 0) {
            SeerNum = 0;
        } else {
            SeerNum += num;
        }
    }

    public void Change_GuardNum(int num) {
        if (GuardNum + num < 0) {
            GuardNum = 0;
        } else {
            GuardNum += num;
        }
    }

    public int ReadCivilianWinNum() {
        return civilianWinNum;
    }

    public void SetCivilianNum(int value) {
        civilianNum = value;
        if (ChangeCivilianNum != null) {
            ChangeCivilianNum();
        }
    }

    public int WolfManNum {
        get {
            return wolfManNum;
        }
        set {
            wolfManNum = value;
            if (ChangeWolfManNum != null) {
                ChangeWolfManNum();
            }
        }
    }

    public int PeekGuardNum() {
        return guardNum;
    }

    public int WolfManWinNum {
        get {
            return wolfManWinNum;
        }
        set {
            wolfManWinNum = value;
            if (ChangeWolfManWinNum != null) {
                ChangeWolfManWinNum();
            }
        }
    }

    public int VampireWinNum {
        get {
            return vampireWinNum;
        }
        set {
            vampireWinNum = value;
            if (ChangeVampireWinNum != null) {
                ChangeVampireWinNum();
            }
        }
    }

    public void ReplaceGuardNum(int num) {
        guardNum = num;
    }

    public void LoadIdentifyPerfectNum(int num) {
        identifyPerfectNum = num;
    }

    public void LoadWolfManNum(int num) {
        wolfManNum = num;
    }

    public void LoadSeerNum(int num) {
        seerNum = num;
    }

    public void Change_IdentifyRoleNum(int num) {
        if (IdentifyRoleNum + num < 0) {
            IdentifyRoleNum = 0;
        } else {
            IdentifyRoleNum += num;
        }
    }

    public int GetVampireWinNum() {
        return vampireWinNum;
    }

    public void LoadCivilianNum(int num) {
        civilianNum = num;
    }

    public void StoreIdentifyRoleCorrectNum(int value) {
        identifyRoleCorrectNum = value;
        if (ChangeIdentifyRoleCorrectNum != null) {
            ChangeIdentifyRoleCorrectNum();
        }
    }

    public void AssignAchNum(int num) {
        achNum = num;
    }

    public void Change_MutantPerfect(int num) {
        if (MutantPerfect + num < 0) {
            MutantPerfect = 0;
        } else {
            MutantPerfect += num;
        }
    }

    public void ReplaceHumanPerfect(int num) {
        humanPerfect = num;
    }

    public void Change_IdentifyNum(int num) {
        if (IdentifyNum + num < 0) {
            IdentifyNum = 0;
        } else {
            IdentifyNum += num;
        }
    }

    public void ReplaceIdentifyNum(int num) {
        identifyNum = num;
    }

    public int EarnStarNum {
        get {
            return earnStarNum;
        }
        set {
            earnStarNum = value;
            if (ChangeEarnStarNum != null) {
                ChangeEarnStarNum();
            }
        }
    }

    public int ReadDeadNum() {
        return deadNum;
    }

    public void SetAchNum(int value) {
        achNum = value;
        if (ChangeAchNum != null) {
            ChangeAchNum();
        }
    }

    public int GetGuardWinNum() {
        return guardWinNum;
    }

    public int ReadGuardWinNum() {
        return guardWinNum;
    }

    public void ReplaceVampireWinNum(int num) {
        vampireWinNum = num;
    }

    public int GetMutantPerfect() {
        return mutantPerfect;
    }

    /// <summary>
    /// Stores 0 through ApplyTotalNum when the sum is below 1, and otherwise adds through the
    /// property. Both notify ChangeTotalNum, so 1 plus -1 and 1 plus -3 both store 0.
    /// </summary>
    public void AdjustTotalNum(int num) {
        if (GetTotalNum() + num < 1) {
            ApplyTotalNum(0);
        } else {
            TotalNum += num;
        }
    }

    public int GetTotalNum() {
        return totalNum;
    }

    public void Change_TotalNum(int num) {
        if (TotalNum + num < 0) {
            TotalNum = 0;
        } else {
            TotalNum += num;
        }
    }

    public int ReadVampireNum() {
        return vampireNum;
    }

    public void AssignEnterGameNum(int num) {
        enterGameNum = num;
    }

    public int ReadSeerNum() {
        return seerNum;
    }

    public void SetTotalNum(int value) {
        totalNum = value;
        if (ChangeTotalNum != null) {
            ChangeTotalNum();
        }
    }

    public void ApplyHdpNum(int value) {
        hdpNum = value;
        if (ChangeHdpNum != null) {
            ChangeHdpNum();
        }
    }

    /// <summary>
    /// Gives the same result as Change_DeadNum: a zero-clamped delta written through the DeadNum
    /// property.
    /// </summary>
    public void AddDeadNum(int num) {
        if (DeadNum + num < 0) {
            DeadNum = 0;
        } else {
            DeadNum += num;
        }
    }

    public void LoadTotalWinNum(int num) {
        totalWinNum = num;
    }

    /// <summary>
    /// Zero-clamped delta. SetIdentifyRoleCorrectNum and StoreIdentifyRoleCorrectNum both write the
    /// field and notify, so the choice of branch changes only the stored value.
    /// </summary>
    public void AdjustIdentifyRoleCorrectNum(int num) {
        if (IdentifyRoleCorrectNum + num < 0) {
            SetIdentifyRoleCorrectNum(0);
        } else {
            StoreIdentifyRoleCorrectNum(IdentifyRoleCorrectNum + num);
        }
    }

    public void StoreTotalWinNum(int value) {
        totalWinNum = value;
        if (ChangeTotalWinNum != null) {
            ChangeTotalWinNum();
        }
    }

    public void LoadIdentifyRoleNum(int num) {
        identifyRoleNum = num;
    }

    public void StoreTotalNum(int value) {
        totalNum = value;
        if (ChangeTotalNum != null) {
            ChangeTotalNum();
        }
    }

    public void StoreHdpNum(int value) {
        hdpNum = value;
        if (ChangeHdpNum != null) {
            ChangeHdpNum();
        }
    }

    public void Change_EarnCoinNum(int num) {
        if (EarnCoinNum + num < 0) {
            EarnCoinNum = 0;
        } else {
            EarnCoinNum += num;
        }
    }

    public int IdentifyPerfectNum {
        get {
            return identifyPerfectNum;
        }
        set {
            identifyPerfectNum = value;
            if (ChangeIdentifyPerfectNum != null) {
                ChangeIdentifyPerfectNum();
            }
        }
    }

    public void AdjustMutantPerfect(int num) {
        if (GetMutantPerfect() + num < 0) {
            SetMutantPerfect(1);
        } else {
            StoreMutantPerfect(GetMutantPerfect() + num);
        }
    }

    /// <summary>
    /// A sum below 1 becomes 0, which is the same as clamping at 0. For example, 1 plus -1 stores
    /// 0, and 1 plus 2 stores 3. Both branches notify.
    /// </summary>
    public void FloorIdentifyPerfectNum(int num) {
        if (GetIdentifyPerfectNum() + num < 1) {
            SetIdentifyPerfectNum(0);
        } else {
            IdentifyPerfectNum += num;
        }
    }

    public void LoadEarnCoinNum(int num) {
        earnCoinNum = num;
    }

    public void Change_SeerWinNum(int num) {
        if (SeerWinNum + num < 0) {
            SeerWinNum = 0;
        } else {
            SeerWinNum += num;
        }
    }

    public int GetCivilianNum() {
        return civilianNum;
    }

    public void StoreAchNum(int value) {
        achNum = value;
        if (ChangeAchNum != null) {
            ChangeAchNum();
        }
    }

    /// <summary>
    /// Zero-clamped delta written only through SetVampireWinNum, so a listener sees exactly one
    /// ChangeVampireWinNum call.
    /// </summary>
    public void ClampVampireWinNum(int num) {
        if (GetVampireWinNum() + num < 0) {
            SetVampireWinNum(0);
        } else {
            SetVampireWinNum(VampireWinNum + num);
        }
    }

    /// <summary>
    /// Keeps EnterGameNum at 1 or more, unlike Change_EnterGameNum, which allows 0. For example, 0
    /// plus 0 stores 1, and 5 plus -10 stores 1.
    /// </summary>
    public void FloorEnterGameNum(int num) {
        if (EnterGameNum + num < 1) {
            EnterGameNum = 1;
        } else {
            EnterGameNum += num;
        }
    }

    public void ApplyIdentifyRoleCorrectDelta(int num) {
        if (IdentifyRoleCorrectNum + num < 0) {
            SetIdentifyRoleCorrectNum(1);
        } else {
            SetIdentifyRoleCorrectNum(GetIdentifyRoleCorrectNum() + num);
        }
    }

    public void LoadGuardWinNum(int num) {
        guardWinNum = num;
    }

    public int ReadCivilianNum() {
        return civilianNum;
    }

    public int DeadNum {
        get {
            return deadNum;
        }
        set {
            deadNum = value;
            if (ChangeDeadNum != null) {
                ChangeDeadNum();
            }
        }
    }

    public int VampireNum {
        get {
            return vampireNum;
        }
        set {
            vampireNum = value;
            if (ChangeVampireNum != null) {
                ChangeVampireNum();
            }
        }
    }

    public void Change_VampireNum(int num) {
        if (VampireNum + num < 0) {
            VampireNum = 0;
        } else {
            VampireNum += num;
        }
    }

    public void Change_DeadNum(int num) {
        if (DeadNum + num < 0) {
            DeadNum = 0;
        } else {
            DeadNum += num;
        }
    }

    public int ReadGuardNum() {
        return guardNum;
    }

    public void LoadWolfManWinNum(int num) {
        wolfManWinNum = num;
    }

    /// <summary>
    /// Empty constructor. Unity builds the component itself, and the setup work happens in Awake
    /// and Start.
    /// </summary>
    public DataStore() {
    }

    public int GetIdentifyRoleNum() {
        return identifyRoleNum;
    }

    public void StoreMutantPerfect(int value) {
        mutantPerfect = value;
        if (ChangeMutantPerfect != null) {
            ChangeMutantPerfect();
        }
    }

    public int GetHdpNum() {
        return hdpNum;
    }

    /// <summary>
    /// Stores this instance in ServiceLocator.AudioService.DataStore. Unity runs Awake before any
    /// Start in the loaded scene, so Start methods elsewhere can read the reference.
    /// </summary>
    private void Awake() {
        ServiceLocator.AudioService.DataStore = this;
    }

    public void Change_IdentifyPerfectNum(int num) {
        if (IdentifyPerfectNum + num < 0) {
            IdentifyPerfectNum = 0;
        } else {
            IdentifyPerfectNum += num;
        }
    }

    public void LoadIdentifyNum(int num) {
        identifyNum = num;
    }

    public void OverwriteVampireWinNum(int num) {
        vampireWinNum = num;
    }

    public void AdjustCivilianWinNum(int num) {
        if (GetCivilianWinNum() + num < 0) {
            SetCivilianWinNum(1);
        } else {
            CivilianWinNum = ReadCivilianWinNum() + num;
        }
    }

    /// <summary>
    /// Callback for HdpManager.ChangeHdps. Each call adds 1 through the HdpNum property, so
    /// ChangeHdpNum listeners run after every increment.
    /// </summary>
    private void OnHdpChanged() {
        HdpNum += 1;
    }

    public void SetDeadNum(int value) {
        deadNum = value;
        if (ChangeDeadNum != null) {
            ChangeDeadNum();
        }
    }

    /// <summary>
    /// Zero-clamped delta through the WolfManNum property. It gives the same result as
    /// Change_WolfManNum and StepWolfManNum.
    /// </summary>
    public void AddWolfManNum(int num) {
        if (WolfManNum + num < 0) {
            WolfManNum = 0;
        } else {
            WolfManNum += num;
        }
    }

    /// <summary>
    /// A sum below 1 is stored as 0 by SetIdentifyNum. Any other sum is also stored by
    /// SetIdentifyNum, so the only effect of the test is the zero floor.
    /// </summary>
    public void AdjustIdentifyNum(int num) {
        if (IdentifyNum + num < 1) {
            SetIdentifyNum(0);
        } else {
            SetIdentifyNum(IdentifyNum + num);
        }
    }

    public void ReplaceWolfManNum(int num) {
        wolfManNum = num;
    }

    public void Change_WolfManNum(int num) {
        if (WolfManNum + num < 0) {
            WolfManNum = 0;
        } else {
            WolfManNum += num;
        }
    }

    public void Change_EarnStarNum(int num) {
        if (EarnStarNum + num < 0) {
            EarnStarNum = 0;
        } else {
            EarnStarNum += num;
        }
    }

    public void Change_HumanPerfect(int num) {
        if (HumanPerfect + num < 0) {
            HumanPerfect = 0;
        } else {
            HumanPerfect += num;
        }
    }

    public void SetIdentifyNum(int value) {
        identifyNum = value;
        if (ChangeIdentifyNum != null) {
            ChangeIdentifyNum();
        }
    }

    public void ReplaceIdentifyPerfectNum(int num) {
        identifyPerfectNum = num;
    }

    public int ReadIdentifyPerfectNum() {
        return identifyPerfectNum;
    }

    public void LoadTotalNum(int num) {
        totalNum = num;
    }

    /// <summary>
    /// Keeps hdpNum at 1 or more. For example, 0 plus 0 stores 1 through the property, and 2 plus 3
    /// stores 5 through ApplyHdpNum. Both paths notify.
    /// </summary>
    public void FloorHdpNum(int num) {
        if (ReadHdpNum() + num < 1) {
            HdpNum = 1;
        } else {
            ApplyHdpNum(HdpNum + num);
        }
    }

    /// <summary>
    /// Zero-clamped delta through the HdpNum property.
    /// </summary>
    public void Change_HdpNum(int num) {
        if (HdpNum + num < 0) {
            HdpNum = 0;
        } else {
            HdpNum += num;
        }
    }

    public int EarnCoinNum {
        get {
            return earnCoinNum;
        }
        set {
            earnCoinNum = value;
            if (ChangeEarnCoinNum != null) {
                ChangeEarnCoinNum();
            }
        }
    }

    public int IdentifyRoleCorrectNum {
        get {
            return identifyRoleCorrectNum;
        }
        set {
            identifyRoleCorrectNum = value;
            if (ChangeIdentifyRoleCorrectNum != null) {
                ChangeIdentifyRoleCorrectNum();
            }
        }
    }

    public int IdentifyNum {
        get {
            return identifyNum;
        }
        set {
            identifyNum = value;
            if (ChangeIdentifyNum != null) {
                ChangeIdentifyNum();
            }
        }
    }

    public void ApplyTotalNum(int value) {
        totalNum = value;
        if (ChangeTotalNum != null) {
            ChangeTotalNum();
        }
    }

    public int GetIdentifyPerfectNum() {
        return identifyPerfectNum;
    }

    public int GetTotalWinNum() {
        return totalWinNum;
    }

    public void ReplaceAchNum(int num) {
        achNum = num;
    }

    public void ReplaceCivilianNum(int num) {
        civilianNum = num;
    }

    /// <summary>
    /// Lower bound 1: a sum below 1 stores 1 via SetMutantPerfect. Otherwise StoreMutantPerfect
    /// writes the sum read through ReadMutantPerfect. Both notify ChangeMutantPerfect.
    /// </summary>
    public void FloorMutantPerfect(int num) {
        if (MutantPerfect + num < 1) {
            SetMutantPerfect(1);
        } else {
            StoreMutantPerfect(ReadMutantPerfect() + num);
        }
    }

    public void Change_GuardWinNum(int num) {
        if (GuardWinNum + num < 0) {
            GuardWinNum = 0;
        } else {
            GuardWinNum += num;
        }
    }

    public void SetEarnCoinNum(int value) {
        earnCoinNum = value;
        if (ChangeEarnCoinNum != null) {
            ChangeEarnCoinNum();
        }
    }

    /// <summary>
    /// Subscribes OnHdpChanged to the HdpManager found through ServiceLocator.AudioService. From
    /// then on, every ChangeHdps raise adds one to HdpNum. The manager must already be set on the
    /// service when Start runs.
    /// </summary>
    private void Start() {
        ServiceLocator.AudioService.HdpManager.ChangeHdps += new HdpManager.HdpChangedHandler(OnHdpChanged);
    }

    /// <summary>
    /// Values below 1 reset to 0, which matches a zero clamp. For example, 1 plus -1 stores 0, and
    /// 1 plus 4 stores 5.
    /// </summary>
    public void FloorGuardNum(int num) {
        if (GuardNum + num < 1) {
            GuardNum = 0;
        } else {
            GuardNum += num;
        }
    }

    public void ReplaceGuardWinNum(int num) {
        guardWinNum = num;
    }

    public void LoadVampireNum(int num) {
        vampireNum = num;
    }

    public void LoadCivilianWinNum(int num) {
        civilianWinNum = num;
    }

    public void SetVampireWinNum(int value) {
        vampireWinNum = value;
        if (ChangeVampireWinNum != null) {
            ChangeVampireWinNum();
        }
    }

    public int TotalWinNum {
        get {
            return totalWinNum;
        }
        set {
            totalWinNum = value;
            if (ChangeTotalWinNum != null) {
                ChangeTotalWinNum();
            }
        }
    }

    public int ReadHdpNum() {
        return hdpNum;
    }

    public int HumanPerfect {
        get {
            return humanPerfect;
        }
        set {
            humanPerfect = value;
            if (ChangeHumanPerfect != null) {
                ChangeHumanPerfect();
            }
        }
    }

    public void LoadMutantPerfect(int num) {
        mutantPerfect = num;
    }

    public void LoadSeerWinNum(int num) {
        seerWinNum = num;
    }

    /// <summary>
    /// Zero-clamped delta through the WolfManNum property, the same as Change_WolfManNum.
    /// </summary>
    public void StepWolfManNum(int num) {
        if (WolfManNum + num < 0) {
            WolfManNum = 0;
        } else {
            WolfManNum += num;
        }
    }

    public void OverwriteAchNum(int num) {
        achNum = num;
    }

    public void SetHumanPerfect(int value) {
        humanPerfect = value;
        if (ChangeHumanPerfect != null) {
            ChangeHumanPerfect();
        }
    }

    /// <summary>
    /// Reset below 1 stores 0 and otherwise stores the sum through the property. A result of
    /// exactly 0 is 0 on either path, and both notify.
    /// </summary>
    public void FloorIdentifyRoleCorrectNum(int num) {
        if (GetIdentifyRoleCorrectNum() + num < 1) {
            SetIdentifyRoleCorrectNum(0);
        } else {
            IdentifyRoleCorrectNum = GetIdentifyRoleCorrectNum() + num;
        }
    }

    public int PeekVampireNum() {
        return vampireNum;
    }

    public int SeerNum {
        get {
            return seerNum;
        }
        set {
            seerNum = value;
            if (ChangeSeerNum != null) {
                ChangeSeerNum();
            }
        }
    }

    public int TotalNum {
        get {
            return totalNum;
        }
        set {
            totalNum = value;
            if (ChangeTotalNum != null) {
                ChangeTotalNum();
            }
        }
    }

    public int GetSeerWinNum() {
        return seerWinNum;
    }

    public void ReplaceSeerNum(int num) {
        seerNum = num;
    }

    public void ReplaceTotalWinNum(int num) {
        totalWinNum = num;
    }

    /// <summary>
    /// Zero-clamped delta where both branches use StoreAchNum, so exactly one ChangeAchNum call
    /// happens.
    /// </summary>
    public void ClampAchNum(int num) {
        if (AchNum + num < 0) {
            StoreAchNum(0);
        } else {
            StoreAchNum(ReadAchNum() + num);
        }
    }

    public void OverwriteEnterGameNum(int num) {
        enterGameNum = num;
    }

    public void ReplaceMutantPerfect(int num) {
        mutantPerfect = num;
    }

    /// <summary>
    /// A sum below 1 stores 0 through the property, and otherwise SetVampireWinNum stores the sum,
    /// so the floor is effectively 0. Both notify.
    /// </summary>
    public void FloorVampireWinNum(int num) {
        if (GetVampireWinNum() + num < 1) {
            VampireWinNum = 0;
        } else {
            SetVampireWinNum(GetVampireWinNum() + num);
        }
    }

    public void SetVampireNum(int value) {
        vampireNum = value;
        if (ChangeVampireNum != null) {
            ChangeVampireNum();
        }
    }

    /// <summary>
    /// Keeps HumanPerfect at 1 or more. For example, 0 plus -2 stores 1, and 3 plus 1 stores 4.
    /// Each call notifies ChangeHumanPerfect once.
    /// </summary>
    public void FloorHumanPerfect(int num) {
        if (GetHumanPerfect() + num < 1) {
            HumanPerfect = 1;
        } else {
            HumanPerfect += num;
        }
    }

    public int ReadMutantPerfect() {
        return mutantPerfect;
    }

    public int GetIdentifyRoleCorrectNum() {
        return identifyRoleCorrectNum;
    }

    public void ReplaceWolfManWinNum(int num) {
        wolfManWinNum = num;
    }

    public void ReplaceSeerWinNum(int num) {
        seerWinNum = num;
    }

    public void Change_CivilianWinNum(int num) {
        if (CivilianWinNum + num < 0) {
            CivilianWinNum = 0;
        } else {
            CivilianWinNum += num;
        }
    }

    public int ReadIdentifyRoleNum() {
        return identifyRoleNum;
    }

    public void OverwriteHumanPerfect(int num) {
        humanPerfect = num;
    }

    /// <summary>
    /// Signature shared by every change notification: no arguments and no return value. Listeners
    /// read the new value back from this component.
    /// </summary>
    public delegate void ChangeHandler();
}
