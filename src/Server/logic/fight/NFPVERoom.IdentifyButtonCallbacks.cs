/*
 * Two helper classes nested in NFPVERoom bind one seat's state into an object so that
 * parameterless methods can be called on it later, one per prompt or outcome. RoleIdentifyContext
 * works on role lists and RoomContext works on skill lists. In both classes, each send or show
 * method checks the player's id. When the id is zero it passes a model to a ServerC.Instance
 * method; for any other id it calls a room method directly. Every other method writes one fixed
 * role or skill for the seat and the current round into Room.Ins_Cache_Fight, then calls one room
 * step such as CheckFight or OnRoundStart. All fields must be assigned before any method runs,
 * because the methods use them without checks.
 */
using System;
using GameProtocol.model.fight;
using GameProtocol;
using UnityEngine;
using static GameProtocol.Enum_Role;
using static GameProtocol.Enum_Skill;

namespace Server.logic.fight
{
    public partial class NFPVERoom : FightRoom
    {
        private sealed partial class RoleIdentifyContext
        {
            /// <summary>
            /// Seat number. It is copied into each model's Index and passed as the first argument
            /// to every Ins_Cache_Fight write, so one context always acts for a single seat.
            /// </summary>
            internal int SeatIndex;
            /// <summary>
            /// Owning room. Methods use it to reach Ins_Cache_Fight, its CurrentRound, and the step
            /// method each setter calls next. Because this class is nested, those calls can reach
            /// private members of NFPVERoom.
            /// </summary>
            internal NFPVERoom Room;
            /// <summary>
            /// Only its PlayerId is read, to choose the branch in each send method. If it is null,
            /// that read throws before anything is sent or shown.
            /// </summary>
            internal PlayerState Player;
            /// <summary>
            /// Roles offered to the seat. Arrays are reference types, so each model's Roles points
            /// at this same array, and later changes to it show through any model already built.
            /// </summary>
            internal RoleType[] RoleTypes;
            /// <summary>
            /// Builds a new ShowIdentifyModel on every call, unlike RoomContext, which reuses one
            /// model. With id zero the model goes to ShowIdentifyButtonsOnVote with two literal
            /// arguments. Otherwise ShowIdentifyResult gets the same seat and roles directly, and
            /// no model is built.
            /// </summary>
            internal void SendIdentifyFirst()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(0, -198, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Same shape as SendIdentifyFirst; only the ServerC method and its literal pair
            /// differ. Any change to the model's fields has to be repeated in every send method of
            /// this class, because each one builds its own model.
            /// </summary>
            internal void SendIdentifySecond()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsCenter(8, 121, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Goes through ShowIdentifyButtonsOnSkill. SendIdentifyFourth, SendIdentifySeventh,
            /// SendIdentifyEighth and SendIdentifyThirteenth call the same ServerC method with
            /// other literal pairs.
            /// </summary>
            internal void SendIdentifyThird()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnSkill(3, 114, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Same ServerC method as SendIdentifyThird with a different literal pair; the non-zero
            /// branch is unchanged.
            /// </summary>
            internal void SendIdentifyFourth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnSkill(4, 158, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Uses CanShowIdentify instead of a ShowIdentifyButtons method for id zero.
            /// SendIdentifyNinth, SendIdentifyTwelfth, SendIdentifyFourteenth,
            /// SendIdentifyEighteenth and SendIdentifyNineteenth also use it.
            /// </summary>
            internal void SendIdentifyFifth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(0, -24, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Same ServerC method as SendIdentifyFirst but with both literal arguments zero; the
            /// other branch still calls ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifySixth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(0, 0, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Pattern shared by every setter: the round is read from Ins_Cache_Fight.CurrentRound
            /// at call time and is not stored in the context. A context built in one round and
            /// called after the round advances therefore writes into the later round. Here
            /// SetRoleChoice stores None before CheckFight runs, so CheckFight can read the stored
            /// value.
            /// </summary>
            internal void SetRoleZeroThenCheckFight()
            {
                Room.Ins_Cache_Fight.SetRoleChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.None);
                Room.CheckFight();
            }

            internal void SendIdentifySeventh()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnSkill(1, 169, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// One of four send methods whose non-zero branch calls ShowRandomIdentify instead of
            /// ShowIdentifyResult. The others are SendIdentifyTwelfth, SendIdentifyThirteenth and
            /// SendIdentifyFifteenth. The id-zero branch is the same as the other
            /// ShowIdentifyButtonsOnSkill senders.
            /// </summary>
            internal void SendIdentifyEighth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnSkill(5, 163, model);
                }
                else
                {
                    Room.ShowRandomIdentify(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Stores Assassin through SetRoleChoice, then calls CheckFight. The write comes first
            /// so the check sees it.
            /// </summary>
            internal void SetRoleFiveThenCheckFight()
            {
                Room.Ins_Cache_Fight.SetRoleChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Assassin);
                Room.CheckFight();
            }

            /// <summary>
            /// Stores Mage through SetRoleSelect, then hands control to OnFightBegin.
            /// SetRoleSevenThenEndFight takes the same path with Hunter.
            /// </summary>
            internal void SetRoleTwoThenEndFight()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Mage);
                Room.OnFightBegin();
            }

            /// <summary>
            /// Example: with SeatIndex 2 and CurrentRound 3, this calls SetRoleChoice(2, 3,
            /// Warrior) and then OnCardPlayed. SetRoleOneThenFinishPhase reaches OnCardPlayed with
            /// SetRoleEarly instead.
            /// </summary>
            internal void SetRoleOneThenNextPhase()
            {
                Room.Ins_Cache_Fight.SetRoleChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// Same write as SetRoleTwoThenEndFight (Mage through SetRoleSelect), but it continues
            /// with OnTurnFinish.
            /// </summary>
            internal void SetRoleTwoThenSkipPhase()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Mage);
                Room.OnTurnFinish();
            }

            /// <summary>
            /// Writes Assassin through SetRoleFinal, then calls OnFightEnd.
            /// SetRoleEightThenEndPhase reaches the same step with Summoner.
            /// </summary>
            internal void SetRoleFiveThenEndTurn()
            {
                Room.Ins_Cache_Fight.SetRoleFinal(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Assassin);
                Room.OnFightEnd();
            }

            /// <summary>
            /// Id zero goes to CanShowIdentify; any other id falls back to ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifyNinth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(5, 126, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Hunter through SetRoleSelect, followed by OnFightBegin; only the role differs from
            /// SetRoleTwoThenEndFight.
            /// </summary>
            internal void SetRoleSevenThenEndFight()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Hunter);
                Room.OnFightBegin();
            }

