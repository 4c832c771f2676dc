/*
 * Runs the night-settlement and end-of-fight reward logic for a fight room, with most state held
 * in Ins_Cache_Fight: players, per-role index lists, step indexes and counters. OnCardsRevealed
 * counts each role group's finished players, and when a group is complete it broadcasts a role
 * state, bumps FinishedRoleGroups and moves to that group's next handler. After the wolf group,
 * SettleNight writes each civilian's and guard's result for the current step into LastResults.
 * OnBuffRemoved ends the fight, sends the settlement, then updates statistics and role actions
 * once per local actor. The achievement checks each return early when their id is already
 * unlocked, and RoomStartSequence is an enumerator that waits 0.2 seconds before registering roles
 * and starting the game.
 */
using GameProtocol;
using GameProtocol.model.fight;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FightPlayer = PlayerState;

namespace Server.logic.fight
{
    
    public partial class NFPVERoom : FightRoom
    {
        /// <summary>
        /// Pays coins and stars by the local actor's role. BAOMING, SEER and GUEARD count as
        /// winners when fightResult is 0, and VAPMIRE and WOLFGAN when it is 1. A win gives +5
        /// coins and +1 star. Any other outcome, including an unexpected fightResult, gives +2
        /// coins and -1 star. For example, a WOLFGAN with fightResult 0 gets coin +2 and star -1.
        /// UNKNOW and any role not listed change nothing.
        /// </summary>
        private void ApplyVoteRewards(int fightResult)
        {
            // Only the seat at CurrentActor is settled here, and the other seats' roles are never
            // read.
            FightPlayer useRole = Ins_Cache_Fight.Players[CurrentActor];
            switch (useRole.Role)
            {
                case Enum_Role.RoleType.BAOMING:
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    }
                    else
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(2);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;

                case Enum_Role.RoleType.SEER:
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    }
                    else
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(2);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;

                case Enum_Role.RoleType.GUEARD:
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    }
                    else
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(2);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;

