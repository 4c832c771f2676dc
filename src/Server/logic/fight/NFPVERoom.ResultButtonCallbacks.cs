/*
 * Routes the skill results of one fight action either to the server as a ShowResultModel or back
 * into the room, and writes single entries into the room's fight cache before running a room step.
 * FightActionContext carries the state every method reads: Index, Room, Player, ResultModel and
 * Results. ShowResultDelayTask holds one SkillResult and reaches everything else through its
 * Context, so that context and its Room and Player must be set before any method runs. Each
 * broadcast-style method rebuilds ResultModel when it takes the server branch, so after several
 * calls only the last model remains.
 */
using System;
using System.Linq;
using static GameProtocol.Enum_Skill;
using GameProtocol.model.fight;
using UnityEngine;

namespace Server.logic.fight
{
    public partial class NFPVERoom:FightRoom
    {
        private sealed partial class FightActionContext
        {
			/// <summary>
			/// Slot of the acting seat. It becomes ShowResultModel.Index and is the first argument
			/// to every fight cache and room call here.
			/// </summary>
			internal int Index;
			internal NFPVERoom Room;
			/// <summary>
			/// Only PlayerId is read. It picks between the server branch and the room branch in
			/// every broadcast-style method.
			/// </summary>
			internal PlayerState Player;
			/// <summary>
			/// Replaced with a new model on each server-branch call. The room branch leaves it
			/// unchanged, so it may still hold a model from an earlier call.
			/// </summary>
			internal ShowResultModel ResultModel;
			/// <summary>
			/// This array reference is put into the model or handed to the room as is; nothing here
			/// copies it, so later writes to it are seen by whoever holds it.
			/// </summary>
			internal SkillResult[] Results;
			// A seat that is out records no result and the fight moves on.
			internal void BroadcastResultOrForwardFirst()
			{
				// A PlayerId of zero sends the results through ServerC.Instance. Any other id
				// sends Index and Results to the room, so a result goes out on one path or the
				// other.
				if(Player.PlayerId==0)
				{
					// The model is built in order: new instance, then Results, then Index. It is
					// handed over only after both fields are set.
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					// The two integers go through unchanged. Sibling methods differ only in this
					// pair and in which ServerC method or room method they call.
					ServerC.Instance.ShowResultButtonsOnFight(6, 140, ResultModel);
				}
				else
				{
					// The room gets the raw index and array rather than the model, and uses its
					// queued path, not the confirm path.
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardSecond()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					// Same shape as the method above, but the server branch targets
					// ShowResultButtonsForMain with its own integer pair.
					ServerC.Instance.ShowResultButtonsForMain(6, -154, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void ApplyLossAndRefreshFirst()
			{
				// The entry is keyed by this seat's Index and the cache's current ActiveIndex,
				// read at call time. If ActiveIndex changes between actions, the same Index is
				// paired with a different active slot.
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-46));
				// The room step runs after the cache write, so it already sees the new entry;
				// swapping the two lines would run it first.
				Room.OnTimerTick();
			}
			internal void ApplyDamageAndRefreshFirst()
			{
				// Writes through ApplyDamage rather than AddSkillResult1, then calls OnScoreUpdate
				// instead of a timer step.
				Room.Ins_Cache_Fight.ApplyDamage(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)35);
				Room.OnScoreUpdate();
			}
			internal void ApplyHealAndRefresh()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)118);
				// The cache write comes before OnFightEnd, so the entry is already stored when the
				// fight-end step runs.
				Room.OnFightEnd();
			}
			internal void BroadcastResultOrForwardThird()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsOnFight(7, 103, ResultModel);
				}
				else
				{
					// Unlike the first two variants, this one's room branch uses
					// ShowSkillResultConfirm. Each method fixes which room method it calls,
					// whatever the results contain.
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardFourth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					// The server branch here uses ShowResultButtonsAlt, the third of the four
					// ServerC targets used in this class.
					ServerC.Instance.ShowResultButtonsAlt(5, 126, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardFifth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsForMain(8, 181, ResultModel);
				}
				else
				{
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardSixth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					// CanShowResult gets the same model as the button methods; only the integer
					// pair and the target differ.
					ServerC.Instance.CanShowResult(1, -158, ResultModel);
				}
				else
				{
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void ApplyEffectAndRefreshA()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-48));
				// Records an entry, then triggers the room's vote-end step in that order.
				Room.OnVoteEnd();
			}
			internal void ApplyEffectAndRefreshB()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-54));
				// Same record-then-step pattern, followed by the room's card-played step.
				Room.OnCardPlayed();
			}
			internal void ApplyBuffAndCheckFight()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)10);
				// After the cache write, CheckFight runs, so the check sees this action's entry.
				Room.CheckFight();
			}
			internal void BroadcastResultOrForwardSeventh()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsAlt(8, 173, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardEighth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.CanShowResult(3, 26, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void ApplyShieldAndRefreshRoom()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-115));
				// The shield-named entry is recorded through AddSkillResult1 like the others
				// before OnRoundFinish runs.
				Room.OnRoundFinish();
			}
			internal void BroadcastResultOrForwardNinth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.CanShowResult(2, 154, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardTenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.CanShowResult(2, -59, ResultModel);
				}
				else
				{
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardEleventh()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.CanShowResult(0, 104, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardTwelfth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					// This integer pair is also passed by
					// ShowResultDelayTask.BroadcastSingleResultEleventh, so both reach the server
					// with the same arguments and differ only in the results they carry.
					ServerC.Instance.CanShowResult(4, 4123, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardThirteenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsForMain(7, 82, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void ApplyCurseAndRefreshRoom()
			{
				// Writes through ApplyCurse with the same (Index, ActiveIndex) keying used by the
				// other cache writes.
				Room.Ins_Cache_Fight.ApplyCurse(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)71);
				Room.OnTimerTick();
			}
			internal void ApplyStunAndRefreshNext()
			{
				Room.Ins_Cache_Fight.ApplyDamage(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-59));
				// Uses ApplyDamage, like ApplyDamageAndRefreshFirst, but follows it with
				// OnCardDrawn.
				Room.OnCardDrawn();
			}
			internal void BroadcastResultOrForwardFourteenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsForMain(4, -27, ResultModel);
				}
				else
				{
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardFifteenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsAlt(2, -57, ResultModel);
				}
				else
				{
					Room.ShowSkillResultConfirm(Index,Results);
				}
			}
			internal void BroadcastResultOrForwardSixteenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.ShowResultButtonsOnFight(7, -105, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void ApplyPoisonAndCheckFight()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-23));
				// Same record-then-CheckFight order as ApplyBuffAndCheckFight, with a different
				// result value.
				Room.CheckFight();
			}
			internal void ApplyHealAndRefreshNext()
			{
				Room.Ins_Cache_Fight.AddSkillResult1(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)57);
				// After the entry is stored, OnRoundStart begins the next round step.
				Room.OnRoundStart();
			}
			internal void BroadcastResultOrForwardSeventeenth()
			{
				if(Player.PlayerId==0)
				{
					ResultModel = new ShowResultModel();
					ResultModel.Results=Results;
					ResultModel.Index=Index;
					ServerC.Instance.CanShowResult(2, 146, ResultModel);
				}
				else
				{
					Room.ShowSkillResultQueued(Index,Results);
				}
			}
			internal void ApplyCurseAndRefreshNext()
			{
				Room.Ins_Cache_Fight.ApplyCurse(Index, Room.Ins_Cache_Fight.ActiveIndex, (SkillResult)(-11));
				// Curse write through ApplyCurse, then OnFightEnd, mirroring ApplyHealAndRefresh
				// but with a different cache method.
				Room.OnFightEnd();
			}
        }

        private sealed partial class ShowResultDelayTask
        {
			/// <summary>
			/// The single result this task delivers. Each method wraps it in its own array when
			/// called.
			/// </summary>
			internal SkillResult Result;
			/// <summary>
			/// Shared action context; every method reads Player, Index and Room from it and may
			/// overwrite its ResultModel.
			/// </summary>
			internal FightActionContext Context;

			internal void BroadcastSingleResultFirst()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					// A new one-element array is made here. For example, a Result r yields Results
					// = {r} with length 1, never the context's Results array.
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsOnFight(6, 95, Context.ResultModel);
				}
				else
				{
					// The room branch builds a second, separate one-element array, so the room and
					// any earlier model never share an array.
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void ForwardSingleResultToRoom()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsOnFight(7, -49, Context.ResultModel);
				}
				else
				{
					// Same single-result wrapping, but the room branch goes to
					// ShowSkillResultConfirm.
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultSecond()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsAlt(0, -69, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultThird()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsForMain(4, 70, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultFourth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsOnFight(5, -37, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultFifth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsForMain(6, 112, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void ForwardSingleResultOrBroadcast()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsAlt(5, -191, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultSixth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsAlt(5, -12, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultSeventh()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					// Single-result variant of the CanShowResult path. The context's Index is
					// still used as the model index.
					ServerC.Instance.CanShowResult(7, 1, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultEighth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsAlt(5, -64, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void ForwardSingleResultToRoomSecond()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsForMain(8, -51, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultNinth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.ShowResultButtonsForMain(8, 12, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultConfirm(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultTenth()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					ServerC.Instance.CanShowResult(1, -87, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
			internal void BroadcastSingleResultEleventh()
			{
				if(Context.Player.PlayerId==0)
				{
					Context.ResultModel = new ShowResultModel();
					Context.ResultModel.Results=new SkillResult[] {Result};
					Context.ResultModel.Index=Context.Index;
					// Same integer pair as BroadcastResultOrForwardTwelfth, but the model holds
					// just this one result.
					ServerC.Instance.CanShowResult(4, 4123, Context.ResultModel);
				}
				else
				{
					Context.Room.ShowSkillResultQueued(Context.Index,new SkillResult[] {Result});
				}
			}
        }
    }
}
