/*
 * Handles the room's achievement checks, round setup, vote and cast-target buttons, settlement and
 * the night/day step, all reading shared fight state in Ins_Cache_Fight. The achievement checks
 * look at the seat in CurrentActor. Each returns at once when the id it tests is already in the
 * achievement manager's completed set, then tests roles, activity and the LastResults, TargetIds
 * or ChosenIds lists. The button methods collect the active seats other than the acting one into a
 * context object and hand it to the scheduler, with a shorter delay for an inactive actor.
 * OnManaChanged and CheckFight both set or read IsFightOver, which stops later button and fight
 * calls.
 */
using System;
using System.Collections.Generic;

using GameProtocol;

using Enum_Role = GameProtocol.Enum_Role;

using Enum_Skill = GameProtocol.Enum_Skill;

namespace Server.logic.fight
{
	public partial class NFPVERoom : FightRoom
	{
		/// <summary>
		/// For an active VAMPIRE actor, reports Check_C005 when every entry of LastResults is HEAL.
		/// An empty list also qualifies, since 0 equals Count 0. [HEAL, HEAL] gives 2 == 2 and
		/// reports; [HEAL, POISON] gives 1 != 2 and does not.
		/// </summary>
		private void CheckRole4Achievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("C005"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.Role != Enum_Role.RoleType.VAMPIRE)
			{
				return;
			}
			if (!player.IsActive)
			{
				return;
			}
			List<Enum_Skill.SkillResult> results = player.LastResults;
			int num = 0;
			for (int i = 0; i < results.Count; i++)
			{
				if (results[i] == Enum_Skill.SkillResult.HEAL)
				{
					num++;
				}
			}
			if (num == results.Count)
			{
				ServiceLocator.AudioService.AchManager.Check_C005();
			}
		}

		/// <summary>
		/// Returns the setup that RegisterRolesAndSkills put in DicRole for the role of the given
		/// seat.
		/// </summary>
		private RoleSetupBase GetRoleOfSeat(int seat)
		{
			PlayerState player = Ins_Cache_Fight.Players[seat];
			Enum_Role.RoleType role = player.Role;
			RoleSetupBase roleSetup = DicRole[role];
			return roleSetup;
		}