                case Enum_Role.RoleType.VAPMIRE:
                    if (fightResult == 1)
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    }
                    else
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(2);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;

                case Enum_Role.RoleType.WOLFGAN:
                    if (fightResult == 1)
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    }
                    else
                    {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(2);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;

                    case Enum_Role.RoleType.UNKNOW:
                    break;
            }
        }

        /// <summary>
        /// Only a GUEARD actor can trigger Check_B004. It counts BE_GUARD entries across every step
        /// in LastResults, and the matches need not be consecutive. For example, [BE_GUARD,
        /// USE_GUARD, BE_GUARD, BE_GUARD] gives 3, which meets the threshold.
        /// </summary>
        private void CheckTripleResultBadge()
        {
            // Returning as soon as B004 is unlocked skips the role lookup and the scan of results.
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("B004")){
                return;
            }

            FightPlayer useRole = Ins_Cache_Fight.Players[CurrentActor];
            if(useRole.Role != Enum_Role.RoleType.GUEARD)
            {
                return;
            }

            List<Enum_Skill.SkillResult> resultList = useRole.LastResults;
            int ChkNum = 0;
            for(int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i] == Enum_Skill.SkillResult.BE_GUARD)
                {
                    ChkNum++;
                }
            }
            if (ChkNum >= 3)
            {
                ServiceLocator.AudioService.AchManager.Check_B004();
            }
        }

        /// <summary>
        /// The CastSkillContext carries the seat, room, caster and skills into a delayed callback,
        /// so that callback reads these values when it runs, not when it was scheduled. A fight
        /// that is already over schedules nothing.
        /// </summary>
        public void CastSkillBtns(int castIndex)
        {
            CastSkillContext context = new CastSkillContext();
            context.CastIndex = castIndex;
            context.Room = this;
            if (IsFightOver)
            {
                return;
            }
            context.Caster = Ins_Cache_Fight.Players[context.CastIndex];
            bool ifAlive = context.Caster.IsActive;
            // An inactive caster gets the shorter 100 delay with ApplyNiaiSkillSeven. The skill
            // list is never loaded for that caster.
            if (!ifAlive)
            {
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyNiaiSkillSeven), 100L);
                return;
            }
            // The skill set comes from the role setup for this seat. It is stored on the context
            // before the 500 delay, so SendSkillCanCastFour can read it when it fires.
            RoleSetupBase result = GetRoleOfSeat(context.CastIndex);
            context.Skills = result.SkillTypes;
            ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.SendSkillCanCastFour), 500L);
        }

        /// <summary>
        /// Fills the per-role index lists that OnCardsRevealed uses as completion targets and that
        /// SettleNight iterates. It must run before either of them.
        /// </summary>
        public void StatisticsAllRoles()
        {
            FindAllCivilians();
            FindGuards();
            FindSeers();
            FindVampires();
            FindWolfMen();
        }

        /// <summary>
        /// Calls Check_B010 only when the local actor casts, is still active, is a VAPMIRE or
        /// WOLFGAN, and targets another VAPMIRE or WOLFGAN. The target's alive state is not
        /// checked.
        /// </summary>
        private void CheckWolfPairAchievement(int casterIndex, int targetIndex)
        {
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("B010"))
            {
                return;
            }
            // Casts from other seats are ignored, so only the local player's own choices count
            // toward this achievement.
            if (casterIndex != CurrentActor)
            {
                return;
            }
            FightPlayer casterOld = Ins_Cache_Fight.Players[CurrentActor];
            if (!casterOld.IsActive)
            {
                return;
            }
            if (casterOld.Role != Enum_Role.RoleType.VAPMIRE && casterOld.Role != Enum_Role.RoleType.WOLFGAN)
            {
                return;
            }
            FightPlayer targetOld = Ins_Cache_Fight.Players[targetIndex];
            if(targetOld.Role != Enum_Role.RoleType.VAPMIRE && targetOld.Role != Enum_Role.RoleType.WOLFGAN)
            {
                return;
            }
            ServiceLocator.AudioService.AchManager.Check_B010();
        }

        /// <summary>
        /// The caster is always the local PlayerIndex and not a field of the model. Only the target
        /// comes from the message. The value is applied before the success acknowledgement is sent.
        /// </summary>
        public void OnShowVoteConfirm(ShowVoteConfirmModel voteConfirm)
        {
            int CASTERINDEX = PlayerIndex;
            int TARGETINDEX = voteConfirm.TargetIndex;

            ApplyValueToPlayer(CASTERINDEX, TARGETINDEX);

            ServerC.Instance.IfShowTargetSuc(0, 183, 1);
        }

        /// <summary>
        /// RoomHelper.SelectRole picks one role from the candidates for this caster using the fight
        /// cache. The display message goes out before ApplyIdentifyRole changes local state.
        /// </summary>
        private void ShowIdentifyResult(int casterIndex, Enum_Role.RoleType[] roles)
        {
            Enum_Role.RoleType identifyRole = RoomHelper.SelectRole(casterIndex, roles, Ins_Cache_Fight);
            ShowIdentifyConfirmModel model = new ShowIdentifyConfirmModel();
            model.Role = identifyRole;
            model.Index = casterIndex;
            ServerC.Instance.RobotShowIdentify(4, 4114, model);
            ApplyIdentifyRole(casterIndex, identifyRole);
        }

        /// <summary>
        /// Calls Check_C004 only during the first skill step (CastSkillIndex 0), when the local
        /// actor is a SEER who is no longer active. At any later step it returns without checking.
        /// </summary>
        private void CheckSeerSurvivalAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.UnlockedIds.Contains("C004"))
            {
                return;
            }
            if (Ins_Cache_Fight.CastSkillIndex != 0)
            {
                return;
            }
            if (Ins_Cache_Fight.Players[CurrentActor].Role != Enum_Role.RoleType.SEER)
            {
                return;
            }
            if (!Ins_Cache_Fight.Players[CurrentActor].IsActive)
            {
                ServiceLocator.AudioService.AchManager.Check_C004();
            }
        }

        /// <summary>
        /// Every call adds 1 to TotalNum, and an inactive actor also adds 1 to DeadNum. The role's
        /// play count always rises. Its win count and TotalWinNum rise only on that side's winning
        /// fightResult: 0 for BAOMING, SEER and GUEARD, and 1 for VAPMIRE and WOLFGAN. For example,
        /// a dead SEER with fightResult 0 adds 1 each to TotalNum, DeadNum, SeerNum, SeerWinNum and
        /// TotalWinNum. An UNKNOW actor updates only TotalNum and DeadNum.
        /// </summary>
        private void UpdateRoleStatistics(int fightResult)
        {
            ServiceLocator.AudioService.DataStore.Change_TotalNum(1);
            FightPlayer dieRole = Ins_Cache_Fight.Players[CurrentActor];
            Enum_Role.RoleType dieRoleType = dieRole.Role;
            if (!dieRole.IsActive)
            {
                ServiceLocator.AudioService.DataStore.Change_DeadNum(1);
            }
            switch (dieRoleType)
            {
                case Enum_Role.RoleType.BAOMING:
                    ServiceLocator.AudioService.DataStore.Change_CivilianNum(1);
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.DataStore.Change_CivilianWinNum(1);
                        ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
                    }
                    break;
                case Enum_Role.RoleType.SEER:
                    ServiceLocator.AudioService.DataStore.Change_SeerNum(1);
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.DataStore.Change_SeerWinNum(1);
                        ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
                    }
                    break;
                case Enum_Role.RoleType.GUEARD:
                    ServiceLocator.AudioService.DataStore.Change_GuardNum(1);
                    if (fightResult == 0)
                    {
                        ServiceLocator.AudioService.DataStore.Change_GuardWinNum(1);
                        ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
                    }
                    break;
                case Enum_Role.RoleType.VAPMIRE:
                    ServiceLocator.AudioService.DataStore.Change_VampireNum(1);
                    if (fightResult == 1)
                    {
                        ServiceLocator.AudioService.DataStore.Change_VampireWinNum(1);
                        ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
                    }
                    break;
                case Enum_Role.RoleType.WOLFGAN:
                    ServiceLocator.AudioService.DataStore.Change_WolfManNum(1);
                    if (fightResult == 1)
                    {
                        ServiceLocator.AudioService.DataStore.Change_WolfManWinNum(1);
                        ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
                    }
                    break;

                    case Enum_Role.RoleType.UNKNOW:
                    break;
            }
        }

        /// <summary>
        /// Applies only when the local OwnRole is GUEST. It counts BAOMING players in every seat,
        /// alive or dead, so for example 7 civilians in a 10-seat room meets the threshold of 7.
        /// </summary>
        private void CheckCivilianCountAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("B002"))
            {
                return;
            }
            if(OwnRole != Enum_Role.RoleType.GUEST)
            {
                return;
            }
            int CivilianNum = 0;
            for(int i = 0; i < Ins_Cache_Fight.Players.Length; i++)
            {
                if(Ins_Cache_Fight.Players[i].Role == Enum_Role.RoleType.BAOMING)
                {
                    CivilianNum++;
                }
            }
            if(CivilianNum >= 7)
            {
                ServiceLocator.AudioService.AchManager.Check_B002();
            }
        }

        /// <summary>
        /// The two achievement checks run first, while they can still read the caster's and
        /// target's state from before the cast.
        /// </summary>
        private void ExecuteSkill(int casterIndex, int targetIndex)
        {
            CheckWolfPairAchievement(casterIndex, targetIndex);
            CheckSeerNightReward(casterIndex, targetIndex);
            int CastSkillIndex = Ins_Cache_Fight.CastSkillIndex;
            int GaveSkillIndex = casterIndex;
            // The score entry is recorded against the current CastSkillIndex before the outcome is
            // rolled.
            Ins_Cache_Fight.AddScoreValue1(casterIndex, CastSkillIndex, targetIndex);
            FightPlayer CasterOld = Ins_Cache_Fight.Players[casterIndex];
            // The caster's active skill for this step selects the outcome handler in DicSkill,
            // which rolls the result. RoomId is passed as the round argument.
            Enum_Skill.SkillActiveType skillActiveType = CasterOld.ActiveSkills[CastSkillIndex];
            SkillOutcomeBase CasterSkill = DicSkill[skillActiveType];
            int Round = RoomId;
            Enum_Skill.SkillResult finalResult = CasterSkill.RollFearOutcome(GaveSkillIndex, targetIndex, Round);
            // The rolled result is stored under the same step index. The result message goes out
            // only when the caster's PlayerId is 0, and CheckRolesFinish always runs last.
            Ins_Cache_Fight.AddAltSkillResult1(GaveSkillIndex, CastSkillIndex, finalResult);
            if (CasterOld.PlayerId == 0)
            {
                CastResultModel castResult = new CastResultModel();
                castResult.Result = finalResult;
                castResult.Index = casterIndex;
                ServerC.Instance.CastResult(5, 166, castResult);
            }
            CheckRolesFinish(casterIndex);
        }

        /// <summary>
        /// Returns the seats of players whose IsStillActive reports false. If that finds none, a
        /// second pass over the IsAlive check is used instead.
        /// </summary>
        private List<int> CollectPendingTargets()
        {
            
            bool itFirstLoop = true;
            FightPlayer[] participants = Ins_Cache_Fight.Players;
            List<int> result = new List<int>();
            for(int i = 0; i < participants.Length; i++)
            {
                bool ifAlive = participants[i].IsStillActive();
                if (!ifAlive)
                {
                    if (!itFirstLoop)
                    {
                        itFirstLoop = true;
                        result.Clear();
                    }
                    // The Seat value cast to int is stored, not the array index i. Callers receive
                    // seat numbers, whereas FindAllCivilians stores array indexes.
                    result.Add((int)participants[i].Seat);
                }
            }
            
            if (itFirstLoop)
            {
                // This pass runs once; the list stays empty if every player from seat 1 onward
                // reports alive.
                if (result.Count == 0)
                {
                    for (int i = 1; i < participants.Length; i++)
                    {
                        bool ifAlive = participants[i].IsAlive();
                        if (!ifAlive)
                        {
                            if (!itFirstLoop)
                            {
                                itFirstLoop = true;
                                result.Clear();
                            }
                            result.Add((int)participants[i].Seat);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Calls CheckSeerReward when the local, active SEER targets a BAOMING or GUEST player who
        /// still has ExtraLives above 0. It returns at once if that unlocked id is already present.
        /// </summary>
        private void CheckSeerNightReward(int casterIndex, int targetIndex)
        {
            if (ServiceLocator.AudioService.AchManager.ListUnlocked().Contains("Text"))
            {
                return;
            }

            if (casterIndex != CurrentActor)
            {
                return;
            }
            FightPlayer useRole = Ins_Cache_Fight.Players[CurrentActor];
            if (!useRole.IsActive)
            {
                return;
            }
            if (useRole.Role != Enum_Role.RoleType.SEER)
            {
                return;
            }
            FightPlayer targetOld = Ins_Cache_Fight.Players[targetIndex];
            // Any target role other than BAOMING or GUEST ends the check, so hunting a vampire or
            // wolf earns nothing here.
            if (targetOld.Role != Enum_Role.RoleType.BAOMING && targetOld.Role != Enum_Role.RoleType.GUEST)
            {
                return;
            }
            if(targetOld.ExtraLives > 0)
            {
                ServiceLocator.AudioService.AchManager.CheckSeerReward();
            }
        }

        /// <summary>
        /// Fills in the current step's LastResults entry for civilians and guards. It runs from
        /// OnCardsRevealed after the wolf group finishes, and before OnCardDiscarded.
        /// </summary>
        private void SettleNight()
        {
            if (IsFightOver)
            {
                return;
            }
            List<int> civilianIndexes = Ins_Cache_Fight.CivilianIndexes;
            List<int> guardIndexes = Ins_Cache_Fight.GuardIndexes;
            int CastSkillIndex = Ins_Cache_Fight.CastSkillIndex;
            // Only civilians whose skill at this step is BIG_HURT are settled. Other civilians
            // keep their existing LastResults entry.
            for (int i = 0; i < civilianIndexes.Count; i++)
            {
                Enum_Skill.SkillResult result = Enum_Skill.SkillResult.GIVE_FAILED;
                int civilianIndex = civilianIndexes[i];
                FightPlayer civilian = Ins_Cache_Fight.Players[civilianIndex];
                Enum_Skill.SkillActiveType civilianSkillType = civilian.ActiveSkills[CastSkillIndex];
                if (civilianSkillType == Enum_Skill.SkillActiveType.BIG_HURT)
                {
                    // Reads the skill that the civilian's target used at the same step. DONT,
                    // BIG_HURT or SOLVE makes the attempt fail, and any other skill makes it
                    // succeed. For example, a civilian targeting seat 5 gets GIVE_SUCCESS if seat
                    // 5 used none of those three.
                    int guardIndex = civilian.TargetIds[CastSkillIndex];
                    FightPlayer guard = Ins_Cache_Fight.Players[guardIndex];
                    Enum_Skill.SkillActiveType guardType = guard.ActiveSkills[CastSkillIndex];
                    switch (guardType)
                    {
                        case Enum_Skill.SkillActiveType.DONT:
                        case Enum_Skill.SkillActiveType.BIG_HURT:
                        case Enum_Skill.SkillActiveType.SOLVE:
                            {
                                result = Enum_Skill.SkillResult.GIVE_FAILED;
                                break;
                            }
                        default:
                            {
                                result = Enum_Skill.SkillResult.GIVE_SUCCESS;
                                break;
                            }
                    }
                    NightSettlementModel settlement = new NightSettlementModel();
                    settlement.Index = civilianIndex;
                    settlement.Result = result;
                    // The settlement message goes only to the local player's own seat. Every
                    // matching civilian's LastResults is still updated.
                    if (civilianIndex == PlayerIndex)
                    {
                        ServerC.Instance.GetWaitResult(4, 4109, settlement);
                    }

                    // RemoveAt followed by Insert replaces the slot at CastSkillIndex. The list
                    // must already hold an entry at that index, or List<T>.RemoveAt throws
                    // ArgumentOutOfRangeException.
                    civilian.LastResults.RemoveAt(CastSkillIndex);
                    civilian.LastResults.Insert(CastSkillIndex, result);
                }
            }

            // Every guard's result defaults to USE_GUARD, and a negative target id means no one
            // was protected this step.
            for(int i = 0; i < guardIndexes.Count; i++)
            {
                Enum_Skill.SkillResult result = Enum_Skill.SkillResult.USE_GUARD;
                int guardIndex = guardIndexes[i];
                FightPlayer guard = Ins_Cache_Fight.Players[guardIndex];
                int targetIndex = guard.TargetIds[CastSkillIndex];
                if (targetIndex < 0)
                {
                    // A guard who protected no one gets GUARD_NOT_USE and no message. The result
                    // is still written to LastResults below.
                    result = Enum_Skill.SkillResult.GUARD_NOT_USE;
                }
                else
                {
                    FightPlayer target = Ins_Cache_Fight.Players[targetIndex];

                    // RecordedPairs lists the skill-step to attacker entries recorded against the
                    // target. Any key equal to the current step means someone attacked the
                    // protected player this step, which turns the result into BE_GUARD.
                    List<Dictionary<int, int>> BenGetSkills = target.RecordedPairs;
                    if (BenGetSkills.Count > 0)
                    {
                        for (int j = 0; j < BenGetSkills.Count; j++)
                        {
                            Dictionary<int, int> skillFromUserNumber = BenGetSkills[j];
                            foreach (int skillIndex in skillFromUserNumber.Keys)
                            {
                                if (skillIndex == CastSkillIndex)
                                {
                                    result = Enum_Skill.SkillResult.BE_GUARD;
                                }
                            }
                        }
                    }

                    NightSettlementModel settlement = new NightSettlementModel();
                    settlement.Index = guardIndex;
                    settlement.Result = result;
                    // As with civilians, only the local player's guard seat is told the result.
                    if (guardIndex == PlayerIndex)
                    {
                        ServerC.Instance.GetWaitResult(4, 4109, settlement);
                    }
                }

                // This write sits outside the target check, so it happens for every guard,
                // including the GUARD_NOT_USE case.
                guard.LastResults.RemoveAt(CastSkillIndex);
                guard.LastResults.Insert(CastSkillIndex, result);
            }
        }

        /// <summary>
        /// The caster is always the local PlayerIndex, and only the role comes from the message.
        /// The role is applied before the acknowledgement is sent.
        /// </summary>
        public void OnShowIdentifyConfirm(ShowIdentifyConfirmModel identifyConfirm)
        {
            int CASTERINDEX = PlayerIndex;
            Enum_Role.RoleType ROLE = identifyConfirm.Role;
            ApplyIdentifyRole(CASTERINDEX, ROLE);
            ServerC.Instance.IfShowIdentifySuc(7, 169, 1);
        }

        /// <summary>
        /// Each role group completes when its done counter equals the size of its index list.
        /// Because the test is for equality, a group fires its transition exactly once, and later
        /// calls push the counter past the size without firing again. An empty index list never
        /// completes, because the first call makes the counter 1 against a size of 0. Roles outside
        /// the five handled here are ignored.
        /// </summary>
        public override void OnCardsRevealed(int playerIndex)
        {
            if (IsFightOver)
            {
                return;
            }
            FightPlayer useRole = Ins_Cache_Fight.Players[playerIndex];
            Enum_Role.RoleType roleType = useRole.Role;
            if (roleType == Enum_Role.RoleType.BAOMING)
            {
                Ins_Cache_Fight.CivilianDoneCount++;
                int CurrCivilianTotalNum = Ins_Cache_Fight.CivilianIndexes.Count;
                if (Ins_Cache_Fight.CivilianDoneCount == CurrCivilianTotalNum)
                {
                    RoleBehaviourStateModel model = new RoleBehaviourStateModel();
                    model.RoleType = Enum_Role.RoleType.BAOMING;
                    model.State = 0;
                    ServerC.Instance.SetRoleBehaviourState(1, 117, model);

                    Ins_Cache_Fight.FinishedRoleGroups++;

                    // Civilian completion hands control to OnTurnBegin. The other groups continue
                    // with CheckFight, OnCardDrawn or OnFightBegin.
                    OnTurnBegin();
                }
            }
            else if (roleType == Enum_Role.RoleType.SEER)
            {
                Ins_Cache_Fight.SeerDoneCount++;
                int CurrSeerTotalNum = Ins_Cache_Fight.SeerIndexes.Count;
                if (Ins_Cache_Fight.SeerDoneCount == CurrSeerTotalNum)
                {
                    RoleBehaviourStateModel model = new RoleBehaviourStateModel();
                    model.RoleType = Enum_Role.RoleType.SEER;
                    model.State = 1;
                    ServerC.Instance.SetRoleBehaviourState(3, -138, model);
                    Ins_Cache_Fight.FinishedRoleGroups++;

                    CheckFight();
                }
            }
            else if (roleType == Enum_Role.RoleType.GUEARD)
            {
                Ins_Cache_Fight.GuardDoneCount++;
                int CurrGuardTotalNum = Ins_Cache_Fight.GuardIndexes.Count;
                if (Ins_Cache_Fight.GuardDoneCount == CurrGuardTotalNum)
                {
                    RoleBehaviourStateModel model = new RoleBehaviourStateModel();
                    model.RoleType = Enum_Role.RoleType.SEER; 
                    model.State = 1;
                    ServerC.Instance.ShowRoleBehaviourOnVote(5, -85, model);

                    Ins_Cache_Fight.FinishedRoleGroups++;
                    OnCardDrawn();
                }
            }
            else if (roleType == Enum_Role.RoleType.VAPMIRE)
            {
                Ins_Cache_Fight.VampireDoneCount++;
                int CurrVampireTotalNum = Ins_Cache_Fight.VampireIndexes.Count;
                if (Ins_Cache_Fight.VampireDoneCount == CurrVampireTotalNum)
                {
                    RoleBehaviourStateModel model = new RoleBehaviourStateModel();
                    model.RoleType = Enum_Role.RoleType.WOLFGAN;
                    model.State = 1;
                    ServerC.Instance.ShowRoleBehaviourMain(7, -175, model);

                    Ins_Cache_Fight.FinishedRoleGroups++;

                    OnFightBegin();
                }
            }
            else if(roleType == Enum_Role.RoleType.WOLFGAN)
            {
                Ins_Cache_Fight.WolfDoneCount++;
                int CurrWolfTotalNum = Ins_Cache_Fight.WolfIndexes.Count;
                if (Ins_Cache_Fight.WolfDoneCount == CurrWolfTotalNum)
                {
                    RoleBehaviourStateModel model = new RoleBehaviourStateModel();
                    model.RoleType = Enum_Role.RoleType.SEER;
                    model.State = 1;
                    ServerC.Instance.ShowRoleBehaviourOnVote(8, -121, model);

                    Ins_Cache_Fight.FinishedRoleGroups++;

                    // SettleNight runs before OnCardDiscarded, so the step's results are already
                    // in LastResults when the next stage reads them.
                    SettleNight();
                    OnCardDiscarded();
                }
            }
        }

        /// <summary>
        /// Routes to a per-phase handler for phases 0, 1, 2, 3 and 5. Phase 4 or any other value
        /// does nothing, and so does a fight that is already over.
        /// </summary>
        public override void OnCardsDiscardedAll(int playerIndex)
        {
            if (IsFightOver)
            {
                return;
            }
            if (Ins_Cache_Fight.Phase == 0)
            {
                ShowIdentifyBtns(playerIndex);
            }
            else if (Ins_Cache_Fight.Phase == 1)
            {
                ShowSkillBtns(playerIndex);
            }
            else if (Ins_Cache_Fight.Phase == 2)
            {
                ShowTargetBtns(playerIndex);
            }
            else if (Ins_Cache_Fight.Phase == 3)
            {
                ScheduleShowResult(playerIndex);
            }
            else if (Ins_Cache_Fight.Phase == 5)
            {
                BeginIdentifyTimer(playerIndex);
            }
        }

        /// <summary>
        /// Appends the array index of each BAOMING player without clearing the list first. A second
        /// call would add every index again and raise the civilian completion target in
        /// OnCardsRevealed.
        /// </summary>
        public void FindAllCivilians()
        {
            FightPlayer[] participants = Ins_Cache_Fight.Players;
            for (int i = 0; i < participants.Length; i++)
            {
                if (participants[i].Role == Enum_Role.RoleType.BAOMING)
                {
                    int index = i;
                    Ins_Cache_Fight.CivilianIndexes.Add(index);
                }
            }
        }

        /// <summary>
        /// Flags[CASTERINDEX] allows one identification per local caster. It is cleared only after
        /// ResolveIdentifyResult returns, so a repeated message is ignored.
        /// </summary>
        public void OnIdentificationReceived(IdentificationModel identification)
        {
            int CASTERINDEX = PlayerIndex;
            if (!Ins_Identifications.Flags[CASTERINDEX])
            {
                return;
            }
            Enum_Role.RoleType[] IDENTIFYROLES = identification.Roles;

            // Resolution uses ActiveSeat rather than the local caster index.
            ResolveIdentifyResult(IDENTIFYROLES, ActiveSeat);

            Ins_Identifications.Flags[CASTERINDEX] = false;
        }

        /// <summary>
        /// The local player is the caster. The success acknowledgement is sent after
        /// ExecuteSkillCast returns.
        /// </summary>
        public void CastTargetConfirm(int targetIndex)
        {
            int CASTERINDEX = PlayerIndex;

            ExecuteSkillCast(CASTERINDEX, targetIndex);
            
            ServerC.Instance.IfCastTargetSuc(4, 4106, 1);
        }

        /// <summary>
        /// Records the result under StepIndex, not CastSkillIndex, and then moves on through
        /// OnCardDrawn.
        /// </summary>
        private void ApplySkillResult2(int playerIndex, Enum_Skill.SkillResult skillResult)
        {
            Ins_Cache_Fight.AddAltSkillResult1(playerIndex, Ins_Cache_Fight.StepIndex, skillResult);

            OnCardDrawn();
        }

        /// <summary>
        /// Always passes 0 as the show target, with the local player as caster.
        /// </summary>
        public void SubmitVote2(int target)
        {
            int showTarget = 0;
            int CASTERINDEX = PlayerIndex;
            int targetIndex = target;
            ShowRoleCheck(showTarget, CASTERINDEX, targetIndex);
        }

        /// <summary>
        /// Fires Check_B007 when PendingCount equals StepIndex + 1. For example, StepIndex 2 needs
        /// PendingCount 3.
        /// </summary>
        private void CheckIdentifyAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("B007"))
            {
                return;
            }
            if (PendingCount == Ins_Cache_Fight.StepIndex+1)
            {
                ServiceLocator.AudioService.AchManager.Check_B007();
            }
        }

        /// <summary>
        /// The result is stored in IdentifyStage, where CheckVampireDevelopAchievement reads it.
        /// Setting IsFightOver stops later reveal, discard, cast and night-settlement handlers.
        /// </summary>
        public override void OnBuffRemoved(int fightResult)
        {
            IdentifyStage = fightResult;
            IsFightOver = true;
            GameSettlementModel model = new GameSettlementModel();
            model.FightResult = fightResult;
            // The settlement message is sent on every call. Statistics and role actions run only
            // once per CurrentActor, because ConfirmedFlags is set before they run.
            ServerC.Instance.ShowGameSettlemen(8, 85, model);
            if (ConfirmedFlags[CurrentActor])
            {
                return;
            }
            ConfirmedFlags[CurrentActor] = true;
            UpdateRoleStatistics(fightResult);
            ApplyRoleAction(fightResult);
            RunRoundChecks();
        }

        public void ShowTargetConfirm(ShowTargetConfirmModel targetConfirm)
        {
            int CASTERINDEX = PlayerIndex;
            int TARGETINDEX = targetConfirm.TargetIndex;
            // Unlike OnShowVoteConfirm, this applies a fight action, and the acknowledgement is
            // sent after that action returns.
            ApplyFightAction(CASTERINDEX, TARGETINDEX);
            ServerC.Instance.IfShowTargetSuc(4, 4121, 1);
        }

        /// <summary>
        /// IdentifyStage holds the fightResult stored by OnBuffRemoved. With stage 0, a BAOMING,
        /// SEER or WOLFGAN actor on the "Develop" channel calls CheckDevelopReward. With stage 1, a
        /// GUEST actor on the "Btn_Vampire" channel calls Check_E010. Any other stage does nothing.
        /// </summary>
        private void CheckVampireDevelopAchievement()
        {
            if (ServiceLocator.AudioService.AchManager.GetUnlockedIds().Contains("D003"))
            {
                return;
            }
            FightPlayer useOld = Ins_Cache_Fight.Players[CurrentActor];
            if (IdentifyStage == 0)
            {
                if (useOld.Role == Enum_Role.RoleType.BAOMING || useOld.Role == Enum_Role.RoleType.SEER ||
                    useOld.Role == Enum_Role.RoleType.WOLFGAN)
                {
                    if (ServiceLocator.AudioService.Build.Channel == "Develop")
                    {
                        ServiceLocator.AudioService.AchManager.CheckDevelopReward();
                    }
                }
            }
            else if (IdentifyStage == 1)
            {
                if (useOld.Role == Enum_Role.RoleType.GUEST || useOld.Role == Enum_Role.RoleType.GUEST)
                {
                    if (ServiceLocator.AudioService.Build.GetChannel() == "Btn_Vampire")
                    {
                        ServiceLocator.AudioService.AchManager.Check_E010();
                    }
                }
            }
        }

        private sealed partial class RoomStartSequence : IEnumerator, IDisposable, IEnumerator<object>
        {
            /// <summary>
            /// The room whose RegisterRolesAndSkills and StartGame are called. It must be set
            /// before MoveNext reaches state 1.
            /// </summary>
            internal NFPVERoom owner;
            internal object current;
            internal bool isDisposed;
            /// <summary>
            /// State 0 is the start and 1 means the wait has been yielded. Any other value,
            /// including -1, makes MoveNext return false.
            /// </summary>
            internal int state;

            /// <summary>
            /// Both Current views return the same stored object: the WaitForSeconds after the first
            /// step.
            /// </summary>
            object IEnumerator.Current { get { return ObjectCurrent(); } }
            object IEnumerator<object>.Current { get { return GenericCurrent(); } }
            public void Dispose() { Dispose2(); }

            /// <summary>
            /// Marks the sequence disposed and finished, so a later MoveNext returns false without
            /// starting the game.
            /// </summary>
            public void Dispose2()
            {
                isDisposed = true;
                state = -1;
            }

            private object ObjectCurrent()
            {
                return current;
            }

            /// <summary>
            /// Rewinding is not supported, so a new instance is needed to run the start sequence
            /// again.
            /// </summary>
            public void Reset()
            {
                throw new NotSupportedException();
            }

            private object GenericCurrent()
            {
                return current;
            }

            private object CurrentValue()
            {
                return current;
            }

            /// <summary>
            /// The state is set to -1 before the switch, so an exception or an unknown state leaves
            /// the sequence finished. The first call yields a 0.2 second WaitForSeconds and returns
            /// true. The next call registers roles and skills before StartGame and returns false.
            /// If the sequence is disposed before that, the state stays -1 and the game is never
            /// started.
            /// </summary>
            public bool MoveNext()
            {
                int currentState = state;
                state = -1;
                switch (currentState)
                {
                    case 0:
                        current = new WaitForSeconds(0.2f);
                        if (!isDisposed)
                        {
                            state = 1;
                        }
                        return true;
                    case 1:
                        owner.RegisterRolesAndSkills();
                        owner.StartGame();
                        state = -1;
                        break;
                }
                return false;
            }

            /// <summary>
            /// Has the same effect as Dispose2. It sets the disposed flag and ends the sequence.
            /// </summary>
            public void Release()
            {
                isDisposed = true;
                state = -1;
            }

            private object CurrentItem()
            {
                return current;
            }
        }
    }
}
