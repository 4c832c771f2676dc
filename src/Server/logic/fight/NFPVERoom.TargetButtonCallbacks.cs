using System.Collections.Generic;
using GameProtocol;
using GameProtocol.model.fight;

namespace Server.logic.fight
{
    public partial class NFPVERoom
    {
        // The closures' robot branches hand the offered results to the robot pick under these names.
        private void ShowSkillResultQueued(int index, Enum_Skill.SkillResult[] results) => IfShowResult(index, results);
        private void ApplySkillResults(int index, Enum_Skill.SkillResult[] results) => IfShowResult(index, results);

        /// <summary>
        /// Notes on the target that the caster attacked it this night (night index -> caster), as
        /// the guard's settlement reads it; a negative target means no one was chosen.
        /// </summary>
        private void RecordSkillTarget(int casterIndex, int targetIndex)
        {
            Enum_Skill.SkillActiveType skill = Ins_Cache_Fight.Slots[casterIndex].ActiveSkills[Ins_Cache_Fight.ReadyCount];
            if (targetIndex < 0 || (skill != Enum_Skill.SkillActiveType.Kill && skill != Enum_Skill.SkillActiveType.Bite))
                return;
            Ins_Cache_Fight.Slots[targetIndex].RecordedPairs.Add(new Dictionary<int, int> { { Ins_Cache_Fight.ReadyCount, casterIndex } });
        }

        /// <summary>
        /// Target step of one seat (ShowTargetBtns): the human seat gets the target buttons, a bot
        /// picks at once; a seat that is out records no target and the fight moves on.
        /// </summary>
        private sealed class TargetBtnsContext
        {
            internal int Index;
            internal NFPVERoom Room;
            internal ShowTargetModel TargetModel;
            internal List<int> TargetIndices;
            internal PlayerState Player;

            internal void RemoveTargetBuffB() => Room.ApplyFightAction(Index, -1);

            // One preset target (the night's own): a bot claims it as it is.
            internal void ShowTargetsC()
            {
                if (Player.PlayerId == 0) { ShowTargetsP(); return; }
                ServerC.Instance.RobotShowTarget(4, 4122, new ShowTargetConfirmModel { TargetIndex = TargetIndices[0], Index = Index });
                Room.ApplyFightAction(Index, TargetIndices[0]);
            }
            internal void ShowTargetsP()
            {
                if (Player.PlayerId == 0)
                {
                    TargetModel.Index = Index;
                    TargetModel.TargetsIndex = TargetIndices;
                    ServerC.Instance.CanShowTarget(4, 4120, TargetModel);
                }
                else
                {
                    Room.ShowRobotTargetChoice(Index, TargetIndices);
                }
            }
        }
    }
}
