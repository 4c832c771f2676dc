/*
 * Runs the day-phase flow of a human-versus-mutant fight room: it routes each seat's current step
 * to the matching identify, skill, target, result or vote handler, switches between night and day,
 * decides the winner, settles rewards and scores the end-of-game role guesses. Nearly all state
 * lives in Ins_Cache_Fight, which holds the seat array FightPlrs, the round, day and turn
 * counters, the IfNight flag and the CurExecuteStepIndex that the dispatchers read. Step handlers
 * fill a small context object and queue one of its methods on
 * ServiceLocator.AudioService.Scheduler, with a delay of 100 for inactive seats and 500 otherwise,
 * instead of acting at once. Results leave through ServerC.Instance calls, each tagged with a pair
 * of numeric codes. GameSettlement sets IsFightOver, which makes the step handlers return early,
 * and it runs its rewards and checks once per CurrentActor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FightPlayer = PlayerState;
//全身屋 人类vs异种生物
namespace Server.logic.fight
{
    public partial class NFPVERoom : FightRoom
    {
        #region SingleTon
        /// <summary>
        /// Unity callback that publishes this component as the shared Instance; if several rooms
        /// wake, the last one to run Awake is the one that stays in Instance.
        /// </summary>
        void Awake()
        {
            Instance = this;
        }
        #endregion

        #region bitten
        /// <summary>
        /// Builds one BittenInfoModel and sends that same model through SomeOneBeBitten with codes
        /// 1 and 149, once for every seat that is a Chimera or Zombie and not IsReady. The call
        /// does not take the seat, so each send is identical; with two such seats, for example, the
        /// same message goes out twice, and with none nothing is sent.
        /// </summary>
        public void NotifyBittenTargets(int targetIndex, int bittenNum)
        {
            GameProtocol.model.fight.BittenInfoModel bittenInfo = new GameProtocol.model.fight.BittenInfoModel();
            bittenInfo.BittenTargetIndex = targetIndex;
            bittenInfo.BittenNum = bittenNum;

            for (int i = 0; i < Ins_Cache_Fight.FightPlrs.Length; i++)
            {
                if (Ins_Cache_Fight.FightPlrs[i].Role == GameProtocol.Enum_Role.RoleType.Chimera ||
                    Ins_Cache_Fight.FightPlrs[i].Role == GameProtocol.Enum_Role.RoleType.Zombie)
                {
                    if (!Ins_Cache_Fight.FightPlrs[i].IsReady)
                    {
                        ServerC.Instance.SomeOneBeBitten(1, 149, bittenInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Same seat filter and payload as NotifyBittenTargets, but this base-class override sends
        /// with codes 4 and 4145.
        /// </summary>
        public override void SendBittenInfo(int targetIndex, int bittenNum)
        {
            GameProtocol.model.fight.BittenInfoModel bittenInfo = new GameProtocol.model.fight.BittenInfoModel();
            bittenInfo.BittenTargetIndex = targetIndex;
            bittenInfo.BittenNum = bittenNum;

            for (int i = 0; i < Ins_Cache_Fight.FightPlrs.Length; i++)
            {
                if (Ins_Cache_Fight.FightPlrs[i].Role == GameProtocol.Enum_Role.RoleType.Chimera ||
                    Ins_Cache_Fight.FightPlrs[i].Role == GameProtocol.Enum_Role.RoleType.Zombie)
                {
                    if (!Ins_Cache_Fight.FightPlrs[i].IsReady)
                    {
                        ServerC.Instance.SomeOneBeBitten(4, 4145, bittenInfo);
                    }
                }
            }
        }


        #endregion

        #region day


        //显示对应身份的按钮
        public void ShowTargetBtns(int Index)
        {
            // The context is built before the IsFightOver test, so a finished fight returns here
            // without scheduling anything.
            TargetBtnsContext context = new TargetBtnsContext();
            context.Index = Index;
            context.Room = this;
            if (IsFightOver)
            {
                return;
            }
            context.TargetModel = new GameProtocol.model.fight.ShowTargetModel();
            context.TargetIndices = new List<int>();
            context.Player = Ins_Cache_Fight.FightPlrs[context.Index];
            bool isActive = context.Player.IsActive;
            if (!isActive)
            {
                // An inactive seat gets no buttons; only RemoveTargetBuffB is queued, after the
                // shorter delay.
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.RemoveTargetBuffB), 100L);
                return;
            }

            if (context.Player.Role == GameProtocol.Enum_Role.RoleType.Human
                || context.Player.Role == GameProtocol.Enum_Role.RoleType.Humaning)
            {
                // CurRoundIndex is treated as 1-based here: round 1 reads TargetIds[0], so it must
                // be at least 1 and TargetIds must hold an entry for every round reached.
                int roundIndex = Ins_Cache_Fight.CurRoundIndex;
                int targetIndex = context.Player.TargetIds[roundIndex - 1];
                context.TargetIndices.Add(targetIndex);
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ShowTargetsC), 500L);
                return;
            }

            // A Protector gets a fixed target only when its TargetRoles entry for this round is
            // also Protector; in any other case it falls through to the open target list below.
            if (context.Player.Role == GameProtocol.Enum_Role.RoleType.Protector)
            {
                int roundIndex = Ins_Cache_Fight.CurRoundIndex;
                GameProtocol.Enum_Role.RoleType targetRole = context.Player.TargetRoles[roundIndex - 1];
                if (targetRole == GameProtocol.Enum_Role.RoleType.Protector)
                {
                    int targetIndex = context.Player.TargetIds[roundIndex - 1];
                    context.TargetIndices.Add(targetIndex);
                    ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ShowTargetsC), 500L);
                    return;
                }
            }

            // The open list covers seats 0 to 7, so FightPlrs needs at least eight entries.
            // Example: Index 3 with every seat active except 5 gives targets 0, 1, 2, 4, 6, 7,
            // shown through ShowTargetsP rather than ShowTargetsC.
            for (int i = 0; i < 8; i++)
            {
                if (i != context.Index && Ins_Cache_Fight.FightPlrs[i].IsActive)
                {
                    context.TargetIndices.Add(i);
                }
            }
            ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ShowTargetsP), 500L);
        }
        //显示对应身份的技能按钮
        public void ShowSkillBtns(int Index)
        {
            // Same structure as ShowTargetBtns: it returns at once if the fight is over, queues
            // ApplyCacheSkill7AndCheckFight for an inactive actor, uses a fixed skill for Human or
            // Humaning, and lets a Protector whose round role matches take the PerfectSkillContext
            // path.
            RoomContext context = new RoomContext();
            context.SeatIndex = Index;
            context.Room = this;
            if (IsFightOver)
            {
                return;
            }
            context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
            context.Actor = Ins_Cache_Fight.FightPlrs[context.SeatIndex];
            bool isActive = context.Actor.IsActive;
            if (!isActive)
            {
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyCacheSkill7AndCheckFight), 100L);
                return;
            }

            if (context.Actor.Role == GameProtocol.Enum_Role.RoleType.Human
                || context.Actor.Role == GameProtocol.Enum_Role.RoleType.Humaning)
            {
                SingleSkillContext singleSkill = new SingleSkillContext();
                singleSkill.Context = context;
                int roundIndex = Ins_Cache_Fight.CurRoundIndex;
                // ActiveSkills is indexed by round minus one, like TargetIds, so round 1 takes the
                // first entry.
                singleSkill.SkillType = context.Actor.ActiveSkills[roundIndex - 1];
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(singleSkill.ShowSkillCheckDirect20), 500L);
                return;
            }

            if (context.Actor.Role == GameProtocol.Enum_Role.RoleType.Protector)
            {
                int roundIndex = Ins_Cache_Fight.CurRoundIndex;
                GameProtocol.Enum_Role.RoleType targetRole = context.Actor.TargetRoles[roundIndex - 1];
                if (targetRole == GameProtocol.Enum_Role.RoleType.Protector)
                {
                    PerfectSkillContext perfectSkill = new PerfectSkillContext();
                    perfectSkill.Context = context;
                    perfectSkill.Skill = context.Actor.ActiveSkills[roundIndex - 1];
                    ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(perfectSkill.CheckedInlineDirect), 500L);
                    return;
                }
            }

            // Unlike the branches above, this lookup indexes TargetRoles by CurRoundDayIndex, not
            // by CurRoundIndex minus one. DicRole must contain the resulting role, or the
            // dictionary indexer throws.
            GameProtocol.Enum_Role.RoleType role = context.Actor.TargetRoles[Ins_Cache_Fight.CurRoundDayIndex];
            context.SkillTypes = DicRole[role].SkillTypes;
            ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ShowSkillFour), 500L);
        }




        #region day~~night
        /// <summary>
        /// Starts the next phase according to IfNight and does nothing once the fight is over.
        /// </summary>
        private void AdvanceNightOrDay()
        {
            if (IsFightOver) return;

            if (Ins_Cache_Fight.IfNight)
            {
                GameProtocol.model.fight.NightIniModel nightIniModel = new GameProtocol.model.fight.NightIniModel();
                nightIniModel.NightIndex = Ins_Cache_Fight.CurRoundIndex;
                // The pending list is collected and sent before Ini_Cache_Fight_Night runs, so it
                // reflects the cache as it stood before the night setup.
                List<int> deadPlrList = CollectPendingTargets();
                nightIniModel.DeadPlrs = deadPlrList;
                ServerC.Instance.IniNight(2, 70,
                    nightIniModel);

                Ins_Cache_Fight.Ini_Cache_Fight_Night();
                // The role skill stage starts only after the night cache has been initialised.
                ProcessRoleSkillStage();

            }
            else
            {
                // The day cache is initialised first, so the DayIndex read below is the value
                // after that initialisation.
                Ins_Cache_Fight.Initiate_Cache_Fight_Day();

                List<int> alivePlrList = GetAlivePlayerIndexes();

                GameProtocol.model.fight.DayIniModel dayIniModel = new GameProtocol.model.fight.DayIniModel();
                dayIniModel.DayIndex = Ins_Cache_Fight.CurRoundDayIndex;
                // The DeadPlrs field of the day model is filled with the list from
                // GetAlivePlayerIndexes.
                dayIniModel.DeadPlrs = alivePlrList;


                ServerC.Instance.DayInfo(
                    6,
                    173,
                    dayIniModel);

                // Once the client has been told about the new day, the card flow starts at 0.
                OnCardsDealt(0);
            }
        }

        /// <summary>
        /// Maps CurExecuteStepIndex 0 to 4 onto the identify, skill, target, result and vote
        /// handlers; any other step value does nothing.
        /// </summary>
        public override void DayAct(int Index)
        {

            if (IsFightOver)
            {

                return;

            }
            if (Ins_Cache_Fight.CurExecuteStepIndex == 0)
            {

                ShowIdentifyBtns(Index);
            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 1)
            {

                ShowSkillBtns(Index);
            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 2)
            {
                ShowTargetBtns(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 3)
            {
                ShowResultBtns(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 4)
            {
                ShowVoteBtns(Index);

            }
        }

        /// <summary>
        /// Uses a different step table from DayAct: 0 identify, 1 skill, 8 target, 5 scheduled
        /// result, 7 vote. Steps 2, 3, 4 and 6 do nothing here, and step 5 goes through
        /// ScheduleShowResult instead of ShowResultBtns.
        /// </summary>
        public override void OnCardsLocked(int Index)
        {

            if (IsFightOver)
            {
                return;
            }

            if (Ins_Cache_Fight.CurExecuteStepIndex == 0)
            {
                ShowIdentifyBtns(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 1)
            {
                ShowSkillBtns(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 8)
            {
                ShowTargetBtns(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 5)
            {
                ScheduleShowResult(Index);

            }
            else if (Ins_Cache_Fight.CurExecuteStepIndex == 7)
            {
                ShowVoteBtns(Index);

            }

        }
        #endregion


        /// <summary>
        /// The result is stored in IdentifyStage, which SettleIdentification and the D003 checks
        /// read later: EvaluateWinCondition passes 1 when no humans remain and 0 when no mutants
        /// remain.
        /// </summary>
        public override void GameSettlement(int GameResult)
        {
            IdentifyStage = GameResult;


            IsFightOver = true;

            GameProtocol.model.fight.GameSettlementModel settlementModel = new GameProtocol.model.fight.GameSettlementModel();
            settlementModel.FightResult = GameResult;
            // The settlement message goes out on every call, even when the guard below then skips
            // the rewards.
            ServerC.Instance.ShowGameSettlemen(4, 4133, settlementModel);

            // ConfirmedFlags makes statistics, vote rewards and settlement checks run at most once
            // for each CurrentActor. The array must come from InitSettledFlags with a length
            // greater than CurrentActor.
            if (ConfirmedFlags[CurrentActor])
            {
                return;
            }
            ConfirmedFlags[CurrentActor] = true;

            UpdateRoleStatistics(GameResult);
            ApplyVoteRewards(GameResult);
            RunSettlementChecks();
        }
        #endregion

        #region Init

        /// <summary>
        /// Adds every Human seat to SelectedSeats, starting the scan at seat 1 so seat 0 is never
        /// added. It appends to whatever the list already holds.
        /// </summary>
        public void CollectHumanSeats()
        {
            FightPlayer[] players = Ins_Cache_Fight.FightPlrs;
            for (int i = 1; i < players.Length; i++)
            {
                if (players[i].Role == GameProtocol.Enum_Role.RoleType.Human)
                {
                    Ins_Cache_Fight.SelectedSeats.Add(i);
                }
            }
        }

        /// <summary>
        /// Adds every Humaning seat, from seat 0 up, to SelectedSeats without clearing it first.
        /// </summary>
        public void FindSeers()
        {
            FightPlayer[] players = Ins_Cache_Fight.FightPlrs;
            for (int i = 0; i < players.Length; i++)
            {
                if (players[i].Role == GameProtocol.Enum_Role.RoleType.Humaning)
                {
                    Ins_Cache_Fight.SelectedSeats.Add(i);
                }
            }
        }

        /// <summary>
        /// Returns the last seat whose TeamId matches; with TeamId 2 at seats 1 and 5 the result is
        /// 5. No match also returns 0, which looks the same as a match at seat 0.
        /// </summary>
        private int FindSeatIndex(int teamId)
        {
            int seatIndex = 0;
            for (int i = 0; i < Ins_Cache_Fight.FightPlrs.Length; i++)
            {
                if (Ins_Cache_Fight.FightPlrs[i].TeamId == teamId)
                {
                    seatIndex = i;
                }
            }
            return seatIndex;
        }

        /// <summary>
        /// The seat lists are rebuilt before IniFight(1) starts the new fight.
        /// </summary>
        public void RestartFight()
        {
            InitSeatLists();
            IniFight(1);
        }

        /// <summary>
        /// The player is configured and its ready flag set before SetFightPlr places it at
        /// seatIndex.
        /// </summary>
        private void AddPlayer(int playerId, string playerName, int seatIndex, GameProtocol.Enum_Role.RoleType roleType, int teamId, int headId, bool isReady)
        {
            FightPlayer player = new FightPlayer();
            player.Configure(playerId, playerName, seatIndex, roleType, teamId, headId);
            player.IsReady = isReady;
            Ins_Cache_Fight.SetFightPlr(player, seatIndex);
        }

        /// <summary>
        /// Sizes the once-per-seat settlement guard; every flag starts cleared, so each seat can
        /// settle once in the new fight.
        /// </summary>
        private void InitSettledFlags(int playerCount)
        {
            ConfirmedFlags = new bool[playerCount];

            for (int i = 0; i < playerCount; i++)
            {
                ConfirmedFlags[i] = false;
            }
        }

        public void EmptyHook()
        {
        }

        #endregion

        #region Protocal
        /// <summary>
        /// Passes the local PlayerIndex and ActiveSeat along with the ready flag to
        /// IfCanVote_Message.
        /// </summary>
        public void SetPlayerReady(bool isReady)
        {
            int index = PlayerIndex;
            IfCanVote_Message(isReady, ActiveSeat, index);
        }

        /// <summary>
        /// RoomHelper picks the vote target from voteList; the choice is announced through
        /// RobotVote (codes 4 and -85) before ApplyValueToPlayer records it.
        /// </summary>
        private void ConfirmVote(int Index, List<int> voteList)
        {
            int targetIndex = RoomHelper.PickTarget(Index, voteList, Ins_Cache_Fight);

            GameProtocol.model.fight.ShowVoteConfirmModel showIdentifyConfirmModel = new GameProtocol.model.fight.ShowVoteConfirmModel();
            showIdentifyConfirmModel.TargetIndex = targetIndex;
            showIdentifyConfirmModel.Index = Index;

            ServerC.Instance.RobotVote(
                    4,
                    -85,
                    showIdentifyConfirmModel);



            ApplyValueToPlayer(Index, targetIndex);

        }

        /// <summary>
        /// Asks ShowRoleCheck for a check of type 0 by the local player on targetIndex.
        /// </summary>
        public void CheckTargetRole(int targetIndex)
        {
            int checkType = 0;
            int index = PlayerIndex;
            ShowRoleCheck(checkType, index, targetIndex);
        }

        /// <summary>
        /// Stores the value for this seat under the current day index, then runs CheckFight so the
        /// stored value is already there when the fight is checked.
        /// </summary>
        private void ApplyFightAction(int Index, int actionValue)
        {
            Ins_Cache_Fight.AddIntValue1(Index, Ins_Cache_Fight.CurRoundDayIndex, actionValue);
            CheckFight();
        }

        /// <summary>
        /// One skill is picked at random from the candidates, announced with RobotShowSkill, and
        /// then applied through ApplySkillAndEnd, so the message goes out before the skill takes
        /// effect.
        /// </summary>
        private void ShowSkillConfirm2(int Index, GameProtocol.Enum_Skill.SkillActiveType[] skills)
        {
            GameProtocol.Enum_Skill.SkillActiveType skill = RoomHelper.SelectRandomSkillType(Index, skills);

            GameProtocol.model.fight.ShowSkillConfirmModel showSkillConfirmModel = new GameProtocol.model.fight.ShowSkillConfirmModel();
            showSkillConfirmModel.Skill = skill;
            showSkillConfirmModel.Index = Index;

            ServerC.Instance.RobotShowSkill(6, 150, showSkillConfirmModel);

            ApplySkillAndEnd(Index, skill);
        }

        #endregion

        #region skill

        //skillResult --显示skill结果
        public void ShowResultConfirm(GameProtocol.model.fight.ShowResultConfirmModel showResultConfirmModel)
        {
            // Applies the chosen result for the local player through ToBlackExchange, then
            // acknowledges with IfShowResultSuc carrying 1.
            int index = PlayerIndex;
            GameProtocol.Enum_Skill.SkillResult result = showResultConfirmModel.Result;
            ToBlackExchange(index, result);

            ServerC.Instance.IfShowResultSuc(
                4,
                4125,
                1);
        }
        //--发送识别，和击杀目标
        public void ConfirmIdentifyResult(int ApplyId)
        {
            // Casts the skill on ApplyId for the local player before acknowledging with
            // IfCastTargetSuc.
            int index = PlayerIndex;


            ExecuteSkillCast(index, ApplyId);

            ServerC.Instance.IfCastTargetSuc(
                    4,
                    182,
                    1);
        }

        #endregion

        #region 胜利条件
        /// <summary>
        /// The survival achievement checks run before the counts, so they see the board before any
        /// settlement.
        /// </summary>
        private void EvaluateWinCondition()
        {
            CheckUnaliveAchievement();
            CheckSeerSurvivalAchievement();

            int humanCount = 0;
            int mutantCount = 0;
            for (int i = 0; i < Ins_Cache_Fight.FightPlrs.Length; i++)
            {
                FightPlayer player = Ins_Cache_Fight.FightPlrs[i];
                // Only active seats count. Zombie and Chimera are mutants, and every other role,
                // Protector and Exterminator included, counts as human.
                if (player.IsActive)
                {
                    if (player.Role == GameProtocol.Enum_Role.RoleType.Zombie
                        || player.Role == GameProtocol.Enum_Role.RoleType.Chimera)
                    {
                        mutantCount++;
                    }
                    else
                    {
                        humanCount++;
                    }
                }
            }

            // With both sides present the game goes on: it switches to day and moves the round and
            // turn counters forward by one. Example: 3 humans and 0 mutants gives
            // GameSettlement(0); 0 humans gives GameSettlement(1), even when the mutant count is
            // also 0.
            if (humanCount != 0 && mutantCount != 0)
            {
                Ins_Cache_Fight.IfNight = false;
                Ins_Cache_Fight.CurRoundIndex++;
                Ins_Cache_Fight.CurTurnIndex++;
            }
            else if (humanCount == 0)
            {
                GameSettlement(1);
            }
            else
            {
                GameSettlement(0);
            }
        }

        /// <summary>
        /// Counts seats with IsAlive, not IsActive as EvaluateWinCondition does.
        /// </summary>
        private void CheckGoodSideWin()
        {
            int otherCount = 0;
            // Every seat is counted by its role. Only Humaning and Exterminator add to goodCount.
            int goodCount = 0;
            for (int i = 0; i < Ins_Cache_Fight.FightPlrs.Length; i++)
            {
                FightPlayer player = Ins_Cache_Fight.FightPlrs[i];
                if (player.IsAlive())
                {
                    if (player.Role == GameProtocol.Enum_Role.RoleType.Humaning
                        || player.Role == GameProtocol.Enum_Role.RoleType.Exterminator)
                    {
                        goodCount++;
                    }
                    else
                    {
                        otherCount++;
                    }
                }
            }

            // Example: one living Humaning and two other living seats give otherCount 2, which is
            // below 3, and goodCount 1, so OnEnergyChanged(0) runs. With no living Humaning or
            // Exterminator, OnManaChanged(1) runs instead.
            if (otherCount < 3 || goodCount < 0)
            {
                if (goodCount == 0)
                {
                    OnManaChanged(1);
                }
                else
                {
                    OnEnergyChanged(0);
                }
            }
        }

        /// <summary>
        /// Compares each guessed role with the actual role of the seat at the same index, adding 1
        /// for a hit and subtracting 1 for a miss. guessRoles must not be longer than FightPlrs.
        /// </summary>
        private void SettleIdentification(GameProtocol.Enum_Role.RoleType[] guessRoles, int guessCount)
        {
            FightPlayer[] players = Ins_Cache_Fight.FightPlrs;
            int score = 0;
            int correctNum = 0;
            for (int i = 0; i < guessRoles.Length; i++)
            {
                if (players[i].Role == guessRoles[i])
                {
                    score++;
                    correctNum++;
                }
                else
                {
                    score--;
                }
            }

            // These counters rise by 1 and by 8 on every call, whatever the number of guesses.
            ServiceLocator.AudioService.DataStore.Change_IdentifyNum(1);
            ServiceLocator.AudioService.DataStore.Change_IdentifyRoleNum(8);

            // A score of 8 needs at least eight guesses, all correct. Example: 6 hits and 2 misses
            // give a score of 4, which falls to the last branch and changes coins by 4.
            if (score == 8)
            {
                ServiceLocator.AudioService.DataStore.Change_IdentifyPerfectNum(1);
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(10);
                ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK("完美复盘！！！");

                // A side-specific perfect count is recorded only when the actor's side matches
                // IdentifyStage: 0 for Human, Humaning and Protector, 1 for Zombie and Chimera.
                // Any other role, Exterminator among them, records neither.
                FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
                switch (player.Role)
                {
                    case GameProtocol.Enum_Role.RoleType.Human:
                    case GameProtocol.Enum_Role.RoleType.Humaning:
                    case GameProtocol.Enum_Role.RoleType.Protector:
                        if (IdentifyStage == 0)
                        {
                            ServiceLocator.AudioService.DataStore.Change_HumanPerfect(1);
                        }
                        break;
                    case GameProtocol.Enum_Role.RoleType.Zombie:
                    case GameProtocol.Enum_Role.RoleType.Chimera:
                        if (IdentifyStage == 1)
                        {
                            ServiceLocator.AudioService.DataStore.Change_MutantPerfect(1);
                        }
                        break;
                }
            }
            else if (score == -8)
            {
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(score);
                ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                CheckD003Achievement();
            }
            else
            {
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(score);
            }

            // Correct guesses are recorded after the coin changes, whichever branch ran.
            ServiceLocator.AudioService.DataStore.Change_IdentifyRoleCorrectNum(correctNum);
            ServerC.Instance.ShowIdentificateResult(4, 4140, score);
        }


        #endregion

        #region 新增检查逻辑
        /// <summary>
        /// The achievement and guide checks run for the round, in this order; none returns a value.
        /// </summary>
        private void RunRoundChecks()
        {
            CheckDistinctRoles4Achievement();
            CheckCivilianCountAchievement();
            CheckB003Condition();
            CheckSkillResult6Achievement();
            CheckRole1Achievement();
            CheckSeatAchievementOnce();
            CheckAliveRoleAchievement();
            CheckRole2Achievement();
            CheckQuitPrompt();
            CheckC005Achievement();
            CheckSeerAchievement();
            CheckUnsilencedAchievement();
            CheckE010Guide();
        }

        /// <summary>
        /// Runs from GameSettlement once per actor and shares several checks with RunRoundChecks,
        /// such as the B003, seat and E010 checks.
        /// </summary>
        private void RunSettlementChecks()
        {
            CheckDistinctRoleAchievement();
            CheckRoleCountAchievement();
            CheckB003Condition();
            CheckTripleResultBadge();
            CheckRole1Achievement();
            CheckSeatAchievementOnce();
            CheckAliveRoleAchievement();
            CheckRole2Achievement();
            CheckC003Achievement();
            CheckRole4Achievement();
            CheckSkillResultAchievement();
            CheckUnsilencedAchievement();
            CheckE010Guide();
        }

        /// <summary>
        /// Skipped once D003 is unlocked. It triggers when the actor's side differs from the side
        /// IdentifyStage marks: a Zombie or Chimera actor with stage 0, or a Human, Humaning or
        /// Protector actor with stage 1.
        /// </summary>
        private void CheckD003Achievement()
        {
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("D003")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (IdentifyStage == 0)
            {
                if (player.Role == GameProtocol.Enum_Role.RoleType.Zombie
                    || player.Role == GameProtocol.Enum_Role.RoleType.Chimera)
                {
                    ServiceLocator.AudioService.AchManager.Check_D003();
                }
            }
            else if (IdentifyStage == 1)
            {
                if (player.Role == GameProtocol.Enum_Role.RoleType.Human
                    || player.Role == GameProtocol.Enum_Role.RoleType.Humaning
                    || player.Role == GameProtocol.Enum_Role.RoleType.Protector)
                {
                    ServiceLocator.AudioService.AchManager.Check_D003();
                }
            }
        }

        /// <summary>
        /// Guarded by the "Btn" id rather than "D003", and uses other role sets. An Exterminator
        /// actor qualifies under stage 0 and under stage 1; both branches call Check_D003.
        /// </summary>
        private void CheckD003ButtonClick()
        {
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("Btn")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (IdentifyStage == 0)
            {
                if (player.Role == GameProtocol.Enum_Role.RoleType.Chimera
                    || player.Role == GameProtocol.Enum_Role.RoleType.Exterminator)
                {
                    ServiceLocator.AudioService.AchManager.Check_D003();
                }
            }
            else if (IdentifyStage == 1)
            {
                if (player.Role == GameProtocol.Enum_Role.RoleType.Human
                    || player.Role == GameProtocol.Enum_Role.RoleType.Exterminator)
                {
                    ServiceLocator.AudioService.AchManager.Check_D003();
                }
            }
        }

        /// <summary>
        /// Tests OwnRole rather than the actor's role. It counts BiteSuccess entries and fires only
        /// when every entry matches; an empty LastResults gives 0 equal to 0, so it also fires.
        /// </summary>
        private void CheckC003Achievement()
        {
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("C003")) return;
            if (OwnRole != GameProtocol.Enum_Role.RoleType.Zombie) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            List<GameProtocol.Enum_Skill.SkillResult> results = player.LastResults;
            int matchCount = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == GameProtocol.Enum_Skill.SkillResult.BiteSuccess)
                {
                    matchCount++;
                }
            }
            if (matchCount == results.Count)
            {
                ServiceLocator.AudioService.AchManager.Check_C003();
            }
        }

        /// <summary>
        /// The actor must be a Zombie for which IsInPlay holds. As with C003, every LastResults
        /// entry must be BiteFail, and an empty list also passes.
        /// </summary>
        private void CheckC005Achievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("Btn_Left")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (player.Role != GameProtocol.Enum_Role.RoleType.Zombie) return;
            if (!player.IsInPlay()) return;

            List<GameProtocol.Enum_Skill.SkillResult> results = player.LastResults;
            int matchCount = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == GameProtocol.Enum_Skill.SkillResult.BiteFail)
                {
                    matchCount++;
                }
            }
            if (matchCount == results.Count)
            {
                ServiceLocator.AudioService.AchManager.Check_C005();
            }
        }

        /// <summary>
        /// The target seat must not be the actor and must be a Protector or Exterminator. The actor
        /// must be active and Human, Humaning or Protector, and its ChosenIds entry for the current
        /// day must equal targetIndex.
        /// </summary>
        private void CheckGuardAchievement(int targetIndex)
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("Btn_Close")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[targetIndex];
            // This compares the target's Seat, cast to int, with CurrentActor, not the targetIndex
            // itself.
            if ((int)player.Seat == CurrentActor)
            {
                return;
            }
            if (player.Role != GameProtocol.Enum_Role.RoleType.Protector
                && player.Role != GameProtocol.Enum_Role.RoleType.Exterminator)
            {
                return;
            }

            FightPlayer actor = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (!actor.IsActive)
            {
                return;
            }
            if (actor.Role != GameProtocol.Enum_Role.RoleType.Human
                && actor.Role != GameProtocol.Enum_Role.RoleType.Humaning
                && actor.Role != GameProtocol.Enum_Role.RoleType.Protector)
            {
                return;
            }
            if (actor.ChosenIds[Ins_Cache_Fight.CurRoundDayIndex] == targetIndex)
            {
                ServiceLocator.AudioService.AchManager.Check_Guard();
            }
        }

        /// <summary>
        /// Requires the actor to be a living Human whose LastResults are all IdentifySuccess; an
        /// empty list also passes.
        /// </summary>
        private void CheckSeerAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("Text")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (player.Role != GameProtocol.Enum_Role.RoleType.Human) return;
            if (!player.IsAlive()) return;

            List<GameProtocol.Enum_Skill.SkillResult> results = player.LastResults;
            int matchCount = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == GameProtocol.Enum_Skill.SkillResult.IdentifySuccess)
                {
                    matchCount++;
                }
            }
            if (matchCount == results.Count)
            {
                ServiceLocator.AudioService.AchManager.Check_Seer();
            }
        }

        /// <summary>
        /// Requires an Exterminator actor for which IsStillActive holds and whose LastResults are
        /// all AttackFail; an empty list also passes.
        /// </summary>
        private void CheckAttackFailAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("Result/AttackFail/00")) return;

            FightPlayer player = Ins_Cache_Fight.FightPlrs[CurrentActor];
            if (player.Role != GameProtocol.Enum_Role.RoleType.Exterminator) return;
            if (!player.IsStillActive()) return;

            List<GameProtocol.Enum_Skill.SkillResult> results = player.LastResults;
            int matchCount = 0;
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == GameProtocol.Enum_Skill.SkillResult.AttackFail)
                {
                    matchCount++;
                }
            }
            if (matchCount == results.Count)
            {
                ServiceLocator.AudioService.AchManager.Check_AttackFail();
            }
        }
        #endregion
        /// <summary>
        /// Fixed seat table: seats 0 to 3 are Human, 4 Humaning, 5 Protector, 6 Zombie and 7
        /// Chimera. Any other value, negative or above 7, also gives Chimera, so seat 9 maps to
        /// Chimera.
        /// </summary>
        GameProtocol.Enum_Role.RoleType MapSeatToRole(int seatIndex)
        {
            GameProtocol.Enum_Role.RoleType rt;
            if (seatIndex == 0 || seatIndex == 1 || seatIndex == 2 || seatIndex == 3)
            {
                rt = (GameProtocol.Enum_Role.RoleType.Human);
            }
            else if (seatIndex == 4)
            {
                rt = (GameProtocol.Enum_Role.RoleType.Humaning);
            }
            else if (seatIndex == 5)
            {
                rt = (GameProtocol.Enum_Role.RoleType.Protector);
            }
            else if (seatIndex == 6)
            {
                rt = (GameProtocol.Enum_Role.RoleType.Zombie);
            }
            else if (seatIndex == 7)
            {
                rt = (GameProtocol.Enum_Role.RoleType.Chimera);
            }
            else
            {
                rt = (GameProtocol.Enum_Role.RoleType.Chimera);
            }
            return rt;
        }
    }
}
