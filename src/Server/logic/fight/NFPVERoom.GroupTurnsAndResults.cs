/*
 * Steps one fight through its night phase, group by group, and then through identification scoring
 * and result broadcasts. Ins_Cache_Fight.RolePos picks the group whose members get skill buttons:
 * 0 Corn, 1 Moon, 2 Sun, 3 Mutant, 4 NormalMutant, 5 win evaluation. OnCardsCleared counts
 * finished members and moves RolePos on once a whole group is done. Identification guesses are
 * scored against the real roles in AllRoleFightModels and paid out through the currency and
 * data-store services. Result display is deferred by handing FightActionContext or dispatcher
 * objects to the scheduler. All of this shares Ins_Cache_Fight, CurrentActor, PlayerIndex and the
 * flags in Ins_Identifications.
 */
using System;
using GameProtocol;
using GameProtocol.model.fight;
using System.Collections;
using System.Collections.Generic;
using FightPlayer = PlayerState;

namespace Server.logic.fight {
    public partial class NFPVERoom : FightRoom {

        /// <summary>
        /// Seats and RolePool both start as the indices 0 to 7, matching MaxPlr of 8.
        /// PickRandomRole removes each index it draws, so no index is drawn twice until RolePool is
        /// refilled.
        /// </summary>
        public NFPVERoom() {
            DicRole = new Dictionary<Enum_Role.RoleType, RoleSetupBase>();
            DicSkill = new Dictionary<Enum_Skill.SkillActiveType, SkillOutcomeBase>();
            Ins_Identifications = new FlagSet();
            AvailableSeats = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7 };
            RolePool = new List<int> { 0, 1, 2, 3, 4, 5, 6, 7 };
            MaxPlr = 8;
        }

        #region StartCheckFight
        /// <summary>
        /// Dispatches the group at RolePos. The settlement check runs first, so a fight that has
        /// just ended hands out no more skill buttons. An empty group increments RolePos and calls
        /// CheckFight, then returns before ResetAIState. A RolePos outside 0 to 5 dispatches
        /// nothing and only resets the AI state.
        /// </summary>
        void ProcessRoleSkillStage() {
            CheckSettlementCondition();
            if (IsFightOver) {
                return;
            }
            // One state model with State 1 is filled in by whichever case runs, and only its
            // RoleType changes between groups.
            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
            state.State = 1;
            // For example, at RolePos 0 with an empty CornClodList, RolePos becomes 1 and
            // CheckFight runs without any broadcast for the corn group.
            switch (Ins_Cache_Fight.RolePos) {
                case 0:
                    if (Ins_Cache_Fight.CornClodList.Count<1) {
                        Ins_Cache_Fight.RolePos++;
                        CheckFight();
                        return;
                    }
                    state.RoleType = Enum_Role.RoleType.CornRole;
                    // The group's role is broadcast before any member's buttons are cast, so
                    // clients learn which group is acting first.
                    ServerC.Instance.SetRoleBehaviourState(4, 4108, state);

                    //技能施放检测             
                    for (int i = 0; i < Ins_Cache_Fight.CornClodList.Count; i++) {
                        int index = Ins_Cache_Fight.CornClodList[i];
                        CastSkillBtns(index);
                    }
                    break;
                case 1:
                    if (Ins_Cache_Fight.MoonClodList.Count<1) {
                        Ins_Cache_Fight.RolePos++;
                        CheckFight();
                        return;
                    }
                    state.RoleType = Enum_Role.RoleType.MoonRole;
                    ServerC.Instance.SetRoleBehaviourState(4, 4108, state);
                    for (int i = 0; i < Ins_Cache_Fight.MoonClodList.Count; i++) {
                        int index = Ins_Cache_Fight.MoonClodList[i];
                        CastSkillBtns(index);
                    }
                    break;
                case 2:
                    if (Ins_Cache_Fight.SunClodList.Count<1) {
                        Ins_Cache_Fight.RolePos++;
                        CheckFight();
                        return;
                    }
                    state.RoleType = Enum_Role.RoleType.SunRole;
                    ServerC.Instance.SetRoleBehaviourState(4, 4108, state);
                    for (int i = 0; i < Ins_Cache_Fight.SunClodList.Count; i++) {
                        int index = Ins_Cache_Fight.SunClodList[i];
                        CastSkillBtns(index);
                    }
                    break;
                // Cases 3 and 4 skip an empty group the same way as cases 0-2.
                case 3:
                    if (Ins_Cache_Fight.MutantList.Count<1) {
                        Ins_Cache_Fight.RolePos++;
                        CheckFight();
                        return;
                    }
                    state.RoleType = Enum_Role.RoleType.MutantRole;
                    ServerC.Instance.SetRoleBehaviourState(4, 4108, state);
                    for (int i = 0; i < Ins_Cache_Fight.MutantList.Count; i++) {
                        int index = Ins_Cache_Fight.MutantList[i];
                        CastSkillBtns(index);
                    }
                    break;
                case 4:
                    if (Ins_Cache_Fight.NormalMutantList.Count<1) {
                        Ins_Cache_Fight.RolePos++;
                        CheckFight();
                        return;
                    }
                    state.RoleType = Enum_Role.RoleType.NormalMutant;
                    ServerC.Instance.SetRoleBehaviourState(4, 4108, state);
                    for (int i = 0; i < Ins_Cache_Fight.NormalMutantList.Count; i++) {
                        int index = Ins_Cache_Fight.NormalMutantList[i];
                        CastSkillBtns(index);
                    }
                    break;
                case 5:
                    // Position 5 comes after the last role group and hands control to win
                    // evaluation instead of casting skills.
                    EvaluateWinCondition();
                    break;
            }
            // Reached after a non-empty group has been dispatched or after win evaluation, but not
            // after the empty-group skips, which return earlier.
            Ins_Cache_Fight.ResetAIState();
        }

