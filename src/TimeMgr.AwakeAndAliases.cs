/*
 * Builds and compares calendar stamps stored in SelectionState (Row year, SelectedIndex month,
 * Column day, Length hour), sets Instance on Awake, and forwards private aliases to other TimeMgr
 * methods.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using Debug = UnityEngine.Debug;
using JsonObject = System.Collections.Generic.Dictionary<string, object>;
using Random = UnityEngine.Random;

public partial class TimeMgr : MonoBehaviour
{
	/// <summary>
	/// Compares Row, then SelectedIndex, then Column, and returns true only when first is greater
	/// at the first field that differs; equal Row, SelectedIndex and Column give false whatever
	/// Length holds. Example: (2024,5,1) against (2024,3,9) gives true.
	/// </summary>
	public bool IsLaterThan(SelectionState first, SelectionState second)
	{
		bool later = false;
		if (first.Row > second.Row)
		{
			later = true;
		}
		else if (first.Row == second.Row)
		{
			if (first.SelectedIndex > second.SelectedIndex)
			{
				later = true;
			}
			else if (first.SelectedIndex == second.SelectedIndex)
			{
				if (first.Column > second.Column)
				{
					later = true;
				}
				else if (first.Column == second.Column)
				{
					if (first.Length >= second.Length)
					{
						later = false;
					}
				}
			}
		}
		return later;
	}

	/// <summary>
	/// Each field takes its own local DateTime.Now reading.
	/// </summary>
	public SelectionState GetCurrentTime()
	{
		SelectionState time = new SelectionState();
		time.Row = DateTime.Now.Year;
		time.SelectedIndex = DateTime.Now.Month;
		time.Column = DateTime.Now.Day;
		time.Length = DateTime.Now.Hour;
		return time;
	}

	private void Awake()
	{
		// Instance is set before the hook runs, so the hook can already reach it.
		Instance = this;
		ReservedHook();
	}

	private void ReservedHook() { ReservedEmptyHook(); }
	private void EmptyHandlerA() { ReservedEmptyHook(); }
	private void DoNothing2() { ClearPending(); }
	private void Noop() { ClearPending(); }
	private void AdvanceStampInPlace(ref SelectionState time) { CarryOverCalendar(ref time); }
	private bool IsGreaterThan(SelectionState first, SelectionState second) { return IsLaterThan(first, second); }
	private SelectionState CaptureNowTime() { return CaptureNowStamp(); }
}