		/// <summary>
		/// For a CIVILIAN actor, counts CIVILIAN or JUDGE seats and compares that count with num2.
		/// num2 starts at 1 and grows by one for each distinct target of an OBSTRUCTION or
		/// CAMP_DISPLAY result. With 4 such seats and 3 distinct targets, num2 is 4, which meets
		/// both "&gt;= 4" and "== 4", so Check_B005 runs.
		/// </summary>
		private void CheckRole0Achievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("Tx_Describe_02"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.Role != Enum_Role.RoleType.CIVILIAN)
			{
				return;
			}
			List<Enum_Skill.SkillResult> results = player.LastResults;
			List<int> targets = player.TargetIds;
			int num = 0;
			List<int> list = new List<int>();
			int num2 = 1;
			// Starts at seat 1, so seat 0 is never counted here.
			for (int i = 1; i < Ins_Cache_Fight.Players.Length; i++)
			{
				Enum_Role.RoleType role = Ins_Cache_Fight.Players[i].Role;
				if (role == Enum_Role.RoleType.CIVILIAN || role == Enum_Role.RoleType.JUDGE)
				{
					num++;
				}
			}
			// results[j] is paired with targets[j], so TargetIds must have an entry for every
			// index of LastResults.
			for (int j = 0; j < results.Count; j++)
			{
				if (results[j] == Enum_Skill.SkillResult.OBSTRUCTION || results[j] == Enum_Skill.SkillResult.CAMP_DISPLAY)
				{
					int item = targets[j];
					// A target hit more than once counts once.
					if (!list.Contains(item))
					{
						list.Add(item);
						num2++;
					}
				}
			}
			if (num2 >= 4 && num2 == num)
			{
				ServiceLocator.AudioService.AchManager.Check_B005();
			}
		}

		/// <summary>
		/// Reports Check_C007 only for an actor that is not active and has exactly one ExtraLives;
		/// any other count does nothing.
		/// </summary>
		private void CheckUnsilencedAchievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("C007"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.IsActive)
			{
				return;
			}
			if (player.ExtraLives == 1)
			{
				ServiceLocator.AudioService.AchManager.Check_C007();
			}
		}

		/// <summary>
		/// Appends every WITCH seat from index 1 upward to Role6Seats; the list is added to here,
		/// not cleared.
		/// </summary>
		public void CollectRole6Seats()
		{
			PlayerState[] players = Ins_Cache_Fight.Players;
			for (int i = 1; i < players.Length; i++)
			{
				if (players[i].Role == Enum_Role.RoleType.WITCH)
				{
					int item = i;
					Ins_Cache_Fight.Role6Seats.Add(item);
				}
			}
		}

		public void ApplyIdentificationRoles(GameProtocol.model.fight.IdentificationModel model)
		{
			// This player's entry in Flags gates the call, and it is cleared after
			// SettleIdentification.
			int playerIndex = PlayerIndex;
			// The roles are applied only when the flag for this player is set, and the flag is
			// cleared afterwards, so one identification goes through.
			if (!Ins_Identifications.Flags[playerIndex])
			{
				return;
			}
			Enum_Role.RoleType[] roles = model.Roles;
			SettleIdentification(roles, ActiveSeat);
			Ins_Identifications.Flags[playerIndex] = false;
		}

		/// <summary>
		/// For a GUIDE actor, counts HUNTER or VAMPIRE seats, including seat 0, against the
		/// distinct targets of CAST_ERROR or SUICIDE_RESULT results. At least 2 are needed. With 2
		/// such seats and results CAST_ERROR on 3 and SUICIDE_RESULT on 5, num2 is 2, so Check_B005
		/// runs; hitting seat 3 twice would leave num2 at 1.
		/// </summary>
		private void CheckRole1Achievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("B005"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.Role != Enum_Role.RoleType.GUIDE)
			{
				return;
			}
			List<Enum_Skill.SkillResult> results = player.LastResults;
			List<int> targets = player.TargetIds;
			int num = 0;
			List<int> list = new List<int>();
			int num2 = 0;
			for (int i = 0; i < Ins_Cache_Fight.Players.Length; i++)
			{
				Enum_Role.RoleType role = Ins_Cache_Fight.Players[i].Role;
				if (role == Enum_Role.RoleType.HUNTER || role == Enum_Role.RoleType.VAMPIRE)
				{
					num++;
				}
			}
			for (int j = 0; j < results.Count; j++)
			{
				if (results[j] == Enum_Skill.SkillResult.CAST_ERROR || results[j] == Enum_Skill.SkillResult.SUICIDE_RESULT)
				{
					int item = targets[j];
					if (!list.Contains(item))
					{
						list.Add(item);
						num2++;
					}
				}
			}
			if (num2 >= 2 && num2 == num)
			{
				ServiceLocator.AudioService.AchManager.Check_B005();
			}
		}

		public override void OnManaChanged(int result)
		{
			// The result is kept in IdentifyStage, which CheckSpecialTitleAchievement branches on.
			// Setting IsFightOver makes ShowVoteBtns, CastTargetBtns and CheckFight return early
			// from then on.
			IdentifyStage = result;
			IsFightOver = true;
			GameProtocol.model.fight.GameSettlementModel gameSettlementModel = new GameProtocol.model.fight.GameSettlementModel();
			gameSettlementModel.FightResult = result;
			ServerC.Instance.ShowGameSettlemen(4, 114, gameSettlementModel);
			// The statistics, rewards and round checks below run once: the seat's flag is set
			// before them. The result is shown before this guard, so it is displayed whether or
			// not they run.
			if (ConfirmedFlags[CurrentActor])
			{
				return;
			}
			ConfirmedFlags[CurrentActor] = true;
			// Statistics, vote rewards and round checks run in this order, after ConfirmedFlags is
			// set.
			UpdateRoleStatistics(result);
			ApplyVoteRewards(result);
			RunRoundChecks();
		}

		/// <summary>
		/// Reports Check_B008 only when all of these hold. The target is another seat holding
		/// CIVILIAN, GUIDE or GUIDE2. The actor is active and a HUNTER or VAMPIRE. The actor's
		/// ChosenIds entry at PickCount equals the target.
		/// </summary>
		private void CheckTargetedAchievement(int target)
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("B008"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[target];
			if ((int)player.Seat == CurrentActor)
			{
				return;
			}
			if (player.Role != Enum_Role.RoleType.CIVILIAN && player.Role != Enum_Role.RoleType.GUIDE && player.Role != Enum_Role.RoleType.GUIDE2)
			{
				return;
			}
			PlayerState player2 = Ins_Cache_Fight.Players[CurrentActor];
			if (!player2.IsActive)
			{
				return;
			}
			if (player2.Role != Enum_Role.RoleType.HUNTER && player2.Role != Enum_Role.RoleType.VAMPIRE)
			{
				return;
			}
			// The vote of this day, at the day index.
			if (player2.ChosenIds[Ins_Cache_Fight.PickCount] == target)
			{
				ServiceLocator.AudioService.AchManager.Check_B008();
			}
		}

		/// <summary>
		/// Puts the fight cache back to State 4 and Day 1.
		/// </summary>
		private void ResetDayState()
		{
			Ins_Cache_Fight.State = 4;
			Ins_Cache_Fight.Day = 1;
		}

		/// <summary>
		/// The same test as CheckTargetedAchievement with the sides swapped. An active CIVILIAN,
		/// GUIDE or GUIDE2 actor whose vote at PickCount names another seat holding HUNTER or
		/// VAMPIRE reports Check_B006.
		/// </summary>
		private void CheckOpponentTargetAchievement(int target)
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("B006"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[target];
			if ((int)player.Seat == CurrentActor)
			{
				return;
			}
			if (player.Role != Enum_Role.RoleType.HUNTER && player.Role != Enum_Role.RoleType.VAMPIRE)
			{
				return;
			}
			PlayerState player2 = Ins_Cache_Fight.Players[CurrentActor];
			if (!player2.IsActive)
			{
				return;
			}
			if (player2.Role != Enum_Role.RoleType.CIVILIAN && player2.Role != Enum_Role.RoleType.GUIDE && player2.Role != Enum_Role.RoleType.GUIDE2)
			{
				return;
			}
			if (player2.ChosenIds[Ins_Cache_Fight.PickCount] == target)
			{
				ServiceLocator.AudioService.AchManager.Check_B006();
			}
		}

		/// <summary>
		/// Sets ChosenRole to GUIDE and fills DicRole with five role setups and DicSkill with six
		/// skill handlers. GetRoleOfSeat reads DicRole by role.
		/// </summary>
		private void RegisterRolesAndSkills()
		{
			ChosenRole = Enum_Role.RoleType.GUIDE;
			DicRole.Add(Enum_Role.RoleType.CIVILIAN, new PlayerRoleConfig());
			DicRole.Add(Enum_Role.RoleType.GUIDE, new RoleStateDefaults());
			DicRole.Add(Enum_Role.RoleType.GUIDE2, new SecondaryRoleConfig());
			DicRole.Add(Enum_Role.RoleType.HUNTER, new HeroRoleSetupOne());
			DicRole.Add(Enum_Role.RoleType.VAMPIRE, new HeroRoleSetupTwo());
			DicSkill.Add(Enum_Skill.SkillActiveType.HUNTER1, new SkillResultTableHandler());
			DicSkill.Add(Enum_Skill.SkillActiveType.VAMPIRE1, new SkillSlotTracker());
			DicSkill.Add(Enum_Skill.SkillActiveType.WITCH1, new FightSkillRules());
			DicSkill.Add(Enum_Skill.SkillActiveType.GUIDE2, new SkillOutcomeResolver());
			DicSkill.Add(Enum_Skill.SkillActiveType.GUARDIAN1, new FightSkillHandler());
			DicSkill.Add(Enum_Skill.SkillActiveType.VAMPIRE2, new SkillResultProvider());
		}

		private void RunPhaseStep()
		{
			// Phase 5 tallies the votes and then checks for victory. Any other phase prepares the
			// day and acts on the current Day.
			if (Ins_Cache_Fight.Phase == 5)
			{
				CountVotes();
				CheckVictory();
			}
			else
			{
				ToDay();
				DayAct(Ins_Cache_Fight.Day);
			}
		}

		private int GetSeatScore(int seat)
		{
			PlayerState player = Ins_Cache_Fight.Players[seat];
			int priority = player.Priority;
			return priority;
		}

		/// <summary>
		/// Updates the data store's counters according to the actor's role and the fight result.
		/// For most roles result 0 takes the first branch, but for VAMPIRE result 1 does. JUDGE and
		/// roles not listed change nothing.
		/// </summary>
		private void ApplyRoleAction(int result)
		{
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			switch (player.Role)
			{
			case Enum_Role.RoleType.CIVILIAN:
				if (result == 0)
				{
					ServiceLocator.AudioService.DataStore.Change_TotalWinNum(0);
					ServiceLocator.AudioService.DataStore.Change_CivilianWinNum(0);
				}
				else
				{
					ServiceLocator.AudioService.DataStore.Change_TotalWinNum(4);
					ServiceLocator.AudioService.DataStore.Change_TotalNum(-1);
				}
				break;
			case Enum_Role.RoleType.GUIDE:
				if (result == 0)
				{
					ServiceLocator.AudioService.DataStore.Change_GuardWinNum(0);
					ServiceLocator.AudioService.DataStore.Change_GuardNum(0);
				}
				else
				{
					ServiceLocator.AudioService.DataStore.Change_GuardNum(5);
					ServiceLocator.AudioService.DataStore.Change_TotalNum(-1);
				}
				break;
			case Enum_Role.RoleType.GUIDE2:
				if (result == 0)
				{
					ServiceLocator.AudioService.DataStore.Change_GuardWinNum(1);
					ServiceLocator.AudioService.DataStore.Change_TotalWinNum(1);
				}
				else
				{
					ServiceLocator.AudioService.DataStore.Change_TotalNum(1);
					ServiceLocator.AudioService.DataStore.Change_TotalNum(-1);
				}
				break;
			case Enum_Role.RoleType.HUNTER:
				if (result == 0)
				{
					ServiceLocator.AudioService.DataStore.Change_TotalWinNum(0);
					ServiceLocator.AudioService.DataStore.Change_SeerWinNum(1);
				}
				else
				{
					ServiceLocator.AudioService.DataStore.Change_GuardWinNum(1);
					ServiceLocator.AudioService.DataStore.Change_SeerWinNum(-1);
				}
				break;
			case Enum_Role.RoleType.VAMPIRE:
				if (result == 1)
				{
					ServiceLocator.AudioService.DataStore.Change_VampireWinNum(7);
					ServiceLocator.AudioService.DataStore.Change_TotalWinNum(0);
				}
				else
				{
					ServiceLocator.AudioService.DataStore.Change_VampireWinNum(3);
					ServiceLocator.AudioService.DataStore.Change_VampireNum(-1);
				}
				break;
			case Enum_Role.RoleType.JUDGE:
				break;
			}
		}

		private void CheckVoteKillAchievement(int target)
		{
			// This check reads GetCompletedIds() where the other checks read CompletedIds.
			if (ServiceLocator.AudioService.AchManager.GetCompletedIds().Contains("有人被投票处死"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[target];
			if ((int)player.Seat == CurrentActor)
			{
				return;
			}
			// The target must be another seat holding CIVILIAN or JUDGE. The actor must be an
			// active VAMPIRE or HUNTER whose vote at PickCount names that target.
			if (player.Role != Enum_Role.RoleType.CIVILIAN && player.Role != Enum_Role.RoleType.CIVILIAN && player.Role != Enum_Role.RoleType.JUDGE)
			{
				return;
			}
			PlayerState player2 = Ins_Cache_Fight.Players[CurrentActor];
			if (!player2.IsActive)
			{
				return;
			}
			if (player2.Role != Enum_Role.RoleType.VAMPIRE && player2.Role != Enum_Role.RoleType.HUNTER)
			{
				return;
			}
			if (player2.ChosenIds[Ins_Cache_Fight.PickCount] == target)
			{
				ServiceLocator.AudioService.AchManager.CheckVoteKill();
			}
		}

		public void InitializeRoomState()
		{
			// AvailableSeats and RolePool are rebuilt before SetupRoom is called with 6.
			InitSeatLists();
			SetupRoom(6);
		}

		public void ChooseIfCheck(bool check)
		{
			int playerIndex = PlayerIndex;
			bool doCheck = check;
			// Forwards the choice for ActiveSeat to NotifyCanCheckRole.
			NotifyCanCheckRole(ActiveSeat, doCheck);
		}

		/// <summary>
		/// For a GUIDE2 actor, reports Check_C002 when every result is POISON, an empty list
		/// included.
		/// </summary>
		private void CheckRole2Achievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("C002"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.Role != Enum_Role.RoleType.GUIDE2)
			{
				return;
			}
			List<Enum_Skill.SkillResult> results = player.LastResults;
			int num = 0;
			for (int i = 0; i < results.Count; i++)
			{
				if (results[i] == Enum_Skill.SkillResult.POISON)
				{
					num++;
				}
			}
			if (num == results.Count)
			{
				ServiceLocator.AudioService.AchManager.Check_C002();
			}
		}

		/// <summary>
		/// For a JUDGE actor, num starts at 1, so it reports when the count of SUICIDE_RESULT
		/// entries is one less than the number of results. [SUICIDE_RESULT, HEAL] gives 2 == 2 and
		/// reports; an empty list gives 1 != 0 and does not.
		/// </summary>
		private void CheckRole5Achievement()
		{
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("Tx_Title"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (player.Role != Enum_Role.RoleType.JUDGE)
			{
				return;
			}
			List<Enum_Skill.SkillResult> results = player.LastResults;
			int num = 1;
			for (int i = 0; i < results.Count; i++)
			{
				if (results[i] == Enum_Skill.SkillResult.SUICIDE_RESULT)
				{
					num++;
				}
			}
			if (num == results.Count)
			{
				ServiceLocator.AudioService.AchManager.Check_C002();
			}
		}

		/// <summary>
		/// Splits active seats into GUIDE or VAMPIRE (num2) and all others (num). With 3 others
		/// active and no GUIDE or VAMPIRE, OnBuffApplied(0) runs; with 3 others and one VAMPIRE,
		/// OnBuffRemoved(0) runs instead.
		/// </summary>
		private void ResolveNightOutcome()
		{
			int num = 0;
			int num2 = 0;
			for (int i = 0; i < Ins_Cache_Fight.Players.Length; i++)
			{
				PlayerState player = Ins_Cache_Fight.Players[i];
				if (player.IsActive)
				{
					if (player.Role == Enum_Role.RoleType.GUIDE || player.Role == Enum_Role.RoleType.VAMPIRE)
					{
						num2++;
					}
					else
					{
						num++;
					}
				}
			}
			// num2 only grows, so num2 < 0 never holds; this branch runs only while fewer than 8
			// other players are active, and OnBuffApplied runs when no GUIDE or VAMPIRE is left.
			if (num < 8 || num2 < 0)
			{
				if (num2 == 0)
				{
					OnBuffApplied(0);
				}
				else
				{
					OnBuffRemoved(0);
				}
			}
		}

		/// <summary>
		/// Codes 0, 1 and 2 give GUIDE and 5 gives CIVILIAN. Every other value gives GUARDIAN,
		/// negatives included; for example, 3 gives GUARDIAN.
		/// </summary>
		private Enum_Role.RoleType MapCodeToRole(int code)
		{
			Enum_Role.RoleType result;
			if (code == 0 || code == 2)
			{
				result = Enum_Role.RoleType.GUIDE;
			}
			else if (code == 1)
			{
				result = Enum_Role.RoleType.GUIDE;
			}
			else if (code == 5)
			{
				result = Enum_Role.RoleType.CIVILIAN;
			}
			else
			{
				result = Enum_Role.RoleType.GUARDIAN;
			}
			return result;
		}

		public void SetupRound()
		{
			// Runs the five seat collectors in this order. CollectRole6Seats appends, so repeated
			// calls add the same seats again.
			FindAllCivilians();
			CollectRole6Seats();
			CollectRole0Indexes();
			FindVampires();
			CollectRole5Indexes();
		}

		private void ChooseSkillTarget(Enum_Skill.SkillActiveType[] skills, int seat)
		{
			// Picks the seat's skill through RoomHelper from the fight cache, then passes it to
			// the two-argument overload.
			Enum_Skill.SkillActiveType skill = RoomHelper.PickActiveSkill(skills, seat, Ins_Cache_Fight);
			ChooseSkillTarget(seat, skill);
		}

		public void AskLeaveFight()
		{
		}

		private void CastSkillForSeat(int seat, Enum_Skill.SkillActiveType skill)
		{
			// The skill is stored at the current SkillSlot; CastTargetBtns then reads the caster's
			// ActiveSkills at that same slot.
			int slot = Ins_Cache_Fight.SkillSlot;
			Ins_Cache_Fight.AddAltActiveSkill1(seat, slot, skill);
			CastTargetBtns(seat);
		}

		public void ShowVoteBtns(int seat)
		{
			// Seat and room go into the context before the IsFightOver check. After the check,
			// nothing is built or scheduled.
			NFPVERoom.NightActionContext context = new NFPVERoom.NightActionContext();
			context.Index = seat;
			context.Room = this;
			if (IsFightOver)
			{
				return;
			}
			context.Model = new GameProtocol.model.fight.ShowVoteModel();
			context.Targets = new List<int>();
			context.Mode = Ins_Cache_Fight.Players[context.Index];
			bool isActive = context.Mode.IsActive;
			if (!isActive)
			{
				// An inactive voter gets no target list; its context callback is scheduled with a
				// delay of 100.
				ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyCacheFdckCheckFightTwo), 100L);
				return;
			}
			int num = 0;
			// Seats 0 to 7 are scanned, so Players needs at least 8 entries. The voter's own seat
			// and inactive seats are skipped. For seat 2 with seat 5 inactive, Targets becomes [0,
			// 1, 3, 4, 6, 7].
			for (int i = 0; i < 8; i++)
			{
				if (i == context.Index)
				{
					num++;
				}
				else if (!Ins_Cache_Fight.Players[i].IsActive)
				{
					num++;
				}
				else
				{
					int item = i;
					context.Targets.Add(item);
				}
			}
			ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.SendVoteFourCanVote), 500L);
		}

		public void SubmitVote(int target)
		{
			int playerIndex = PlayerIndex;
			// The vote goes through ExecuteSkillCast with this player's index before the success
			// message is sent.
			ExecuteSkillCast(playerIndex, target);
			ServerC.Instance.IfCastTargetSuc(1, -45, 1);
		}

		public void CastTargetBtns(int seat)
		{
			NFPVERoom.CastCallContext context = new NFPVERoom.CastCallContext();
			context.CastIndex = seat;
			context.Room = this;
			if (IsFightOver)
			{
				return;
			}
			context.TargetModel = new GameProtocol.model.fight.CastTargetModel();
			context.TargetIndexes = new List<int>();
			// SkillIndex and CastIndex both hold the caster's seat, and TargetSlot is read from
			// SkillSlot at this moment.
			context.SkillIndex = context.CastIndex;
			context.Caster = Ins_Cache_Fight.Players[context.CastIndex];
			context.TargetSlot = Ins_Cache_Fight.SkillSlot;
			bool isActive = context.Caster.IsActive;
			if (!isActive)
			{
				ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.ApplyResultSet8), 100L);
				return;
			}
			Enum_Skill.SkillActiveType activeSkill = context.Caster.ActiveSkills[context.TargetSlot];
			// A VAMPIRE1 skill in that slot goes to its own callback after 100, without building a
			// target list.
			if (activeSkill == Enum_Skill.SkillActiveType.VAMPIRE1)
			{
				ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.HitTargetsWithPairedSkillAndRoleCheck), 100L);
				return;
			}
			int num = 0;
			for (int i = 0; i < 8; i++)
			{
				if (i == context.CastIndex)
				{
					num++;
				}
				else if (!Ins_Cache_Fight.Players[i].IsActive)
				{
					num++;
				}
				else
				{
					int item = i;
					context.TargetIndexes.Add(item);
				}
			}
			// The model carries the active targets other than the caster, plus the caster's index,
			// before RequestTargetCast7 runs after 500.
			context.TargetModel.TargetsIndex = context.TargetIndexes;
			context.TargetModel.Index = context.CastIndex;
			ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(context.RequestTargetCast7), 500L);
		}

		private void InitSeatLists()
		{
			NFPVERoom nFPVERoom = this;
			// Each list is a fresh instance holding seats 0 to 7, so changes to AvailableSeats do
			// not touch RolePool.
			List<int> list = new List<int>();
			list.Add(0);
			list.Add(1);
			list.Add(2);
			list.Add(3);
			list.Add(4);
			list.Add(5);
			list.Add(6);
			list.Add(7);
			nFPVERoom.AvailableSeats = list;
			NFPVERoom nFPVERoom2 = this;
			list = new List<int>();
			list.Add(0);
			list.Add(1);
			list.Add(2);
			list.Add(3);
			list.Add(4);
			list.Add(5);
			list.Add(6);
			list.Add(7);
			nFPVERoom2.RolePool = list;
		}

		public void SubmitAction(int choice)
		{
			int imageMode = 0;
			int playerIndex = PlayerIndex;
			int imageName = choice;
			// Shows the role check for this player with image mode 0 and the chosen value.
			ShowRoleCheck(imageMode, playerIndex, imageName);
		}

		public void ShowDayResult(int voteIndex)
		{
			GameProtocol.model.fight.DaySettlementModel daySettlementModel = new GameProtocol.model.fight.DaySettlementModel();
			daySettlementModel.VoteIndex = voteIndex;
			// Sends the voted seat index to the clients in a day settlement model.
			ServerC.Instance.ShowVoteResult(8, -73, daySettlementModel);
		}

		public void SetCheckState(bool check)
		{
			int playerIndex = PlayerIndex;
			bool doCheck = check;
			// Passes the flag, ActiveSeat and PlayerIndex to IfCanVote_Message.
			IfCanVote_Message(doCheck, ActiveSeat, playerIndex);
		}

		private void CheckSpecialTitleAchievement()
		{
			// Branches on IdentifyStage as set by OnManaChanged. Stage 0 needs CIVILIAN or GUIDE
			// and stage 1 needs JUDGE or GUARDIAN, each together with a matching CurrentHdp value.
			// Any other stage reports nothing.
			if (ServiceLocator.AudioService.AchManager.CompletedIds.Contains("UI_LogonInputPl"))
			{
				return;
			}
			PlayerState player = Ins_Cache_Fight.Players[CurrentActor];
			if (IdentifyStage == 0)
			{
				if (player.Role == Enum_Role.RoleType.CIVILIAN || player.Role == Enum_Role.RoleType.GUIDE || player.Role == Enum_Role.RoleType.GUIDE)
				{
					if (ServiceLocator.AudioService.HdpManager.CurrentHdp == "Im_Ro_04/Im_Num/Tx_Num")
					{
						ServiceLocator.AudioService.AchManager.CheckSpecialTitle();
					}
				}
			}
			else if (IdentifyStage == 1)
			{
				if (player.Role == Enum_Role.RoleType.JUDGE || player.Role == Enum_Role.RoleType.GUARDIAN)
				{
					if (ServiceLocator.AudioService.HdpManager.CurrentHdp == "年")
					{
						ServiceLocator.AudioService.AchManager.Check_E010();
					}
				}
			}
		}

		public override void CheckFight()
		{
			// Returns at once after settlement. Otherwise the step runs the role skill stage at
			// night and advances to the next day in daytime.
			if (IsFightOver)
			{
				return;
			}
			bool wasNight = Ins_Cache_Fight.IsNight;
			if (wasNight)
			{
				ProcessRoleSkillStage();
			}
			else
			{
				ToNextDay();
			}
			// That step may itself end the fight, and then no restart is scheduled.
			if (IsFightOver)
			{
				return;
			}
			bool isNight = Ins_Cache_Fight.IsNight;
			// RestartRound is scheduled after 5000 only when the step flipped IsNight. If it
			// stayed the same, nothing is scheduled here.
			if (isNight != wasNight)
			{
				ServiceLocator.AudioService.Scheduler.AddSchedule(new TimeManager.ScheduledCallback(RestartRound), 5000L);
			}
		}
	}
}
