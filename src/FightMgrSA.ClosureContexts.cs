/*
 * Small holder classes for FightMgrSA: each context pairs a seat slot with the owning manager, and
 * a ListItem carries a button and a target id so its methods can call back into the owner with the
 * button, the target and the slot together.
 */
using GameProtocol;
using UnityEngine;

public partial class FightMgrSA : MonoBehaviour
{
    private sealed partial class ResultButton
    {
        internal GameObject Button;
        internal ResultContext Context;
        internal Enum_Skill.SkillResult Result;
    }
    private sealed class ResultContext
    {
        internal int Slot;
        internal FightMgrSA Owner;
    }
    private sealed class PlayerContext
    {
        internal int Slot;
        internal FightMgrSA Owner;
    }
    /// <summary>
    /// One seat button of a vote or target list; a click confirms that seat for Context.Slot.
    /// </summary>
    private sealed class ListItem
    {
        internal PlayerContext Context;
        internal int TargetId;
        internal GameObject Button;
        /// <summary>
        /// Both methods pass the same button, target and slot; one goes to the owner's vote
        /// confirmation, the other to its target confirmation.
        /// </summary>
        internal void RunTargetAlt14()
        {
            this.Context.Owner.ShowVoteBtnConfirm(this.Button, this.TargetId, this.Context.Slot);
        }
        internal void RunTargetPlain04()
        {
            this.Context.Owner.ShowTargetBtnConfirm(this.Button, this.TargetId, this.Context.Slot);
        }
    }
}
