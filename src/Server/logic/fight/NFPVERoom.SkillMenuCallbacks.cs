/*
 * Routes a seat's skill choices either to ServerC.Instance or to the room, and records chosen
 * skills in the fight cache. RoomContext's show methods branch on Actor.PlayerId. At zero they
 * load SkillTypes and SeatIndex into the shared ShowModel and pass it, with two integer arguments,
 * to CanShowSkill, ShowSkillButtonsOnFight, ShowSkillButtonsMain or ShowSkillMenuButtons; at any
 * other id they pass seat and skills to Room.ShowRobotSkillChoice or Room.ShowSkillConfirm2. Its
 * ApplyCacheSkill methods add one fixed SkillActiveType to Room.Ins_Cache_Fight at SeatIndex and
 * the current PickCount, then call one room follow-up. SingleSkillContext does the same routing
 * for a single SkillType, but it first replaces Context.ShowModel with a new model, so RoomContext
 * show methods that run later fill that replacement.
 */
using GameProtocol;

namespace Server.logic.fight
{
    public partial class NFPVERoom : FightRoom
    {
        private sealed partial class RoomContext
        {
            /// <summary>
            /// At PlayerId zero the shared ShowModel is reused rather than rebuilt, so it must
            /// already exist, and any Skills and Index left on it by an earlier call are
            /// overwritten; CanShowSkill then receives 6 and 149 with it. Any other PlayerId skips
            /// ShowModel entirely and goes to ShowRobotSkillChoice.
            /// </summary>
            internal void ShowSkillsViaCanShow6()
            {
                // Only zero selects the ServerC path; every nonzero id, negative ones included,
                // takes the else branch.
                if (Actor.PlayerId == 0)
                {
                    // Skills and Index are both set before the ServerC call, so the model sent
                    // carries this seat's list rather than whatever a previous seat left in it.
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(6, 149, ShowModel);
                }
                else
                {
                    // The room call gets SeatIndex and SkillTypes directly, so ShowModel is left
                    // as it was on this branch.
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Same split as the other show methods, with ShowSkillButtonsOnFight given 5 and -175
            /// on the zero branch, and ShowSkillConfirm2 rather than ShowRobotSkillChoice on the
            /// other.
            /// </summary>
            internal void ShowSkillsViaHam5()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(5, -175, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Sends through CanShowSkill with 0 and 124 at PlayerId zero and falls back to
            /// ShowSkillConfirm2 otherwise; it differs from ShowSkillsViaCanShow6 in both integers
            /// and in the room method used.
            /// </summary>
            internal void ShowSkillsViaCanShow0()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(0, 124, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Records Herb_3 for this seat at the cache's PickCount, then calls OnCardPlayed.
            /// PickCount is read when this method runs, so a change to it beforehand changes the
            /// value passed. The entry is added before OnCardPlayed; reversing the two would run
            /// the follow-up while the cache still lacks it.
            /// </summary>
            internal void ApplyCacheSkill6AndRefreshA()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Herb_3);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// The zero branch uses ShowSkillButtonsMain with 1 and -8; nonzero ids go to
            /// ShowRobotSkillChoice.
            /// </summary>
            internal void ShowSkillsViaDeag1()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(1, -8, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 7 and 48 at PlayerId zero and
            /// ShowRobotSkillChoice otherwise. ShowSkillsViaHam7B and ShowSkillsViaHam7C have the
            /// same shape and differ only in the second integer, 18 and -164.
            /// </summary>
            internal void ShowSkillsViaHam7()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(7, 48, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 5 and -34 at PlayerId zero and ShowRobotSkillChoice
            /// otherwise. ShowSkillsViaEopj5B shares the first integer but passes 89 and falls back
            /// to ShowSkillConfirm2.
            /// </summary>
            internal void ShowSkillsViaEopj5()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(5, -34, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Adds Flame_3 at SeatIndex and the current PickCount, then calls OnCardDrawn.
            /// ApplyCacheSkill3AndRefresh ends with the same follow-up but adds Rock_3.
            /// </summary>
            internal void ApplyCacheSkill2AndRefreshB()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Flame_3);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Rock_3 counterpart of ApplyCacheSkill2AndRefreshB; the entry goes into the cache
            /// before OnCardDrawn is reached.
            /// </summary>
            internal void ApplyCacheSkill3AndRefresh()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Rock_3);
                Room.OnCardDrawn();
            }

            /// <summary>
            /// Adds MelodyOfTheWoodsBuff, then runs CheckFight. ApplyCacheSkill7AndRefreshE adds
            /// the same type but follows with OnTimerTick, so the two are told apart by the
            /// follow-up, not by the skill.
            /// </summary>
            internal void ApplyCacheSkill7AndCheckFight()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.MelodyOfTheWoodsBuff);
                Room.CheckFight();
            }

            /// <summary>
            /// The zero-PlayerId path passes 7 and 18 to ShowSkillButtonsOnFight through the reused
            /// ShowModel; other ids reach ShowRobotSkillChoice.
            /// </summary>
            internal void ShowSkillsViaHam7B()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(7, 18, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 0 and 146 when PlayerId is zero. ShowSkillsViaEopj0B
            /// and ShowSkillsViaEopj0C share this shape and the ShowRobotSkillChoice fallback,
            /// passing -129 and 191 as the second integer.
            /// </summary>
            internal void ShowSkillsViaEopj0()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(0, 146, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Adds Wood_2 for this seat, then calls OnFightEnd. ApplyCacheSkill8AndRefreshD adds
            /// the same Wood_2 but follows with OnCardPlayed.
            /// </summary>
            internal void ApplyCacheSkill8AndRefreshC()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Wood_2);
                Room.OnFightEnd();
            }

            /// <summary>
            /// Variant of ShowSkillsViaEopj0 that passes -129 instead of 146; the room fallback is
            /// still ShowRobotSkillChoice.
            /// </summary>
            internal void ShowSkillsViaEopj0B()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(0, -129, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Adds Wood_1, then calls OnRoundStart. Like every ApplyCacheSkill method here, it
            /// takes the seat from SeatIndex and the count from the cache itself, so it has no
            /// parameters and relies on Room and SeatIndex being set first.
            /// </summary>
            internal void ApplyCacheSkill1AndRefresh()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Wood_1);
                Room.OnRoundStart();
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 1 and -155 at PlayerId zero; a nonzero id goes to
            /// ShowSkillConfirm2.
            /// </summary>
            internal void ShowSkillsViaHam1()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(1, -155, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Variant of ShowSkillsViaEopj0 that passes 191 as the second integer, with the same
            /// ShowRobotSkillChoice fallback.
            /// </summary>
            internal void ShowSkillsViaEopj0C()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(0, 191, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Wood_2 again, as in ApplyCacheSkill8AndRefreshC, but followed by OnCardPlayed
            /// instead of OnFightEnd.
            /// </summary>
            internal void ApplyCacheSkill8AndRefreshD()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.Wood_2);
                Room.OnCardPlayed();
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 7 and -8. The second integer matches the one
            /// ShowSkillsViaDeag1 gives ShowSkillButtonsMain, but the target method differs.
            /// </summary>
            internal void ShowSkillsViaEopj7()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, -8, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Adds MelodyOfTheWoodsBuff, then calls OnTimerTick, while
            /// ApplyCacheSkill7AndCheckFight uses CheckFight after the same entry.
            /// </summary>
            internal void ApplyCacheSkill7AndRefreshE()
            {
                Room.Ins_Cache_Fight.AddActiveSkill1(SeatIndex, Room.Ins_Cache_Fight.PickCount, GameProtocol.Enum_Skill.SkillActiveType.MelodyOfTheWoodsBuff);
                Room.OnTimerTick();
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 5 and 89; nonzero ids go to ShowSkillConfirm2,
            /// unlike ShowSkillsViaEopj5.
            /// </summary>
            internal void ShowSkillsViaEopj5B()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(5, 89, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Third ShowSkillButtonsOnFight variant with first integer 7, passing -164, with
            /// ShowRobotSkillChoice for nonzero ids.
            /// </summary>
            internal void ShowSkillsViaHam7C()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(7, -164, ShowModel);
                }
                else
                {
                    Room.ShowRobotSkillChoice(SeatIndex, SkillTypes);
                }
            }

            /// <summary>
            /// Calls CanShowSkill with 3 and 169, or ShowSkillConfirm2 for nonzero ids. On the zero
            /// branch it leaves ShowModel holding this seat's Skills and Index after returning.
            /// </summary>
            internal void ShowSkillsViaCanShow3()
            {
                if (Actor.PlayerId == 0)
                {
                    ShowModel.Skills = SkillTypes;
                    ShowModel.Index = SeatIndex;
                    ServerC.Instance.CanShowSkill(3, 169, ShowModel);
                }
                else
                {
                    Room.ShowSkillConfirm2(SeatIndex, SkillTypes);
                }
            }
        }

        private sealed partial class SingleSkillContext
        {
            /// <summary>
            /// The single skill that each SingleSkill method wraps into a one-element array. If it
            /// is never assigned, the enum's default value is what gets sent.
            /// </summary>
            internal GameProtocol.Enum_Skill.SkillActiveType SkillType;
            /// <summary>
            /// Supplies Actor, SeatIndex, Room and the ShowModel slot; every method here
            /// dereferences it first, so it must be set before any of them is called.
            /// </summary>
            internal RoomContext Context;

            /// <summary>
            /// Wraps SkillType in a one-element array and routes it on Context.Actor.PlayerId like
            /// RoomContext's show methods. On the zero branch CanShowSkill receives 4 and 109 with
            /// a freshly built model.
            /// </summary>
            internal void SingleSkillViaCanShow4()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    // A new model is made on each call and stored on the context, not kept local.
                    // A second call therefore never resends the previous array, and RoomContext
                    // show methods run afterwards write into this replacement.
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    // Index comes from Context.SeatIndex, so the model names the context's seat;
                    // this class holds no seat of its own.
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(4, 109, Context.ShowModel);
                }
                else
                {
                    // The room branch builds its own one-element array and leaves
                    // Context.ShowModel untouched, so only the zero branch replaces the model.
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls CanShowSkill with 7 and -155 for a zero PlayerId; otherwise the one-element
            /// array goes to ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaCanShow7()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(7, -155, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Single-skill ShowSkillButtonsOnFight with 0 and 145; nonzero ids fall back to
            /// ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaHam0()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(0, 145, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 8 and 168, or ShowRobotSkillChoice.
            /// SingleSkillViaHam8B keeps the first integer but passes -197 and falls back to
            /// ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaHam8()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(8, 168, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls CanShowSkill with 2 and 67 on the zero branch; other ids reach
            /// ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaCanShow2()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(2, 67, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 0 and -80, or ShowSkillConfirm2 for nonzero ids.
            /// </summary>
            internal void SingleSkillViaEopj0()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(0, -80, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 3 and -104 at PlayerId zero; other ids go to
            /// ShowRobotSkillChoice with the single skill.
            /// </summary>
            internal void SingleSkillViaHam3()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(3, -104, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 4 and 148, or ShowSkillConfirm2.
            /// SingleSkillViaEopj4B is identical apart from passing 198.
            /// </summary>
            internal void SingleSkillViaEopj4()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(4, 148, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 6 and -17 when PlayerId is zero, and
            /// ShowRobotSkillChoice otherwise.
            /// </summary>
            internal void SingleSkillViaEopj6()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(6, -17, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Same as SingleSkillViaCanShow4, including the ShowRobotSkillChoice fallback, except
            /// that the second integer is 24 instead of 109.
            /// </summary>
            internal void SingleSkillViaCanShow4B()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(4, 24, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 7 and -58, or ShowRobotSkillChoice for any nonzero
            /// PlayerId.
            /// </summary>
            internal void SingleSkillViaEopj7()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, -58, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 8 and -197; unlike SingleSkillViaHam8, the
            /// fallback is ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaHam8B()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(8, -197, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsMain with 7 and -60 on the zero branch and
            /// ShowRobotSkillChoice otherwise.
            /// </summary>
            internal void SingleSkillViaDeag7()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(7, -60, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsMain with 6 and -83; nonzero ids reach ShowSkillConfirm2
            /// rather than the robot choice.
            /// </summary>
            internal void SingleSkillViaDeag6()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(6, -83, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Variant of SingleSkillViaEopj4 that passes 198, again falling back to
            /// ShowSkillConfirm2.
            /// </summary>
            internal void SingleSkillViaEopj4B()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(4, 198, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillButtonsOnFight with 4 and -193, or ShowRobotSkillChoice for nonzero
            /// ids.
            /// </summary>
            internal void SingleSkillViaHam4()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(4, -193, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 3 and -150 on the zero branch and
            /// ShowRobotSkillChoice otherwise.
            /// </summary>
            internal void SingleSkillViaEopj3()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(3, -150, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowRobotSkillChoice(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }

            /// <summary>
            /// Calls ShowSkillMenuButtons with 5 and -53, or ShowSkillConfirm2. Like the other
            /// zero-branch paths in this class, it leaves Context.ShowModel pointing at the model
            /// it just built.
            /// </summary>
            internal void SingleSkillViaEopj5()
            {
                if (Context.Actor.PlayerId == 0)
                {
                    Context.ShowModel = new GameProtocol.model.fight.ShowSkillModel();
                    Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    };
                    Context.ShowModel.Index = Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(5, -53, Context.ShowModel);
                }
                else
                {
                    Context.Room.ShowSkillConfirm2(Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[]
                    {
                        SkillType
                    });
                }
            }
        }
    }
}
