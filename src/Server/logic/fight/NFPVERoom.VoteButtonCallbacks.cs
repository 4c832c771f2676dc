/*
 * Routes the vote and skill-result steps of a PVE fight room to one of two sinks: the ServerC
 * singleton, or the room's own handlers. NightActionContext carries one action's Index, Mode,
 * Model, Targets and owning Room. Its ApplyCache methods update Ins_Cache_Fight for the current
 * pick and then fire one room event. Its SendVote methods pick a sink by Mode.PlayerId.
 * ResultDispatcher applies the same PlayerId test to a single SkillResult taken from Result and
 * Context. The methods in each group differ only in the integers passed to ServerC and in which
 * handler each branch reaches.
 */
using static GameProtocol.Enum_Skill;
using GameProtocol.model.fight;
using System.Collections.Generic;

namespace Server.logic.fight
{
    /// <summary>
    /// PVE副本战斗类
    /// </summary>
    public partial class NFPVERoom : FightRoom
    {
        #region 投票Op操作
        private sealed partial class NightActionContext
        {
            /// <summary>
            /// Slot number passed unchanged as the first argument to every cache call, ServerC
            /// model and room call in this class. No method here changes it; it is only copied into
            /// Model.Index.
            /// </summary>
            internal int Index;
            /// <summary>
            /// Only PlayerId is read from this field. A value of exactly 0 sends the action through
            /// ServerC with the filled Model. Any other value, negative included, hands Index and
            /// Targets straight to a Room method.
            /// </summary>
            internal PlayerState Mode;
            /// <summary>
            /// Shared model object that the PlayerId-0 branches write into before sending. Index
            /// and TargetsIndex are overwritten on each send, so after two sends it holds only the
            /// second call's values. The other branch leaves it untouched.
            /// </summary>
            internal ShowVoteModel Model;
            /// <summary>
            /// Target list passed on as is in both branches: assigned to Model.TargetsIndex on the
            /// ServerC path, or given as the second argument to the Room handler. Nothing here
            /// checks it for null or empty, so those cases are left to the receiver.
            /// </summary>
            internal List<int> Targets;
            /// <summary>
            /// Owning room. Every ApplyCache method reads Room.Ins_Cache_Fight and every non-zero
            /// PlayerId branch calls into it, so it must be set before any method here is invoked.
            /// </summary>
            internal NFPVERoom Room;

            /// <summary>
            /// Every ApplyCache method follows one order: read PickCount, pass it with Index and
            /// -1 to a cache method, then advance the room. The cache call comes first so that any
            /// cache read inside the room step already sees this update.
            /// </summary>
            internal void ApplyCacheHigfRefresh()
            {
                // Worked case: with PickCount 2 and Index 4, the next call is AddCounterValue1(4,
                // 2, -1). PickCount is read into a local before the update, so the value used is
                // the one current on entry even if AddCounterValue1 changes it.
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                // Among the ApplyCache methods, this is the only one that fires OnFightBegin.
                Room.OnFightBegin();
            }

            /// <summary>
            /// Cache step, then OnCardDiscarded. ApplyCacheDpeeAhhh, ApplyCacheNdoaAhhh and
            /// ApplyCacheHigfAhhh have the identical body, so a change to this sequence may need to
            /// be made in all four.
            /// </summary>
            internal void ApplyCacheFdckRefresh()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardDiscarded();
            }

            /// <summary>
            /// Body matches ApplyCacheFdckCheckFightTwo exactly: cache update for the current pick,
            /// then CheckFight, so CheckFight runs only after the counter update.
            /// </summary>
            internal void ApplyCacheFdckCheckFight()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.CheckFight();
            }