        /// <summary>
        /// Calls Check_B011 when the current actor's pick at PlayerPos is this role and the two
        /// roles form one of the listed pairs. The method stops early when the listed id is already
        /// in AchievedIds, when the role is the actor itself, or when the actor is not alive.
        /// </summary>
        void CheckIdentifyChainTarget(int role) {
            if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("客户端请求返回主菜单")) {
                return;
            }

            FightPlayer Self = Ins_Cache_Fight.AllRoleFightModels[role];
            if ((int)Self.Seat == CurrentActor) {
                return;
            }
            FightPlayer Other = Ins_Cache_Fight.AllRoleFightModels[CurrentActor];
            if (!Other.IsAlive()) {
                return;
            }
            // The first pairing covers an actor in Corn, Sun or Guard with a chosen role in Corn,
            // Sun or Spy. The second covers an actor in Moon or Spy with a chosen role in Good or
            // Evil Mutant. An actor in any other role never triggers the check.
            if (Other.Role == Enum_Role.RoleType.CornRole || Other.Role == Enum_Role.RoleType.SunRole || Other.Role == Enum_Role.RoleType.GuardRole) {
                if (Self.Role == Enum_Role.RoleType.CornRole || Self.Role == Enum_Role.RoleType.SunRole || Self.Role == Enum_Role.RoleType.SpyRole) {
                    // ChosenIds is indexed by the current PlayerPos, so only the actor's pick for
                    // this step is compared.
                    if (Other.ChosenIds[Ins_Cache_Fight.PlayerPos] == role) {
                        ServiceLocator.AudioService.AchManager.Check_B011();
                    }
                }
            } else if (Other.Role == Enum_Role.RoleType.MoonRole || Other.Role == Enum_Role.RoleType.SpyRole) {
                if (Self.Role == Enum_Role.RoleType.GoodMutant || Self.Role == Enum_Role.RoleType.EvilMutant) {
                    if (Other.ChosenIds[Ins_Cache_Fight.PlayerPos] == role) {
                        ServiceLocator.AudioService.AchManager.Check_B011();
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts coins and stars according to the role of CurrentActor and the client index. For
        /// example, a SunRole actor with index 0 gets 8 coins and 1 star, and with any other index
        /// gets 8 coins and loses 1 star. Roles not listed change nothing.
        /// </summary>
        void ApplyRoleSuccessEffects(int role_client_index) {
            FightPlayer mTarget = Ins_Cache_Fight.AllRoleFightModels[CurrentActor];
            switch (mTarget.Role) {
                case Enum_Role.RoleType.CornRole:
                    if (role_client_index == 0) {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(1);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    } else {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;
                case Enum_Role.RoleType.SunRole:
                    if (role_client_index == 0) {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(8);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    } else {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(8);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;
                case Enum_Role.RoleType.MoonRole:
                    if (role_client_index == 0) {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(6);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(0);
                    } else {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(5);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;
                case Enum_Role.RoleType.MutantRole:
                    if (role_client_index == 0) {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(7);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                    } else {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(7);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;
                case Enum_Role.RoleType.NormalMutant:
                    // Unlike the other roles, this branch tests for index 1, so index 0 takes the
                    // else branch: 8 coins and minus 1 star.
                    if (role_client_index == 1) {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(8);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(0);
                    } else {
                        ServiceLocator.AudioService.CurrencyManager.Change_Coin(8);
                        ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Records the skill under the role and the current PlayerPos, then calls CheckFight. The
        /// record must come first so that CheckFight sees the new entry.
        /// </summary>
        void CastSkillForIndex(int role, Enum_Skill.SkillActiveType skill) {
            Ins_Cache_Fight.AddActiveSkill1(role, Ins_Cache_Fight.PlayerPos, skill);
            CheckFight();
        }

        /// <summary>
        /// Follows the same record-then-CheckFight order as CastSkillForIndex, but stores a counter
        /// value aimed at the target seat.
        /// </summary>
        void ApplyValueToPlayer(int role, int target) {
            Ins_Cache_Fight.AddCounterValue1(role, Ins_Cache_Fight.PlayerPos, target);
            CheckFight();
        }

        /// <summary>
        /// Calls Check_B011 when an active current actor picked, at PlayerPos, a role from its own
        /// camp. The human camp is Corn, Sun and Moon, and the mutant camp is MutantRole and
        /// NormalMutant. It returns at once if B011 is already achieved or if the role is the actor
        /// itself.
        /// </summary>
        void CheckMutantTargetChain(int role) {
            if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("B011")) {
                return;
            }

            FightPlayer Self = Ins_Cache_Fight.AllRoleFightModels[role];
            if ((int)Self.Seat == CurrentActor) {
                return;
            }
            FightPlayer Other = Ins_Cache_Fight.AllRoleFightModels[CurrentActor];
            if (!Other.IsActive) {
                return;
            }
            if (Other.Role == Enum_Role.RoleType.CornRole || Other.Role == Enum_Role.RoleType.SunRole || Other.Role == Enum_Role.RoleType.MoonRole) {
                if (Self.Role == Enum_Role.RoleType.CornRole || Self.Role == Enum_Role.RoleType.SunRole || Self.Role == Enum_Role.RoleType.MoonRole) {
                    if (Other.ChosenIds[Ins_Cache_Fight.PlayerPos] == role) {
                        ServiceLocator.AudioService.AchManager.Check_B011();
                    }
                }
            } else if (Other.Role == Enum_Role.RoleType.MutantRole || Other.Role == Enum_Role.RoleType.NormalMutant) {
                if (Self.Role == Enum_Role.RoleType.MutantRole || Self.Role == Enum_Role.RoleType.NormalMutant) {
                    if (Other.ChosenIds[Ins_Cache_Fight.PlayerPos] == role) {
                        ServiceLocator.AudioService.AchManager.Check_B011();
                    }
                }
            }
        }

        /// <summary>
        /// Compares each guess at index i with the real role in seat i. A right guess adds 1 and a
        /// wrong one subtracts 1, while score counts only right guesses. With 8 guesses, rightCount
        /// is 2 × correct − 8: all 8 right gives 8, 7 right gives 6, 5 right gives 2 and 3 right
        /// gives −2. The Identifications array must not be longer than AllRoleFightModels, or
        /// players[i] goes out of range.
        /// </summary>
        void ResolveIdentifyResult2(Enum_Role.RoleType[] Identifications, int type) {
            FightPlayer[] players = Ins_Cache_Fight.AllRoleFightModels;
            int rightCount = 0;
            int score = 0;
            for (int i = 0; i < Identifications.Length; i++) {
                if (players[i].Role == Identifications[i]) {
                    rightCount++;
                    score++;
                } else {
                    rightCount--;
                }
            }
            // These two statistic changes are applied whatever the outcome, before the tiers are
            // checked.
            ServiceLocator.AudioService.DataStore.Change_IdentifyNum(0);
            ServiceLocator.AudioService.DataStore.Change_IdentifyRoleNum(4);
            // The perfect tier records a perfect-count statistic, applies −71 coins and +1 star,
            // and opens a hint box. It then records a per-camp perfect entry that depends on the
            // actor's role and IdentifyStage.
            if (rightCount == 8) {
                ServiceLocator.AudioService.DataStore.Change_IdentifyPerfectNum(1);
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(-71);
                ServiceLocator.AudioService.CurrencyManager.Change_Star(1);
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK("Im_IfCheck");
                FightPlayer actor = Ins_Cache_Fight.AllRoleFightModels[CurrentActor];
                // Corn, Sun and Moon actors record a human perfect entry only when IdentifyStage
                // is 0. Mutant and NormalMutant actors record a mutant perfect entry only when
                // IdentifyStage is 1. Any other stage or role records nothing extra.
                switch (actor.Role) {
                    case Enum_Role.RoleType.CornRole:
                        if (IdentifyStage == 0) {
                            ServiceLocator.AudioService.DataStore.Change_HumanPerfect(0);
                        }
                        break;
                    case Enum_Role.RoleType.SunRole:
                        if (IdentifyStage == 0) {
                            ServiceLocator.AudioService.DataStore.Change_HumanPerfect(1);
                        }
                        break;
                    case Enum_Role.RoleType.MoonRole:
                        if (IdentifyStage == 0) {
                            ServiceLocator.AudioService.DataStore.Change_HumanPerfect(1);
                        }
                        break;
                    case Enum_Role.RoleType.MutantRole:
                        if (IdentifyStage == 1) {
                            ServiceLocator.AudioService.DataStore.Change_MutantPerfect(0);
                        }
                        break;
                    case Enum_Role.RoleType.NormalMutant:
                        if (IdentifyStage == 1) {
                            ServiceLocator.AudioService.DataStore.Change_MutantPerfect(0);
                        }
                        break;
                    default:
                        break;
                }
            } else if (rightCount == 6) {
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(rightCount);
                ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
                NoOpRefresh();
            } else {
                // Every other tier passes rightCount straight to Change_Coin, so fewer than half
                // right gives a negative amount. For example, 2 right out of 8 gives −4.
                ServiceLocator.AudioService.CurrencyManager.Change_Coin(rightCount);
            }
            // The correct-count statistic uses score, not rightCount, while the broadcast sends
            // the signed rightCount.
            ServiceLocator.AudioService.DataStore.Change_IdentifyRoleCorrectNum(score);
            ServerC.Instance.ShowIdentificateResult(6, 162, rightCount);
        }

        /// <summary>
        /// Counts one finished member of the card owner's group. When that group's done counter
        /// equals its list size, the method broadcasts the group state, advances RolePos and runs
        /// the follow-up step for that group. Because the test uses ==, calls past the group size
        /// do not trigger a second time. The counters are not reset here.
        /// </summary>
        public override void OnCardsCleared(int index) {
            if (IsFightOver) {
                return;
            }
            FightPlayer player = Ins_Cache_Fight.AllRoleFightModels[index];
            Enum_Role.RoleType type = player.Role;
            switch (type) {
                case Enum_Role.RoleType.CornRole:
                    {
                        Ins_Cache_Fight.CornDoneCount++;
                        int cornCount = Ins_Cache_Fight.CornClodList.Count;
                        // For example, with two members in CornClodList, the second cleared card
                        // makes CornDoneCount 2 and finishes the group.
                        if (Ins_Cache_Fight.CornDoneCount == cornCount) {
                            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
                            state.RoleType = Enum_Role.RoleType.CornRole;
                            state.State = 1;
                            ServerC.Instance.ShowRoleBehaviourMain(2, 53, state);
                            // RolePos is advanced before OnTimerTick runs, so any group dispatch
                            // that the tick triggers sees the next group.
                            Ins_Cache_Fight.RolePos++;
                            OnTimerTick();
                        }
                        break;
                    }
                case Enum_Role.RoleType.SunRole:
                    {
                        Ins_Cache_Fight.SunDoneCount++;
                        int sunCount = Ins_Cache_Fight.SunClodList.Count;
                        if (Ins_Cache_Fight.SunDoneCount == sunCount) {
                            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
                            state.RoleType = Enum_Role.RoleType.SunRole;
                            state.State = 0;
                            ServerC.Instance.SetRoleBehaviourState(5, 88, state);
                            Ins_Cache_Fight.RolePos++;
                            OnVoteEnd();
                        }
                        break;
                    }
                case Enum_Role.RoleType.MoonRole:
                    {
                        Ins_Cache_Fight.MoonDoneCount++;
                        int moonCount = Ins_Cache_Fight.MoonClodList.Count;
                        if (Ins_Cache_Fight.MoonDoneCount == moonCount) {
                            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
                            state.RoleType = Enum_Role.RoleType.CornRole;
                            state.State = 0;
                            ServerC.Instance.ShowRoleBehaviourOnVote(6, 157, state);
                            Ins_Cache_Fight.RolePos++;
                            OnTurnFinish();
                        }
                        break;
                    }
                case Enum_Role.RoleType.MutantRole:
                    {
                        Ins_Cache_Fight.MutantDoneCount++;
                        int mutantCount = Ins_Cache_Fight.MutantList.Count;
                        if (Ins_Cache_Fight.MutantDoneCount == mutantCount) {
                            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
                            state.RoleType = Enum_Role.RoleType.NormalMutant;
                            state.State = 0;
                            ServerC.Instance.ShowRoleBehaviourOnVote(4, -17, state);
                            Ins_Cache_Fight.RolePos++;
                            OnVoteStart();
                        }
                        break;
                    }
                case Enum_Role.RoleType.NormalMutant:
                    {
                        Ins_Cache_Fight.NormalMutantDoneCount++;
                        int normalCount = Ins_Cache_Fight.NormalMutantList.Count;
                        if (Ins_Cache_Fight.NormalMutantDoneCount == normalCount) {
                            RoleBehaviourStateModel state = new RoleBehaviourStateModel();
                            state.RoleType = Enum_Role.RoleType.SunRole;
                            state.State = 1;
                            ServerC.Instance.SetRoleBehaviourState(7, -173, state);
                            Ins_Cache_Fight.RolePos++;
                            // Finishing the last group settles the night first and only then calls
                            // OnCardDrawn.
                            SettleNight();
                            OnCardDrawn();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Forwards check type 0 to ShowRoleCheck, using the local PlayerIndex as the checker and
        /// the given seat as the target.
        /// </summary>
        public void HandleSkillTurn(int target) {
            int checkType = 0;
            int player_pos = PlayerIndex;
            int target_pos = target;
            ShowRoleCheck(checkType, player_pos, target_pos);
        }
        #endregion

        #region StartFight Function
        /// <summary>
        /// Counts active seats by camp: MutantRole and NormalMutant count as bad, and every other
        /// role counts as good. Settlement starts when fewer than 2 good or no bad seats remain. It
        /// is called with 0 when no bad seat is left and with 1 otherwise. For example, 1 good and
        /// 2 bad gives 1, while 3 good and 0 bad gives 0.
        /// </summary>
        void CheckSettlementCondition() {
            int goodCount = 0;
            int badCount = 0;
            for (int i = 0; i < Ins_Cache_Fight.AllRoleFightModels.Length; i++) {
                FightPlayer role = Ins_Cache_Fight.AllRoleFightModels[i];
                if (role.IsActive) {
                    if (role.Role == Enum_Role.RoleType.MutantRole || role.Role == Enum_Role.RoleType.NormalMutant) {
                        badCount++;
                    } else {
                        goodCount++;
                    }
                }
            }
            if (goodCount < 2 || badCount < 1) {
                if (badCount == 0) {
                    GameSettlement(0);
                } else {
                    GameSettlement(1);
                }
            }
        }
        #endregion

        #region result
        /// <summary>
        /// Chooses one delayed result path for the seat. A seat that is not active only gets
        /// ApplyBuffAndCheckFight scheduled. Corn and Sun show LastResults for the round. A Moon
        /// whose target this round was MoonRole goes through the dispatcher. Every other case shows
        /// the outcomes of the equipped skill at PlayerPos.
        /// </summary>
        public void ShowResultBtns(int role) {
            FightActionContext context = new FightActionContext();
            context.Index = role;
            context.Room = this;
            if (IsFightOver) {
                return;
            }
            context.ResultModel = new ShowResultModel();
            context.Player = Ins_Cache_Fight.AllRoleFightModels[context.Index];
            bool ifSelfLive = context.Player.IsActive;
            if (!ifSelfLive) {
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyBuffAndCheckFight), 100L);
                return;
            }
            if (context.Player.Role == Enum_Role.RoleType.CornRole || context.Player.Role == Enum_Role.RoleType.SunRole) {
                ShowResultDelayTask task = new ShowResultDelayTask();
                task.Context = context;
                int round = Ins_Cache_Fight.Round;
                // Round is used as a 1-based index here, so the result for round 1 sits at
                // LastResults[0].
                task.Result = context.Player.LastResults[round - 1];
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(task.BroadcastSingleResultEleventh), 500L);
                return;
            }
            if (context.Player.Role == Enum_Role.RoleType.MoonRole) {
                int num = Ins_Cache_Fight.Round;
                Enum_Role.RoleType type = context.Player.TargetRoles[num - 1];
                if (type == Enum_Role.RoleType.MoonRole) {
                    ResultDispatcher dispatcher = new ResultDispatcher();
                    dispatcher.Context = context;
                    dispatcher.Result = context.Player.LastResults[num - 1];
                    ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(dispatcher.SendResultCanShowFourGgfm), 500L);
                    return;
                }
            }
            int num2 = Ins_Cache_Fight.PlayerPos;
            // TargetRoles and EquippedSkills are read at PlayerPos, not at Round − 1 as in the
            // branches above.
            Enum_Role.RoleType type2 = context.Player.TargetRoles[num2];
            Enum_Skill.SkillActiveType type3 = context.Player.EquippedSkills[num2];
            // The Dictionary indexer throws KeyNotFoundException if the equipped skill has no
            // entry in DicSkill.
            SkillOutcomeBase model = DicSkill[type3]; 
            context.Results = model.Outcomes;
            ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.BroadcastResultOrForwardTwelfth), 500L);
        }

        /// <summary>
        /// Has the same shape as ShowResultBtns, with four differences: liveness comes from
        /// IsAlive(), the dispatcher branch applies to MutantRole instead of MoonRole, and both the
        /// callbacks and the delays are different.
        /// </summary>
        public void ScheduleShowResult(int role) {
            FightActionContext context = new FightActionContext();
            context.Index = role;
            context.Room = this;
            if (IsFightOver) {
                return;
            }
            context.ResultModel = new ShowResultModel();
            context.Player = Ins_Cache_Fight.AllRoleFightModels[context.Index];
            bool ifSelfLive = context.Player.IsAlive();
            if (!ifSelfLive) {
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyBuffAndCheckFight), -16L);
                return;
            }
            if (context.Player.Role == Enum_Role.RoleType.CornRole || context.Player.Role == Enum_Role.RoleType.SunRole) {
                ShowResultDelayTask task = new ShowResultDelayTask();
                task.Context = context;
                int round = Ins_Cache_Fight.Round;
                task.Result = context.Player.LastResults[round - 1];
                ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(task.BroadcastSingleResultFifth), 103L);
                return;
            }
            if (context.Player.Role == Enum_Role.RoleType.MutantRole) {
                int num = Ins_Cache_Fight.Round;
                Enum_Role.RoleType type = context.Player.TargetRoles[num - 1];
                if (type == Enum_Role.RoleType.MoonRole) {
                    ResultDispatcher dispatcher = new ResultDispatcher();
                    dispatcher.Context = context;
                    dispatcher.Result = context.Player.LastResults[num - 1];
                    ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(dispatcher.SendResultKindTwentyFive), 123L);
                    return;
                }
            }
            int num2 = Ins_Cache_Fight.PlayerPos;
            Enum_Role.RoleType type2 = context.Player.TargetRoles[num2];
            Enum_Skill.SkillActiveType type3 = context.Player.EquippedSkills[num2];
            SkillOutcomeBase model = DicSkill[type3];
            context.Results = model.Outcomes;
            ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.BroadcastResultOrForwardSixth), 65L);
        }
        #endregion
        /// <summary>
        /// Picks a role for the seat through RoomHelper and broadcasts the pick. ApplyIdentifyRole
        /// runs only after the broadcast, so clients are told before the role is applied.
        /// </summary>
        void ShowRandomIdentify(int role_index, Enum_Role.RoleType[] Identifications) {
            Enum_Role.RoleType withRole = RoomHelper.PickRole(role_index, Identifications, Ins_Cache_Fight);
            ShowIdentifyConfirmModel model = new ShowIdentifyConfirmModel();
            model.Role = withRole;
            model.Index = role_index;
            ServerC.Instance.RobotShowIdentify(7, -37, model);

            ApplyIdentifyRole(role_index, withRole);
        }

        /// <summary>
        /// Accepts a submission only while the flag for PlayerIndex is set. The flag is cleared
        /// after resolution, so a second submission is ignored. If resolution throws, the flag
        /// stays set.
        /// </summary>
        public void OnIdentificationReceived2(IdentificationModel model) {
            int player_pos = PlayerIndex;
            if (!Ins_Identifications.Flags[player_pos]) {
                return;
            }
            Enum_Role.RoleType[] Identifications = model.Roles;
            ResolveIdentifyResult(Identifications, ActiveSeat);
            Ins_Identifications.Flags[player_pos] = false;
        }

        /// <summary>
        /// Applies the action first and sends the success acknowledgement afterwards.
        /// </summary>
        public void OnTargetConfirmed(ShowTargetConfirmModel model) {
            int player_pos = PlayerIndex;
            int target_pos = model.TargetIndex;
            ApplyFightAction(player_pos, target_pos);
            ServerC.Instance.IfShowTargetSuc(1, -122, 1);
        }

        /// <summary>
        /// Draws a random index from RolePool, maps it to a role and removes it, so each index is
        /// used once. The generator is seeded from DateTime.Now.Ticks cast to int. RolePool must
        /// not be empty: Random.Next(0, 0) returns 0, and RolePool[0] then throws.
        /// </summary>
        Enum_Role.RoleType PickRandomRole() {
            System.Random random = new System.Random((int)DateTime.Now.Ticks);
            int pos = random.Next(0, RolePool.Count);
            Enum_Role.RoleType role = MapSeatToRole(RolePool[pos]);
            RolePool.RemoveAt(pos);
            return role;
        }

        /// <summary>
        /// Runs only when the listed id is not yet achieved and OwnRole is EvilMutant. It counts
        /// GoodMutant roles from index 1 onward, which leaves out seat 0, and calls Check_B002 when
        /// there are at least 5.
        /// </summary>
        void CheckSevenRoleBonus() {
            if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("Pics/UI/Icon/Null/00")) {
                return;
            }
            if (OwnRole != Enum_Role.RoleType.EvilMutant) {
                return;
            }
            int count = 0;
            for (int i = 1; i < Ins_Cache_Fight.AllRoleFightModels.Length; i++) {
                if (Ins_Cache_Fight.AllRoleFightModels[i].Role == Enum_Role.RoleType.GoodMutant) {
                    count++;
                }
            }
            if (count >= 5) {
                ServiceLocator.AudioService.AchManager.Check_B002();
            }
        }

