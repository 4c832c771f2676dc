/*
 * Records how a skill cast should proceed for the fight room, for both the skill-choice step and
 * the target step, using two nested context classes. CastSkillContext methods either store an
 * active-skill mode for CastIndex at the current NightIndex in Ins_Cache_Fight and then call
 * CastTargetBtns, or branch on the caster's PlayerId. On that branch, PlayerId 0 sends a
 * CastSkillModel to a ServerC.Instance method, and any other id goes to ChooseSkillTarget.
 * CastCallContext methods read fields that must be filled first. They either route TargetModel or
 * TargetIndexes the same way, or write a score and a SkillResult for (CastIndex, TargetSlot) and
 * then hand CastIndex to a room callback.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.model.fight;
using UnityEngine;

namespace Server.logic.fight
{
	
	public partial class NFPVERoom : FightRoom
	{
		
		private sealed partial class CastSkillContext
		{
			
			/// <summary>
			/// Tags the cast with EXTRA_EMPTY. For example, with CastIndex 1 and NightIndex 3 the
			/// cache receives (1, 3, EXTRA_EMPTY) before the target buttons step runs.
			/// </summary>
			internal void ApplyDirectSkillKind0()
			{
				// NightIndex is read at call time, so the stored entry is keyed to whatever round
				// index the cache holds right now.
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_EMPTY);
				// Runs only after the mode is stored, so anything CastTargetBtns reads from the
				// cache for this CastIndex already includes the new entry.
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores Extra_OverLink for this cast. CastIndex 2 at NightIndex 4 gives (2, 4,
			/// Extra_OverLink), followed by CastTargetBtns(2).
			/// </summary>
			internal void ApplyTargetedSkillKind2()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.Extra_OverLink);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores Extra_RollBack as the active-skill mode for CastIndex at the current
			/// NightIndex, then continues to the target buttons for the same index.
			/// </summary>
			internal void ApplyAreaSkillKind7()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.Extra_RollBack);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_ROLE for the cast, then calls CastTargetBtns; the body matches
			/// ApplyChainSkillKind4 and ApplyDirectSkillKind4Alt.
			/// </summary>
			internal void ApplyDirectSkillKind4()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Writes EXTRA_EMPTY exactly as ApplyDirectSkillKind0 does, so either entry point
			/// leaves the cache in the same state.
			/// </summary>
			internal void ApplyTargetedSkillKind0()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_EMPTY);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores Extra_OverLink, the same mode and follow-up as ApplyTargetedSkillKind2.
			/// </summary>
			internal void ApplyDirectSkillKind2()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.Extra_OverLink);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Chooses the skill-selection route by caster. A caster whose PlayerId is 0 gets a
			/// model passed to ShowCastSkillButtonsCenter; every other caster goes straight to
			/// ChooseSkillTarget with the same Skills and CastIndex.
			/// </summary>
			internal void ForwardSkillCast1()
			{
				// Only the exact value 0 takes this branch; any other id, negative ones included,
				// falls to the else branch.
				if (this.Caster.PlayerId == 0)
				{
					// A new model is built on every call and carries only Skills and CastIndex;
					// nothing else from the context is copied into it.
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					// The two integer arguments are fixed constants and are passed through
					// unchanged.
					ServerC.Instance.ShowCastSkillButtonsCenter(5, -61, castSkillModel);
				}
				else
				{
					// Receives the context's Skills and CastIndex directly, so no CastSkillModel
					// is created on this path.
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// Same branch as ForwardSkillCast1, but for PlayerId 0 the model goes to SkillCanCast
			/// with the constants 5 and -110.
			/// </summary>
			internal void ForwardSkillCast2()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.SkillCanCast(5, -110, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// Stores Extra_RollBack for CastIndex at NightIndex, matching ApplyAreaSkillKind7,
			/// then calls CastTargetBtns.
			/// </summary>
			internal void ApplyTargetedSkillKind7()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.Extra_RollBack);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores EXTRA_EMPTY for the cast and opens the target step, with the same result as
			/// ApplyDirectSkillKind0.
			/// </summary>
			internal void ApplyDirectSkillKind0Alt()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_EMPTY);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0, passes the model to ShowCastSkillButtonsAlt with 2 and 10; otherwise
			/// it defers to ChooseSkillTarget.
			/// </summary>
			internal void ForwardSkillCast3()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsAlt(2, 10, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// The same route as ForwardSkillCast3 with the constants 6 and 129.
			/// </summary>
			internal void ForwardSkillCast4()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsAlt(6, 129, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_SAME_ROLE. With CastIndex 0 and NightIndex 2 this gives (0, 2,
			/// EXTRA_SELECT_SAME_ROLE), then CastTargetBtns(0).
			/// </summary>
			internal void ApplyChainSkillKind1()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_SAME_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 the model is passed to ShowCastSkillButtonsOnSkill with 6 and 187;
			/// any other caster goes to ChooseSkillTarget.
			/// </summary>
			internal void ForwardSkillCast5()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsOnSkill(6, 187, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_SAME_ROLE, the same as ApplyChainSkillKind1 and
			/// ApplyDirectSkillKind1.
			/// </summary>
			internal void ApplyPierceSkillKind1()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_SAME_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 the model is passed to ShowCastSkillButtonsOnVote with 8 and -8;
			/// otherwise it follows the ChooseSkillTarget path.
			/// </summary>
			internal void ForwardSkillCast6()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsOnVote(8, -8, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_LINE, the only method here that writes this mode, then continues
			/// to CastTargetBtns.
			/// </summary>
			internal void ApplyAreaSkillKind8()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_LINE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_ROLE for CastIndex at the current NightIndex, then opens the
			/// target step.
			/// </summary>
			internal void ApplyChainSkillKind4()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Has the same body as ApplyDirectSkillKind4 and writes EXTRA_SELECT_ROLE.
			/// </summary>
			internal void ApplyDirectSkillKind4Alt()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// Stores EXTRA_SELECT_SAME_ROLE for the cast before CastTargetBtns runs.
			/// </summary>
			internal void ApplyDirectSkillKind1()
			{
				int currentIndex = this.Room.Ins_Cache_Fight.NightIndex;
				this.Room.Ins_Cache_Fight.AddAltActiveSkill1(this.CastIndex, currentIndex, Enum_Skill.SkillActiveType.EXTRA_SELECT_SAME_ROLE);
				this.Room.CastTargetBtns(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 the model goes to ShowCastSkillButtonsAlt with 7 and 100.
			/// </summary>
			internal void ForwardSkillCast7()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsAlt(7, 100, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 the model goes to ShowCastSkillButtonsAlt with 3 and 124; all other
			/// casters go to ChooseSkillTarget.
			/// </summary>
			internal void ForwardSkillCast8()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsAlt(3, 124, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 the model goes to ShowCastSkillButtonsCenter with 8 and 159.
			/// </summary>
			internal void ForwardSkillCast9()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsCenter(8, 159, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 the model goes to ShowCastSkillButtonsAlt with 4 and -181, which ends
			/// the set of skill-step routes.
			/// </summary>
			internal void ForwardSkillCast10()
			{
				if (this.Caster.PlayerId == 0)
				{
					CastSkillModel castSkillModel = new CastSkillModel();
					castSkillModel.Skills = this.Skills;
					castSkillModel.Index = this.CastIndex;
					ServerC.Instance.ShowCastSkillButtonsAlt(4, -181, castSkillModel);
				}
				else
				{
					this.Room.ChooseSkillTarget(this.Skills, this.CastIndex);
				}
			}
		}
		
		private sealed partial class CastCallContext
		{
			
			/// <summary>
			/// First key of every AddScoreValue1 and AddAltSkillResult1 write, and the only
			/// argument passed to the room callbacks.
			/// </summary>
			internal int CastIndex;

			
			/// <summary>
			/// Second key of the score and result writes; it pairs with CastIndex to pick the entry
			/// being changed.
			/// </summary>
			internal int TargetSlot;

			
			/// <summary>
			/// Appended to by the AddTargetAndApplyResult methods and passed to ProcessDeathList or
			/// ApplyRobotChoice. It must be non-null before those methods run, or Add throws.
			/// </summary>
			internal List<int> TargetIndexes;

			
			/// <summary>
			/// Sent to ServerC on the PlayerId 0 path; the AddTargetAndApplyResult methods
			/// overwrite its TargetsIndex with TargetIndexes.
			/// </summary>
			internal CastTargetModel TargetModel;

			
			/// <summary>
			/// Its PlayerId alone decides whether a RequestTargetCast method calls ServerC or the
			/// room.
			/// </summary>
			internal PlayerState Caster;

			
			/// <summary>
			/// Used only on the non-zero PlayerId path, as the second argument to ProcessDeathList
			/// or ApplyRobotChoice.
			/// </summary>
			internal int SkillIndex;

			
			/// <summary>
			/// Every cache write and every callback goes through this reference, so it has to be
			/// set before any method here is called.
			/// </summary>
			internal NFPVERoom Room;

			
			/// <summary>
			/// For PlayerId 0, TargetModel goes to TargetCanCast with 0 and -70; otherwise
			/// TargetIndexes and SkillIndex go to ProcessDeathList.
			/// </summary>
			internal void RequestTargetCast1()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(0, -70, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Appends -62, so a list [3] becomes [3, -62], then adds 30 to the score for
			/// (CastIndex, TargetSlot), marks it NORMAL and calls OnCardsSorted.
			/// </summary>
			internal void AddTargetAndApplyResult1()
			{
				this.TargetIndexes.Add(-62);
				// The model is assigned after the append, so it is given the list with the new
				// entry already in it.
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 30);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				// Both cache writes are done before the callback, so the callback sees the updated
				// score and result for this slot.
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1 to the slot's score and records OVERLINK, then calls OnCardsRevealed. Most
			/// ApplyResultSet methods follow this pattern, using -1 with a different result or
			/// callback.
			/// </summary>
			internal void ApplyResultSet1()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.OVERLINK);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			
			/// <summary>
			/// Same split as RequestTargetCast1, but the else path calls ApplyRobotChoice and the
			/// PlayerId 0 path uses 5 and -144.
			/// </summary>
			internal void RequestTargetCast2()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(5, -144, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1, records ROLLBACK, then calls OnCardsLocked for the cast.
			/// </summary>
			internal void ApplyResultSet2()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.ROLLBACK);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls TargetCanCast with 4 and -113; otherwise it calls
			/// ApplyRobotChoice.
			/// </summary>
			internal void RequestTargetCast3()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(4, -113, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1, records SELECT_ROLE, then calls CheckRolesFinish.
			/// </summary>
			internal void ApplyResultSet3()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.SELECT_ROLE);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -58, adds -31 to the score, marks NORMAL, then calls OnCardsCleared.
			/// </summary>
			internal void AddTargetAndApplyResult2()
			{
				this.TargetIndexes.Add(-58);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -31);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records INSPIRE, then calls OnCardsCleared.
			/// </summary>
			internal void ApplyResultSet4()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.INSPIRE);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records SELECT_SELF, then calls OnCardsCleared; ApplyResultSet8 writes the
			/// same entries but ends with CheckRolesFinish.
			/// </summary>
			internal void ApplyResultSet5()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.SELECT_SELF);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it uses ShowCastTargetButtons instead of TargetCanCast, with 8 and
			/// 142.
			/// </summary>
			internal void RequestTargetCast4()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(8, 142, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1 with a NORMAL result. Unlike the AddTarget methods, it leaves TargetIndexes
			/// and TargetModel untouched.
			/// </summary>
			internal void ApplyResultSet6()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

		
			/// <summary>
			/// Adds -1, records DISPEL, then calls CheckRolesFinish.
			/// </summary>
			internal void ApplyResultSet7()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.DISPEL);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls TargetCanCast with 8 and -74; otherwise it calls
			/// ApplyRobotChoice.
			/// </summary>
			internal void RequestTargetCast5()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(8, -74, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			internal void ApplyResultSet8()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.SELECT_SELF);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records BLOCK, then calls OnCardsRevealed.
			/// </summary>
			internal void ApplyResultSet9()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.BLOCK);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			
			/// <summary>
			/// Appends 52 and adds 80 to the score. It records DISPEL rather than NORMAL, the only
			/// AddTarget method that does so, then calls CheckRolesFinish.
			/// </summary>
			internal void AddTargetAndApplyResult3()
			{
				this.TargetIndexes.Add(52);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 80);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.DISPEL);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls TargetCanCast with 3 and 199.
			/// </summary>
			internal void RequestTargetCast6()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(3, 199, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1, records NO_RAGE, then calls OnCardsSorted.
			/// </summary>
			internal void ApplyResultSet10()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NO_RAGE);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records SELECT_LINE, then calls CheckRolesFinish.
			/// </summary>
			internal void ApplyResultSet11()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.SELECT_LINE);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -73 and adds -68, so a score of 100 would become 32. It marks the slot
			/// NORMAL and calls OnCardsLocked.
			/// </summary>
			internal void AddTargetAndApplyResult4()
			{
				this.TargetIndexes.Add(-73);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -68);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records INTERRUPT, then calls OnCardsExchanged.
			/// </summary>
			internal void ApplyResultSet12()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.INTERRUPT);
				this.Room.OnCardsExchanged(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -20, adds -8, marks NORMAL, then calls OnCardsLocked.
			/// </summary>
			internal void AddTargetAndApplyResult5()
			{
				this.TargetIndexes.Add(-20);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -8);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			
			/// <summary>
			/// Records INTERRUPT like ApplyResultSet12, but its callback is OnCardsSorted.
			/// </summary>
			internal void ApplyResultSet13()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.INTERRUPT);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// Appends 14, adds -81, marks NORMAL, then calls OnCardsCleared.
			/// </summary>
			internal void AddTargetAndApplyResult6()
			{
				this.TargetIndexes.Add(14);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -81);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls TargetCanCast with 4 and 4104; otherwise it calls
			/// ProcessDeathList.
			/// </summary>
			internal void RequestTargetCast7()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(4, 4104, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 it calls ShowCastTargetButtons with 7 and -13; otherwise it calls
			/// ApplyRobotChoice.
			/// </summary>
			internal void RequestTargetCast8()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(7, -13, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 it calls ShowCastTargetButtons with 1 and -107; otherwise it calls
			/// ProcessDeathList.
			/// </summary>
			internal void RequestTargetCast9()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(1, -107, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1, records DISPEL, then calls OnCardsCleared.
			/// </summary>
			internal void ApplyResultSet14()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.DISPEL);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -120, adds -32, marks NORMAL, then calls OnCardsSorted.
			/// </summary>
			internal void AddTargetAndApplyResult7()
			{
				this.TargetIndexes.Add(-120);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -32);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls ShowCastTargetButtons with 5 and 161; otherwise it calls
			/// ProcessDeathList.
			/// </summary>
			internal void RequestTargetCast10()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(5, 161, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Appends -48 and adds 63, so a score of 10 becomes 73. It marks NORMAL and calls
			/// OnCardsExchanged.
			/// </summary>
			internal void AddTargetAndApplyResult8()
			{
				this.TargetIndexes.Add(-48);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 63);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsExchanged(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records BLOCK, then calls CheckRolesFinish.
			/// </summary>
			internal void ApplyResultSet15()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.BLOCK);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records INTERRUPT, then calls OnCardsCleared.
			/// </summary>
			internal void ApplyResultSet16()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.INTERRUPT);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -36, adds -105, marks NORMAL, then calls OnCardsSorted.
			/// </summary>
			internal void AddTargetAndApplyResult9()
			{
				this.TargetIndexes.Add(-36);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -105);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// For PlayerId 0 it calls TargetCanCast with 0 and 83; otherwise it calls
			/// ProcessDeathList.
			/// </summary>
			internal void RequestTargetCast11()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(0, 83, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// For PlayerId 0 it calls ShowCastTargetButtons with 0 and -101; otherwise it calls
			/// ApplyRobotChoice.
			/// </summary>
			internal void RequestTargetCast12()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(0, -101, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			
			/// <summary>
			/// Adds -1, records INSPIRE, then calls OnCardsSorted.
			/// </summary>
			internal void ApplyResultSet17()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.INSPIRE);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			
			/// <summary>
			/// Adds -1, records OVERLINK, then calls OnCardsCleared.
			/// </summary>
			internal void ApplyResultSet18()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.OVERLINK);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			
			/// <summary>
			/// Appends -104 and adds 67 to the score, marks NORMAL, then calls OnCardsRevealed for
			/// the cast.
			/// </summary>
			internal void AddTargetAndApplyResult10()
			{
				this.TargetIndexes.Add(-104);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 67);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, Enum_Skill.SkillResult.NORMAL);
				this.Room.OnCardsRevealed(this.CastIndex);
			}
		}
	}
}
