/*
 * Runs a single-player match in which one human seat plays against AI seats, and drives its phases
 * on the server side. SetupRoom draws a unique seat and a role for every slot from AvailableSeats
 * and RolePool, registers them into Ins_Cache_Fight, and sends each player's base info through
 * ServerC; only the human also receives its own role. Ins_Cache_Fight.IsActive selects night or
 * day: BeginNextRound and StartNewRound announce the phase, OnCardsDealt picks the board to show
 * from TurnOrder, and CheckVictory either settles the game or flips the phase through
 * AdvancePhase. Client requests are routed through PlayerIndex and ActiveSeat into per-night
 * (ReadyCount) or per-day (PickCount) records on Ins_Cache_Fight. The Check* helpers inspect the
 * human's slot at CurrentActor and trigger AchManager checks, each returning early once its key is
 * already completed.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.model.fight;
using System;
using FightPlayer = PlayerState;

namespace Server.logic.fight
{
    /// <summary>
    ///     在服务器上进行判定
    /// </summary>
    public partial class NFPVERoom : FightRoom
    {
        /// <summary>
        /// These three results are counted against the human's LastResults by CheckB003Condition,
        /// CheckQuitPrompt and CheckWinCondition respectively.
        /// </summary>
        private const Enum_Skill.SkillResult B003TargetResult = (Enum_Skill.SkillResult)8;
        private const Enum_Skill.SkillResult QuitPromptResult = (Enum_Skill.SkillResult)68;
        private const Enum_Skill.SkillResult WinConditionResult = (Enum_Skill.SkillResult)(-58);

        /// <summary>
        /// Passed as the seat argument to SettleIdentification, IfCanVote_Message and
        /// NotifyCanCheckRole; nothing in this class assigns it after initialisation.
        /// </summary>
        private int ActiveSeat = 0;
        /// <summary>
        /// Copied from Static_FNGlobal.PVE_Choose in SetupRoom; the Vampire value makes the human
        /// draw a random role from RolePool like an AI, so ChosenRole and OwnRole can differ.
        /// </summary>
        private Enum_Role.RoleType ChosenRole = Enum_Role.RoleType.Invalid;        // 玩家选择的身份
        private Enum_Role.RoleType OwnRole = Enum_Role.RoleType.Invalid;        // 玩家当前的身份
        // 玩家索引
        public int PlayerIndex = 0;

        private int PendingCount = 0;
        /// <summary>
        /// CheckE010Guide compares it with 0 and 1 to decide which roles count as the human's
        /// winning side.
        /// </summary>
        private int IdentifyStage = 0;     // 记录游戏结束时胜利的阵营(0村民 1狼人)

        public static NFPVERoom Instance;
        /// <summary>
        /// Looked up by the player's role in GetRoleHandler; a role with no entry makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        public Dictionary<Enum_Role.RoleType, RoleSetupBase> DicRole;
        /// <summary>
        /// Looked up in ExecuteSkillCast by the caster's skill for the current night; a skill type
        /// with no entry throws KeyNotFoundException.
        /// </summary>
        public Dictionary<Enum_Skill.SkillActiveType, SkillOutcomeBase> DicSkill;
        /// <summary>
        /// Flags is indexed by PlayerIndex; CastIdentification accepts a submission only while the
        /// flag is true and clears it afterwards, allowing one submission per set flag.
        /// </summary>
        public FlagSet Ins_Identifications;


        /// <summary>
        /// Pool of free seat numbers; DrawRandomSeat removes each seat it returns, so no two slots
        /// share a seat, and the pool must hold at least one seat per slot.
        /// </summary>
        private List<int> AvailableSeats;
        /// <summary>
        /// Holds card ids that MapCardToRole turns into roles; because ids 0, 1, 7 and 8 all map to
        /// PingMin, that role is more likely to be drawn than one backed by a single id.
        /// </summary>
        private List<int> RolePool;  //AI之间身份分配不等概率

        public int MaxPlr;

        /// <summary>
        /// Checked first by OnCardsDealt, BeginNextRound and StartNewRound so that no phase work
        /// runs once it is true; ShowRoleCheck instead proceeds only when it is true.
        /// </summary>
        private bool IsFightOver=false;
        /// <summary>
        /// The human's seat, set in SetupRoom; it stays -1 until then, so any Check* helper that
        /// indexes Slots with it before setup throws IndexOutOfRangeException.
        /// </summary>
        private int CurrentActor = -1;

        private bool[] ConfirmedFlags;

        /// <summary>
        /// Wraps voteIndex in a DaySettlementModel and sends it to the client through ServerC.
        /// </summary>
        public override void ShowVoteResult(int voteIndex)
        {
            DaySettlementModel daySettlementModel = new DaySettlementModel();
            daySettlementModel.VoteIndex = voteIndex;
            ServerC.Instance.ShowVoteResult(4, 4131, daySettlementModel);
        }

        /// <summary>
        /// 游戏开始
        /// </summary>
        /// <param name="playerCount"></param>
        public void SetupRoom(int playerCount)
        {
            // The chosen role is read before any slot is filled because slot 0's branch decides
            // from it whether to draw a random role or remove the chosen one from RolePool.
            ChosenRole = Static_FNGlobal.PVE_Choose;

            // A fresh room state is created on every setup, so slots and counters from an earlier
            // match are not carried over.
            Ins_Cache_Fight = new DraftRoomState();
            InitSettledFlags(playerCount);

            // 获取各玩家头像ID
            List<string> source = ServiceLocator.AudioService.HdpManager.GetAvatarIds();
            // Slot 0 is always the human and every other slot is an AI; each iteration draws one
            // seat and, for AIs or a Vampire choice, one role, shrinking both pools.
            for (int num = 0; num < playerCount; num++)
            {
                if (num == 0)
                {
                    // 自己信息
                    bool dead = false;
                    // 球球样式
                    int hatStyle = 0;
                    // 头像资源目录
                    string hdpResourceDir = "Props";
                    // 角色头像编号
                    int hdpMarkID = 0;
                    // 角色头像名
                    string hdpResourceName = "_Hdp_Main";
                    if (ServiceLocator.AudioService.HdpManager.IfHdpAlreadyHave(ServiceLocator.AudioService.HdpManager.CurrentHdp))
                    {
                        hdpResourceName = ServiceLocator.AudioService.HdpManager.GetHdpResourceName();
                    }

                    // The same drawn seat becomes PlayerIndex, CurrentActor and the mark id, so
                    // the human's seat identifies it everywhere else in this class.
                    int nick = DrawRandomSeat();
                    PlayerIndex = nick;
                    Enum_Role.RoleType roleType;
                    // Choosing Vampire makes the human's role a random draw from RolePool, which
                    // also removes that card so no AI receives it.
                    if (ChosenRole == Enum_Role.RoleType.Vampire)
                    {
                        // 从AI中随机选择一个身份
                        roleType = DrawRandomRole();
                        OwnRole = roleType;
                    }
                    else
                    {
                        roleType = ChosenRole;
                        // 设置玩家身份
                        OwnRole = roleType;
                        // 从AI中移除当前身份 保证不会出现重复身份
                        int num2 = 1;
                        if (ChosenRole == Enum_Role.RoleType.Prophet)
                        {
                            num2 = 0;
                        }
                        else if (ChosenRole == Enum_Role.RoleType.PingMin)
                        {
                            num2 = 7;
                        }
                        else if (ChosenRole == Enum_Role.RoleType.Witch)
                        {
                            num2 = 5;
                        }
                        else if (ChosenRole == Enum_Role.RoleType.PingMin)
                        {
                            num2 = 0;
                        }
                        else if (ChosenRole == Enum_Role.RoleType.Vampire)
                        {
                            num2 = 4;
                        }
                        RolePool.Remove(num2);
                    }

                    // The human is registered with isReady false, while every AI slot is
                    // registered with true.
                    RegisterPlayer(num, "Props", nick, roleType, hatStyle, nick, dead);
                    // 当前活动玩家为自己
                    CurrentActor = nick;
                }
                else
                {
                    // AI slots get isReady true, hat style -1 and a resource directory built from
                    // the slot number, so slot 3 gets "Btn_Rule3".
                    bool dead2 = true;
                    int hatStyle2 = -1;
                    string hdpResourceDir2 = "Btn_Rule" + num;
                    int hdpMarkID2 = 0;
                    int nick2 = DrawRandomSeat();
                    Enum_Role.RoleType roleType2 = DrawRandomRole();
                    RegisterPlayer(num, hdpResourceDir2, nick2, roleType2, hatStyle2, nick2, dead2);
                }
            }

            StatisticsAllRoles();

            // 分别向客户端发送每个玩家的信息，初始化显示
            for (int i = 0; i < Ins_Cache_Fight.Slots.Length; i++)
            {
                FightPlayer cacheFightUser = Ins_Cache_Fight.Slots[i];
                FightUserModel fightUserModel = new FightUserModel();
                fightUserModel.id = cacheFightUser.TeamId;
                fightUserModel.nickname = cacheFightUser.Name;
                fightUserModel.Direction = (int)cacheFightUser.Seat;
                fightUserModel.OriIndex = cacheFightUser.PlayerId;
                // The player with PlayerId 0 shows the avatar currently set in HdpManager; all
                // others take theirs from the list fetched at the start.
                if (cacheFightUser.PlayerId == 0)
                {
                    fightUserModel.hdpID = ServiceLocator.AudioService.HdpManager.CurrentHdp;
                }
                else
                {
                    fightUserModel.hdpID = source[i];
                }
                ServerC.Instance.ShowBaseInfo(6, 89, fightUserModel);

                // Only the player with PlayerId 0 is sent its own role and seat through
                // ShowSelfInfo, so AI roles are not revealed by this loop.
                if (cacheFightUser.PlayerId == 0)
                {
                    FightSelfModel fightSelfModel = new FightSelfModel();
                    fightSelfModel.Role = cacheFightUser.Role;
                    fightSelfModel.Index = (int)cacheFightUser.Seat;
                    ServerC.Instance.ShowSelfInfo(7, -138, fightSelfModel);
                    continue;
                }
            }

            // The phase flow starts only after every player's info has been sent to the client.
            AdvanceNightOrDay();
        }
        /// <summary>
        /// Replaces ConfirmedFlags with a new array sized to playerCount, with every entry false.
        /// </summary>
        private void ResetConfirmFlags(int playerCount)
        {
            ConfirmedFlags = new bool[playerCount];
            for (int i = 0; i < playerCount; i++)
            {
                ConfirmedFlags[i] = false;
            }
        }
        /// <summary>
        /// Builds a PlayerState from the given values, sets IsReady, and stores it in
        /// Ins_Cache_Fight through SetSlot9 using seatIndex.
        /// </summary>
        private void RegisterPlayer(int slotIndex, string resourceDir, int seatIndex, Enum_Role.RoleType roleType, int hatStyle, int markId, bool isReady)
        {
            FightPlayer cacheFightUser = new FightPlayer();
            cacheFightUser.Apply(slotIndex, resourceDir, seatIndex, roleType, hatStyle, markId);

            cacheFightUser.IsReady = isReady;

            Ins_Cache_Fight.SetSlot9(cacheFightUser, seatIndex);
        }

        /// <summary>
        /// 随机一个身份(主要用在AI，因为玩家已经有身份了)
        /// </summary>
        /// <returns></returns>
        private Enum_Role.RoleType DrawRandomRole()
        {
            // Draws one card from RolePool without replacement and maps it with MapCardToRole; for
            // example, with pool [0, 3, 5] and a draw of 1, card 3 becomes Vampire and the pool
            // shrinks to [0, 5].
            System.Random random = new System.Random((int)DateTime.Now.Ticks);

            // The lower bound is 0, so any entry can be drawn. With an empty pool, the index
            // access after Next(0, Count) throws.
            int num = random.Next(0, RolePool.Count);
            Enum_Role.RoleType roleType = MapCardToRole(RolePool[num]);
            RolePool.RemoveAt(num);
            return roleType;
        }

        /// <summary>
        /// Records the skill type for the current night (ReadyCount) before showing target buttons,
        /// so ExecuteSkillCast can later read that night's skill.
        /// </summary>
        private void ChooseSkillTarget(int index, Enum_Skill.SkillActiveType skillType)
        {
            int nightIndex = Ins_Cache_Fight.ReadyCount;
            Ins_Cache_Fight.AddAltActiveSkill3(index, nightIndex, skillType);
            CastTargetBtns(index);
        }

        /// <summary>
        /// Triggers the E010 check only when the human's role is on the side given by IdentifyStage
        /// (Prophet, PingMin or Guard for 0; Vampire or WolfMan for 1) and CurrentHdp equals
        /// "0000".
        /// </summary>
        private void CheckE010Guide()
        {
            if (ServiceLocator.AudioService.AchManager.Completed.Contains("E010"))
            {
                return;
            }

            FightPlayer player = Ins_Cache_Fight.Slots[CurrentActor];
            if (IdentifyStage == 0)
            {
                if (player.Role == Enum_Role.RoleType.Prophet || player.Role == Enum_Role.RoleType.PingMin || player.Role == Enum_Role.RoleType.Guard)
                {
                    if (ServiceLocator.AudioService.HdpManager.CurrentHdp == "0000")
                    {
                        ServiceLocator.AudioService.AchManager.Check_E010();
                    }
                }
            }
            else if (IdentifyStage == 1)
            {
                if (player.Role == Enum_Role.RoleType.Vampire || player.Role == Enum_Role.RoleType.WolfMan)
                {
                    if (ServiceLocator.AudioService.HdpManager.CurrentHdp == "0000")
                    {
                        ServiceLocator.AudioService.AchManager.Check_E010();
                    }
                }
            }
        }

        /// <summary>
        /// Fires the target achievement only when the human, alive and in play as PingMin or
        /// Prophet, chose another player who is a Prophet or Thief as its pick for the current day
        /// (PickCount).
        /// </summary>
        private void CheckShieldGuard(int index)
        {
            if (ServiceLocator.AudioService.AchManager.GetCompletedKeys().Contains("Tx_Notice"))
            {
                return;
            }

            FightPlayer target = Ins_Cache_Fight.Slots[index];
            if ((int)target.Seat == CurrentActor)
            {
                return;
            }
            if (target.Role != Enum_Role.RoleType.Prophet && target.Role != Enum_Role.RoleType.Thief)
            {
                return;
            }

            FightPlayer actor = Ins_Cache_Fight.Slots[CurrentActor];
            if (!actor.IsInPlay())
            {
                return;
            }
            if (actor.Role != Enum_Role.RoleType.PingMin && actor.Role != Enum_Role.RoleType.Prophet)
            {
                return;
            }
            if (actor.ChosenIds[Ins_Cache_Fight.PickCount] == index)
            {
                ServiceLocator.AudioService.AchManager.CheckTargetAchievement();
            }
        }

        /// <summary>
        /// Resolves the role handler for a seat; a role missing from DicRole throws.
        /// </summary>
        private RoleSetupBase GetRoleHandler(int index)
        {
            FightPlayer player = Ins_Cache_Fight.Slots[index];
            return DicRole[player.Role];
        }

        /// <summary>
        /// CheckFight runs only when checkIdentifications is false; message is not used.
        /// </summary>
        protected override void OnStateFlush(bool checkIdentifications = true, string message = "")
        {
            if (!checkIdentifications)
            {
                CheckFight();
            }
        }

        /// <summary>
        /// Returns the slot's Priority value unchanged.
        /// </summary>
        private int GetSeatLevel(int index)
        {
            FightPlayer player = Ins_Cache_Fight.Slots[index];
            return player.Priority;
        }

        /// <summary>
        /// The achievement check and target record run before the target is stored for the current
        /// night; the caster's skill is read from ActiveSkills at ReadyCount, so an entry for that
        /// night must already exist.
        /// </summary>
        private void ExecuteSkillCast(int casterIndex, int targetIndex)
        {
            CheckWolfPairAchievement(casterIndex, targetIndex);
            RecordSkillTarget(casterIndex, targetIndex);

            int nightIndex = Ins_Cache_Fight.ReadyCount;
            Ins_Cache_Fight.AddScoreValue4(casterIndex, nightIndex, targetIndex);

            FightPlayer caster = Ins_Cache_Fight.Slots[casterIndex];
            Enum_Skill.SkillActiveType skillType = caster.ActiveSkills[nightIndex];
            SkillOutcomeBase skill = DicSkill[skillType];
            // The outcome is computed from the caster and target for this room and saved for the
            // same night index, so the record pairs each night's target with its result.
            Enum_Skill.SkillResult result = skill.CheckRangeOutcome(casterIndex, targetIndex, RoomId);
            Ins_Cache_Fight.AddAltSkillResult14(casterIndex, nightIndex, result);

            // Only the human (PlayerId 0) is sent the cast result; CheckRolesFinish then runs for
            // every caster.
            if (caster.PlayerId == 0)
            {
                CastResultModel castResultModel = new CastResultModel();
                castResultModel.Result = result;
                castResultModel.Index = casterIndex;
                ServerC.Instance.CastResult(4, 4107, castResultModel);
            }

            CheckRolesFinish(casterIndex);
        }

        /// <summary>
        /// Calls each role finder in turn; FindGuards appends guard indexes to ReserveList without
        /// clearing it first, so each call adds them again.
        /// </summary>
        public void FindAllRoles()
        {
            FindAllCivilians();
            FindGuards();
            FindSeers();
            FindVampires();
            FindWolfMen();
        }

        /// <summary>
        /// Applies only on the first night (ReadyCount 0) to a human PingMin; Check_C004 fires when
        /// that player is no longer IsActive.
        /// </summary>
        private void CheckGuardHint()
        {
            if (ServiceLocator.AudioService.AchManager.Completed.Contains("hintitem"))
            {
                return;
            }
            if (Ins_Cache_Fight.ReadyCount != 0)
            {
                return;
            }
            if (Ins_Cache_Fight.Slots[CurrentActor].Role != Enum_Role.RoleType.PingMin)
            {
                return;
            }
            if (!Ins_Cache_Fight.Slots[CurrentActor].IsActive)
            {
                ServiceLocator.AudioService.AchManager.Check_C004();
            }
        }

        /// <summary>
        /// Applies only when the human's role is Thief; Vampire slots are counted whether or not
        /// they are alive, and four or more trigger Check_B002.
        /// </summary>
        private void CheckPackWolves()
        {
            if (ServiceLocator.AudioService.AchManager.Completed.Contains("Btn_Close"))
            {
                return;
            }
            if (OwnRole != Enum_Role.RoleType.Thief)
            {
                return;
            }

            int vampireCount = 0;
            for (int i = 0; i < Ins_Cache_Fight.Slots.Length; i++)
            {
                if (Ins_Cache_Fight.Slots[i].Role == Enum_Role.RoleType.Vampire)
                {
                    vampireCount++;
                }
            }
            if (vampireCount >= 4)
            {
                ServiceLocator.AudioService.AchManager.Check_B002();
            }
        }

        /// <summary>
        /// 显示选项选择的木板，如投票，技能等
        /// </summary>
        /// <param name="index"></param>
        public override void OnCardsDealt(int index)
        {
            // Any TurnOrder value other than 0, 1, 4, 5 or 8 falls through and shows nothing.
            if(IsFightOver){
                return;
            }

            if (Ins_Cache_Fight.TurnOrder == 0)
            {
                // 如果是身份选择阶段
                ShowIdentifyBtns(index);
                return;
            }
            if (Ins_Cache_Fight.TurnOrder == 1)
            {
                // 如果是技能选择阶段
                ShowSkillBtns(index);
                return;
            }
            if (Ins_Cache_Fight.TurnOrder == 4)
            {
                // 如果是目标选择阶段，除自己外所有人都显示木板
                ShowTargetBtns(index);
                return;
            }
            if (Ins_Cache_Fight.TurnOrder == 8)
            {
                // 如果是结果显示阶段
                ShowResultBtns(index);
                return;
            }
            if (Ins_Cache_Fight.TurnOrder == 5)
            {
                // 如果超时未操作，显示按钮
                BeginTargetTimer(index);
                return;
            }

        }

        /// <summary>
        /// Only delegates to StartNewRound.
        /// </summary>
        private void RestartRound()
        {
            StartNewRound();
        }

        private void BeginNextRound()
        {
            if(IsFightOver){
                return;
            }

            // A true IsActive means night: the night index and dead list are sent, then
            // ApplyStepPreset2 runs, and RunNightStart follows.
            if (Ins_Cache_Fight.IsActive)
            {
                NightIniModel nightIniModel = new NightIniModel();
                nightIniModel.NightIndex = Ins_Cache_Fight.ReadyCount;

                List<int> deadPlrs = GetDeadPlrs();
                nightIniModel.DeadPlrs = deadPlrs;
                
                // The dead list is read and sent before ApplyStepPreset2 runs, so the client is
                // told which players are listed before the state is adjusted.
                ServerC.Instance.IniNight(0, 41, nightIniModel);


                // 先把上一个循环的死亡玩家调整为死亡
                Ins_Cache_Fight.ApplyStepPreset2();

                RunNightStart();
                return;
            }

            // 开启白天循环
            // 更新白天轮次
            Ins_Cache_Fight.ApplyRoundPreset6();


            // The day index is read after ApplyRoundPreset6 has run, so the client receives the
            // value that call leaves in PickCount; OnCardsDealt(1) then runs with index 1.
            List<int> deadPlrs2 = GetDeadPlrs();
            DayIniModel DayIniModel = new DayIniModel();
            DayIniModel.DayIndex = Ins_Cache_Fight.PickCount;
            DayIniModel.DeadPlrs = deadPlrs2;
            ServerC.Instance.DayInfo(7, -91, DayIniModel);

            OnCardsDealt(1);
        }

        private void StartNewRound()
        {
            if (IsFightOver)
            {
                return;
            }

            // Night sends the list from GetAlivePlayerIndexes in the DeadPlrs field, then runs
            // ApplyStepPreset5 and the role skill stage; day runs ApplyRoundPreset9 first and ends
            // with DayAct(0).
            if (Ins_Cache_Fight.IsActive)
            {
                NightIniModel nightIniModel = new NightIniModel();
                nightIniModel.NightIndex = Ins_Cache_Fight.ReadyCount;
                nightIniModel.DeadPlrs = GetAlivePlayerIndexes();
                ServerC.Instance.IniNight(4, 4132, nightIniModel);

                Ins_Cache_Fight.ApplyStepPreset5();
                ProcessRoleSkillStage();
            }
            else
            {
                Ins_Cache_Fight.ApplyRoundPreset9();

                List<int> alivePlrs = GetAlivePlayerIndexes();
                DayIniModel dayIniModel = new DayIniModel();
                dayIniModel.DayIndex = Ins_Cache_Fight.PickCount;
                dayIniModel.DeadPlrs = alivePlrs;
                ServerC.Instance.DayInfo(4, 4110, dayIniModel);

                DayAct(0);
            }
        }

        /// <summary>
        /// 根据情况判定游戏是否结束。
        /// </summary>
        private void CheckVictory()
        {
            // Only active players are counted, with Vampire and WolfMan as demons; for example,
            // three villagers and one wolf continue via AdvancePhase, one villager and one vampire
            // settle with 1, and four villagers with no demons settle with 0.
            int villageNum = 0, demonNum = 0;
            for (int i = 0; i < Ins_Cache_Fight.Slots.Length; i++)
            {
                FightPlayer user = Ins_Cache_Fight.Slots[i];
                // 去除掉死亡的角色
                if (!user.IsActive)
                {
                    continue;
                }
                if (user.Role == Enum_Role.RoleType.Vampire || user.Role == Enum_Role.RoleType.WolfMan)
                {
                    demonNum++;
                }
                else
                {
                    villageNum++;
                }
            }

            // Fewer than two villagers or no demons ends the game; when both hold, demonNum == 0
            // decides, so one villager with no demons still settles with 0.
            if (villageNum < 2 || demonNum < 1)
            {
                if (demonNum == 0)
                {
                    GameSettlement(0);
                }
                else
                {
                    GameSettlement(1);
                }
            }
            else
            {
                AdvancePhase();
            }
        }
        private void AdvancePhase()
        {
            // Resets TurnOrder to the identification stage and counts every phase in BanCount,
            // then bumps the night or day counter before flipping; for example, after night 0,
            // ReadyCount becomes 1 and IsActive becomes false, meaning day.
            Ins_Cache_Fight.TurnOrder = 0;
            Ins_Cache_Fight.BanCount++;
            if (Ins_Cache_Fight.IsActive)
            {
                Ins_Cache_Fight.ReadyCount++;
            }
            else
            {
                Ins_Cache_Fight.PickCount++;
            }
            Ins_Cache_Fight.IsActive = !Ins_Cache_Fight.IsActive;
        }

        public void NoOpRefresh()
        {
        }

        private int DrawRandomSeat()
        {
            // Draws a seat without replacement; an empty AvailableSeats makes the index access
            // throw ArgumentOutOfRangeException.
            System.Random random = new System.Random();

            int codeIndex = random.Next(0, AvailableSeats.Count);

            int num = AvailableSeats[codeIndex];
            AvailableSeats.RemoveAt(codeIndex);
            return num;
        }

        private Enum_Role.RoleType MapCardToRole(int cardId)
        {
            Enum_Role.RoleType result;
            // In effect, ids 0, 1, 7 and 8 give PingMin, 3 gives Vampire, 5 gives Witch, and every
            // other value, including 2, 4, 6 and negatives, gives WolfMan.
            if (cardId == 0 || cardId == 1 || cardId == 7 || cardId == 8)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 0)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 3)
            {
                result = Enum_Role.RoleType.Vampire;
            }
            else if (cardId == 5)
            {
                result = Enum_Role.RoleType.Witch;
            }
            else if (cardId == 7)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else
            {
                result = Enum_Role.RoleType.WolfMan;
            }
            return result;
        }

        private Enum_Role.RoleType MapIdToRoleSet(int cardId)
        {
            Enum_Role.RoleType result;
            // In effect, ids 0, 1 and 4 give PingMin, 8 gives Guard, and every other value gives
            // Witch.
            if (cardId == 0 || cardId == 0 || cardId == 0 || cardId == 4)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 1)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 8)
            {
                result = Enum_Role.RoleType.Guard;
            }
            else if (cardId == 0)
            {
                result = Enum_Role.RoleType.IceCreamWorker;
            }
            else if (cardId == 4)
            {
                result = Enum_Role.RoleType.IceCreamWorker;
            }
            else
            {
                result = Enum_Role.RoleType.Witch;
            }
            return result; 
        }

        private Enum_Role.RoleType MapSeatToRole2(int cardId)
        {
            Enum_Role.RoleType result;
            // Ids 0, 1, 6 and 7 give PingMin, 4 gives Prophet, 8 gives IceCreamWorker, and every
            // other value gives Guard.
            if (cardId == 0 || cardId == 1 || cardId == 7)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 4)
            {
                result = Enum_Role.RoleType.Prophet;
            }
            else if (cardId == 6)
            {
                result = Enum_Role.RoleType.PingMin;
            }
            else if (cardId == 8)
            {
                result = Enum_Role.RoleType.IceCreamWorker;
            }
            else
            {
                result = Enum_Role.RoleType.Guard;
            }
            return result;
        }

        public void FindGuards()
        {
            // Appends the slot index of every Guard to ReserveList in slot order.
            FightPlayer[] array = Ins_Cache_Fight.Slots;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i].Role == Enum_Role.RoleType.Guard)
                {
                    int index = i;
                    Ins_Cache_Fight.ReserveList.Add(index);
                }
            }
        }

        private void RecordVote(int index, int targetIndex)
        {
            // Stores the vote target under the current day (PickCount) before OnCardDiscarded
            // moves the flow on.
            Ins_Cache_Fight.AddCounterValue7(index, Ins_Cache_Fight.PickCount, targetIndex);
            OnCardDiscarded();
        }

        private void ProcessDeathList(List<int> deathList, int index)
        {
            // RoomHelper.PickSafeTarget picks the target from deathList for this caster, and that
            // target goes through the full ExecuteSkillCast path.
            int targetIndex = RoomHelper.PickSafeTarget(deathList, index, Ins_Cache_Fight);
            ExecuteSkillCast(index, targetIndex);
        }

        public void RequestRoleCheck(int targetSeat)
        {
            // Always asks with check type 1, using the human's seat as the requester.
            int checkType = 1;
            
            int index = PlayerIndex;
            int targetIndex = targetSeat;
            
            ShowRoleCheck(checkType, index, targetIndex);
        }

        public void SubmitDecision(bool agree)
        {
            // Forwards the human's decision together with ActiveSeat as the seat argument.
            int playerIndex = PlayerIndex;
            bool decision = agree;
            
            IfCanVote_Message(decision, ActiveSeat, playerIndex);
        }

        private void CheckTutorialHint()
        {
            // Applies only on the first night to a human Prophet; Check_C004 fires when
            // IsStillActive reports false.
            if (ServiceLocator.AudioService.AchManager.GetFinishedKeys().Contains("Text (1)"))
            {
                return;
            }
            if (Ins_Cache_Fight.ReadyCount != 0)
            {
                return;
            }
            if (Ins_Cache_Fight.Slots[CurrentActor].Role != Enum_Role.RoleType.Prophet)
            {
                return;
            }
            if (!Ins_Cache_Fight.Slots[CurrentActor].IsStillActive())
            {
                ServiceLocator.AudioService.AchManager.Check_C004();
            }
        }

        private void CheckB003Condition()
        {
            // Uses OwnRole rather than the slot's current role; four or more B003TargetResult
            // entries in the human's LastResults trigger Check_B003.
            if (ServiceLocator.AudioService.AchManager.Completed.Contains("B003"))
            {
                return;
            }
            if (OwnRole != Enum_Role.RoleType.WolfMan)
            {
                return;
            }

            FightPlayer player = Ins_Cache_Fight.Slots[CurrentActor];
            List<Enum_Skill.SkillResult> results = player.LastResults;
            int matched = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == B003TargetResult)
                {
                    matched++;
                }
            }
            if (matched >= 4)
            {
                ServiceLocator.AudioService.AchManager.Check_B003();
            }
        }

        private void ApplyAndAdvance(int index, int targetIndex)
        {
            // Stores the target under the current day (PickCount) before OnRoundStart runs.
            Ins_Cache_Fight.AddCounterValue8(index, Ins_Cache_Fight.PickCount, targetIndex);
            OnRoundStart();
        }

        private void CheckWinCondition()
        {
            // Requires the human to be an active WolfMan.
            if (ServiceLocator.AudioService.AchManager.GetCompletedKeys().Contains("TotalWinNum"))
            {
                return;
            }

            FightPlayer player = Ins_Cache_Fight.Slots[CurrentActor];
            if (player.Role != Enum_Role.RoleType.WolfMan)
            {
                return;
            }
            if (!player.IsActive)
            {
                return;
            }

            List<Enum_Skill.SkillResult> results = player.LastResults;
            // The count starts at 1 and the loop starts at index 1, so the first entry counts
            // whatever it holds; for [x, W, W] with W as WinConditionResult the count reaches 3,
            // equal to Count, and the check fires, while an empty list never fires.
            int matched = 1;
            for (int i = 1; i < results.Count; i++)
            {
                if (results[i] == WinConditionResult)
                {
                    matched++;
                }
            }
            if (matched == results.Count)
            {
                ServiceLocator.AudioService.AchManager.CheckWinAchievement();
            }
        }

        private void CheckPurchaseHint()
        {
            // Applies only on the first night; Check_C001 fires when the human is no longer
            // IsAlive, whatever its role.
            if (ServiceLocator.AudioService.AchManager.GetFinishedKeys().Contains("Btn_Purchase/Text"))
            {
                return;
            }
            if (Ins_Cache_Fight.ReadyCount != 0)
            {
                return;
            }
            if (!Ins_Cache_Fight.Slots[CurrentActor].IsAlive())
            {
                ServiceLocator.AudioService.AchManager.Check_C001();
            }
        }

        public void SubmitVoteChoice(bool agree)
        {
            int playerIndex = PlayerIndex;
            bool decision = agree;
            
            // Sends ActiveSeat and the decision; the human's own index is not part of the call.
            NotifyCanCheckRole(ActiveSeat, decision);
        }

        private int GetSeatScore2(int index)
        {
            // Returns the slot's Priority, the same value GetSeatLevel returns.
            FightPlayer player = Ins_Cache_Fight.Slots[index];
            return player.Priority;
        }

        /// <summary>
        /// 选择查看身份结果
        /// </summary>
        /// <param name="model"></param>
        public void HandleResultConfirm(ShowResultConfirmModel model)
        {
            // The result is stored under the current day for the human's seat, OnRoundFinish runs,
            // and then the client receives the acknowledgement.
            int playerIndex = PlayerIndex;
            Enum_Skill.SkillResult result = model.Result;

            ApplySkillResult(playerIndex, result);
            
            ServerC.Instance.IfShowResultSuc(1, -98, 0);
        }

        private void ApplySkillResult(int index, Enum_Skill.SkillResult result)
        {
            Ins_Cache_Fight.AddSkillResult11(index, Ins_Cache_Fight.PickCount, result);
            OnRoundFinish();
        }

        public void ShowDaySettlement(int voteIndex)
        {
            // Same payload shape as ShowVoteResult, sent with a different pair of ServerC
            // arguments.
            DaySettlementModel DaySettlementModel = new DaySettlementModel();
            DaySettlementModel.VoteIndex = voteIndex;
            ServerC.Instance.ShowVoteResult(0, -169, DaySettlementModel);
        }

        /// <summary>
        /// 选择身份确认
        /// </summary>
        /// <param name="model"></param>
        public void CastIdentification(IdentificationModel model)
        {
            // The human's flag must be set for the roles to be settled; it is cleared only after
            // SettleIdentification returns, so a throw there leaves it set.
            int playerIndex = PlayerIndex;

            if (!Ins_Identifications.Flags[playerIndex])
            {
                return;
            }
            
            Enum_Role.RoleType[] roles = model.Roles;
            SettleIdentification(roles, ActiveSeat);
            
            Ins_Identifications.Flags[playerIndex] = false;
        }

        /// <summary>
        /// 确认投票结果
        /// </summary>
        /// <param name="model"></param>
        public void HandleVoteConfirm(ShowVoteConfirmModel model)
        {
            // Applies the chosen target to the human's seat and then acknowledges to the client.
            int num = PlayerIndex;
            int targetIndex = model.TargetIndex;
            ApplyValueToPlayer(num, targetIndex);
            ServerC.Instance.IfShowTargetSuc(0, -94, 1);
        }

        private void ShowRoleCheck(int checkType, int index, int targetIndex)
        {
            // A target of -1 only logs and returns without reading any slot.
            if (targetIndex == -1)
            {
                UnityEngine.Debug.Log ("客户端请求返回主菜单");
                return;
            }
            
            // The role lookup and send happen only when IsFightOver is true; otherwise the request
            // is dropped.
            if(!IsFightOver){
                return;
            }
            
            FightPlayer plrObject = Ins_Cache_Fight.Slots[targetIndex];
            Enum_Role.RoleType targetRole = plrObject.Role;
            
            CheckRoleModel CheckRoleModel = new CheckRoleModel();
            CheckRoleModel.Role = targetRole;
            CheckRoleModel.TargetIndex = targetIndex;
            ServerC.Instance.ShowCheckRoleResult(4, 4144, CheckRoleModel);
        }

        private void CheckDeathTrigger(int index)
        {
            // Fires the target achievement when the human, in play as Thief, chose on the current
            // day another player who is a Prophet or IceCreamWorker.
            if (ServiceLocator.AudioService.AchManager.Completed.Contains("DeadNum"))
            {
                return;
            }

            FightPlayer target = Ins_Cache_Fight.Slots[index];
            if ((int)target.Seat == CurrentActor)
            {
                return;
            }
            if (target.Role != Enum_Role.RoleType.Prophet && target.Role != Enum_Role.RoleType.IceCreamWorker)
            {
                return;
            }

            FightPlayer actor = Ins_Cache_Fight.Slots[CurrentActor];
            if (!actor.IsInPlay())
            {
                return;
            }
            if (actor.Role != Enum_Role.RoleType.Thief)
            {
                return;
            }
            if (actor.ChosenIds[Ins_Cache_Fight.PickCount] == index)
            {
                ServiceLocator.AudioService.AchManager.CheckTargetAchievement();
            }
        }

        private void CheckQuitPrompt()
        {
            // Requires OwnRole to be WolfMan; fires when every LastResults entry is
            // QuitPromptResult, which also holds for an empty list, where 0 matches equal a Count
            // of 0.
            if (ServiceLocator.AudioService.AchManager.GetFinishedKeys().Contains("Btn_Quit/Text"))
            {
                return;
            }
            if (OwnRole != Enum_Role.RoleType.WolfMan)
            {
                return;
            }

            FightPlayer player = Ins_Cache_Fight.Slots[CurrentActor];
            List<Enum_Skill.SkillResult> results = player.LastResults;
            int matched = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == QuitPromptResult)
                {
                    matched++;
                }
            }
            if (matched == results.Count)
            {
                ServiceLocator.AudioService.AchManager.Check_C003();
            }
        }

    }
}