        /// <summary>
        /// Follows the same order as ShowRandomIdentify: RoomHelper picks the result, the pick is
        /// broadcast, and only then is it applied.
        /// </summary>
        void ShowSkillResultConfirm(int index, Enum_Skill.SkillResult[] results) {
            Enum_Skill.SkillResult mResult = RoomHelper.SelectSkillResult(index, results, Ins_Cache_Fight);
            ShowResultConfirmModel model = new ShowResultConfirmModel();
            model.Result = mResult;
            model.Index = index;
            ServerC.Instance.RobotShowResult(7, -200, model);

            ApplySkillResult2(index, mResult);
        }

        public void DoNothing() {
        }

        /// <summary>
        /// Returns a RoomStartSequence, which must be an IEnumerator, with owner set to this room.
        /// The steps run only as far as the caller iterates it.
        /// </summary>
        IEnumerator Start() {
            RoomStartSequence sequence = new RoomStartSequence();
            sequence.owner = this;
            return sequence;
        }

        /// <summary>
        /// Records the chosen skill for PlayerIndex, which also runs CheckFight, before sending the
        /// success acknowledgement.
        /// </summary>
        public void ShowSkillConfirm(ShowSkillConfirmModel model) {
            int player_pos = PlayerIndex;
            Enum_Skill.SkillActiveType skill = model.Skill;
            CastSkillForIndex(player_pos, skill);
            ServerC.Instance.IfShowSkillSuc(4, 4117, 1);
        }

        /// <summary>
        /// Stores the skill result under the role and the current PlayerPos, then calls CheckFight,
        /// the same order as CastSkillForIndex.
        /// </summary>
        void ToBlackExchange(int role, Enum_Skill.SkillResult result) {
            Ins_Cache_Fight.AddSkillResult1(role, Ins_Cache_Fight.PlayerPos, result);
            CheckFight();
        }
    }
}