            /// <summary>
            /// Id zero goes to ShowIdentifyButtonsOnVote with its own literal pair.
            /// SendIdentifyFifteenth and SendIdentifySixteenth use the same first argument with
            /// other second values.
            /// </summary>
            internal void SendIdentifyTenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(2, -112, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Writes Warrior through SetRoleEarly, then calls OnTurnBegin.
            /// SetRoleOneThenEndRoundAlt makes the identical write but continues with OnRoundStart,
            /// so the two differ only in the step that runs next.
            /// </summary>
            internal void SetRoleOneThenEndRound()
            {
                Room.Ins_Cache_Fight.SetRoleEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnTurnBegin();
            }

            /// <summary>
            /// Uses SetRoleDefault, as does SetRoleOneThenStartRound (Warrior, then OnTurnBegin);
            /// here the role is Hunter and the next step is OnRoundStart.
            /// </summary>
            internal void SetRoleSevenThenEndRound()
            {
                Room.Ins_Cache_Fight.SetRoleDefault(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Hunter);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Identical write to SetRoleOneThenEndRound; only the following step differs.
            /// </summary>
            internal void SetRoleOneThenEndRoundAlt()
            {
                Room.Ins_Cache_Fight.SetRoleEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Summoner through SetRoleFinal, then OnFightEnd.
            /// </summary>
            internal void SetRoleEightThenEndPhase()
            {
                Room.Ins_Cache_Fight.SetRoleFinal(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Summoner);
                Room.OnFightEnd();
            }

            /// <summary>
            /// Priest through SetRoleFinal, then OnCardDrawn. Four role setters end in OnCardDrawn,
            /// and each uses a different write method (SetRoleFinal, SetRoleSelect, SetRoleChoice,
            /// SetRoleCached).
            /// </summary>
            internal void SetRoleFourThenNextTurn()
            {
                Room.Ins_Cache_Fight.SetRoleFinal(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Priest);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Id zero goes to ShowIdentifyButtonsCenter, as in SendIdentifySecond, with a
            /// different literal pair.
            /// </summary>
            internal void SendIdentifyEleventh()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsCenter(5, -6, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Summoner through SetRoleEarly, then OnCardDiscarded. It is the only setter in either
            /// class that calls that step.
            /// </summary>
            internal void SetRoleEightThenEndTurn()
            {
                Room.Ins_Cache_Fight.SetRoleEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Summoner);
                Room.OnCardDiscarded();
            }

            /// <summary>
            /// Calls AddRoleType1 rather than a Set method, so how repeated calls for one seat and
            /// round combine depends on that method. OnTimerExpired runs afterwards.
            /// </summary>
            internal void SetRoleTwoThenFinishRound()
            {
                Room.Ins_Cache_Fight.AddRoleType1(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Mage);
                Room.OnTimerExpired();
            }

            /// <summary>
            /// Id zero goes to CanShowIdentify; any other id goes to ShowRandomIdentify rather than
            /// ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifyTwelfth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(3, 56, model);
                }
                else
                {
                    Room.ShowRandomIdentify(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Knight through SetRoleSelect, then OnCardDrawn.
            /// </summary>
            internal void SetRoleSixThenNextTurn()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Knight);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Id zero goes to ShowIdentifyButtonsOnSkill; other ids go to ShowRandomIdentify.
            /// </summary>
            internal void SendIdentifyThirteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnSkill(2, -122, model);
                }
                else
                {
                    Room.ShowRandomIdentify(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Same CanShowIdentify first argument as SendIdentifyTwelfth, but the non-zero branch
            /// uses ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifyFourteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(3, -12, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Stores None through SetRoleSelect, then calls OnVoteStart. It is the only setter
            /// here that starts that step.
            /// </summary>
            internal void SetRoleZeroThenStartTurn()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.None);
                Room.OnVoteStart();
            }

            /// <summary>
            /// Knight through SetRoleSelect, then OnTimerTick. SetRoleSixThenEndRound stores Knight
            /// through SetRoleCached before the same OnTimerTick.
            /// </summary>
            internal void SetRoleSixThenStartPhase()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Knight);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Mage through SetRoleSelect, then OnRoundStart; the third setter that writes Mage
            /// this way, each followed by a different step.
            /// </summary>
            internal void SetRoleTwoThenStartRound()
            {
                Room.Ins_Cache_Fight.SetRoleSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Mage);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Id zero goes to ShowIdentifyButtonsOnVote; other ids go to ShowRandomIdentify.
            /// </summary>
            internal void SendIdentifyFifteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(2, -140, model);
                }
                else
                {
                    Room.ShowRandomIdentify(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Priest through SetRoleChoice, then OnCardDrawn.
            /// </summary>
            internal void SetRoleFourThenNextPhase()
            {
                Room.Ins_Cache_Fight.SetRoleChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Priest);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Warrior through SetRoleCached, then OnCardDrawn. SetRoleCached is also used by
            /// SetRoleFiveThenStartPhase, SetRoleSixThenEndRound and SetRoleThreeThenCheckFight.
            /// </summary>
            internal void SetRoleOneThenNextPhaseAlt()
            {
                Room.Ins_Cache_Fight.SetRoleCached(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Same ServerC method and first argument as SendIdentifyTenth, with a different second
            /// value.
            /// </summary>
            internal void SendIdentifySixteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(2, -44, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Warrior through SetRoleDefault, then OnTurnBegin.
            /// </summary>
            internal void SetRoleOneThenStartRound()
            {
                Room.Ins_Cache_Fight.SetRoleDefault(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnTurnBegin();
            }

            /// <summary>
            /// Assassin through SetRoleCached, then OnTimerExpired.
            /// </summary>
            internal void SetRoleFiveThenStartPhase()
            {
                Room.Ins_Cache_Fight.SetRoleCached(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Assassin);
                Room.OnTimerExpired();
            }

            /// <summary>
            /// Same write method and next step as SetRoleSixThenStartPhase's OnTimerTick, but the
            /// write is SetRoleCached instead of SetRoleSelect.
            /// </summary>
            internal void SetRoleSixThenEndRound()
            {
                Room.Ins_Cache_Fight.SetRoleCached(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Knight);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Archer through SetRoleCached, then CheckFight. Archer is written only here.
            /// </summary>
            internal void SetRoleThreeThenCheckFight()
            {
                Room.Ins_Cache_Fight.SetRoleCached(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Archer);
                Room.CheckFight();
            }

            /// <summary>
            /// Id zero goes to ShowIdentifyButtonsOnVote with its own pair; other ids go to
            /// ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifySeventeenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.ShowIdentifyButtonsOnVote(0, 199, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// Warrior through SetRoleEarly, then OnCardPlayed.
            /// </summary>
            internal void SetRoleOneThenFinishPhase()
            {
                Room.Ins_Cache_Fight.SetRoleEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Warrior);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// None through SetRoleFinal, then OnTurnFinish.
            /// </summary>
            internal void SetRoleZeroThenEndRound()
            {
                Room.Ins_Cache_Fight.SetRoleFinal(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.None);
                Room.OnTurnFinish();
            }

            /// <summary>
            /// Id zero goes to CanShowIdentify; other ids go to ShowIdentifyResult.
            /// </summary>
            internal void SendIdentifyEighteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(8, -103, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }

            /// <summary>
            /// SetRoleQueued is called only here, with Priest, before OnRoundStart.
            /// </summary>
            internal void SetRoleFourThenEndTurn()
            {
                Room.Ins_Cache_Fight.SetRoleQueued(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, RoleType.Priest);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Last identify sender; it follows the CanShowIdentify shape with its own literal
            /// pair.
            /// </summary>
            internal void SendIdentifyNineteenth()
            {
                if (Player.PlayerId == 0)
                {
                    ShowIdentifyModel model = new ShowIdentifyModel();
                    model.Index = SeatIndex;
                    model.Roles = RoleTypes;
                    ServerC.Instance.CanShowIdentify(4, 4111, model);
                }
                else
                {
                    Room.ShowIdentifyResult(SeatIndex, RoleTypes);
                }
            }
        }

        private sealed partial class RoomContext
        {
            /// <summary>
            /// Seat written into ShowModel.Index and passed as the first argument of every skill
            /// write.
            /// </summary>
            internal int SeatIndex;
            /// <summary>
            /// Only PlayerId is read, to choose between the ServerC call and the room call.
            /// </summary>
            internal PlayerState Actor;
            /// <summary>
            /// Supplied from outside and reused. Each id-zero send sets Skills and Index on this
            /// same object instead of building a new one, so anything still holding it sees the
            /// latest values. The other branch never touches it, so a null model only fails on the
            /// id-zero path.
            /// </summary>
            internal ShowSkillModel ShowModel;
            /// <summary>
            /// Skills offered to the seat; stored by reference into ShowModel.Skills.
            /// </summary>
            internal SkillActiveType[] SkillTypes;
            internal NFPVERoom Room;

            /// <summary>
            /// Skills and Index are set before the ServerC call so the model carries this seat's
            /// data. Other ids skip the model and pass seat and skills to ShowSkillConfirm2.
            /// </summary>
            internal void SendSkillsThree()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(3, 10, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Skill setters follow the role pattern: the current round is read at call time and
            /// the write comes before the step. Here SetSkillChoice stores Shield, then
            /// OnTurnFinish runs.
            /// </summary>
            internal void SetSkillEightThenEndRound()
            {
                Room.Ins_Cache_Fight.SetSkillChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Shield);
                Room.OnTurnFinish();
            }

            /// <summary>
            /// Stun through SetSkillSelect, then OnRoundStart.
            /// </summary>
            internal void SetSkillSixThenEndRound()
            {
                Room.Ins_Cache_Fight.SetSkillSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Stun);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Heal through SetSkillChoice, then OnTimerTick.
            /// </summary>
            internal void SetSkillThreeThenFinishPhase()
            {
                Room.Ins_Cache_Fight.SetSkillChoice(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Heal);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Calls AddAltActiveSkill1 rather than a Set method, followed by OnRoundFinish, the
            /// only caller of that step. SetSkillOneThenEndPhase and SetSkillZeroThenFinishTurn use
            /// the same add method.
            /// </summary>
            internal void SetSkillThreeThenFinishRound()
            {
                Room.Ins_Cache_Fight.AddAltActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Heal);
                Room.OnRoundFinish();
            }

            /// <summary>
            /// ShowSkillMenuButtons with its own literal pair; other ids go to ShowSkillConfirm2.
            /// </summary>
            internal void SendSkillsFour()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(4, 120, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Id zero goes to ShowSkillButtonsOnFight, as in SendSkillsSeventh.
            /// </summary>
            internal void SendSkillsThreeAlt()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(3, -163, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Poison through SetSkillEarly, then OnCardDrawn.
            /// </summary>
            internal void SetSkillSevenThenEndRound()
            {
                Room.Ins_Cache_Fight.SetSkillEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Poison);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// One of two skill senders whose non-zero branch calls ShowRobotSkillChoice instead of
            /// ShowSkillConfirm2; the other is ShowSkillFour.
            /// </summary>
            internal void SendSkillsFourAlt()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(4, 1, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Heal through SetSkillEarly, then OnRoundStart; Heal is also written by two other
            /// setters with different write methods.
            /// </summary>
            internal void SetSkillThreeThenEndRound()
            {
                Room.Ins_Cache_Fight.SetSkillEarly(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Heal);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Id zero goes to ShowSkillButtonsMain; other ids go to ShowSkillConfirm2.
            /// </summary>
            internal void SendSkillsTwo()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(2, 142, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// SendSkillsSixA and SendSkillsSixB send the same first argument to
            /// ShowSkillMenuButtons and differ only in the second literal.
            /// </summary>
            internal void SendSkillsSixA()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(6, -167, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            internal void SendSkillsSixB()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(6, -145, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Same ShowSkillMenuButtons shape with its own literal pair.
            /// </summary>
            internal void SendSkillsSeven()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, 32, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Attack through SetSkillSelect, then OnTimerExpired.
            /// </summary>
            internal void SetSkillOneThenNextPhase()
            {
                Room.Ins_Cache_Fight.SetSkillSelect(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Attack);
                Room.OnTimerExpired();
            }

            /// <summary>
            /// Defense through SetSkillTimed, then OnVoteEnd.
            /// </summary>
            internal void SetSkillTwoThenFinishTurn()
            {
                Room.Ins_Cache_Fight.SetSkillTimed(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Defense);
                Room.OnVoteEnd();
            }

            /// <summary>
            /// Attack through AddAltActiveSkill1, then OnCardPlayed.
            /// </summary>
            internal void SetSkillOneThenEndPhase()
            {
                Room.Ins_Cache_Fight.AddAltActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_Attack);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// Writes AddCritRate through SetSkillTimed, as SetSkillFourThenEndTurn does; this one
            /// continues with OnCardPlayed and that one with OnScoreUpdate.
            /// </summary>
            internal void SetSkillFourThenEndPhase()
            {
                Room.Ins_Cache_Fight.SetSkillTimed(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_AddCritRate);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// Adds None through AddAltActiveSkill1, then OnVoteEnd, the same step as
            /// SetSkillTwoThenFinishTurn.
            /// </summary>
            internal void SetSkillZeroThenFinishTurn()
            {
                Room.Ins_Cache_Fight.AddAltActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.None);
                Room.OnVoteEnd();
            }

            internal void SetSkillFourThenEndTurn()
            {
                Room.Ins_Cache_Fight.SetSkillTimed(SeatIndex, Room.Ins_Cache_Fight.CurrentRound, SkillActiveType.Skill_AddCritRate);
                Room.OnScoreUpdate();
            }

            /// <summary>
            /// Id zero goes to CanShowSkill; ShowSkillZero and ShowSkillFour use it with other
            /// literal pairs.
            /// </summary>
            internal void ShowSkillTwo()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(2, 21, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            internal void ShowSkillZero()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(0, 189, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Id zero goes to CanShowSkill; any other id goes to ShowRobotSkillChoice.
            /// </summary>
            internal void ShowSkillFour()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(4, 4115, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Last skill sender: ShowSkillButtonsOnFight with its own pair, otherwise
            /// ShowSkillConfirm2.
            /// </summary>
            internal void SendSkillsSeventh()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(7, 9, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }
        }
    }
}
