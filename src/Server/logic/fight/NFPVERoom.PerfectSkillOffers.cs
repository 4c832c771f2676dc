/*
 * Turns one skill into a skill offer for one seat, with each method a fixed variant in one of two
 * nested context classes. Each method branches on Context.Actor.RobotType: at 0 it builds a fresh
 * ShowSkillModel, fills Skills and Index, stores it in Context.ShowModel and passes it with two
 * fixed integers to a ServerC.Instance call. At any other value it leaves ShowModel alone and
 * hands the seat index and a new skill array to a Context.Room method. Arrays hold either the
 * skill alone or SkillActiveType.none followed by the skill, and the two branches of one method
 * may differ in that shape.
 */
using static GameProtocol.Enum_Skill;
using GameProtocol.model.fight;

namespace Server.logic.fight
{
    public partial class NFPVERoom : FightRoom
    {
        private sealed partial class SingleSkillContext
        {
            /// <summary>
            /// Offers SkillType alone on both paths: the model goes through ShowSkillMenuButtons
            /// with 7 and 190, and the room call is ShowRobotSkillChoice. Context and Context.Actor
            /// must be non-null before any method of this class runs, since each one reads
            /// Actor.RobotType first.
            /// </summary>
            internal void PrimaryEmptyDirect()
            {
                // RobotType 0 selects the model-building path; any nonzero value, negative
                // included, falls to the else branch.
                if (this.Context.Actor.RobotType == 0)
                {
                    // The new model replaces whatever Context.ShowModel held, so a model stored by
                    // an earlier offer is no longer reachable through the context after this
                    // assignment.
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.SkillType
                    };
                    // Index is set after Skills but before the send, so the model is complete both
                    // when ServerC.Instance receives it and when anything later reads
                    // Context.ShowModel.
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, 190, this.Context.ShowModel);
                }
                else
                {
                    // This branch allocates its own array and never touches Context.ShowModel, so
                    // the context keeps whatever model it held before on this path.
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.SkillType
                    });
                }
            }

            /// <summary>
            /// Built like PrimaryEmptyDirect but with menu constants 2 and 41, and the two paths
            /// differ in array length: for SkillType X at seat 3 the model carries Skills {X} with
            /// Index 3, while the room call gets seat 3 with {none, X}.
            /// </summary>
            internal void SecondaryEmptyDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.SkillType
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(2, 41, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.SkillType
                    });
                }
            }

            /// <summary>
            /// Uses the two-entry form {none, SkillType} on both paths; the model goes to
            /// ShowSkillMenuButtons with 6 and -54, and the nonzero path goes to ShowSkillConfirm2
            /// rather than ShowRobotSkillChoice.
            /// </summary>
            internal void PrimarySizedIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.SkillType
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(6, -54, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.SkillType
                    });
                }
            }

            /// <summary>
            /// Sends the model through ShowSkillButtonsMain with 3 and 85 instead of the menu call;
            /// the model holds SkillType alone while ShowRobotSkillChoice receives none followed by
            /// SkillType.
            /// </summary>
            internal void SecondarySizedDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.SkillType
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(3, 85, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.SkillType
                    });
                }
            }

            /// <summary>
            /// Both paths send SkillType alone; the model goes to ShowSkillButtonsOnFight with 7
            /// and -143, so this differs from PrimaryEmptyDirect only in the ServerC call and its
            /// constants.
            /// </summary>
            internal void TertiaryEmptyDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.SkillType
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(7, -143, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.SkillType
                    });
                }
            }
        }
        private sealed partial class PerfectSkillContext
        {
            /// <summary>
            /// The skill each method of this class offers; every method reads it afresh when
            /// building its arrays, so a change takes effect on the next offer made.
            /// </summary>
            internal SkillActiveType Skill;
            /// <summary>
            /// Room state the methods read Actor, SeatIndex and Room from and write ShowModel into;
            /// it must be non-null before any method is called.
            /// </summary>
            internal NFPVERoom.RoomContext Context;
            /// <summary>
            /// Offers Skill alone on both paths: the model goes to ShowSkillMenuButtons with 0 and
            /// 56, and the room call is ShowRobotSkillChoice.
            /// </summary>
            internal void PrimaryEmptyDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    // ServerC.Instance is read only on this path, so the nonzero RobotType branch
                    // does not depend on it.
                    ServerC.Instance.ShowSkillMenuButtons(0, 56, this.Context.ShowModel);
                }
                else
                {
                    // Context.Room is dereferenced only in this branch, so it is needed only when
                    // RobotType is nonzero.
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry form on both paths, the model through ShowSkillButtonsOnFight with 1 and
            /// 138 and the room through ShowSkillConfirm2. If Skill is itself none, both arrays
            /// become {none, none}.
            /// </summary>
            internal void TertiarySizedIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(1, 138, this.Context.ShowModel);
                }
                else
                {
                    // In the two-entry form none always sits at position 0 and Skill at position
                    // 1, whereas the one-entry form puts Skill at position 0.
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// The model sends Skill alone to ShowSkillMenuButtons with 8 and 158, while
            /// ShowRobotSkillChoice gets none then Skill, so the array length depends on RobotType.
            /// </summary>
            internal void PrimaryInlineDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(8, 158, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry form on both paths, menu call with 7 and -161 and ShowSkillConfirm2 for
            /// the room; for Skill X at seat 0 the model holds {none, X} with Index 0.
            /// </summary>
            internal void PrimaryEmptyIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, -161, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// The model carries Skill alone through ShowSkillButtonsOnFight with 3 and 85, whereas
            /// ShowSkillConfirm2 receives none first and Skill second.
            /// </summary>
            internal void TertiaryInlineIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(3, 85, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Routes the two-entry model through CanShowSkill with 4 and -4; the room path passes
            /// the same two entries to ShowSkillConfirm2.
            /// </summary>
            internal void CheckedSizedIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(4, -4, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// One-entry form on both paths: CanShowSkill with 3 and -72 for the model,
            /// ShowSkillConfirm2 for the room.
            /// </summary>
            internal void CheckedEmptyIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(3, -72, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Shares its name with SingleSkillContext.TertiaryEmptyDirect but reads Skill; the
            /// model gets none then Skill for ShowSkillButtonsOnFight with 0 and 19, while
            /// ShowRobotSkillChoice gets Skill alone.
            /// </summary>
            internal void TertiaryEmptyDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(0, 19, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to ShowSkillButtonsOnFight with 6 and -161; ShowSkillConfirm2
            /// receives Skill alone.
            /// </summary>
            internal void TertiarySizedEmptyIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(6, -161, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to ShowSkillButtonsOnFight with 6 and -26; ShowRobotSkillChoice
            /// receives Skill alone.
            /// </summary>
            internal void TertiarySizedDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(6, -26, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Same ServerC call and first constant as TertiarySizedDirect, with -69 as the second
            /// constant, and the room path keeps the two-entry form instead of Skill alone.
            /// </summary>
            internal void TertiaryEmptyDirectTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(6, -69, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to ShowSkillMenuButtons with 7 and 134; ShowSkillConfirm2 receives
            /// Skill alone. For Skill X at seat 1 the model holds {none, X} with Index 1, and the
            /// room call gets seat 1 with {X}.
            /// </summary>
            internal void PrimarySizedEmptyIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(7, 134, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to ShowSkillButtonsMain with 4 and -59; ShowSkillConfirm2 receives
            /// Skill alone.
            /// </summary>
            internal void SecondarySizedInlineIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(4, -59, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to CanShowSkill with 2 and 74; ShowRobotSkillChoice receives Skill
            /// alone.
            /// </summary>
            internal void CheckedSizedInlineDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(2, 74, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry model to ShowSkillButtonsOnFight with 4 and 64; ShowRobotSkillChoice
            /// receives Skill alone.
            /// </summary>
            internal void TertiarySizedInlineDirectTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(4, 64, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Skill alone goes to ShowSkillButtonsMain with 5 and -132; ShowSkillConfirm2 receives
            /// none then Skill.
            /// </summary>
            internal void SecondaryInlineSizedIndexed()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsMain(5, -132, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// One-entry form on both paths, menu call with 4 and -176; PrimaryInlineEmptyDirectTwo
            /// matches it except for that second constant.
            /// </summary>
            internal void PrimaryInlineEmptyDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(4, -176, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Skill alone goes to ShowSkillMenuButtons with 0 and -36, and ShowSkillConfirm2
            /// receives none then Skill; PrimaryEmptyDirect shares the first constant 0 but passes
            /// 56 and uses ShowRobotSkillChoice.
            /// </summary>
            internal void PrimaryEmptyIndexedTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(0, -36, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// One-entry form on both paths; CanShowSkill receives 4 and 4115 with the model, and
            /// ShowRobotSkillChoice receives the seat and Skill.
            /// </summary>
            internal void CheckedInlineDirect()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.CanShowSkill(4, 4115, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Identical to PrimaryInlineEmptyDirect apart from the second menu constant, which is
            /// 139 here.
            /// </summary>
            internal void PrimaryInlineEmptyDirectTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillMenuButtons(4, 139, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// One-entry form on both paths: ShowSkillButtonsOnFight with 5 and 10 for the model,
            /// ShowSkillConfirm2 for the room.
            /// </summary>
            internal void TertiaryInlineIndexedTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(5, 10, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        this.Skill
                    });
                }
            }

            /// <summary>
            /// Two-entry form on both paths: ShowSkillButtonsOnFight with 2 and 49 for the model,
            /// ShowSkillConfirm2 for the room; with Skill X at seat 4 both receive {none, X}.
            /// </summary>
            internal void TertiaryEmptyIndexedTwo()
            {
                if (this.Context.Actor.RobotType == 0)
                {
                    this.Context.ShowModel = new ShowSkillModel();
                    this.Context.ShowModel.Skills = new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    };
                    this.Context.ShowModel.Index = this.Context.SeatIndex;
                    ServerC.Instance.ShowSkillButtonsOnFight(2, 49, this.Context.ShowModel);
                }
                else
                {
                    this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new SkillActiveType[]
                    {
                        SkillActiveType.none,
                        this.Skill
                    });
                }
            }
        }
    }
}