            /// <summary>
            /// Routing rule shared by every SendVote method: PlayerId 0 fills Model with Index and
            /// Targets and calls ServerC with two fixed integers; otherwise the Room gets Index and
            /// Targets directly. Here the ServerC call is ShowVoteButtonsOnSkill(1, -40). The room
            /// call is ShowVoteTargetAndApply, which every method ending in Nffk uses.
            /// </summary>
            internal void SendVoteNomoOrRoomNffk()
            {
                if (Mode.PlayerId == 0)
                {
                    // Both fields are set before the send so ServerC reads this action's slot and
                    // targets, not whatever an earlier send left in the shared Model.
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(1, -40, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnTimerTick. ApplyCacheEeanKpfp, ApplyCacheDpeeKpfpTwo and
            /// ApplyCacheNdoaKpfpTwo share this body.
            /// </summary>
            internal void ApplyCacheNbimKpf()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Cache step, then OnRoundFinish. Same body as ApplyCacheFdckOckp and
            /// ApplyCacheNdoaOckpTwo.
            /// </summary>
            internal void ApplyCacheNdoaOckp()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnRoundFinish();
            }

            /// <summary>
            /// Cache step, then OnTurnBegin. ApplyCacheDpeeHkpo is identical.
            /// </summary>
            internal void ApplyCacheNbimHkpo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTurnBegin();
            }

            /// <summary>
            /// Methods ending in Llln send non-zero players to Room.ConfirmVote. This one uses
            /// ShowVoteButtonsMain(6, 153) on the ServerC side.
            /// </summary>
            internal void SendVoteGjogOrRoomLlln()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(6, 153, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnTimerExpired. ApplyCacheNbimDoj is the same.
            /// </summary>
            internal void ApplyCacheDpeeDoj()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerExpired();
            }

            /// <summary>
            /// Cache step, then OnCardPlayed. ApplyCacheNbimCnap is the same.
            /// </summary>
            internal void ApplyCacheNdoaCnap()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// The three methods ending in Fbna send non-zero players to Room.RobotVoteTarget. This
            /// one pairs that with ShowVoteTargetsOnFight(3, 93).
            /// </summary>
            internal void SendVoteJakpOrRoomFbna()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(3, 93, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }

            /// <summary>
            /// Same room branch as SendVoteJakpOrRoomFbna, but the PlayerId-0 side goes through
            /// ShowVoteButtonsOnSkill(3, -16).
            /// </summary>
            internal void SendVoteNomoOrRoomFbna()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(3, -16, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }

            /// <summary>
            /// Identical to ApplyCacheFdckRefresh: cache step, then OnCardDiscarded.
            /// </summary>
            internal void ApplyCacheDpeeAhhh()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardDiscarded();
            }

            /// <summary>
            /// ShowVoteButtonsMain(1, 122) for PlayerId 0, ShowVoteTargetAndApply otherwise.
            /// </summary>
            internal void SendVoteGjogOrRoomNffk()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(1, 122, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// The only ApplyCache method that ends in OnRoundStart.
            /// </summary>
            internal void ApplyCacheDpeeBnah()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Duplicate of ApplyCacheFdckCheckFight. Keep the two in step if either changes.
            /// </summary>
            internal void ApplyCacheFdckCheckFightTwo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.CheckFight();
            }

