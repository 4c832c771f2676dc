/*
 * Finishes a skill cast in one of three ways, all reading one shared context of room, caster, cast
 * index, target slot, skill index, target list and target model. Target-side steps append one
 * fixed index to TargetIndexes, hand that list to TargetModel, record a score value and a skill
 * result in the room's fight cache under CastIndex and TargetSlot, then pass CastIndex to one room
 * hook. Caster-side steps record a score of -1 and a result code without touching the target list,
 * then call a hook. Routing steps branch on Caster.PlayerId: 0 goes to a ServerC call with a route
 * number, a constant and TargetModel, and any other id goes to a room method with TargetIndexes
 * and SkillIndex. Because target-side steps change the shared list, running one before a routing
 * step means the room method receives the appended index.
 */
using GameProtocol;
using UnityEngine;

namespace Server.logic.fight
{
	public partial class NFPVERoom : FightRoom
	{
		private sealed partial class CastCallContext
		{
			/// <summary>
			/// Target-side step that appends -69, records score 13 with result 1, and ends in
			/// OnCardsLocked, which runs only after both cache writes are done.
			/// </summary>
			internal void HitTargetsWithPlainSkillAndFinishA()
			{
				this.TargetIndexes.Add(-69);
				// The index is appended before TargetsIndex is set, so the list given to the model
				// already holds the new entry.
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				// Both cache writes use the same CastIndex and TargetSlot pair, and in every
				// method here the score is written before the result.
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 13);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			/// <summary>
			/// For a caster with PlayerId 0 this calls TargetCanCast with route 5, constant 128 and
			/// the model; a caster with any other id, such as 3, sends TargetIndexes and SkillIndex
			/// to ApplyRobotChoice, and the model is not used on that branch.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute5()
			{
				// Only the exact value 0 takes the first branch, so negative ids also fall to the
				// room branch.
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(5, 128, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Follows the same steps as the first target-side method with other constants: it
			/// appends -54, records score -52 and result 0, and finishes through OnCardsCleared
			/// instead of OnCardsLocked.
			/// </summary>
			internal void HitTargetsWithPlainSkillAndFinishB()
			{
				this.TargetIndexes.Add(-54);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -52);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Caster-side step that records the fixed score -1 and result 105 under CastIndex and
			/// TargetSlot, then calls OnCardsLocked, leaving TargetIndexes and TargetModel as they
			/// were.
			/// </summary>
			internal void ApplyEffectToCasterAndFinish()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)105);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			/// <summary>
			/// Routes with 2 and 164 through TargetCanCast for PlayerId 0; otherwise
			/// ApplyRobotChoice gets the current target list, including any index that a
			/// target-side step appended earlier on this context.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute2()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(2, 164, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Uses ShowCastTargetButtons instead of TargetCanCast, with route 5 and -135, while
			/// non-zero ids still go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute5Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(5, -135, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Appends -88, records score -107 and result 0, and ends in OnCardsExchanged.
			/// </summary>
			internal void HitTargetsWithDelayedSkillAndEnd()
			{
				this.TargetIndexes.Add(-88);
				// TargetsIndex is set again on each target-side call, and calling two such steps
				// on one context appends two indexes to the same TargetIndexes.
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -107);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.OnCardsExchanged(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 8 with 56; other ids go to ProcessDeathList rather than
			/// ApplyRobotChoice, which receives the same target list and SkillIndex.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute8()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(8, 56, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Appends 120, records score 98 and result 1, and then clears through OnCardsCleared.
			/// </summary>
			internal void HitTargetsWithBoostedSkillAndEnd()
			{
				this.TargetIndexes.Add(120);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 98);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 3 with -91, and non-zero ids go to ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute3()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(3, -91, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Calls TargetCanCast for route 0 with -57; across these methods the route numbers
			/// passed range from 0 to 8.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute0()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(0, -57, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with score -1 and result 45 that ends in OnCardsRevealed and
			/// appends no target index.
			/// </summary>
			internal void ApplyEffectToCasterWithPlainFinish()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)45);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Differs from the route 2 step above only in its constant, -179, and in sending other
			/// ids to ProcessDeathList instead of ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute2Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(2, -179, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Appends -72, records score -76 and result 1, and finishes through CheckRolesFinish
			/// rather than a card hook.
			/// </summary>
			internal void HitTargetsWithCounterSkillAndRoleCheck()
			{
				this.TargetIndexes.Add(-72);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -76);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			/// <summary>
			/// Calls TargetCanCast for route 5 with -17, and other ids reach ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute5Bis()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(5, -17, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step recording score -1 and result -76 that ends in OnCardsLocked.
			/// </summary>
			internal void ApplyNegativeEffectToCaster()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				// The result is a plain cast from int, so C# accepts -76 whether or not the enum
				// names that value.
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)(-76));
				this.Room.OnCardsLocked(this.CastIndex);
			}

			/// <summary>
			/// Appends 50, records score -115 and result 1, then calls OnCardsRevealed.
			/// </summary>
			internal void HitTargetsWithSpreadSkillAndFinish()
			{
				this.TargetIndexes.Add(50);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -115);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 8 with -79, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute8Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(8, -79, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Shows buttons for route 2 with -33, and other ids go to ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute2Bis()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(2, -33, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Shows buttons for route 5 with -71, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute5Ter()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(5, -71, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with result 119 that ends in OnCardsRevealed.
			/// </summary>
			internal void ApplyPoisonToCasterAndFinish()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)119);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Appends -92, records score 88 and result 1, then calls OnCardsCleared.
			/// </summary>
			internal void HitTargetsWithShieldSkillAndEnd()
			{
				this.TargetIndexes.Add(-92);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 88);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Uses the same result and hook as the step above but with its own constants: it
			/// appends 97 and records score -108.
			/// </summary>
			internal void HitTargetsWithStunSkillAndEnd()
			{
				this.TargetIndexes.Add(97);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -108);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Calls TargetCanCast for route 0 with -89, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute0Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(0, -89, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Appends 102 and records score 27 with result 0; it is the only step here that
			/// finishes through OnCardsSorted.
			/// </summary>
			internal void HitTargetsWithDualSkillAndRoleCheck()
			{
				this.TargetIndexes.Add(102);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 27);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.OnCardsSorted(this.CastIndex);
			}

			/// <summary>
			/// Caster-side step with result -115 that ends in OnCardsLocked.
			/// </summary>
			internal void ApplyDebuffToCasterAndFinish()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)(-115));
				this.Room.OnCardsLocked(this.CastIndex);
			}

			/// <summary>
			/// Appends 36, records score -123 and result 0, then calls OnCardsRevealed.
			/// </summary>
			internal void HitTargetsWithSlowSkillAndFinish()
			{
				this.TargetIndexes.Add(36);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -123);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 5 with -56, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute5Quad()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(5, -56, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Shows buttons for route 1 with -83, and other ids go to ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute1()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(1, -83, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Calls TargetCanCast for route 4 with -27, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute4()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(4, -27, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Shows buttons for route 0 with -159, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute0Bis()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(0, -159, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with result 102 that hands off to CheckRolesFinish instead of a
			/// card hook.
			/// </summary>
			internal void ApplyRootToCasterAndRoleCheck()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)102);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			/// <summary>
			/// Appends 11, records score -23 and result 0, then calls OnCardsCleared.
			/// </summary>
			internal void HitTargetsWithHealSkillAndEnd()
			{
				this.TargetIndexes.Add(11);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -23);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 6 with 88, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute6()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(6, 88, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Calls TargetCanCast for route 6 with 123, and other ids go to ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute6Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(6, 123, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Calls TargetCanCast for route 8 with 49, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute8Bis()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(8, 49, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Shows buttons for route 1 with -66, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute1Alt()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(1, -66, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with result 3 that ends in OnCardsExchanged.
			/// </summary>
			internal void ApplyDefenseToCasterAndRouteEnd()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)3);
				this.Room.OnCardsExchanged(this.CastIndex);
			}

			/// <summary>
			/// Appends -116, records score 120 and result 1, then calls OnCardsLocked.
			/// </summary>
			internal void HitTargetsWithBurstSkillAndEnd()
			{
				this.TargetIndexes.Add(-116);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, 120);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsLocked(this.CastIndex);
			}

			/// <summary>
			/// Calls TargetCanCast for route 8 with -15, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute8Ter()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(8, -15, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Calls TargetCanCast for route 0 with 139, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute0Ter()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(0, 139, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with result 111 that ends in OnCardsRevealed.
			/// </summary>
			internal void ApplySpecialEffectToCasterAndFinish()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)111);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Shows buttons for route 0 with 104, and other ids go to ApplyRobotChoice.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute0Quad()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.ShowCastTargetButtons(0, 104, this.TargetModel);
				}
				else
				{
					this.Room.ApplyRobotChoice(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Appends -38, records score -107 and result 1, then calls OnCardsRevealed.
			/// </summary>
			internal void HitTargetsWithMarkSkillAndFinish()
			{
				this.TargetIndexes.Add(-38);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -107);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)1);
				this.Room.OnCardsRevealed(this.CastIndex);
			}

			/// <summary>
			/// Caster-side step with result -8 that ends in OnCardsCleared.
			/// </summary>
			internal void ApplyBarrierToCasterAndEnd()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)(-8));
				this.Room.OnCardsCleared(this.CastIndex);
			}

			/// <summary>
			/// Appends -2 and records score -2 with result 0, then calls CheckRolesFinish; the
			/// negative constants are passed on unchanged.
			/// </summary>
			internal void HitTargetsWithPairedSkillAndRoleCheck()
			{
				this.TargetIndexes.Add(-2);
				this.TargetModel.TargetsIndex = this.TargetIndexes;
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -2);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)0);
				this.Room.CheckRolesFinish(this.CastIndex);
			}

			/// <summary>
			/// Calls TargetCanCast for route 2 with 160, and other ids go to ProcessDeathList.
			/// </summary>
			internal void CastSkillOnTargetsWithRoute2Ter()
			{
				if (this.Caster.PlayerId == 0)
				{
					ServerC.Instance.TargetCanCast(2, 160, this.TargetModel);
				}
				else
				{
					this.Room.ProcessDeathList(this.TargetIndexes, this.SkillIndex);
				}
			}

			/// <summary>
			/// Caster-side step with result 103 that ends in OnCardsCleared.
			/// </summary>
			internal void ApplyCurseToCasterAndEnd()
			{
				this.Room.Ins_Cache_Fight.AddScoreValue1(this.CastIndex, this.TargetSlot, -1);
				this.Room.Ins_Cache_Fight.AddAltSkillResult1(this.CastIndex, this.TargetSlot, (Enum_Skill.SkillResult)103);
				this.Room.OnCardsCleared(this.CastIndex);
			}
		}
	}
}
