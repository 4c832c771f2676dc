/*
 * Forwards button confirmations from nested helper objects to the enclosing FightMgrSA. Each
 * ResultButton method passes its button and result, plus the slot held by its context, to
 * ShowResultBtnConfirm. Each VoteButton method does the same with its vote option and the
 * context's seat through ShowVoteBtnConfirm. All 28 result methods share one body, and so do all
 * 11 vote methods, so whichever one is attached as a handler makes the same call. The helpers hold
 * no logic of their own, so their fields and context must be filled in before any handler runs.
 */
using GameProtocol;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class FightMgrSA : MonoBehaviour
{
    private sealed partial class ResultButton
    {
        /// <summary>
        /// Takes no arguments and returns void, so it matches UnityAction and can be added as a
        /// listener. The button, result and slot are read from fields when it runs, not when it was
        /// attached, so later changes to them or to the context change what is sent.
        /// </summary>
        internal void ConfirmResult01()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult02()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult03()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult04()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult05()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult06()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult07()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult08()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult09()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult10()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult11()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult12()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult13()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult14()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult15()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult16()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult17()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult18()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult19()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult20()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult21()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult22()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult23()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult24()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult25()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult26()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        internal void ConfirmResult27()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
        /// <summary>
        /// Same forwarding as every other ConfirmResult method. Context and its Owner must be
        /// non-null at call time, or the call throws NullReferenceException before reaching the
        /// manager.
        /// </summary>
        internal void ConfirmResult28()
        {
            this.Context.Owner.ShowResultBtnConfirm(this.Button, this.Result, this.Context.Slot);
        }
    }
    /// <summary>
    /// Holds the seat and manager that a VoteButton reads when it forwards a vote. One context can
    /// be referenced by several buttons, so a seat stored here applies to each of them.
    /// </summary>
    private sealed class VoteContext
    {
        /// <summary>
        /// Passed as the last argument of ShowVoteBtnConfirm, and it stays 0 until assigned.
        /// </summary>
        internal int Seat;
        /// <summary>
        /// Receives every forwarded vote; while it is null, any ConfirmVote call throws.
        /// </summary>
        internal FightMgrSA Manager;
        public VoteContext()
        {
        }
    }
    /// <summary>
    /// Pairs one confirm button and vote option with a VoteContext, and exposes eleven
    /// interchangeable handler methods that forward them.
    /// </summary>
    private sealed class VoteButton
    {
        /// <summary>
        /// Sent unchanged as the first argument to ShowVoteBtnConfirm.
        /// </summary>
        internal UnityEngine.GameObject ConfirmButton;
        /// <summary>
        /// Sent as the second argument and read on each call. For example, VoteOption 2 with a
        /// context whose Seat is 5 produces ShowVoteBtnConfirm(ConfirmButton, 2, 5).
        /// </summary>
        internal int VoteOption;
        /// <summary>
        /// Resolved on every call, so reassigning it sends all eleven handlers to the new seat and
        /// manager.
        /// </summary>
        internal FightMgrSA.VoteContext Context;
        public VoteButton()
        {
        }
        /// <summary>
        /// ConfirmVote01 through ConfirmVote11 have the same body, so any of them can serve as this
        /// button's handler with the same effect.
        /// </summary>
        internal void ConfirmVote01()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote02()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote03()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote04()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote05()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote06()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote07()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote08()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote09()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote10()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
        internal void ConfirmVote11()
        {
            this.Context.Manager.ShowVoteBtnConfirm(this.ConfirmButton, this.VoteOption, this.Context.Seat);
        }
    }
}