            /// <summary>
            /// The other Gjog methods call ShowVoteButtonsMain, but this one sends through
            /// ShowVoteButtonsOnSkill(5, 12). Its room branch is ConfirmVote.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnTwo()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(5, 12, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// The only ApplyCache method that ends in OnVoteEnd, so that step runs after the
            /// counter for the current pick is updated.
            /// </summary>
            internal void ApplyCacheNbimNlmb()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnVoteEnd();
            }

            /// <summary>
            /// Same body as ApplyCacheNdoaOckp: cache step, then OnRoundFinish.
            /// </summary>
            internal void ApplyCacheFdckOckp()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnRoundFinish();
            }

            /// <summary>
            /// ShowVoteButtonsMain(3, -125) for PlayerId 0, ConfirmVote otherwise.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnThree()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(3, -125, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// ShowVoteTargetsOnFight(6, 1) on the ServerC side, ShowVoteTargetAndApply on the room
            /// side.
            /// </summary>
            internal void SendVoteJakpOrRoomNffk()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(6, 1, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnCardDiscarded, as in ApplyCacheFdckRefresh.
            /// </summary>
            internal void ApplyCacheNdoaAhhh()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardDiscarded();
            }

            /// <summary>
            /// Cache step, then OnTimerTick, as in ApplyCacheNbimKpf.
            /// </summary>
            internal void ApplyCacheEeanKpfp()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerTick();
            }

            /// <summary>
            /// ShowVoteButtonsMain(2, -116) or ConfirmVote. SendVoteGjogOrRoomLllnFive and
            /// SendVoteGjogOrRoomLllnSeven make the same call with only the second integer changed.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnFour()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(2, -116, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// The only ApplyCache method that ends in OnTurnFinish.
            /// </summary>
            internal void ApplyCacheOkknOinp()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTurnFinish();
            }

            /// <summary>
            /// Fourth method with the OnCardDiscarded body.
            /// </summary>
            internal void ApplyCacheHigfAhhh()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardDiscarded();
            }

            /// <summary>
            /// Third ShowVoteButtonsOnSkill sender, with 7 and -39. Non-zero players go to
            /// ShowVoteTargetAndApply.
            /// </summary>
            internal void SendVoteNomoOrRoomNffkTwo()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsOnSkill(7, -39, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// CanVote senders pass the Model through ServerC.CanVote. This one uses 3 and 185, and
            /// non-zero players go to Room.ConfirmVote.
            /// </summary>
            internal void SendVoteCanVoteOrRoomLlln()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(3, 185, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnTurnBegin, as in ApplyCacheNbimHkpo.
            /// </summary>
            internal void ApplyCacheDpeeHkpo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTurnBegin();
            }

            /// <summary>
            /// CanVote(3, -28) shares its first integer with SendVoteCanVoteOrRoomLlln. It differs
            /// in the second integer and in its room branch, ShowVoteTargetAndApply.
            /// </summary>
            internal void SendVoteCanVoteOrRoomNffk()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(3, -28, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnTimerExpired, as in ApplyCacheDpeeDoj.
            /// </summary>
            internal void ApplyCacheNbimDoj()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerExpired();
            }

            /// <summary>
            /// One of two senders that use ShowVoteTargetsMain. Here the integers are 3 and -139,
            /// and the room branch is ShowVoteTargetAndApply.
            /// </summary>
            internal void SendVoteFdahOrRoomNffk()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsMain(3, -139, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// Third copy of the OnRoundFinish body.
            /// </summary>
            internal void ApplyCacheNdoaOckpTwo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnRoundFinish();
            }

            /// <summary>
            /// ShowVoteTargetsOnFight(0, 86) or ConfirmVote.
            /// </summary>
            internal void SendVoteJakpOrRoomLlln()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(0, 86, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// ShowVoteButtonsMain(2, -190) or ConfirmVote.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnFive()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(2, -190, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// CanVote(0, 99) or ShowVoteTargetAndApply.
            /// </summary>
            internal void SendVoteCanVoteOrRoomNffkTwo()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.CanVote(0, 99, Model);
                }
                else
                {
                    Room.ShowVoteTargetAndApply(Index, Targets);
                }
            }

            /// <summary>
            /// Third Fbna sender: ShowVoteTargetsOnFight(3, -175). It shares its first integer with
            /// SendVoteJakpOrRoomFbna.
            /// </summary>
            internal void SendVoteJakpOrRoomFbnaTwo()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsOnFight(3, -175, Model);
                }
                else
                {
                    Room.RobotVoteTarget(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnTimerTick.
            /// </summary>
            internal void ApplyCacheDpeeKpfpTwo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Same body as ApplyCacheDpeeKpfpTwo.
            /// </summary>
            internal void ApplyCacheNdoaKpfpTwo()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnTimerTick();
            }

            /// <summary>
            /// ShowVoteButtonsMain(6, -41) or ConfirmVote. SendVoteGjogOrRoomLlln uses the same
            /// first integer with 153.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnSix()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(6, -41, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// Cache step, then OnCardPlayed.
            /// </summary>
            internal void ApplyCacheNbimCnap()
            {
                int HeroIndex = Room.Ins_Cache_Fight.PickCount;
                Room.Ins_Cache_Fight.AddCounterValue1(Index, HeroIndex, -1);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// Second ShowVoteTargetsMain sender, with 6 and 114. The room branch is ConfirmVote.
            /// </summary>
            internal void SendVoteFdahOrRoomLlln()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteTargetsMain(6, 114, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }

            /// <summary>
            /// ShowVoteButtonsMain(2, -115) or ConfirmVote. This is the third variant whose first
            /// integer is 2.
            /// </summary>
            internal void SendVoteGjogOrRoomLllnSeven()
            {
                if (Mode.PlayerId == 0)
                {
                    Model.Index = Index;
                    Model.TargetsIndex = Targets;
                    ServerC.Instance.ShowVoteButtonsMain(2, -115, Model);
                }
                else
                {
                    Room.ConfirmVote(Index, Targets);
                }
            }
        }
        #endregion

        #region 投票结果Op操作
        private sealed partial class ResultDispatcher
        {

            /// <summary>
            /// Result counterpart of the vote routing. For PlayerId 0, a fresh ShowResultModel
            /// holding just Result and Context.Index replaces Context.ResultModel and goes to
            /// ServerC. Otherwise the room receives Context.Index and a separate one-element array.
            /// Methods ending in Kmff use ShowSkillResultConfirm; those ending in Ggfm use
            /// IfShowResult.
            /// </summary>
            internal void SendResultBroadcastOneKmff()
            {
                if (Context.Player.PlayerId == 0)
                {
                    // A new model is created on every call rather than reused, so a send never
                    // carries results from an earlier dispatch. Anything still holding the
                    // previous Context.ResultModel keeps the old object.
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(3, -9, Context.ResultModel);
                }
                else
                {
                    // The room branch never touches Context.ResultModel, so afterwards that field
                    // still holds whatever the last PlayerId-0 dispatch stored.
                    Context.Room.ShowSkillResultConfirm(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// ShowResultButtonsAlt(0, -176) or ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultBroadcastZeroKmff()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(0, -176, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Same branching as the other dispatch methods, but the room branch calls IfShowResult
            /// instead of ShowSkillResultConfirm. Both take Context.Index and a one-element array.
            /// </summary>
            internal void SendResultCanShowGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(0, 52, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// The only sender here that uses ShowResultButtonsForMain, with 8 and 64. The room
            /// side is ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultEnbbKmff()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(8, 64, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// CanShowResult(1, -151) or IfShowResult.
            /// </summary>
            internal void SendResultCanShowOneGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(1, -151, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Uses ShowResultButtonsAlt like the Kmff broadcast methods, but its room branch is
            /// IfShowResult. The room handler follows the method's ending, not the ServerC call it
            /// makes.
            /// </summary>
            internal void SendResultBroadcastFourGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(4, -169, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// ShowResultButtonsOnFight(2, -166) or IfShowResult. SendResultIgjdTwoGgfmOne differs
            /// only in its second integer, 186.
            /// </summary>
            internal void SendResultIgjdTwoGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(2, -166, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// ShowResultButtonsOnFight(8, -46) or IfShowResult.
            /// </summary>
            internal void SendResultIgjdEightGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(8, -46, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            internal void SendResultIgjdTwoGgfmOne()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(2, 186, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// CanShowResult(4, 4123) or IfShowResult.
            /// </summary>
            internal void SendResultCanShowFourGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(4, 4123, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// ShowResultButtonsOnFight(0, -88) or IfShowResult.
            /// </summary>
            internal void SendResultIgjdZeroGgfm()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(0, -88, Context.ResultModel);
                }
                else
                {
                    Context.Room.IfShowResult(Context.Index, new SkillResult[] { Result });
                }
            }

            /// <summary>
            /// The only ShowResultButtonsOnFight method whose room branch goes to
            /// ShowSkillResultConfirm. The other OnFight methods use IfShowResult.
            /// </summary>
            internal void SendResultIgjdOneKmff()
            {
                if (Context.Player.PlayerId == 0)
                {
                    Context.ResultModel = new ShowResultModel();
                    Context.ResultModel.Results = new SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(1, -75, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new SkillResult[] { Result });
                }
            }
        }
        #endregion
    }
}
