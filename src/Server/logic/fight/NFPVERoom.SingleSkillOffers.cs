/*
 * Offers one skill, SkillType, for the seat held in Context, by one of two routes chosen by
 * Context.Actor.PlayerId. When that id is 0, a method replaces Context.ShowModel with a new
 * ShowSkillModel holding a one-element Skills array and the seat index. It then passes that model,
 * with two integer arguments, to one of four ServerC.Instance calls: ShowSkillMenuButtons,
 * ShowSkillButtonsOnFight, ShowSkillButtonsMain or CanShowSkill. For any other id the model is not
 * touched, and the seat index plus a freshly built one-element array go to Context.Room, either to
 * ShowRobotSkillChoice or to ShowSkillConfirm2. No method reads anything back or returns a value,
 * and nothing here requires the methods to run in a set order.
 */
using GameProtocol.model.fight;

namespace Server.logic.fight
{
	public partial class NFPVERoom : FightRoom
	{
		#region
		private sealed partial class SingleSkillContext
		{
			#region
			/// <summary>
			/// Shared shape of every method in this class: when Actor.PlayerId is 0 a person
			/// controls the seat, so a fresh ShowSkillModel is built and handed to ServerC; any
			/// other value routes the same single skill to the room's automatic path instead.
			/// </summary>
			internal void ShowSkillGroupDirect01()
			{

				// Only an exact 0 takes the first branch; every other id, negative ones included,
				// goes to the Room call.
				if (this.Context.Actor.PlayerId == 0)
				{
					// A new model is built on each call, so the object handed to ServerC is the
					// one now stored in Context.ShowModel, and any earlier model reference held
					// there is replaced.
					this.Context.ShowModel = new ShowSkillModel();
					// The forms new T[] {x}, new T[1] {x} and new T[0 + 1] {x} used across these
					// methods all build the same one-element array; a size, where written, must
					// match the initializer count or the code does not compile.
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					// Index is set before the call, so the model already carries the seat when
					// ServerC receives it.
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(3, 51, this.Context.ShowModel);
				}
				else
				{
					// This branch never assigns Context.ShowModel, so it keeps whatever an earlier
					// call left there, or its default if nothing was ever assigned.
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Same shape as the first method, but the model goes to ShowSkillButtonsOnFight, which
			/// is the target of every Team-named method here.
			/// </summary>
			internal void ShowSkillTeamDirect02()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(5, -10, this.Context.ShowModel);
				}
				else
				{
					// Each Direct-named method, whatever its prefix, routes the non-zero case to
					// ShowRobotSkillChoice.
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Second Team method; it differs from the one above only in the integers passed to
			/// ShowSkillButtonsOnFight.
			/// </summary>
			internal void ShowSkillTeamDirect03()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(5, 179, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Team variant again; only the two integer arguments change, and the Room branch still
			/// builds its own array instead of reusing the model's.
			/// </summary>
			internal void ShowSkillTeamDirect04()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(3, -180, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// First Solo-named method; the model goes to ShowSkillButtonsMain, the target of all
			/// Solo methods here.
			/// </summary>
			internal void ShowSkillSoloDirect05()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(3, -72, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group-named, so the model goes to ShowSkillMenuButtons as in the first method, with
			/// different integers.
			/// </summary>
			internal void ShowSkillGroupDirect06()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(4, 75, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// First Queued method: the id-0 branch matches the Solo shape, but the other branch
			/// calls ShowSkillConfirm2 instead of ShowRobotSkillChoice.
			/// </summary>
			internal void ShowSkillSoloQueued07()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(4, -94, this.Context.ShowModel);
				}
				else
				{
					// Every Queued-named method sends the non-zero case to ShowSkillConfirm2.
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Check-named, so the model goes to CanShowSkill; being Queued as well, the other
			/// branch uses ShowSkillConfirm2.
			/// </summary>
			internal void ShowSkillCheckQueued08()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.CanShowSkill(2, -196, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Check and Direct: CanShowSkill for id 0, ShowRobotSkillChoice otherwise.
			/// </summary>
			internal void ShowSkillCheckDirect09()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.CanShowSkill(5, 129, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group and Queued: ShowSkillMenuButtons for id 0, ShowSkillConfirm2 otherwise.
			/// </summary>
			internal void ShowSkillGroupQueued10()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(4, 113, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Solo and Direct, built like the method with the same prefix above and differing only
			/// in the integers passed to ShowSkillButtonsMain.
			/// </summary>
			internal void ShowSkillSoloDirect11()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(6, 115, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Another Solo and Direct method; only the ShowSkillButtonsMain arguments differ from
			/// its neighbour.
			/// </summary>
			internal void ShowSkillSoloDirect12()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(4, 65, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group and Direct, built like the first method apart from the ShowSkillMenuButtons
			/// arguments.
			/// </summary>
			internal void ShowSkillGroupDirect13()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(8, 16, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Team and Direct, the same route as the other Direct Team methods with its own pair
			/// of integers.
			/// </summary>
			internal void ShowSkillTeamDirect14()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(1, 110, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Team and Direct once more; both branches build a fresh array, so the Room never
			/// receives the array stored in the model.
			/// </summary>
			internal void ShowSkillTeamDirect15()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(4, 160, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Solo and Direct, passing its own integer pair to ShowSkillButtonsMain.
			/// </summary>
			internal void ShowSkillSoloDirect16()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(1, 109, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Team and Queued: ShowSkillButtonsOnFight for id 0, ShowSkillConfirm2 otherwise.
			/// </summary>
			internal void ShowSkillTeamQueued17()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(5, 69, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion
			#region
			/// <summary>
			/// Team and Queued, the same route as the method above with different integers.
			/// </summary>
			internal void ShowSkillTeamQueued18()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(7, 76, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group and Direct: ShowSkillMenuButtons for id 0, ShowRobotSkillChoice otherwise.
			/// </summary>
			internal void ShowSkillGroupDirect19()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(2, 183, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Check and Direct, built like the other Check and Direct method apart from the
			/// CanShowSkill arguments.
			/// </summary>
			internal void ShowSkillCheckDirect20()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.CanShowSkill(4, 4115, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion
			#region
			/// <summary>
			/// Solo and Direct: ShowSkillButtonsMain for id 0, ShowRobotSkillChoice otherwise.
			/// </summary>
			internal void ShowSkillSoloDirect21()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(1, 36, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Team and Queued; its first integer argument is 0, which is passed through unchanged
			/// like any other value.
			/// </summary>
			internal void ShowSkillTeamQueued22()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(0, 105, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Solo and Direct, differing from the other Solo and Direct methods only in its
			/// integer pair.
			/// </summary>
			internal void ShowSkillSoloDirect23()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(6, 145, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Solo and Queued, built like the first Queued method with different
			/// ShowSkillButtonsMain arguments.
			/// </summary>
			internal void ShowSkillSoloQueued24()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsMain(3, -171, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group and Direct, with both arrays written with an explicit size of one.
			/// </summary>
			internal void ShowSkillGroupDirect25()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(6, 166, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Group and Direct: ShowSkillMenuButtons for id 0, ShowRobotSkillChoice otherwise.
			/// </summary>
			internal void ShowSkillGroupDirect26()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillMenuButtons(2, 163, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowRobotSkillChoice(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[0 + 1] {SkillType});
				}
			}
			#endregion

			#region
			/// <summary>
			/// Last Team and Queued method: ShowSkillButtonsOnFight for id 0, ShowSkillConfirm2 for
			/// any other id.
			/// </summary>
			internal void ShowSkillTeamQueued27()
			{

				if (this.Context.Actor.PlayerId == 0)
				{
					this.Context.ShowModel = new ShowSkillModel();
					this.Context.ShowModel.Skills = new GameProtocol.Enum_Skill.SkillActiveType[] {SkillType};
					this.Context.ShowModel.Index = this.Context.SeatIndex;
					ServerC.Instance.ShowSkillButtonsOnFight(7, 147, this.Context.ShowModel);
				}
				else
				{
					this.Context.Room.ShowSkillConfirm2(this.Context.SeatIndex, new GameProtocol.Enum_Skill.SkillActiveType[1] {SkillType});
				}
			}
			#endregion
		}
		#endregion
	}
}
