/*
 * Sends one skill result onward, choosing the destination by the side of the player in Context.
 * When Context.Player.Side is 0, a method builds a new ShowResultModel that holds the single
 * Result and Context.Index, stores it on Context.ResultModel, and passes it to one of four
 * ServerC.Instance display calls together with a fixed pair of integers. For any other side, the
 * result goes straight to Context.Room through either ShowSkillResultConfirm or ApplySkillResults,
 * and Context.ResultModel is not touched. Result and Context must be set before any method runs.
 * The methods differ only in which display call, integer pair and room call they use.
 */
using GameProtocol;
using System;
using System.Linq;
using UnityEngine;

namespace Server.logic.fight
{
    public partial class NFPVERoom : FightRoom
    {
        private sealed partial class ShowResultDelayTask
        {
            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (8, 65). Any other side goes to the room's
            /// confirm path. Every method below has this same shape, so a change to the pattern has
            /// to be repeated in each one.
            /// </summary>
            internal void SendResultKindOne()
            {
                // Only the exact value 0 takes the display branch; 1, -1 or any other side takes
                // the room branch. A null Context or Context.Player throws here before anything is
                // sent.
                if (Context.Player.Side == 0)
                {
                    // A new model replaces whatever Context.ResultModel held before. The previous
                    // model is dropped, and only the latest result stays reachable from Context
                    // afterward.
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    // Results always holds exactly one element here, the Result member, even
                    // though the type is an array. A caller that wants several results shown
                    // together would need a different path.
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    // The index is copied onto the model so the display call receives the
                    // fighter's index in the same object as the result.
                    Context.ResultModel.Index = Context.Index;
                    // The integer pair is passed through unchanged. Context.ResultModel is
                    // assigned before this call, so the model is already stored on Context when
                    // ServerC receives it.
                    ServerC.Instance.ShowResultButtonsAlt(8,65, Context.ResultModel);
                }
                else
                {
                    // This builds its own one-element array instead of reusing
                    // Context.ResultModel, because that model is only built on the side-0 branch
                    // and may be stale or null here.
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (4, 110). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwo()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    // CanShowResult takes the same argument shape as the ShowResultButtons calls:
                    // two integers, then the model.
                    ServerC.Instance.CanShowResult(4,110, Context.ResultModel);
                }
                else
                {
                    // Same room call as SendResultKindOne, so results of this kind need
                    // confirmation on the non-zero side.
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (2, 122). Other sides skip confirmation
            /// and go to ApplySkillResults.
            /// </summary>
            internal void SendResultKindThree()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(2,122, Context.ResultModel);
                }
                else
                {
                    // Unlike kinds One and Two, the result is applied through the room directly,
                    // with no confirm step on this side.
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (6, 149). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindFour()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    // This is the same display call as kind One, but with a different integer
                    // pair.
                    ServerC.Instance.ShowResultButtonsAlt(6,149, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (0, -115). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindFive()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    // The second integer can be negative; it is passed as-is with no range check
                    // in this method.
                    ServerC.Instance.ShowResultButtonsOnFight(0,-115, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (3, -194). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindSix()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(3,-194, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (4, 56). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindSeven()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(4,56, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (2, -89). Other sides go to
            /// ShowSkillResultConfirm, unlike kinds Three and Six, which use the same display call
            /// but apply directly.
            /// </summary>
            internal void SendResultKindEight()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(2,-89, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (1, -50). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindNine()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(1,-50, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (6, 24). Other sides go to ApplySkillResults,
            /// unlike kind Two, which uses CanShowResult but confirms.
            /// </summary>
            internal void SendResultKindTen()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(6,24, Context.ResultModel);
                }
                else
                { 
                // Applies immediately, so no confirm step happens for this kind on a non-zero
                // side.
                Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (4, 115). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindEleven()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(4,115, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (8, -147). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindTwelve()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(8, -147, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (0, -67). Other sides go to
            /// ApplySkillResults. The first integer matches kind Five, but the second does not.
            /// </summary>
            internal void SendResultKindThirteen()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(0, -67, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (3, -58). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindFourteen()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(3,-58, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (1, 89). Other sides go to ApplySkillResults.
            /// </summary>
            internal void SendResultKindFifteen()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(1,89, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (2, 6). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindSixteen()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(2,6, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (3, -160). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindSeventeen()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(3,-160, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (1, -94). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindEighteen()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(1,-94, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (5, -84). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindNineteen()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(5,-84, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }
        }
        private sealed partial class ResultDispatcher
        {
            /// <summary>
            /// This is the single result sent by every method of this class. It is read each time a
            /// method runs, so setting it again before a call changes what the next call sends.
            /// </summary>
            internal GameProtocol.Enum_Skill.SkillResult Result;

            /// <summary>
            /// This supplies the player side, the index, the room and the slot for the built model.
            /// The side-0 branch writes Context.ResultModel through this reference, so anyone
            /// holding the same context sees the new model.
            /// </summary>
            internal NFPVERoom.FightActionContext Context;

            /// <summary>
            /// Side 0 goes to ShowResultButtonsForMain with (0, 15). Other sides go to
            /// ApplySkillResults. The shape is the same as the ShowResultDelayTask methods, but it
            /// reads this class's own Result and Context fields.
            /// </summary>
            internal void SendResultKindTwenty()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsForMain(0,15, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (6, 122). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwentyOne()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(6,122, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (5, 80). Other sides go to ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwentyTwo()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(5, 80, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (8, -21). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwentyThree()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(8, -21, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsAlt with (1, -4). Other sides go to
            /// ApplySkillResults.
            /// </summary>
            internal void SendResultKindTwentyFour()
            {


                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsAlt(1, -4, Context.ResultModel);
                }
                else
                {
                    Context.Room.ApplySkillResults(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (2, 179). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwentyFive()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(2,179, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to CanShowResult with (5, -163). Other sides go to
            /// ShowSkillResultConfirm. The first integer matches kind TwentyTwo, but the second
            /// does not.
            /// </summary>
            internal void SendResultKindTwentySix()
            {

                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.CanShowResult(5, -163, Context.ResultModel);
                }
                else
                {
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }

            /// <summary>
            /// Side 0 goes to ShowResultButtonsOnFight with (7, 41). Other sides go to
            /// ShowSkillResultConfirm.
            /// </summary>
            internal void SendResultKindTwentySeven()
            {
                if (Context.Player.Side == 0)
                {
                    Context.ResultModel = new GameProtocol.model.fight.ShowResultModel();
                    Context.ResultModel.Results = new GameProtocol.Enum_Skill.SkillResult[] { Result };
                    Context.ResultModel.Index = Context.Index;
                    ServerC.Instance.ShowResultButtonsOnFight(7, 41, Context.ResultModel);
                }
                else
                {
                    // The non-zero side only asks the room to confirm, so the result is not
                    // applied by this method.
                    Context.Room.ShowSkillResultConfirm(Context.Index, new GameProtocol.Enum_Skill.SkillResult[] { Result });
                }
            }
        }
    }
}
