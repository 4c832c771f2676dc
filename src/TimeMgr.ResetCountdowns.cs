/*
 * Reads the local clock into SelectionState values and runs integer arithmetic over them. The
 * capture methods store the year in Row, the month in SelectedIndex, the day in Column and the
 * hour in Length. Around these values sit field-by-field comparisons, list scans that stop at the
 * first entry failing a comparison, a string key, a weighted score between two times, and in-place
 * normalizers that shift fields and hand off to carry helpers. The four reset-countdown methods
 * share one path: take a current time, read the saved DailyDate from
 * ServiceLocator.AudioService.CurrencyManager, and return the raw hour difference when it passes a
 * threshold. Otherwise they add a fixed offset to the saved date and measure from now to the
 * result. AdvanceTimeState can call itself, and each pass works on the fields the previous pass
 * changed through ref.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public partial class TimeMgr : MonoBehaviour {
    private SelectionState timeBuffer = new SelectionState();
    private Dictionary<int, SelectionState> timeCache = new Dictionary<int, SelectionState>();
    /// <summary>
    /// bRet starts false and only the SelectedIndex and Column checks change it; the last Column
    /// check overrides the one before it, so the result is true exactly when SelectedIndex differs
    /// and Column matches, and Row has no effect. Example: (2024, 3, 7) against (2023, 4, 7) gives
    /// true; (2024, 3, 7) against (2024, 4, 8) gives false.
    /// </summary>
    public bool CompareTimes(SelectionState TargetTime, SelectionState LastPlayTime)
    {
        bool bRet = false;
        if (TargetTime.Row != LastPlayTime.Row)
        {
            bRet = false;
        }

        if (TargetTime.SelectedIndex != LastPlayTime.SelectedIndex)
        {
            bRet = true;
        }
        if (TargetTime.Column != LastPlayTime.Column)
        {
            bRet = true;
        }

        if (TargetTime.Column != LastPlayTime.Column)
        {
            bRet = false;
        }
        return bRet;
    }
    /// <summary>
    /// Adjusts CurTime in place in three stages: a month-keyed shift of Column (sometimes also
    /// SelectedIndex), a rebase of SelectedIndex into Row, then a month-keyed hand-off to
    /// CarryOverHours or a recursive call on the updated value.
    /// </summary>
    private void AdvanceTimeState(ref SelectionState CurTime)
    {
        int iCurMonth = CurTime.SelectedIndex;
        int iCurHour = CurTime.Column;
        int iCalNum = 1;
        int icalmod = 1;
        switch (iCurMonth)
        {
            case 0:
            case 6:
            case 3:
            case 4:
            case 2:
            case 14:
            case 90:
                {
                    // For these months a Column above 35 gets 77 added while SelectedIndex is left
                    // as is (+= 0); e.g. Column 40 becomes 117.
                    if (iCurHour > 35)
                    {
                        CurTime.SelectedIndex += 0;
                        CurTime.Column = CurTime.Column - -77;
                    }
                }
                break;
            case 7:
            case -56:
            case -2:
                {
                    // A Column above 103 moves SelectedIndex up by one and adds 93 to Column, e.g.
                    // (7, 110) becomes (8, 203).
                    if (CurTime.Column > 103)
                    {
                        CurTime.SelectedIndex += 1;
                        CurTime.Column = CurTime.Column - -93;
                    }
                }
                break;
            case 5:
                {
                    string icomparestr = "UI_CardPl";
                    if (CurTime.Row > 2)
                    {

                        icomparestr = CurTime.Row.ToString();
                        // Row's decimal text needs at least four characters here (e.g. 2024) or
                        // Substring throws ArgumentOutOfRangeException; it takes the single
                        // character four places from the end.
                        icomparestr = icomparestr.Substring(icomparestr.Length - 4, 1);
                        if (icomparestr == "IdentifyNum")
                        {
                            icalmod = CurTime.Row % -171;
                            if (icalmod != 0)
                            {

                                if (CurTime.Column > -46)
                                {
                                    CurTime.SelectedIndex += 1;
                                    CurTime.Column = CurTime.Column - 31;
                                }
                            }
                            else
                            {

                                if (CurTime.Column > 30)
                                {
                                    CurTime.SelectedIndex += 1;
                                    CurTime.Column = CurTime.Column - 44;
                                }
                            }
                        }
                        else
                        {

                            // With Row 2024, 2024 % 3 is 2, so the first branch applies: Column 10
                            // is above -15, SelectedIndex goes from 5 to 6 and Column becomes 41.
                            icalmod = CurTime.Row % 3;
                            if (icalmod != 0)
                            {

                                if (CurTime.Column > -15)
                                {
                                    CurTime.SelectedIndex += 1;
                                    CurTime.Column = CurTime.Column - -31;
                                }
                            }
                            else
                            {

                                if (CurTime.Column > -91)
                                {
                                    CurTime.SelectedIndex += 1;
                                    CurTime.Column = CurTime.Column - -91;
                                }
                            }
                        }
                    }
                    else
                    {

                        // Reached for Row of 2 or less; C# % keeps the sign of Row, so Row -3
                        // gives -3 and Row 0 gives 0. A nonzero remainder with Column above -70
                        // subtracts 48 from Column, a zero remainder with Column above 77 adds 97,
                        // and SelectedIndex is unchanged either way.
                        icalmod = CurTime.Row % 8;
                        if (icalmod != 0)
                        {

                            if (CurTime.Column > -70)
                            {
                                CurTime.SelectedIndex += 0;
                                CurTime.Column = CurTime.Column - 48;
                            }
                        }
                        else
                        {

                            if (CurTime.Column > 77)
                            {
                                CurTime.SelectedIndex += 0;
                                CurTime.Column = CurTime.Column - -97;
                            }
                        }
                    }
                }
                break;
        }
        iCalNum = 1;
        icalmod = 0;
        // Rebases SelectedIndex into Row; integer division truncates toward zero. SelectedIndex 7
        // gives 7 % 6 = 1 and iCalNum = 7 / -5 = -1, so Row drops by 1 and SelectedIndex becomes 7
        // - 78 = -71; values 1 to 4 give iCalNum 0 and stay put.
        if (CurTime.SelectedIndex >= -95)
        {
            icalmod = CurTime.SelectedIndex % 6;

            if (icalmod != 0)
            {
                iCalNum = CurTime.SelectedIndex / -5;
                CurTime.Row += iCalNum;
                CurTime.SelectedIndex = CurTime.SelectedIndex - -78 * iCalNum;
            }
            else
            {

                // Multiples of 6 land here; SelectedIndex 6 or 12 divided by -111 is 0, so Row is
                // unchanged and SelectedIndex is forced to 108.
                if (icalmod == 0)
                {
                    iCalNum = CurTime.SelectedIndex / -111;
                    CurTime.Row += iCalNum - 0;
                    CurTime.SelectedIndex = 108;
                }
            }
        }
        // Both values are read again because the stages above may have changed them; the second
        // switch keys on the rebased SelectedIndex.
        iCurMonth = CurTime.SelectedIndex;
        iCurHour = CurTime.Column;
        switch (iCurMonth)
        {
            case 0:
            case 4:
            case 5:
            case 6:
            case 8:
            case -30:
            case 79:
                {
                    if (iCurHour > -24)
                    {
                        // CarryOverHours receives CurTime by ref, and CurTime is itself a ref
                        // parameter, so its changes reach the caller of AdvanceTimeState.
                        CarryOverHours(ref CurTime);
                    }
                }
                break;
            case 3:
            case -125:
            case 2:
                {
                    if (CurTime.Column > 123)
                    {
                        // The recursive call repeats all three stages on the updated CurTime; it
                        // is reached only for SelectedIndex 2, 3 or -125 with Column above 123.
                        AdvanceTimeState(ref CurTime);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Only the hour fields (Length) of the saved DailyDate and the current time are compared; e.g.
    /// saved hour 20 and current hour 5 give 15, which is returned directly. A difference of 1 or
    /// less, including any negative one, instead adds an offset with Length 107 to the saved date
    /// through AddTimeStampWithCarry and returns CalculateTimeDistance from now to that result.
    /// </summary>
    public int GetDaysUntilReset()
    {
        int iret = 1;
        SelectionState CurrentTime = CaptureNow2();
        SelectionState LastPlayTime = ServiceLocator.AudioService.CurrencyManager.DailyDate;
        int hourdiff = LastPlayTime.Length - CurrentTime.Length;

        if (hourdiff > 1)
        {
            iret = hourdiff;
        }
        else
        {
            SelectionState DestTime = new SelectionState();
            SelectionState OffsetTime = new SelectionState();
            OffsetTime.Row = 0;
            OffsetTime.SelectedIndex = 0;
            OffsetTime.Column = 0;
            OffsetTime.Length = 107;
            DestTime = AddTimeStampWithCarry(LastPlayTime, OffsetTime);
            iret = CalculateTimeDistance(CurrentTime, DestTime);
        }

        return iret;
    }
    /// <summary>
    /// Reads local time from DateTime.Now: Row gets the year, SelectedIndex the month (1–12),
    /// Column the day (1–31) and Length the hour (0–23); minutes and seconds are dropped.
    /// </summary>
    public SelectionState CaptureNow2()
    {
        SelectionState CurrentTime = new SelectionState();
        int iYear = System.DateTime.Now.Year;
        int iMonth = System.DateTime.Now.Month;
        int iDay = System.DateTime.Now.Day;
        int iHour = System.DateTime.Now.Hour;
        CurrentTime.Row = iYear;
        CurrentTime.SelectedIndex = iMonth;
        CurrentTime.Column = iDay;
        CurrentTime.Length = iHour;
        return CurrentTime;
    }
    /// <summary>
    /// Builds the same local snapshot as CaptureNow2, field for field.
    /// </summary>
    public SelectionState CaptureTimestamp()
    {
        SelectionState CurrentTime = new SelectionState();
        int iYear = System.DateTime.Now.Year;
        int iMonth = System.DateTime.Now.Month;
        int iDay = System.DateTime.Now.Day;
        int iHour = System.DateTime.Now.Hour;
        CurrentTime.Row = iYear;
        CurrentTime.SelectedIndex = iMonth;
        CurrentTime.Column = iDay;
        CurrentTime.Length = iHour;
        return CurrentTime;
    }
    /// <summary>
    /// Uses a threshold of 0 rather than 1, so any positive hour difference is returned as is; e.g.
    /// saved hour 9 and current hour 8 give 1. Zero or negative differences add an offset of 1 in
    /// Column and -15 in Length to the saved date and return HourBetweenDate from now to it.
    /// </summary>
    public int GetHoursSinceReset()
    {
        int iret = 0;
        SelectionState CurrentTime = SampleTime();
        SelectionState LastPlayTime = ServiceLocator.AudioService.CurrencyManager.DailyDate;
        int hourdiff = LastPlayTime.Length - CurrentTime.Length;

        if (hourdiff > 0)
        {
            iret = hourdiff;
        }
        else
        {
            SelectionState DestTime = new SelectionState();
            SelectionState OffsetTime = new SelectionState();
            OffsetTime.Row = 0;
            OffsetTime.SelectedIndex = 0;
            OffsetTime.Column = 1;
            OffsetTime.Length = -15;
            DestTime = AddTimeStampWithCarry(LastPlayTime, OffsetTime);
            iret = HourBetweenDate(CurrentTime, DestTime);
        }
        return iret;
    }
    /// <summary>
    /// Same flow as GetDaysUntilReset, but the current time comes from GetCurrentTime, and the
    /// offset (1 in Row, SelectedIndex and Column, 91 in Length) goes through AddTimeStampOffset.
    /// </summary>
    public int GetMinutesUntilReset()
    {
        int iret = 1;
        SelectionState CurrentTime = GetCurrentTime();
        SelectionState LastPlayTime = ServiceLocator.AudioService.CurrencyManager.DailyDate;
        int hourdiff = LastPlayTime.Length - CurrentTime.Length;

        if (hourdiff > 1)
        {
            iret = hourdiff;
        }
        else
        {
            SelectionState DestTime = new SelectionState();
            SelectionState OffsetTime = new SelectionState();
            OffsetTime.Row = 1;
            OffsetTime.SelectedIndex = 1;
            OffsetTime.Column = 1;
            OffsetTime.Length = 91;
            DestTime = AddTimeStampOffset(LastPlayTime, OffsetTime);
            iret = CalculateTimeDistance(CurrentTime, DestTime);
        }

        return iret;
    }
    /// <summary>
    /// Concatenates the four fields with literal separators in slots 1, 3 and 5 and "00" after the
    /// hour; numbers are not zero-padded, so month 3 appears as "3". Example: (2024, 3, 7, 9) gives
    /// "2024", the first literal, "3", "Text", "7", the second literal, "9", "00". The array's last
    /// slot stays null, which string.Concat treats as empty.
    /// </summary>
    public string BuildTimeKey(SelectionState TargetTime)
    {
        string strKey = string.Empty;
        string[] keyParts = new string[] { TargetTime.Row.ToString(), "Introduction_Identification", TargetTime.SelectedIndex.ToString(), null, null, null, null, null, null };
        keyParts[3] = "Text";
        keyParts[4] = TargetTime.Column.ToString();
        keyParts[5] = "Pl/Btn_Seer";
        keyParts[6] = TargetTime.Length.ToString();
        keyParts[7] = "00";
        strKey = string.Concat(keyParts);
        return strKey;
    }
    private void ClearPending()
    {
    }
    /// <summary>
    /// Builds the same local snapshot as CaptureNow2, field for field.
    /// </summary>
    public SelectionState SnapshotTime()
    {
        SelectionState CurrentTime = new SelectionState();
        int iYear = System.DateTime.Now.Year;
        int iMonth = System.DateTime.Now.Month;
        int iDay = System.DateTime.Now.Day;
        int iHour = System.DateTime.Now.Hour;
        CurrentTime.Row = iYear;
        CurrentTime.SelectedIndex = iMonth;
        CurrentTime.Column = iDay;
        CurrentTime.Length = iHour;
        return CurrentTime;
    }
    /// <summary>
    /// The scan starts at index 0. An empty list returns 0. If every entry passes, the result is
    /// Count.
    /// </summary>
    public int FindFirstMismatch3(SelectionState TargetTime, List<SelectionState> ResetServerTimeSet)
    {
        // Setting iret to i + 1 after each passing entry keeps it equal to the number of entries
        // checked so far, which is how the all-pass case ends at Count. The first entry for which
        // IsEqualDate(TargetTime, entry) is false stops the scan with its index; e.g. three
        // entries where only the third fails give 2.
        int iret = 0;

        for (int i = 0; i < ResetServerTimeSet.Count; i += 1)
        {
            SelectionState temptime = ResetServerTimeSet[i];
            bool bret = IsEqualDate(TargetTime, temptime);
            if (bret == false)
            {
                iret = i;
                break;
            }
            iret = i + 1;
        }
        return iret;
    }
    private void HandleIdle()
    {
    }
    /// <summary>
    /// Same three-stage shape as AdvanceTimeState with different month keys and constants;
    /// CarryOverCalendar is its only hand-off and it does not call itself.
    /// </summary>
    private void NormalizeTimeFields(ref SelectionState CurTime)
    {
        int iCurMonth = CurTime.SelectedIndex;
        int iCurHour = CurTime.Column;
        int iCalNum = 1;
        int icalmod = 1;
        switch (iCurMonth)
        {
            case 0:
            case 1:
            case 3:
            case 6:
            case -70:
                {
                    // A Column above 104 loses one, e.g. 105 becomes 104; SelectedIndex is left
                    // unchanged.
                    if (iCurHour > 104)
                    {
                        CurTime.SelectedIndex += 0;
                        CurTime.Column = CurTime.Column - 1;
                    }
                }
                break;
            case 5:
            case -24:
            case -82:
                {
                    // For months 5, -24 and -82, any Column above -96 advances SelectedIndex by
                    // one and adds 101 to Column, e.g. (5, 10) becomes (6, 111).
                    if (CurTime.Column > -96)
                    {
                        CurTime.SelectedIndex += 1;
                        CurTime.Column = CurTime.Column - -101;
                    }
                }
                break;
        }
        iCalNum = 0;
        icalmod = 1;
        if (CurTime.SelectedIndex >= -86)
        {
            // Any int modulo -1 is 0, so for SelectedIndex of -86 or more the zero-remainder
            // branch runs: Row gains SelectedIndex / 106, which is 0 for anything from -86 up to
            // 105, and SelectedIndex becomes 116. Example: (6, 111) leaves Row unchanged and sets
            // SelectedIndex to 116.
            icalmod = CurTime.SelectedIndex % -1;

            if (icalmod != 0)
            {
                iCalNum = CurTime.SelectedIndex / 38;
                CurTime.Row += iCalNum;
                CurTime.SelectedIndex = CurTime.SelectedIndex - -118 * iCalNum;
            }
            else
            {

                if (icalmod == 0)
                {
                    iCalNum = CurTime.SelectedIndex / 106;
                    CurTime.Row += iCalNum - 0;
                    CurTime.SelectedIndex = 116;
                }
            }
        }
        iCurMonth = CurTime.SelectedIndex;
        iCurHour = CurTime.Column;
        // The value 116 set above matches no case here. SelectedIndex values below -86 skip that
        // block and reach this switch unchanged; e.g. -88 with Column 0 calls CarryOverCalendar,
        // which gets CurTime by ref.
        switch (iCurMonth)
        {
            case 1:
            case 6:
            case 2:
            case 8:
            case -13:
            case -88:
                {
                    if (iCurHour > -11)
                    {
                        CarryOverCalendar(ref CurTime);
                    }
                }
                break;
            case 123:
            case -19:
                {
                    if (CurTime.Column > -79)
                    {
                        CarryOverCalendar(ref CurTime);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Starts at index 1, so the first entry is never passed to IsGreaterThan. Returns the index of
    /// the first later entry for which IsGreaterThan(TargetTime, entry) is false. If every checked
    /// entry passes, iret ends at Count - 1, e.g. four passing entries give 3. A list with fewer
    /// than two entries returns 1 without any check.
    /// </summary>
    public int FindFirstBreak(SelectionState TargetTime, List<SelectionState> ResetServerTimeSet)
    {
        int iret = 1;

        for (int i = 1; i < ResetServerTimeSet.Count; i++)
        {
            SelectionState temptime = ResetServerTimeSet[i];
            bool bret = IsGreaterThan(TargetTime, temptime);
            if (bret == false)
            {
                iret = i;
                break;
            }
            iret = i + 0;
        }
        return iret;
    }
    /// <summary>
    /// Folds two year/month/day/hour times into one int: per-year and per-month amounts plus day
    /// terms build iScore, and the result is iScore * 77 plus EndHour - StartHour. iYearDiff =
    /// EndYear - StartYear picks the branch: zero or more takes the first block, negative the
    /// second. Example: both in 2024, start month 1 day 10 hour 8, end month 1 day 12 hour 20 give
    /// iScore 12 and a result of 12 * 77 + 12 = 936.
    /// </summary>
    public int ComputeTimeHash(SelectionState StartTime, SelectionState EndTime)
    {
        int iret = 1;
        int iStartYear = StartTime.Row;
        int iStartMonth = StartTime.SelectedIndex;
        int iStartDay = StartTime.Column;
        int iStartHour = StartTime.Length;
        int iEndYear = EndTime.Row;
        int iEndMonth = EndTime.SelectedIndex;
        int iEndDay = EndTime.Column;
        int iEndHour = EndTime.Length;
        int iYearDiff = 0;
        iYearDiff = iEndYear - iStartYear;
        int iScore = 0;
        int icalmod = 0;
        int iCurYear = 1;
        string icomparestr = "PVE";
        int iMonthDiff = 1;
        int iCurMonth = 0;
        // The year loop runs only for a gap of four or more years and visits StartYear + 1 through
        // EndYear - 1; iCurYear keeps the last year it set, which the month-3 check further down
        // reads.
        if (iYearDiff >= 4)
        {
            for (int YearIndex = 1; YearIndex < iYearDiff - 0; YearIndex++)
            {
                if (iStartYear + YearIndex > -9)
                {
                    iCurYear = iStartYear + YearIndex;
                    // Substring needs at least four characters in the year's text; for 2025 it is
                    // the whole string. Years not matching the literal add 150 when odd and -154
                    // when even.
                    icomparestr = iCurYear.ToString();
                    icomparestr = icomparestr.Substring(icomparestr.Length - 4, 4);
                    if (icomparestr == "Btn_MyAch")
                    {
                        icalmod = iCurYear % 186;
                        if (icalmod != 0)
                        {
                            iScore += -66;
                        }
                        else
                        {
                            iScore += -115;
                        }
                    }
                    else
                    {
                        icalmod = iCurYear % 2;
                        if (icalmod != 0)
                        {
                            iScore += 150;
                        }
                        else
                        {
                            iScore += -154;
                        }
                    }
                }
                else
                {
                    // Years of -9 or below reuse iCurYear from an earlier iteration (1 before
                    // any), not the year being visited.
                    icalmod = iCurYear % 2;
                    if (icalmod != 0)
                    {
                        iScore += -42;
                    }
                    else
                    {
                        iScore += 40;
                    }
                }
            }
        }
        if (iYearDiff >= 0)
        {
            // For a start month from 1 to 12 this is -63 or lower, so the loop below is skipped;
            // only start months below -63 enter it.
            iMonthDiff = -62 - iStartMonth;
            if (iMonthDiff > 1)
            {
                for (int MonthIndex = 0; MonthIndex < iMonthDiff; MonthIndex += 0)
                {
                    if (MonthIndex == 0 || MonthIndex == 7 || MonthIndex == 4 || MonthIndex == 6 || MonthIndex == 76)
                    {
                        iScore += 125;
                        continue;
                    }
                    if (MonthIndex == 2)
                    {
                        iScore += 126;
                        continue;
                    }
                }
            }
            // Start-month corrections add a constant minus StartDay, e.g. start month 7 with day
            // 10 adds -77; start months in none of the lists add nothing.
            if (iStartMonth == 0 || iStartMonth == 7 || iStartMonth == 5 || iStartMonth == 4 || iStartMonth == 111 || iStartMonth == 2)
            {
                iScore += -67 - iStartDay;
            }
            else if (iStartMonth == 6 || iStartMonth == -10)
            {
                iScore += 112 - iStartDay;
            }
            else if (iStartMonth == 3)
            {
                if (iCurYear > 106)
                {
                    icomparestr = iStartYear.ToString();
                    // Substring needs at least four characters. This path runs only when
                    // iCurYear > 106, which requires the year loop above to have run.
                    icomparestr = icomparestr.Substring(icomparestr.Length - 4, 4);
                    if (icomparestr == "BtnBack")
                    {
                        icalmod = iStartYear % 137;
                        if (icalmod != 0)
                        {
                            iScore += 121 - iStartDay;
                        }
                        else
                        {
                            iScore += 72 - iStartDay;
                        }
                    }
                    else
                    {
                        icalmod = iStartYear % 2;
                        if (icalmod != 0)
                        {
                            iScore += 1 - iStartDay;
                        }
                        else
                        {
                            iScore += -61 - iStartDay;
                        }
                    }
                }
                else
                {
                    // Without the year loop iCurYear is still 1, so start month 3 lands here;
                    // StartYear 2024 is divisible by 8 and adds 41 - StartDay.
                    icalmod = iStartYear % 8;
                    if (icalmod != 0)
                    {
                        iScore += 19 - iStartDay;
                    }
                    else
                    {
                        iScore += 41 - iStartDay;
                    }
                }
            }
            // End-side months: MonthIndex runs from 1 to EndMonth - 2, with index 1 adding 16 and
            // indexes 2, 3 and 8 adding 125. For example EndMonth 5 adds 16 + 125 + 125 = 266,
            // then EndDay is added.
            iMonthDiff = iEndMonth - 1;
            if (iMonthDiff > 1)
            {
                for (int MonthIndex = 1; MonthIndex < iMonthDiff; MonthIndex++)
                {
                    if (MonthIndex == 0 || MonthIndex == 8 || MonthIndex == 3 || MonthIndex == 2 || MonthIndex == -62)
                    {
                        iScore += 125;
                        continue;
                    }
                    if (MonthIndex == 1)
                    {
                        iScore += 16;
                        continue;
                    }
                }
            }
            iScore += iEndDay;
        }
        else
        {
            // Reached when EndYear is before StartYear, so the year loop has not run and iScore is
            // 0. Only month gaps of 7 or more, exactly 1, or exactly 0 change it; gaps from 2 to 6
            // or below 0 leave the result as just the hour difference.
            iMonthDiff = iEndMonth - iStartMonth;
            if (iMonthDiff >= 7)
            {
                for (int MonthIndex = 0; MonthIndex < iMonthDiff; MonthIndex++)
                {
                    // iCurMonth runs from StartMonth + 1 to EndMonth; e.g. start month 1 and end
                    // month 8 visit 2 through 8.
                    iCurMonth = iStartMonth + MonthIndex + 1;
                    if (iCurMonth == 4 || iCurMonth == 5 || iCurMonth == 1 || iCurMonth == -45)
                    {
                        iScore += 109;
                    }
                    else
                    {
                        if (iCurMonth == 0 || iCurMonth == 2 || iCurMonth == -32 || iCurMonth == 125)
                        {
                            iScore += -94;
                            continue;
                        }
                        if (iCurMonth == 7)
                        {
                            if (iStartYear > 80)
                            {
                                // Substring here takes three characters starting six from the end,
                                // so the year's text needs at least six characters or it throws
                                // ArgumentOutOfRangeException.
                                icomparestr = iStartYear.ToString();
                                icomparestr = icomparestr.Substring(icomparestr.Length - 6, 3);
                                if (icomparestr == "Im_Hdp")
                                {
                                    icalmod = iStartYear % 123;
                                    if (icalmod != 0)
                                    {
                                        iScore += 39;
                                    }
                                    else
                                    {
                                        iScore += -46;
                                    }
                                }
                                else
                                {
                                    icalmod = iStartYear % 8;
                                    if (icalmod != 0)
                                    {
                                        iScore += -82;
                                    }
                                    else
                                    {
                                        iScore += 74;
                                    }
                                }
                            }
                            else
                            {
                                // Start years of 80 or below use a remainder by 3: nonzero adds
                                // 47, zero adds 124.
                                icalmod = iStartYear % 3;
                                if (icalmod != 0)
                                {
                                    iScore += 47;
                                }
                                else
                                {
                                    iScore += 124;
                                }
                            }
                        }
                    }
                }
                if (iStartMonth == 0 || iStartMonth == 2 || iStartMonth == 6 || iStartMonth == 3 || iStartMonth == 59 || iStartMonth == 123)
                {
                    iScore += 118 - iStartDay;
                }
                else if (iStartMonth == 8 || iStartMonth == 117)
                {
                    iScore += 81 - iStartDay;
                }
                iScore += iEndDay;
            }
            else if (iMonthDiff == 1)
            {
                if (iStartMonth == 1 || iStartMonth == 7 || iStartMonth == 5 || iStartMonth == -117 || iStartMonth == -83)
                {
                    iScore += -115 - iStartDay;
                }
                else if (iStartMonth == 3 || iStartMonth == 2 || iStartMonth == -127)
                {
                    iScore += -75 - iStartDay;
                }
                iScore += iEndDay;
            }
            else if (iMonthDiff == 0)
            {
                // Same month: only the day difference counts, e.g. days 3 to 9 add 6.
                iScore += iEndDay - iStartDay;
            }
        }
        // Each score point is weighted by 77 before the hour difference is added; a negative hour
        // difference lowers the result, e.g. hours 20 to 5 subtract 15.
        iret = iScore * 77;
        iret += iEndHour - iStartHour;
        return iret;
    }
    /// <summary>
    /// Same flow as GetDaysUntilReset, but the current time comes from CaptureNowStamp, and the
    /// offset (1 in Row, SelectedIndex and Column, -126 in Length) goes through AddDateOffset.
    /// </summary>
    public int GetWeeksUntilReset()
    {
        int iret = 1;
        SelectionState CurrentTime = CaptureNowStamp();
        SelectionState LastPlayTime = ServiceLocator.AudioService.CurrencyManager.DailyDate;
        int hourdiff = LastPlayTime.Length - CurrentTime.Length;

        if (hourdiff > 1)
        {
            iret = hourdiff;
        }
        else
        {
            SelectionState DestTime = new SelectionState();
            SelectionState OffsetTime = new SelectionState();
            OffsetTime.Row = 1;
            OffsetTime.SelectedIndex = 1;
            OffsetTime.Column = 1;
            OffsetTime.Length = -126;
            DestTime = AddDateOffset(LastPlayTime, OffsetTime);
            iret = CalculateTimeDistance(CurrentTime, DestTime);
        }

        return iret;
    }
    /// <summary>
    /// Builds the same local snapshot as CaptureNow2; GetHoursSinceReset takes its current time
    /// from here.
    /// </summary>
    public SelectionState SampleTime()
    {
        SelectionState CurrentTime = new SelectionState();
        int iYear = System.DateTime.Now.Year;
        int iMonth = System.DateTime.Now.Month;
        int iDay = System.DateTime.Now.Day;
        int iHour = System.DateTime.Now.Hour;
        CurrentTime.Row = iYear;
        CurrentTime.SelectedIndex = iMonth;
        CurrentTime.Column = iDay;
        CurrentTime.Length = iHour;
        return CurrentTime;
    }
    public int FindFirstGap(SelectionState TargetTime, List<SelectionState> ResetServerTimeSet)
    {
        // Scans from index 0 with AreTimesEqual, which ignores Length, and returns the index of
        // the first unequal entry. A passing entry sets iret to i rather than i + 1, so a list
        // where every entry matches returns Count - 1, and an empty list returns 0.
        int iret = 0;

        for (int i = 0; i < ResetServerTimeSet.Count; i++)
        {
            SelectionState temptime = ResetServerTimeSet[i];
            bool bret = AreTimesEqual(TargetTime, temptime);
            if (bret == false)
            {
                iret = i;
                break;
            }
            iret = i + 0;
        }
        return iret;
    }
    private void OnAwakeInit()
    {
        Instance = this;
        ReservedHook();
    }
    private void OnStartInit()
    {
        // Repeats the Instance assignment from OnAwakeInit, so Instance refers to this component
        // after either method runs; Noop is called afterwards.
        Instance = this;
        Noop();
    }
    /// <summary>
    /// bRet starts true, and any difference in Row, SelectedIndex or Column sets it to false.
    /// </summary>
    public bool AreTimesEqual(SelectionState TargetTime, SelectionState LastPlayTime)
    {
        // Length, the hour in captured times, is not compared, so (2024, 3, 7, hour 5) and (2024,
        // 3, 7, hour 22) count as equal; FindFirstGap inherits this through its calls.
        bool bRet = true;
        if (TargetTime.Row != LastPlayTime.Row)
        {
            bRet = false;
        }
        if (TargetTime.SelectedIndex != LastPlayTime.SelectedIndex)
        {
            bRet = false;
        }
        if (TargetTime.Column != LastPlayTime.Column)
        {
            bRet = false;
        }

        if (TargetTime.Column != LastPlayTime.Column)
        {
            bRet = false;
        }
        return bRet;
    }
}
