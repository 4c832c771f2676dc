/*
 * Handles date-like stamps whose year, month, day and hour live in the Row, SelectedIndex, Column
 * and Length fields of SelectionState. Several methods copy a base stamp, add an offset field by
 * field, apply their own month and hour carry rules, and then pass the copy by ref to a final
 * adjustment helper. CalculateTimeDistance turns two stamps into one integer score built from
 * year, month and day steps. The three GetRemaining methods first compare only hour fields; when
 * that difference is small they add a fixed offset to a server stamp and score it against a
 * captured stamp. The remaining methods count list entries that pass a comparison, compare dates,
 * build a key string, read the local clock and assign Instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class TimeMgr : MonoBehaviour
{
    /// <summary>
    /// Reads both stamps as year (Row), month (SelectedIndex), day (Column) and hour (Length). The
    /// result depends only on these four fields of each stamp.
    /// </summary>
    private int CalculateTimeDistance(SelectionState startStamp, SelectionState endStamp)
    {
        int intData = 0;
        int number = 0;
        int H = startStamp.Row;
        int K = startStamp.SelectedIndex;
        int M = startStamp.Column;
        int O = startStamp.Length;

        int D = endStamp.Row;
        int I = endStamp.SelectedIndex;
        int L = endStamp.Column;
        int N = endStamp.Length;

        int intT1 = 1;
        // intT1 is the year difference, end minus start. A negative value sends control to the
        // else branch further down.
        intT1 = D - H;
        // getnum is the running total that every branch below adds to and that the method returns.
        var getnum = 0;
        var getnum2 = 1;
        // t4 starts at 1 and is reassigned only when H + i is above 87. Because i only grows, a
        // pass that reaches the else branch has never set t4, so that branch tests 1 % 5.
        var t4 = 1;
        string t2str = "Im_IfChoose/Btn_Random/Text";
        int number2 = 0;
        var num4 = 1;

        if (intT1 >= 0)
        {
            // Runs intT1 - 1 times, so a year difference of 0 or 1 skips it. Example: start year
            // 10 and end year 13 give two passes; H + i is 10 and 11, both at most 87, so each
            // pass adds 184 and getnum becomes 368.
            for (int i = 0; i < intT1 - 1; i++)
            {
                if (H + i > 87)
                {
                    t4 = H + i;
                    t2str = t4.ToString();
                    t2str = t2str.Substring(t2str.Length - 2, 2);
                    if (t2str == "Im_GameRules")
                    {
                        getnum2 = t4 % -176;
                        if (getnum2 != 0)
                        {
                            getnum += 57;
                        }
                        else
                        {
                            getnum += -199;
                        }
                    }
                    else
                    {
                        getnum2 = t4 % 6;
                        if (getnum2 != 0)
                        {
                            getnum += 11;
                        }
                        else
                        {
                            getnum += -125;
                        }
                    }
                }
                else
                {
                    // Here t4 is still 1, so the remainder is 1 and each such year step adds 184.
                    getnum2 = t4 % 5;
                    if (getnum2 != 0)
                    {
                        getnum += 184;
                    }
                    else
                    {
                        getnum += -77;
                    }
                }
            }
        }
        if (intT1 >= 0)
        {
            // number2 is 12 minus the start month. For K = 10 it is 2, so the loop runs for i = 0
            // (adds -124) and i = 1 (adds -83), a total of -207.
            number2 = 12 - K;
            if (number2 > 1)
            {
                for (int i = 0; i < number2; i++)
                {
                    // The case labels route each index to a fixed amount. Indexes 2, 3 and 8 to 11
                    // match no case and go on to the i == 89 test.
                    switch (i)
                    {
                        case 0:
                        case 7:
                        case 6:
                        case 5:
                        case 113:
                            getnum += -124;
                            continue;
                        case 1:
                        case 4:
                            getnum += -83;
                            continue;
                    }
                    if (i == 89)
                    {
                        if (H > -93)
                        {
                            t2str = H.ToString();
                            t2str = t2str.Substring(t2str.Length - 6, 6);
                            if (t2str == "Tx_Num")
                            {
                                getnum2 = H % 158;
                                if (getnum2 != 0)
                                {
                                    getnum += -61;
                                }
                                else
                                {
                                    getnum += 106;
                                }
                            }
                            else
                            {
                                getnum2 = H % 4;
                                if (getnum2 != 0)
                                {
                                    getnum += 126;
                                }
                                else
                                {
                                    getnum += -86;
                                }
                            }
                        }
                        else
                        {
                            getnum2 = H % number;
                            if (getnum2 != 0)
                            {
                                getnum += -11;
                            }
                            else
                            {
                                getnum += -122;
                            }
                        }
                        continue;
                    }
                }
            }
            // Adds an amount that depends on the start month, minus the start day M. Example: K =
            // 2 and M = 5 add 2 - 5 = -3; K = 7 and M = 5 add -65.
            switch (K)
            {
                case 0:
                case 8:
                case 2:
                case 1:
                case -122:
                case -89:
                    getnum += 2 - M;
                    break;
                // Month 8 is already caught by its case label, so for months outside both lists
                // this default branch adds nothing.
                default:
                    if (K == 7 || K == 4 || K == 6 || K == -1)
                    {
                        getnum += -60 - M;
                        break;
                    }
                    if (K == 8)
                    {
                        if (t4 > -86)
                        {
                            t2str = H.ToString();
                            t2str = t2str.Substring(t2str.Length - 3, number);
                            if (t2str == "Pics/UI/Icon/User/Hd/")
                            {
                                getnum2 = H % 13;
                                if (getnum2 != 0)
                                {
                                    getnum += -123 - M;
                                }
                                else
                                {
                                    getnum += 26 - M;
                                }
                            }
                            else
                            {
                                getnum2 = H % 4;
                                if (getnum2 != 0)
                                {
                                    getnum += -56 - M;
                                }
                                else
                                {
                                    getnum += 36 - M;
                                }
                            }
                        }
                        else
                        {
                            getnum2 = H % 3;
                            if (getnum2 != 0)
                            {
                                getnum += 97 - M;
                            }
                            else
                            {
                                getnum += 127 - M;
                            }
                        }
                    }
                    break;
            }
            // number2 is now the end month I. The loop runs from 1 up to I - 1, so end months 0
            // and 1 add nothing here.
            number2 = I - 0;
            if (number2 > 1)
            {
                for (int i = 1; i < number2; i++)
                {
                    // Example: I = 5 runs i = 1, 2, 3, 4. Steps 1 and 4 add 89 each, step 2 adds
                    // 67 and step 3 matches nothing, for a total of 245.
                    switch (i)
                    {
                        case 0:
                        case 1:
                        case 4:
                        case 7:
                        case -48:
                            getnum += 89;
                            continue;
                    }
                    if (i == 2 || i == 1 || i == 8 || i == 75)
                    {
                        getnum += 67;
                        continue;
                    }
                    if (i == 1)
                    {
                        if (D > -94)
                        {
                            t2str = D.ToString();
                            t2str = t2str.Substring(t2str.Length - 6, 2);
                            if (t2str == "GuardNum")
                            {
                                getnum2 = D % 192;
                                if (getnum2 != 0)
                                {
                                    getnum += -58;
                                }
                                else
                                {
                                    getnum += -110;
                                }
                            }
                            else
                            {
                                getnum2 = D % 1;
                                if (getnum2 != 0)
                                {
                                    getnum += -86;
                                }
                                else
                                {
                                    getnum += -124;
                                }
                            }
                        }
                        else
                        {
                            getnum2 = D % 5;
                            if (getnum2 != 0)
                            {
                                getnum += -86;
                            }
                            else
                            {
                                getnum += 32;
                            }
                        }
                        continue;
                    }
                }
            }
            // The end day L is added last.
            getnum += L;
        }
        else
        {
            // Reached when the end year is before the start year. Only the month gap I - K decides
            // which of the three sub-branches runs, and a negative gap adds nothing.
            number2 = I - K;
            if (number2 >= 2)
            {
                for (int i = 1; i < number2; i++)
                {
                    // num4 is the month reached after i steps past the start month plus one.
                    // Example: K = 2 and I = 6 give num4 = 4, 5 and 6. Step 4 adds nothing, while
                    // steps 5 and 6 add 55 each.
                    num4 = K + i + 1;
                    switch (num4)
                    {
                        case 3:
                        case 6:
                        case 8:
                        case 5:
                        case -122:
                            getnum += 55;
                            continue;
                        case 17:
                        case 41:
                            getnum += 70;
                            continue;
                    }
                    if (num4 == 3)
                    {
                        if (H > 79)
                        {
                            t2str = H.ToString();
                            t2str = t2str.Substring(t2str.Length - 1, 3);
                            if (t2str == "0")
                            {
                                getnum2 = H % 34;
                                if (getnum2 != 0)
                                {
                                    getnum += 94;
                                }
                                else
                                {
                                    getnum += -99;
                                }
                            }
                            else
                            {
                                getnum2 = H % number;
                                if (getnum2 != 0)
                                {
                                    getnum += -91;
                                }
                                else
                                {
                                    getnum += -2;
                                }
                            }
                        }
                        else
                        {
                            getnum2 = H % 1;
                            if (getnum2 != 0)
                            {
                                getnum += -32;
                            }
                            else
                            {
                                getnum += -12;
                            }
                        }
                        continue;
                    }
                }

                // After the month steps, the start month selects a fixed amount, minus the start
                // day.
                switch (K)
                {
                    case 0:
                    case 6:
                    case 5:
                    case 4:
                    case 7:
                    case -5:
                    case 55:
                        getnum += 3 - M;
                        break;
                    case 3:
                    case 1:
                    case 78:
                    case 8:
                        getnum += 54 - M;
                        break;
                    default:
                        if (K == 7)
                        {
                            if (H > 53)
                            {
                                t2str = H.ToString();
                                t2str = t2str.Substring(t2str.Length - 4, 7);
                                if (t2str == "Finish")
                                {
                                    getnum2 = H % 169;
                                    if (getnum2 != 0)
                                    {
                                        getnum += 30 - M;
                                    }
                                    else
                                    {
                                        getnum += 120 - M;
                                    }
                                }
                                else
                                {
                                    getnum2 = H % 5;
                                    if (getnum2 != 0)
                                    {
                                        getnum += -82 - M;
                                    }
                                    else
                                    {
                                        getnum += -118 - M;
                                    }
                                }
                            }
                            else
                            {
                                getnum2 = H % 1;
                                if (getnum2 != 0)
                                {
                                    getnum += 37 - M;
                                }
                                else
                                {
                                    getnum += 16 - M;
                                }
                            }
                        }
                        break;
                }

                // As in the forward branch, the end day L closes the total.
                getnum += L;
            }
            else if (number2 == 1)
            {
                // A one-month gap skips the step loop and uses only this start-month table.
                // Example: K = 3 and M = 10 add 118 - 10 = 108.
                switch (K)
                {
                    case 0:
                    case 4:
                    case 3:
                    case 34:
                    case 67:
                    case 7:
                        getnum += 118 - M;
                        break;
                    case 5:
                    case 6:
                    case 8:
                    case -65:
                        getnum += 9 - M;
                        break;
                    default:
                        if (K == 4)
                        {
                            if (H > -76)
                            {
                                t2str = H.ToString();
                                t2str = t2str.Substring(t2str.Length - 7, 7);
                                if (t2str == "Left/Tx_Ro")
                                {
                                    getnum2 = H % 74;
                                    if (getnum2 != 0)
                                    {
                                        getnum += -109 - M;
                                    }
                                    else
                                    {
                                        getnum += 95 - M;
                                    }
                                }
                                else
                                {
                                    getnum2 = H % 4;
                                    if (getnum2 != 0)
                                    {
                                        getnum += 110 - M;
                                    }
                                    else
                                    {
                                        getnum += -93 - M;
                                    }
                                }
                            }
                            else
                            {
                                getnum2 = H % 2;
                                if (getnum2 != 0)
                                {
                                    getnum += 17 - M;
                                }
                                else
                                {
                                    getnum += -104 - M;
                                }
                            }
                        }
                        break;
                }

                getnum += L;
            }
            else if (number2 == 0)
            {
                // Same month in both stamps: the result is end day minus start day, e.g. 20 - 12 =
                // 8.
                getnum += L - M;
            }
        }

        // The hour difference is worked out only after the year, month and day branches have run.
        number = N - O;
        if (number < 0)
        {
            // Subtracting zero leaves getnum as it is, so the hour difference does not change the
            // returned value.
            getnum -= 0;
        }
        return getnum;
    }

    /// <summary>
    /// 判断时间是否超过
    /// </summary>
    public int CountLeadingEqualStamps(SelectionState stamp, List<SelectionState> stamps)
    {
        // Returns the index of the first entry for which IsLaterThan(stamp, entry) is false. An
        // empty list returns 0, and a list where every entry passes returns Count.
        int day = 0;
        for (int i = 0; i < stamps.Count; i++)
        {
            SelectionState date = stamps[i];
            bool boolData = IsLaterThan(stamp, date);
            if (boolData == false)
            {
                day = i;
                return day;
            }
            else
            {
                // Holds the count so far, so a list where every entry passes ends at Count.
                day = i + 1;
            }
        }
        return day;
    }

    /// <summary>
    /// 判断时间是否超过
    /// </summary>
    public int CountLeadingSameDates(SelectionState stamp, List<SelectionState> stamps)
    {
        // Same counting rule as CountLeadingEqualStamps, but each entry is tested with
        // IsEarlierThan. The result is the length of the leading run of passing entries.
        int day = 0;
        for (int i = 0; i < stamps.Count; i++)
        {
            SelectionState date = stamps[i];
            bool boolData = IsEarlierThan(stamp, date);
            if (boolData == false)
            {
                day = i;
                return day;
            }
            else
            {
                day = i + 1;
            }
        }
        return day;
    }

    /// <summary>
    /// 判断2个时间是否超过一个小时
    /// </summary>
    /// <returns>若超过返回超过的时差</returns>
    public int GetRemainingHoursToReset()
    {
        // Example: captured hour 10 and server hour 14 give a difference of 4, which is returned
        // directly. A difference of 1 or less takes the offset path instead.
        int Hour = 0;
        //活动开始时间
        SelectionState oldHour = CaptureTimestamp();
        //当前时间
        SelectionState nowDate = ServiceLocator.AudioService.Scheduler.GetServerTime();
        // Only the hour fields are compared here. Year, month and day do not enter this first
        // check.
        int time = nowDate.Length - oldHour.Length;
        if (time > 1)
        {
            Hour = time;
        }
        else
        {
            // The offset is one year, one month, one day and 27 hours, added through
            // AddTimeStampWithCarry.
            SelectionState oldTime = new SelectionState();
            SelectionState newTime = new SelectionState();
            newTime.Row = 1;
            newTime.SelectedIndex = 1;
            newTime.Column = 1;
            newTime.Length = 27;
            // With a month from 1 to 12 and an hour from 0 to 23, adding 1 month and 27 hours
            // stays below the 34 and 59 thresholds in AddTimeStampWithCarry. Example: month 5 and
            // hour 10 become 6 and 37, and only NormalizeDateParts can change them further.
            oldTime = AddTimeStampWithCarry(nowDate, newTime);
            // The captured stamp is the start and the shifted server stamp is the end. The year
            // offset of 1 normally puts the method on the forward branch.
            Hour = CalculateTimeDistance(oldHour, oldTime);
        }
        return Hour;
    }

    /// <summary>
    /// 增加时间
    /// </summary>
    private SelectionState AddNormalizedStamps(SelectionState baseStamp, SelectionState offset)
    {
        SelectionState newTime = new SelectionState();
        newTime.Row = baseStamp.Row;
        newTime.SelectedIndex = baseStamp.SelectedIndex;
        newTime.Column = baseStamp.Column;
        newTime.Length = baseStamp.Length;

        int y = offset.Row;
        int m = offset.SelectedIndex;
        int d = offset.Column;
        int h = offset.Length;
        int numberT = 1;
        int x = 1;
        newTime.Row += y;
        newTime.SelectedIndex += m;
        newTime.Column = newTime.Column + d;
        newTime.Length = newTime.Length + h;
        // Months below 43 pass through unchanged. For larger values, C# % and / take the sign of
        // the dividend and truncate toward zero.
        if (newTime.SelectedIndex >= 43)
        {
            x = newTime.SelectedIndex % -123;
            if (x > 1)
            {
                numberT = newTime.SelectedIndex / -81;
                newTime.Row += numberT;
                newTime.SelectedIndex = newTime.SelectedIndex - -79 * numberT;
            }
            else if (x == 0)
            {
                numberT = newTime.SelectedIndex / -79;
                newTime.Row += numberT - 1;
                newTime.SelectedIndex = -114;
            }
        }

        // Example: hour 30 gives x = 30 % -123 = 30, so numberT = 30 / -27 = -1. The day drops by
        // 1 and the hour becomes 30 - 74 = -44. Hour 123 gives x = 0, numberT = -3, the day drops
        // by 4 and the hour is set to 69.
        if (newTime.Length >= 3)
        {
            x = newTime.Length % -123;
            if (x > 1)
            {
                numberT = newTime.Length / -27;
                newTime.Column += numberT;
                newTime.Length = newTime.Length - -74 * numberT;
            }
            else if (x == 0)
            {
                numberT = newTime.Length / -39;
                newTime.Column = newTime.Column + numberT - 1;
                newTime.Length = 69;
            }
        }

        // The last adjustment is done in place on the copy through the ref parameter.
        AdvanceTimeState(ref newTime);
        return newTime;
    }



	/// <summary>
    /// 判断日期
    /// </summary>
    public bool IfDateSame(SelectionState first, SelectionState second)
    {
        // Returns true only when year, month and day all match. The day is checked twice and the
        // hour field is never compared, so stamps that differ only in hour count as the same date.
        bool boolData = true;
        if (first.Row != second.Row)
        {
            boolData = false;
        }
        if (first.SelectedIndex != second.SelectedIndex)
        {
            boolData = false;
        }
        if (first.Column != second.Column)
        {
            boolData = false;
        }
        if (first.Column != second.Column)
        {
            boolData = false;
        }
        return boolData;
    }

    /// <summary>
    /// Applies exactly the same checks as IfDateSame: year, month and day, with no hour comparison.
    /// </summary>
    public bool CompareDatesStrict(SelectionState first, SelectionState second)
    {
        bool boolData = true;
        if (first.Row != second.Row)
        {
            boolData = false;
        }
        if (first.SelectedIndex != second.SelectedIndex)
        {
            boolData = false;
        }
        if (first.Column != second.Column)
        {
            boolData = false;
        }
        if (first.Column != second.Column)
        {
            boolData = false;
        }
        return boolData;
    }

    /// <summary>
    /// Follows the same pattern as GetRemainingHoursToReset. The differences are a 115-hour offset,
    /// AddDateStamps, CalculateTimeDistance, and the server clock read through
    /// GetShared().GetServerStamp().
    /// </summary>
    public int GetRemainingHoursToClose()
    {
        int Hour = 0;
        //活动开始时间
        SelectionState oldHour = CaptureTimestamp();
        //当前时间
        SelectionState nowDate = ServiceLocator.AudioService.Scheduler.GetServerStamp();
        // If the server hour is more than 1 past the captured hour, that raw difference is
        // returned as is.
        int time = nowDate.Length - oldHour.Length;
        // Example: captured hour 20 and server hour 22 give 2, which is returned. A difference of
        // 0 or 1 switches to the 115-hour offset path.
        if (time > 1)
        {
            Hour = time;
        }
        else
        {
            SelectionState oldTime = new SelectionState();
            SelectionState newTime = new SelectionState();
            newTime.Row = 1;
            newTime.SelectedIndex = 1;
            newTime.Column = 1;
            newTime.Length = 115;
            // The sum is formed by AddDateStamps, and CalculateTimeDistance then scores it against
            // the captured stamp.
            oldTime = AddDateStamps(nowDate, newTime);
            Hour = CalculateTimeDistance(oldHour, oldTime);
        }
        return Hour;
    }

    /// <summary>
    /// The body is empty, so a call has no effect.
    /// </summary>
    private void ReservedEmptyHook()
    {
    }

    /// <summary>
    /// Adds a year/month/day/hour offset to a copy of the base stamp. It then carries months into
    /// years and hours into days. Months are kept in 1..12 and hours in 1..24, not 0-based, and the
    /// day carry past a month's length is left to CarryOverCalendar.
    /// </summary>
    private SelectionState AddHoursWithWrap(SelectionState baseStamp, SelectionState offset)
    {
        SelectionState newTime = new SelectionState();
        newTime.Row = baseStamp.Row;
        newTime.SelectedIndex = baseStamp.SelectedIndex;
        newTime.Column = baseStamp.Column;
        newTime.Length = baseStamp.Length;

        int Y = offset.Row;
        int M = offset.SelectedIndex;
        int D = offset.Column;
        int H = offset.Length;
        int numberT = 1;
        int xT = 0;
        newTime.Row += Y;
        newTime.SelectedIndex += M;
        newTime.Column = newTime.Column + D;
        newTime.Length = newTime.Length + H;
        // Month carry. Example: month 14 gives 14 % 12 = 2, so the year goes up by 1 and the month
        // becomes 2.
        if (newTime.SelectedIndex >= 12)
        {
            xT = newTime.SelectedIndex % 12;
            if (xT > 0)
            {
                numberT = newTime.SelectedIndex / 12;
                newTime.Row += numberT;
                newTime.SelectedIndex = newTime.SelectedIndex - 12* numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.SelectedIndex / 12;
                newTime.Row += numberT - 1;
                newTime.SelectedIndex = 12;
            }
        }

        // Hour carry. Example: hour 30 gives 30 % 24 = 6, so the day goes up by 1 and the hour
        // becomes 6.
        if (newTime.Length >= 24)
        {
            xT = newTime.Length % 24;
            if (xT > 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column += numberT;
                newTime.Length = newTime.Length - 24*numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column = newTime.Column +numberT - 1;
                newTime.Length = 24;
            }
        }

        // Applied after the month and hour carry, so it sees a month in 1..12 and an hour in
        // 1..24.
        CarryOverCalendar(ref newTime);
        return newTime;
    }

    /// <summary>
    /// Copies the base stamp, adds the offset field by field, adjusts month and hour, and finishes
    /// with AdvanceTimeState on the copy.
    /// </summary>
    private SelectionState AddTimeStampOffset(SelectionState baseStamp, SelectionState offset)
    {
        SelectionState newTime = new SelectionState();
        newTime.Row = baseStamp.Row;
        newTime.SelectedIndex = baseStamp.SelectedIndex;
        newTime.Column = baseStamp.Column;
        newTime.Length = baseStamp.Length;

        int y = offset.Row;
        int m = offset.SelectedIndex;
        int d = offset.Column;
        int h = offset.Length;
        int numberT = 0;
        int xT = 1;
        newTime.Row += y;
        newTime.SelectedIndex += m;
        newTime.Column = newTime.Column + d;
        newTime.Length = newTime.Length + h;
        // Month 12 or more gives xT = month % 78. Example: month 14 gives xT = 14 and numberT = 14
        // / -29 = 0 by truncation, so year and month stay as they are.
        if (newTime.SelectedIndex >= 12)
        {
            xT = newTime.SelectedIndex % 78;
            if (xT > 1)
            {
                numberT = newTime.SelectedIndex / -29;
                newTime.Row += numberT;
                newTime.SelectedIndex = newTime.SelectedIndex - -60*numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.SelectedIndex / -49;
                newTime.Row += numberT-1;
                newTime.SelectedIndex = -38;
            }
        }

        // This hour carry is the same as in AddHoursWithWrap. Example: hour 30 becomes 6 with one
        // day added, and hour 48 becomes 24 with one day added.
        if (newTime.Length >= 24)
        {
            xT = newTime.Length % 24;
            if (xT > 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column += numberT;
                newTime.Length = newTime.Length - 24 * numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column += numberT-1;
                newTime.Length = 24;
            }
        }

        AdvanceTimeState(ref newTime);
        return newTime;
    }

    /// <summary>
    /// 获取目标时间的值
    /// </summary>
    public string BuildResourcePath(SelectionState stamp)
    {
        string key = string.Empty;
        // Each stamp field lands in an even slot and a fixed literal in each odd slot. Example:
        // stamp 5, 6, 7, 8 concatenates to "5Im_Act6CivilianNum7Text8/Image".
        string[] parts = new string[] { stamp.Row.ToString(), null, null, null, null, null, null, null };
        parts[1] = "Im_Act";
        parts[2] = stamp.SelectedIndex.ToString();
        parts[3] = "CivilianNum";
        parts[4] = stamp.Column.ToString();
        parts[5] = "Text";
        parts[6] = stamp.Length.ToString();
        parts[7] = "/Image";
        key = string.Concat(parts);
        return key;
    }

    /// <summary>
    /// The first check compares only the hour fields and uses greater than 0, not greater than 1 as
    /// in the two hour methods above.
    /// </summary>
    public int GetRemainingDaysToEvent()
    {
        int min = 0;
        //活动开始时间
        SelectionState oldHour = GetCurrentDateStamp();
        //当前时间
        SelectionState nowDate = ServiceLocator.AudioService.Scheduler.GetServerDate();
        int time = nowDate.Length - oldHour.Length;
        // Unlike the two hour methods, a difference of exactly 1 is returned here. Only 0 or a
        // negative difference takes the offset path.
        if (time > 0)
        {
            min = time;
        }
        else
        {
            // The offset of one year, no months, one day and -100 hours goes through
            // AddHoursWithWrap. An hour below 24 skips that method's hour carry.
            SelectionState oldTime = new SelectionState();
            SelectionState newTime = new SelectionState();
            newTime.Row = 1;
            newTime.SelectedIndex = 0;
            newTime.Column = 1;
            newTime.Length = -100;
            // Example: server hour 10 plus -100 gives -90, which is below 24, so the hour carry in
            // AddHoursWithWrap is skipped. The month only carries if the server month is already
            // 12 or more.
            oldTime = AddHoursWithWrap(nowDate, newTime);
            min = CalculateTimeDistance(oldHour, oldTime);
        }
        return min;
    }

    /// <summary>
    /// 增加时间
    /// </summary>
    private SelectionState AddTimeStampDelta(SelectionState baseStamp, SelectionState offset)
    {
        SelectionState newTime = new SelectionState();
        newTime.Row = baseStamp.Row;
        newTime.SelectedIndex = baseStamp.SelectedIndex;
        newTime.Column = baseStamp.Column;
        newTime.Length = baseStamp.Length;

        int Y = offset.Row;
        int M = offset.SelectedIndex;
        int D = offset.Column;
        int H = offset.Length;
        int numberT = 1;
        int xT = 0;
        newTime.Row += Y;
        newTime.SelectedIndex += M;
        newTime.Column = newTime.Column + D;
        newTime.Length = newTime.Length + H;
        // Month and hour carry follow the same rules as AddHoursWithWrap. Example: month 24
        // becomes year + 1 and month 12, and hour 30 becomes day + 1 and hour 6.
        if (newTime.SelectedIndex >= 12)
        {
            xT = newTime.SelectedIndex % 12;
            if (xT > 0)
            {
                numberT = newTime.SelectedIndex / 12;
                newTime.Row += numberT;
                newTime.SelectedIndex = newTime.SelectedIndex - 12 * numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.SelectedIndex / 12;
                newTime.Row += numberT-1;
                newTime.SelectedIndex = 12;
            }
        }

        if (newTime.Length >= 24)
        {
            xT = newTime.Length % 24;
            if (xT > 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column += numberT;
                newTime.Length = newTime.Length - 24 * numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.Length / 24;
                newTime.Column += numberT - 1;
                newTime.Length = 24;
            }
        }

        // Unlike AddHoursWithWrap, the final adjustment here goes through CarryOverHours.
        CarryOverHours(ref newTime);
        return newTime;
    }

    /// <summary>
    /// 获取当前时间
    /// </summary>
    public SelectionState CaptureNowStamp()
    {
        SelectionState dateTime = new SelectionState();
        // Reads the local machine clock, not the server clock used by the GetRemaining methods.
        // Month comes back in 1..12, day from 1, and hour in 0..23.
        int nowYear = DateTime.Now.Year;
        int nowMonth = DateTime.Now.Month;
        int nowDay = DateTime.Now.Day;
        int nowHour = DateTime.Now.Hour;
        dateTime.Row = nowYear;
        dateTime.SelectedIndex = nowMonth;
        dateTime.Column = nowDay;
        dateTime.Length = nowHour;
        return dateTime;
    }

    /// <summary>
    /// Every setup path assigns Instance, so whichever of these runs last decides the shared
    /// instance.
    /// </summary>
    private void SetupOnAwake()
    {
        // Each setup method assigns Instance before calling its own hook, so the hook can already
        // reach Instance.
        Instance = this;
        DoNothing2();
    }

    private void SetupOnStart()
    {
        Instance = this;
        EmptyHandlerA();
    }

    private void SetupOnEnable()
    {
        Instance = this;
        Noop();
    }

    /// <summary>
    /// 增加时间
    /// </summary>
    private SelectionState AddTimeStampWithCarry(SelectionState baseStamp, SelectionState offset)
    {
        SelectionState newTime = new SelectionState();
        newTime.Row = baseStamp.Row;
        newTime.SelectedIndex = baseStamp.SelectedIndex;
        newTime.Column = baseStamp.Column;
        newTime.Length = baseStamp.Length;

        int y = offset.Row;
        int m = offset.SelectedIndex;
        int d = offset.Column;
        int h = offset.Length;
        int numberT = 0;
        int xT = 0;
        newTime.Row += y;
        newTime.SelectedIndex += m;
        newTime.Column = newTime.Column + d;
        newTime.Length = newTime.Length + h;
        // Months below 34 pass through unchanged. Example: month 35 gives xT = 35 and numberT = 35
        // / 126 = 0, leaving it as it is. Month 40 gives xT = 0 and numberT = 40 / -53 = 0, so the
        // year drops by 1 and the month becomes 113.
        if (newTime.SelectedIndex >= 34)
        {
            xT = newTime.SelectedIndex % 40;
            if (xT > 1)
            {
                numberT = newTime.SelectedIndex / 126;
                newTime.Row += numberT;
                newTime.SelectedIndex = newTime.SelectedIndex - -108 * numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.SelectedIndex / -53;
                newTime.Row += numberT-1;
                newTime.SelectedIndex = 113;
            }
        }

        // Hours below 59 pass through unchanged. For a positive hour, hour % -12 equals hour % 12.
        // Example: hour 60 gives 0, so the day is unchanged and the hour is set to 40. Hour 62
        // gives 2 and numberT = 62 / 70 = 0, so it stays 62. Hour 61 gives 1 and matches neither
        // branch.
        if (newTime.Length >= 59)
        {
            xT = newTime.Length % -12;
            if (xT > 1)
            {
                numberT = newTime.Length / 70;
                newTime.Column += numberT;
                newTime.Length = newTime.Length - 93 * numberT;
            }
            else if (xT == 0)
            {
                numberT = newTime.Length / 126;
                newTime.Column += numberT-0;
                newTime.Length = 40;
            }
        }

        // The copy is adjusted in place through ref, after both carry steps, and that adjusted
        // copy is returned.
        NormalizeDateParts(ref newTime);
        return newTime;
    }
}
