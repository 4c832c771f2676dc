/*
 * Holds the state of one fight room as a Unity component and offers a large set of empty hooks for
 * game events. Init copies a MatchInfoModel's game type, team ids, room id and player cap into the
 * room's fields. It clears the team list first, so a component that is set up again keeps no ids
 * from an earlier match. The virtual hooks have empty bodies here, so a room's behaviour for
 * rounds, roles, cards, combat and settlement comes from subclasses that override them. Broadcast
 * walks the team id list that Init fills.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.model.match;
using GameProtocol.model.fight;

namespace Server.logic.fight
{
    /// <summary>
    /// Being a MonoBehaviour, a room is a component attached to a GameObject rather than an object
    /// created with new, and a game mode gets its behaviour by deriving from it.
    /// </summary>
    public class FightRoom : MonoBehaviour
    {
        /// <summary>
        /// Set by Init before anything else is checked, so it holds the match's game type even when
        /// Init returns early.
        /// </summary>
        protected SConst.GameType RoomGameType;
        /// <summary>
        /// The base class only declares these flags and never writes them, so both start as false.
        /// </summary>
        protected bool IsFighting;
        protected bool IsSettled;
        /// <summary>
        /// Copied from MatchInfo.MaxPlayer; Init does not compare it with the number of team ids.
        /// </summary>
        protected int MaxPlayers;

        /// <summary>
        /// Public and filled by Init in the same order as MatchInfo.Team, with duplicates kept, and
        /// Broadcast iterates it in that order.
        /// </summary>
        public List<int> TemeId = new List<int>();
        /// <summary>
        /// Stays -1 until Init copies the match's room id.
        /// </summary>
        protected int RoomId = -1;
        /// <summary>
        /// Maps an int key to each fighter's model; it starts empty and Init does not fill it.
        /// </summary>
        protected Dictionary<int, FightUserModel> FightUsers = new Dictionary<int, FightUserModel>();
        /// <summary>
        /// Private, unlike ReadyIds, so subclasses cannot reach this list.
        /// </summary>
        private List<int> waitingIds = new List<int>();
        protected List<int> ReadyIds = new List<int>();
        /// <summary>
        /// Each room gets its own DraftRoomState at construction, and rooms do not share it.
        /// </summary>
        public DraftRoomState Ins_Cache_Fight = new DraftRoomState();
        protected TargetSelector RoomHelper = new TargetSelector();

        /// <summary>
        /// Role hooks take a role type and a count; the base body is empty, so nothing happens
        /// unless a subclass overrides it.
        /// </summary>
        public virtual void OnRoleAssigned(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnCardsDealt(int RoleCount)
        {
        }

        /// <summary>
        /// This player helper is protected and non-virtual, so subclasses may call it but cannot
        /// replace it.
        /// </summary>
        protected void OnPlayerJoined(int FightIndex)
        {
        }

        public virtual void OnEnergyChanged(int Value)
        {
        }

        public virtual void OnSkillCast(int TargetCount)
        {
        }

        /// <summary>
        /// Both parameters are optional, so a subclass can call this phase hook with no arguments.
        /// </summary>
        protected virtual void OnRoundPrepare(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnPositionChanged(int SourceId, int TargetId)
        {
        }

        public virtual void OnFightBegin()
        {
        }

        public virtual void OnFightEnd()
        {
        }

        public virtual void OnSkillInterrupted(int TargetCount)
        {
        }

        public virtual void OnRoundStart()
        {
        }

        public virtual void OnMoveMade(int SourceId, int TargetId)
        {
        }

        /// <summary>
        /// A non-virtual reset helper whose body is empty, so calling it has no effect.
        /// </summary>
        protected void ResetRoundState()
        {
        }

        public virtual void OnAttackResolved(int TargetCount)
        {
        }

        public virtual void OnRoundFinish()
        {
        }

        protected void ResetTurnState()
        {
        }

        public virtual void OnTurnBegin()
        {
        }

        public virtual void OnDefenseResolved(int TargetCount)
        {
        }

        public virtual void OnRoleRevealed(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnRoleSwapped(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnTurnFinish()
        {
        }

        protected void OnPlayerLeft(int FightIndex)
        {
        }

        /// <summary>
        /// A virtual with an empty body, so its check runs only in a subclass that overrides it.
        /// </summary>
        public virtual void CheckRolesFinish(int RoleCount)
        {
        }

        public virtual void OnCounterAttack(int TargetCount)
        {
        }

        public virtual void DayAct(int RoleCount)
        {
        }

        /// <summary>
        /// This parameterless version is separate from the ClearFightState(int) overload below,
        /// which takes a fight index.
        /// </summary>
        protected void ClearFightState()
        {
        }

        protected void CleanupPlayers()
        {
        }

        protected virtual void OnRoundReset(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnDodgeRolled(int TargetCount)
        {
        }

        protected void OnPlayerReady(int FightIndex)
        {
        }

        protected void OnPlayerDisconnected(int FightIndex)
        {
        }

        protected void OnPlayerReconnected(int FightIndex)
        {
        }

        public virtual void OnRoleRemoved(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnAttackMade(int SourceId, int TargetId)
        {
        }

        public virtual void OnRoleUpdated(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnCardPlayed()
        {
        }

        public virtual void OnHealthChanged(int Value)
        {
        }

        public virtual void OnCriticalHit(int TargetCount)
        {
        }

        public virtual void OnCardsRevealed(int RoleCount)
        {
        }

        protected void OnPlayerKicked(int FightIndex)
        {
        }

        public virtual void OnCardsShuffled(int RoleCount)
        {
        }

        public virtual void OnRoleLocked(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnShieldChanged(int Value)
        {
        }

        public virtual void OnManaChanged(int Value)
        {
        }

        /// <summary>
        /// Like the other protected virtual state hooks, it takes an optional flag and message and
        /// does nothing in the base class.
        /// </summary>
        protected virtual void OnPhaseChange(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnDamageTaken(int Value)
        {
        }

        protected void OnPlayerSurrendered(int FightIndex)
        {
        }

        protected virtual void OnPhaseEnd(bool Expect = false, string Message = "")
        {
        }

        protected void ResetCardState()
        {
        }

        protected virtual void OnStateSave(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnDebuffApplied(int Value)
        {
        }

        public virtual void OnMissed(int TargetCount)
        {
        }

        protected void ClearHandCards()
        {
        }

        public virtual void OnStunned(int TargetCount)
        {
        }

        public virtual void OnCardDrawn()
        {
        }

        /// <summary>
        /// Example: a MatchInfoModel with Team [3, 7], RoomId 12 and MaxPlayer 2 leaves TemeId as
        /// [3, 7], RoomId as 12 and MaxPlayers as 2.
        /// </summary>
        public void Init(MatchInfoModel MatchInfo)
        {
            RoomGameType = MatchInfo.GameType;
            // Clearing before AddRange makes a repeated Init replace the team ids instead of
            // appending to them, so [3, 7] followed by [5] gives [5].
            TemeId.Clear();
            TemeId.AddRange(MatchInfo.Team);
            RoomId = MatchInfo.RoomId;
            MaxPlayers = MatchInfo.MaxPlayer;
            // Every field above is assigned before this check, so a default game type skips only
            // the loop that follows.
            if (MatchInfo.GameType == default(SConst.GameType))
            {
                return;
            }
            // Runs once for each team entry, and i lines up with the same position in TemeId
            // because TemeId was just copied from MatchInfo.Team.
            for (int i = 0; i < MatchInfo.Team.Count; i++)
            {
            }
        }

        /// <summary>
        /// This overload takes a fight index, so it targets one fighter rather than the whole room.
        /// </summary>
        protected void ClearFightState(int FightIndex)
        {
        }

        protected virtual void OnStateLoad(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnHealed(int Value)
        {
        }

        protected virtual void OnStateReset(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnTeamChanged(int SourceId, int TargetId)
        {
        }

        protected virtual void OnStateClear(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnZoneEntered(int SourceId, int TargetId)
        {
        }

        public virtual void OnBuffApplied(int Value)
        {
        }

        public virtual void OnCardsLocked(int RoleCount)
        {
        }

        protected void OnPlayerTimedOut(int FightIndex)
        {
        }

        public virtual void OnFrozen(int TargetCount)
        {
        }

        public virtual void OnCardDiscarded()
        {
        }

        public virtual void OnZoneLeft(int SourceId, int TargetId)
        {
        }

        protected void OnPlayerEliminated(int FightIndex)
        {
        }

        public virtual void OnTrapTriggered(int SourceId, int TargetId)
        {
        }

        public virtual void OnCardsSorted(int RoleCount)
        {
        }

        public virtual void OnItemUsed(int SourceId, int TargetId)
        {
        }

        public virtual void OnRoleChosen(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnScoreUpdate()
        {
        }

        public virtual void OnPoisoned(int TargetCount)
        {
        }

        public virtual void OnRoleDisabled(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnBuffRemoved(int Value)
        {
        }

        public virtual void OnRoleEnabled(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnRoleAdvanced(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        protected void ResetScores()
        {
        }

        public virtual void OnVoteStart()
        {
        }

        protected virtual void OnStateRestore(bool Expect = false, string Message = "")
        {
        }

        public virtual void OnCardsDiscardedAll(int RoleCount)
        {
        }

        public virtual void OnRoleReset(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnRoleConfirmed(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnVoteEnd()
        {
        }

        protected virtual void OnStateDiscard(bool Expect = false, string Message = "")
        {
        }

        /// <summary>
        /// Settlement hooks take a single int and, like the others, act only when overridden.
        /// </summary>
        public virtual void GameSettlement(int Value)
        {
        }

        public virtual void OnSettlementStart(int Value)
        {
        }

        public virtual void OnItemDropped(int SourceId, int TargetId)
        {
        }

        public virtual void ChangePlrRole(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnScoreAdded(int Value)
        {
        }

        public virtual void OnItemPicked(int SourceId, int TargetId)
        {
        }

        public virtual void OnGoldChanged(int Value)
        {
        }

        protected void ResetAllState()
        {
        }

        public virtual void OnBurned(int TargetCount)
        {
        }

        public virtual void OnCardsCleared(int RoleCount)
        {
        }

        protected void OnPlayerRewarded(int FightIndex)
        {
        }

        public virtual void OnRoleHidden(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        /// <summary>
        /// A public virtual taking a source and target id; subclasses supply its behaviour.
        /// </summary>
        public virtual void SendBittenInfo(int SourceId, int TargetId)
        {
        }

        public virtual void OnMessageSent(int SourceId, int TargetId)
        {
        }

        protected virtual void OnStateFlush(bool Expect = false, string Message = "")
        {
        }

        /// <summary>
        /// Vote hooks such as this one are public virtuals with empty bodies in the base class.
        /// </summary>
        public virtual void ShowVoteResult(int TargetCount)
        {
        }

        /// <summary>
        /// Timer hooks take no arguments; anything that drives them must be written in a subclass
        /// or elsewhere.
        /// </summary>
        public virtual void OnTimerTick()
        {
        }

        public virtual void OnTimerExpired()
        {
        }

        public virtual void OnStatusUpdated(int Value)
        {
        }

        public virtual void OnEmoteShown(int SourceId, int TargetId)
        {
        }

        protected virtual void OnPhaseRollback(bool Expect = false, string Message = "")
        {
        }

        protected void ResetRoomTimers()
        {
        }

        public virtual void OnLevelUp(int Value)
        {
        }

        public virtual void OnRoleExposed(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        public virtual void OnCardsExchanged(int RoleCount)
        {
        }

        public virtual void OnRoleTransferred(Enum_Role.RoleType RoleType, int RoleCount)
        {
        }

        protected void OnPlayerScored(int FightIndex)
        {
        }

        public virtual void OnCardsPlayed(int RoleCount)
        {
        }

        public virtual void OnExperienceGained(int Value)
        {
        }

        /// <summary>
        /// Iterates TemeId in the order Init stored it; before Init, or with an empty team, the
        /// loop runs zero times.
        /// </summary>
        public void Broadcast(int Cmd, object Mod)
        {
            for (int i = 0; i < TemeId.Count; i++)
            {
            }
        }

        protected void OnPlayerPenalized(int FightIndex)
        {
        }

        /// <summary>
        /// Public and virtual, so outside code can call it on any room, and the result depends on
        /// the subclass override.
        /// </summary>
        public virtual void CheckFight()
        {
        }

        /// <summary>
        /// Protected and non-virtual with an empty body, so subclasses can call it but not change
        /// it.
        /// </summary>
        protected void ClearBattleState()
        {
        }
    }
}
