/*
 * Holds callback bodies for two nested context classes of the PVE fight room. Each body does one
 * of two things: it either hands a prepared model to ServerC.Instance or lets the room act at
 * once, or it records an entry in Ins_Cache_Fight and then calls one room method. In
 * NightActionContext every send method checks Mode.PlayerId. At zero it copies Index and Targets
 * into the shared Model and passes it with two fixed integers to a ServerC.Instance call;
 * otherwise it gives Index and Targets straight to a room vote method. CastSkillContext follows
 * the same split, but it builds a fresh CastSkillModel per send, calls ChooseSkillTarget on the
 * other path, and stamps its skill entries with CurrentTurn before calling CastTargetBtns.
 */
using GameProtocol;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Server.logic.fight
{
    /// <summary>
    /// 普通PVE战斗
    /// </summary>
    public partial class NFPVERoom : FightRoom
    {
        private sealed partial class NightActionContext
        {
            /// <summary>
            /// With PlayerId zero the vote goes out through ShowVoteTargetsCenter with 3 and -141
            /// and the filled Model. Any other id leaves Model untouched and has the room confirm
            /// the vote with the same Index and Targets.
            /// </summary>
            internal void SendVoteEntry()
            {
                if (Mode.PlayerId == 0)
                {
                    // Index and Targets are written into Model just before each send because every
                    // send method in this class reuses the same Model, so whatever an earlier send
                    // left there is overwritten here.
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsCenter(3, -141, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// Writes a hit for Index into the fight cache, then calls OnVoteEnd; the cache write
            /// always comes first.
            /// </summary>
            internal void ApplyHitAndEndTurn()
            {
                // The round is read once, before any room callback runs, so the entry carries the
                // round that is current at the moment of the call.
                int round = Room.Ins_Cache_Fight.CurrentRound;
                // The third argument is -1 here and in every other cache call of this class.
                Room.Ins_Cache_Fight.ApplyHit(Index, round, -1);
                // OnVoteEnd is called only after ApplyHit has returned.
                Room.OnVoteEnd();
            }
            /// <summary>
            /// PlayerId zero sends Model through ShowVoteTargetsMain with 6 and -24; any other id
            /// goes straight to ConfirmVote with Index and Targets.
            /// </summary>
            internal void SendVoteTypeSix()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsMain(6, -24, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteTargetsMain with 7 and -12; any other id uses
            /// RobotVoteTarget instead of ConfirmVote.
            /// </summary>
            internal void SendVoteTypeSeven()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsMain(7, -12, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteTargetsOnFight with 8 and 101; otherwise
            /// ShowVoteTargetAndApply receives Index and Targets directly.
            /// </summary>
            internal void SendVoteEightRelay()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(8, 101, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 3 and -3; otherwise
            /// RobotVoteTarget handles Index and Targets.
            /// </summary>
            internal void SendVoteThreeAlt()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(3, -3, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// Records a freeze for Index at the current round with -1, then calls OnRoundStart.
            /// </summary>
            internal void ApplyFdckAndEndTurn()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyFreeze(Index, round, -1);
                Room.OnRoundStart();
            }
            /// <summary>
            /// Records a dispel for Index at the current round, then calls OnCardDiscarded.
            /// </summary>
            internal void ApplyDpeeAndAdvance()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyDispel(Index, round, -1);
                Room.OnCardDiscarded();
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 0 and 125; otherwise the room
            /// confirms the vote directly.
            /// </summary>
            internal void SendVoteZeroRoom()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(0, 125, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 6 and -129; otherwise
            /// RobotVoteTarget is used.
            /// </summary>
            internal void SendVoteSixAlt()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(6, -129, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero passes Model to CanVote with 4 and 4127; otherwise RobotVoteTarget is
            /// used.
            /// </summary>
            internal void SendVoteFourCanVote()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(4, 4127, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteTargetsMain with 5 and 190; otherwise
            /// ConfirmVote is called.
            /// </summary>
            internal void SendVoteFiveRoom()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsMain(5, 190, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// Makes the same ApplyHit write as ApplyHitAndEndTurn; only the follow-up differs,
            /// which here is OnCardPlayed.
            /// </summary>
            internal void ApplyHitAndEndTurnD()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyHit(Index, round, -1);
                Room.OnCardPlayed();
            }
            /// <summary>
            /// PlayerId zero passes Model to CanVote with 1 and 183; otherwise ConfirmVote receives
            /// Index and Targets.
            /// </summary>
            internal void SendVoteOneCanVote()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(1, 183, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// Makes the same ApplyHit write again, then calls OnTimerExpired.
            /// </summary>
            internal void ApplyHitAndEndTurnE()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyHit(Index, round, -1);
                Room.OnTimerExpired();
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteTargetsOnFight with 7 and 119; otherwise
            /// ShowVoteTargetAndApply is called.
            /// </summary>
            internal void SendVoteSevenNomoi()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(7, 119, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// Records an evade for Index at the current round, then calls OnVoteEnd.
            /// </summary>
            internal void ApplyEeanAndEndTurn()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyEvade(Index, round, -1);
                Room.OnVoteEnd();
            }
            /// <summary>
            /// Makes the same evade write as ApplyEeanAndEndTurn, but follows it with OnTimerTick.
            /// </summary>
            internal void ApplyEeanAndOpen()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyEvade(Index, round, -1);
                Room.OnTimerTick();
            }
            /// <summary>
            /// Records a freeze for Index, then calls CheckFight rather than OnRoundStart.
            /// </summary>
            internal void ApplyFdckAndCheckFight()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyFreeze(Index, round, -1);
                Room.CheckFight();
            }
            /// <summary>
            /// Uses AddCounterValue1 with the current round and -1 instead of an Apply call, then
            /// calls OnFightBegin.
            /// </summary>
            internal void ApplyNdoaAndEnd()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, round, -1);
                Room.OnFightBegin();
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsOnSkill with 1 and 189; otherwise
            /// ConfirmVote is called.
            /// </summary>
            internal void SendVoteOneNomoi()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(1, 189, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero passes Model to CanVote with 2 and -50; otherwise RobotVoteTarget is
            /// used.
            /// </summary>
            internal void SendVoteTwoCanVote()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(2, -50, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 4 and 65; otherwise
            /// RobotVoteTarget is used.
            /// </summary>
            internal void SendVoteFourGjog()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(4, 65, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsOnSkill with 0 and -42; otherwise
            /// RobotVoteTarget is used.
            /// </summary>
            internal void SendVoteZeroNomoi()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(0, -42, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }
            /// <summary>
            /// Records a lock for Index at the current round, then calls OnCardDiscarded.
            /// </summary>
            internal void ApplyLckgAndAdvance()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyLock(Index, round, -1);
                Room.OnCardDiscarded();
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 3 and -140; otherwise
            /// ShowVoteTargetAndApply is called.
            /// </summary>
            internal void SendVoteThreeNfff()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(3, -140, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// Uses the same call and first argument 4 as SendVoteFourGjog but with -184, and its
            /// other branch calls ShowVoteTargetAndApply rather than RobotVoteTarget.
            /// </summary>
            internal void SendVoteFourGjogAlt()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(4, -184, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteButtonsMain with 1 and 33; otherwise
            /// ShowVoteTargetAndApply is called.
            /// </summary>
            internal void SendVoteOneGjog()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(1, 33, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowVoteTargetsCenter with 5 and 141; otherwise
            /// ShowVoteTargetAndApply is called.
            /// </summary>
            internal void SendVoteFiveEkh()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsCenter(5, 141, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }
            /// <summary>
            /// Records a dispel at the current round, then calls OnScoreUpdate.
            /// </summary>
            internal void ApplyDpeeAndAdvanceB()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyDispel(Index, round, -1);
                Room.OnScoreUpdate();
            }
            /// <summary>
            /// Uses ShowVoteTargetsCenter with 5 again, but with -30, and falls back to ConfirmVote
            /// rather than ShowVoteTargetAndApply.
            /// </summary>
            internal void SendVoteFiveEkhAlt()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsCenter(5, -30, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
            /// <summary>
            /// Records a lock at the current round, then calls OnScoreUpdate.
            /// </summary>
            internal void ApplyLckgAndAdvanceB()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyLock(Index, round, -1);
                Room.OnScoreUpdate();
            }
            /// <summary>
            /// Records a dispel at the current round, then calls OnTimerTick.
            /// </summary>
            internal void ApplyDpeeAndOpenC()
            {
                int round = Room.Ins_Cache_Fight.CurrentRound;
                Room.Ins_Cache_Fight.ApplyDispel(Index, round, -1);
                Room.OnTimerTick();
            }
        }

        private sealed partial class CastSkillContext
        {
            /// <summary>
            /// Index of the caster. It becomes Index in every model sent from here and is passed to
            /// every cache and room call in this class.
            /// </summary>
            internal int CastIndex;
            /// <summary>
            /// Only PlayerId is read: zero picks the ServerC path, and any other value picks
            /// ChooseSkillTarget.
            /// </summary>
            internal PlayerState Caster;
            /// <summary>
            /// Handed as it is to the model or to ChooseSkillTarget. The apply methods do not read
            /// it; each writes its own fixed SkillActiveType.
            /// </summary>
            internal Enum_Skill.SkillActiveType[] Skills;
            /// <summary>
            /// Room whose Ins_Cache_Fight is written and whose CastTargetBtns or ChooseSkillTarget
            /// is called.
            /// </summary>
            internal NFPVERoom Room;

            /// <summary>
            /// Stores Attack as an ally skill for CastIndex at the current turn, then calls
            /// CastTargetBtns for the same index.
            /// </summary>
            internal void ApplyAleoSkillThree()
            {
                // Entries here are stamped with CurrentTurn, not with the CurrentRound used by
                // NightActionContext.
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetAllySkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends a new model through ShowCastSkillButtonsOnSkill with 4 and 173;
            /// any other id calls ChooseSkillTarget with Skills and CastIndex.
            /// </summary>
            internal void SendHekhSkillFour()
            {
                if (Caster.PlayerId == 0)
                {
                    // A new CastSkillModel is built on every call, so unlike the shared Model of
                    // NightActionContext nothing from an earlier send carries over.
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnSkill(4, 173, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Inspect through SetInspectSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyIjbpSkillFive()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetInspectSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Inspect);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnVote with 5 and 89; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendOjfbSkillFive()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnVote(5, 89, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnSkill with 2 and 31; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendHekhSkillTwo()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnSkill(2, 31, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Uses the same SetInspectSkill as ApplyIjbpSkillFive but stores Attack instead of
            /// Inspect.
            /// </summary>
            internal void ApplyIjbpSkillThree()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetInspectSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Attack through SetGuardSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyCgjeSkillThree()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetGuardSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero passes the model to SkillCanCast with 7 and 87; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendSkillCanCastSeven()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.SkillCanCast(7, 87, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsCenter with 2 and 157; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendPlidSkillTwo()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsCenter(2, 157, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsCenter with 3 and 78; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendPlidSkillThree()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsCenter(3, 78, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero passes the model to SkillCanCast with 4 and 4101; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendSkillCanCastFour()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.SkillCanCast(4, 4101, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnSkill with 5 and -72; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendHekhSkillFive()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnSkill(5, -72, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Heal through SetNightSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyNiaiSkillTwo()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetNightSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Heal);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnVote with 0 and 98; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendOjfbSkillZero()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnVote(0, 98, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero passes the model to SkillCanCast with 1 and -3; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendSkillCanCastOne()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.SkillCanCast(1, -3, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores NoActive through SetGuardSkill and still calls CastTargetBtns afterwards,
            /// just as the other apply methods do.
            /// </summary>
            internal void ApplyCgjeSkillZero()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetGuardSkill(CastIndex, turn, Enum_Skill.SkillActiveType.NoActive);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Poison through SetNightSkill, the same setter that ApplyNiaiSkillTwo uses for
            /// Heal.
            /// </summary>
            internal void ApplyNiaiSkillSeven()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetNightSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Poison);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsCenter with 7 and 98; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendPlidSkillSeven()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsCenter(7, 98, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsAlt with 0 and 62; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendMcndSkillZero()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsAlt(0, 62, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Silence through SetJointSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyJoaaSkillEight()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetJointSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Silence);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Same as SendMcndSkillZero except that the second integer is -135 instead of 62.
            /// </summary>
            internal void SendMcndSkillZeroAlt()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsAlt(0, -135, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Silence through AddAltActiveSkill1 rather than a Set call, then calls
            /// CastTargetBtns.
            /// </summary>
            internal void ApplyDicdSkillEight()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.AddAltActiveSkill1(CastIndex, turn, Enum_Skill.SkillActiveType.Silence);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Protect through SetAllySkill, the same setter that ApplyAleoSkillThree uses
            /// for Attack.
            /// </summary>
            internal void ApplyAleoSkillFour()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetAllySkill(CastIndex, turn, Enum_Skill.SkillActiveType.Protect);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Protect through SetJointSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyJoaaSkillFour()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetJointSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Protect);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Silence through SetFollowSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyFhfoSkillEight()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetFollowSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Silence);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnVote with 7 and -90; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendOjfbSkillSeven()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnVote(7, -90, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Writes the same guard entry as ApplyCgjeSkillThree, Attack for CastIndex at the
            /// current turn, and then calls CastTargetBtns.
            /// </summary>
            internal void ApplyCgjeSkillThreeAlt()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetGuardSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Uses ShowCastSkillButtonsCenter with 2 like SendPlidSkillTwo, but with 67 instead of
            /// 157.
            /// </summary>
            internal void SendPlidSkillTwoAlt()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsCenter(2, 67, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Attack through SetJointSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyJoaaSkillThree()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetJointSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Writes NoActive through SetGuardSkill exactly as ApplyCgjeSkillZero does.
            /// </summary>
            internal void ApplyCgjeSkillZeroAlt()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetGuardSkill(CastIndex, turn, Enum_Skill.SkillActiveType.NoActive);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsAlt with 8 and -38; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendMcndSkillEight()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsAlt(8, -38, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// PlayerId zero sends through ShowCastSkillButtonsOnVote with 2 and -45; otherwise
            /// ChooseSkillTarget is called.
            /// </summary>
            internal void SendOjfbSkillTwo()
            {
                if (Caster.PlayerId == 0)
                {
                    GameProtocol.model.fight.CastSkillModel model = new GameProtocol.model.fight.CastSkillModel();
                    model.Skills = Skills;
                    model.Index = CastIndex;
                    ServerC.Instance.ShowCastSkillButtonsOnVote(2, -45, model);
                }
                else
                {
                    Room.ChooseSkillTarget(Skills, CastIndex);
                }
            }
            /// <summary>
            /// Stores Poison through SetFollowSkill, then calls CastTargetBtns.
            /// </summary>
            internal void ApplyFhfoSkillSeven()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetFollowSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Poison);
                Room.CastTargetBtns(CastIndex);
            }
            /// <summary>
            /// Stores Attack through SetFollowSkill; it is the third SetFollowSkill kind here,
            /// after Silence and Poison.
            /// </summary>
            internal void ApplyFhfoSkillThree()
            {
                int turn = Room.Ins_Cache_Fight.CurrentTurn;
                Room.Ins_Cache_Fight.SetFollowSkill(CastIndex, turn, Enum_Skill.SkillActiveType.Attack);
                Room.CastTargetBtns(CastIndex);
            }
        }
    }
}
