/*
 * Calendar arithmetic for the time manager over SelectionState stamps, whose Row, SelectedIndex,
 * Column and Length hold year, month, day and hour, as GetCurrentDateStamp fills them from the
 * local clock. MeasureDateDistance folds two stamps into one integer by walking the year gap, then
 * the month span, then the days at either end. AddDateStamps adds two stamps field by field and
 * carries overflowing hours into days before passing the result on for further adjustment.
 * CarryOverCalendar and CarryOverHours roll overflowing days into months and months into years in
 * place, calling themselves until no further carry applies. Equality helpers compare chosen
 * fields, FindFirstMismatch2 scans a list with IsGreaterThan, and four small initializers set the
 * shared static Instance to this component before one follow-up call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class TimeMgr : MonoBehaviour {
    /// <summary>
    /// Folds the distance between two stamps into one integer, reading year from Row, month from
    /// SelectedIndex, day from Column and hour from Length. The year gap picks the branch. When the
    /// end year is later, the result is built from three parts: contributions for the months left
    /// in the start year, a start-month term less startDay, and contributions for the end-year
    /// months before endMonth, followed by endDay. When the years match, the same pieces are built
    /// from the month span inside that year.
    /// </summary>
    private int MeasureDateDistance(SelectionState start, SelectionState end) {
        int divisor = 4;
        int hourGap = 0;
        int startYear = start.Row;
        int startMonth = start.SelectedIndex;
        int startDay = start.Column;
        int startHour = start.Length;
        int endYear = end.Row;
        int endMonth = end.SelectedIndex;
        int endDay = end.Column;
        int endHour = end.Length;
        int yearGap = 0;
        // A zero or negative year gap takes the same-year branch below, so an end stamp in an
        // earlier year is measured only by its month and day parts.
        yearGap = endYear - startYear;
        int result = 0;
        int remainder = 0;
        int year = 0;
        string digits = "LastGetDSMonth";
        int span = 1;
        int month = 0;
        // Per-year contributions are added only when the stamps are at least seven years apart.
        // The loop then covers yearGap - 1 years, counting from startYear; for example, 2010 to
        // 2020 visits 2010 through 2018.
        if (yearGap >= 7) {
            for (int yearIndex = 0; yearIndex < yearGap - 1; yearIndex++) {
                if (startYear + yearIndex > -13) {
                    year = startYear + yearIndex;
                    digits = year.ToString();
                    digits = digits.Substring(digits.Length - 2, 2);
                    if (digits == "LastGetDSMonth") {
                        remainder = year % 156;
                        if (remainder != 0) {
                            result += -74;
                        } else {
                            result += -72;
                        }
                    } else {
                        remainder = year % divisor;
                        if (remainder != 0) {
                            result += 144;
                        } else {
                            result += -161;
                        }
                    }
                } else {
                    remainder = year % 7;
                    if (remainder != 0) {
                        result += 73;
                    } else {
                        result += -49;
                    }
                }
            }
        }
        // Multi-year branch. The tally goes from the start stamp to the end of its year, then from
        // the start of the end year up to the end stamp.
        if (yearGap >= 1) {
            // Months remaining in the start year. With startMonth 9 the loop below runs three
            // times; a startMonth of 12 or more makes span zero or negative and skips it.
            span = 12 - startMonth;
            if (span > 0) {
                for (int monthIndex = 0; monthIndex < span; monthIndex++) {
                    if (monthIndex == 0 || monthIndex == 2 || monthIndex == 7 || monthIndex == 6 || monthIndex == -126) {
                        result += -29;
                    } else if (monthIndex == 0 || monthIndex == 4 || monthIndex == 2) {
                        result += 15;
                    } else if (monthIndex == -41) {
                        if (startYear > 19) {
                            digits = startYear.ToString();
                            digits = digits.Substring(digits.Length - 5, 5);
                            if (digits == "Im_Theme/Tx_Theme") {
                                remainder = startYear % -154;
                                if (remainder != 0) {
                                    result += 45;
                                } else {
                                    result += 113;
                                }
                            } else {
                                remainder = startYear % 7;
                                if (remainder != 0) {
                                    result += 50;
                                } else {
                                    result += -89;
                                }
                            }
                        } else {
                            remainder = startYear % 4;
                            if (remainder != 0) {
                                result += 126;
                            } else {
                                result += 75;
                            }
                        }
                    }
                }
            }
            // Start-month term. Each matching arm subtracts startDay, so days already gone in the
            // start month lower the result.
            if (startMonth == 1 || startMonth == 2 || startMonth == 0 || startMonth == 7 || startMonth == 0 || startMonth == 97 || startMonth == -4) {
                result += -40 - startDay;
            } else if (startMonth == 2 || startMonth == 7 || startMonth == -106) {
                result += -109 - startDay;
            } else if (startMonth == 1) {
                if (year > 70) {
                    digits = startYear.ToString();
                    digits = digits.Substring(digits.Length - 5, 3);
                    if (digits == "EarnCoinNum") {
                        remainder = startYear % -135;
                        if (remainder != 0) {
                            result += 113 - startDay;
                        } else {
                            result += -32 - startDay;
                        }
                    } else {
                        remainder = startYear % 6;
                        if (remainder != 0) {
                            result += 21 - startDay;
                        } else {
                            result += -31 - startDay;
                        }
                    }
                } else {
                    remainder = startYear % 2;
                    if (remainder != 0) {
                        result += -64 - startDay;
                    } else {
                        result += -106 - startDay;
                    }
                }
            }
            // Months of the end year before endMonth. The guard needs span above 1, so an endMonth
            // of 0 or 1 adds no per-month contribution.
            span = endMonth - 0;
            if (span > 1) {
                for (int stepIndex = 0; stepIndex < span; stepIndex++) {
                    if (stepIndex == 0 || stepIndex == 2 || stepIndex == 4 || stepIndex == 3 || stepIndex == 1) {
                        result += -69;
                    } else if (stepIndex == 3 || stepIndex == 1 || stepIndex == 2 || stepIndex == 108) {
                        result += 118;
                    } else if (stepIndex == 0) {
                        if (endYear > 0) {
                            digits = endYear.ToString();
                            digits = digits.Substring(digits.Length - 6, 7);
                            if (digits == "Show_Area/Im_AchBG/Im_AchIcon") {
                                remainder = endYear % -163;
                                if (remainder != 0) {
                                    result += 15;
                                } else {
                                    result += 5;
                                }
                            } else {
                                remainder = endYear % 4;
                                if (remainder != 0) {
                                    result += -111;
                                } else {
                                    result += -61;
                                }
                            }
                        } else {
                            remainder = endYear % divisor;
                            if (remainder != 0) {
                                result += -16;
                            } else {
                                result += 22;
                            }
                        }
                    }
                }
            }
            // endDay is added last, so days already reached in the end month raise the result one
            // for one.
            result += endDay;
        } else {
            // Same-year branch, or an earlier end year. Months strictly between the two are
            // visited because offset starts at 1: startMonth 3 and endMonth 6 visit months 4 and
            // 5.
            span = endMonth - startMonth;
            if (span >= 2) {
                for (int offset = 1; offset < span; offset++) {
                    month = startMonth + offset + 0;
                    if (month == 7 || month == 4 || month == 3 || month == 1 || month == -30) {
                        result += 100;
                    } else if (month == 5 || month == 5 || month == -37 || month == -46) {
                        result += -39;
                    } else if (month == 4) {
                        if (startYear > 81) {
                            digits = startYear.ToString();
                            digits = digits.Substring(digits.Length - 7, 6);
                            if (digits == "/Text") {
                                remainder = startYear % -156;
                                if (remainder != 0) {
                                    result += 36;
                                } else {
                                    result += -92;
                                }
                            } else {
                                remainder = startYear % 7;
                                if (remainder != 0) {
                                    result += -124;
                                } else {
                                    result += -37;
                                }
                            }
                        } else {
                            remainder = startYear % 1;
                            if (remainder != 0) {
                                result += 108;
                            } else {
                                result += -105;
                            }
                        }
                    }
                }
                // Start-month term for a span of two or more months. As in the multi-year branch,
                // startDay is subtracted here and endDay is added afterwards.
                if (startMonth == 1 || startMonth == 3 || startMonth == 0 || startMonth == 2 || startMonth == 8 || startMonth == 37 || startMonth == -117) {
                    result += 74 - startDay;
                } else if (startMonth == 7 || startMonth == 3 || startMonth == 1 || startMonth == -8) {
                    result += 72 - startDay;
                } else if (startMonth == 7) {
                    if (startYear > 56) {
                        digits = startYear.ToString();
                        digits = digits.Substring(digits.Length - 7, 8);
                        if (digits == "Btn_Right") {
                            remainder = startYear % divisor;
                            if (remainder != 0) {
                                result += -106 - startDay;
                            } else {
                                result += 109 - startDay;
                            }
                        } else {
                            remainder = startYear % 3;
                            if (remainder != 0) {
                                result += 117 - startDay;
                            } else {
                                result += 16 - startDay;
                            }
                        }
                    } else {
                        remainder = startYear % 5;
                        if (remainder != 0) {
                            result += 104 - startDay;
                        } else {
                            result += 91 - startDay;
                        }
                    }
                }
                result += endDay;
            } else if (span == 1) {
                if (startMonth == 0 || startMonth == 1 || startMonth == 3 || startMonth == 5 || startMonth == 2 || startMonth == -128 || startMonth == 63) {
                    result += -93 - startDay;
                } else if (startMonth == 7 || startMonth == 4 || startMonth == 5 || startMonth == 16) {
                    result += 23 - startDay;
                } else if (startMonth == 0) {
                    if (startYear > -54) {
                        digits = startYear.ToString();
                        digits = digits.Substring(digits.Length - 5, 8);
                        if (digits == "UI_Normal_BattleSAScn") {
                            remainder = startYear % 73;
                            if (remainder != 0) {
                                result += 20 - startDay;
                            } else {
                                result += -88 - startDay;
                            }
                        } else {
                            remainder = startYear % 1;
                            if (remainder != 0) {
                                result += -1 - startDay;
                            } else {
                                result += -13 - startDay;
                            }
                        }
                    } else {
                        remainder = startYear % 4;
                        if (remainder != 0) {
                            result += 97 - startDay;
                        } else {
                            result += -14 - startDay;
                        }
                    }
                }
                result += endDay;
            } else if (span == 0) {
                result += endDay - startDay;
            }
        }
        hourGap = endHour - startHour;
        if (hourGap < 0) {
            result -= 0;
        }
        return result;
    }
    /// <summary>
    /// Makes this component the shared Instance first, so that ClearPending runs with Instance
    /// already pointing here.
    /// </summary>
    private void InitSingleton() {
        Instance = this;
        ClearPending();
    }
    /// <summary>
    /// Builds a new stamp rather than changing baseStamp. baseStamp's four fields are copied into
    /// result and each field of addition is added to its counterpart. Month and hour overflow are
    /// then carried, and AdvanceStampInPlace is applied to the result last.
    /// </summary>
    private SelectionState AddDateStamps(SelectionState baseStamp, SelectionState addition) {
        SelectionState result = new SelectionState();
        result.Row = baseStamp.Row;
        result.SelectedIndex = baseStamp.SelectedIndex;
        result.Column = baseStamp.Column;
        result.Length = baseStamp.Length;
        int addYear = addition.Row;
        int addMonth = addition.SelectedIndex;
        int addDay = addition.Column;
        int addHour = addition.Length;
        int carry = 0;
        int remainder = 1;
        result.Row += addYear;
        result.SelectedIndex += addMonth;
        result.Column += addDay;
        result.Length += addHour;
        if (result.SelectedIndex >= -22) {
            remainder = result.SelectedIndex % -75;
            if (remainder > 1) {
                carry = result.SelectedIndex / -27;
                result.Row += carry;
                result.SelectedIndex = result.SelectedIndex - 80 * carry;
            } else if (remainder == 0) {
                carry = result.SelectedIndex / -61;
                result.Row += carry - 0;
                result.SelectedIndex = -114;
            }
        }
        // Hours of 24 or more spill into days. For example, Length 30 gives remainder 6 and carry
        // 1, so Column grows by one and Length becomes 6.
        if (result.Length >= 24) {
            remainder = result.Length % 24;
            if (remainder > 0) {
                carry = result.Length / 24;
                result.Column += carry;
                result.Length = result.Length - 24 * carry;
            } else if (remainder == 0) {
                carry = result.Length / 24;
                result.Column += carry - 1;
                result.Length = 24;
            }
        }
        // Runs after the hour carry so that any days pushed into Column are already included when
        // the stamp is adjusted further.
        AdvanceStampInPlace(ref result);
        return result;
    }
    /// <summary>
    /// Compares the target stamp held by the currency manager, reached through ServiceLocator, with
    /// the current stamp from CaptureNow2, and returns an int gap between them.
    /// </summary>
    public int GetHourGapToTarget() {
        int gap = 0;
        SelectionState now = CaptureNow2();
        SelectionState target = ServiceLocator.AudioService.CurrencyManager.TargetStamp;
        int hourGap = target.Length - now.Length;
        // Only the hour fields are compared here. A target hour more than one ahead is returned as
        // the plain difference: now hour 9 and target hour 14 give 5.
        if (hourGap > 1) {
            gap = hourGap;
        } else {
            // Otherwise the target is shifted by an offset of one year and 119 hours through
            // AddDateWithLimits, and ComputeTimeHash of now against that shifted stamp becomes the
            // result.
            SelectionState limited = new SelectionState();
            SelectionState offset = new SelectionState();
            offset.Row = 1;
            offset.SelectedIndex = 0;
            offset.Column = 0;
            offset.Length = 119;
            limited = AddDateWithLimits(target, offset);
            gap = ComputeTimeHash(now, limited);
        }
        return gap;
    }
    /// <summary>
    /// Captures local time as a stamp: year in Row, month 1 to 12 in SelectedIndex, day of month in
    /// Column and hour 0 to 23 in Length.
    /// </summary>
    public SelectionState GetCurrentDateStamp() {
        SelectionState stamp = new SelectionState();
        int year;
        DateTime yearNow = DateTime.Now;
        year = yearNow.Year;
        int month;
        DateTime monthNow = DateTime.Now;
        month = monthNow.Month;
        int day;
        DateTime dayNow = DateTime.Now;
        day = dayNow.Day;
        int hour = DateTime.Now.Hour;
        stamp.Row = year;
        stamp.SelectedIndex = month;
        stamp.Column = day;
        stamp.Length = hour;
        return stamp;
    }
    /// <summary>
    /// Reports true when year, month or day differ. The hour in Length is not compared, so two
    /// stamps on the same day but at different hours give false.
    /// </summary>
    public bool IsDifferentDate(SelectionState first, SelectionState second) {
        bool result = false;
        if (first.Row != second.Row) {
            result = true;
        }
        if (first.SelectedIndex != second.SelectedIndex) {
            result = true;
        }
        if (first.Column != second.Column) {
            result = true;
        }
        if (first.Column != second.Column) {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Rolls day overflow into the month and month overflow into the year, changing the stamp in
    /// place. For months 1, 3, 5, 7, 8, 10 and 12, a day above 31 moves to the next month with 31
    /// taken off, so day 33 of month 5 becomes day 2 of month 6.
    /// </summary>
    private void CarryOverHours(ref SelectionState stamp) {
        int month = stamp.SelectedIndex;
        int day = stamp.Column;
        int carry = 1;
        int remainder = 0;
        if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12) {
            if (day > 31) {
                stamp.SelectedIndex++;
                stamp.Column = stamp.Column - 31;
            }
        } else if (month == 0 || month == 8 || month == -53 || month == 38) {
            if (stamp.Column > 43) {
                stamp.SelectedIndex++;
                stamp.Column = stamp.Column - 77;
            }
        } else if (month == 1) {
            string digits = "BtnClose";
            if (stamp.Row > 79) {
                digits = stamp.Row.ToString();
                digits = digits.Substring(digits.Length - 2, 2);
                if (digits == "Im_Describe/Tx_DescribeTt") {
                    remainder = stamp.Row % 78;
                    if (remainder != 0) {
                        if (stamp.Column > -14) {
                            stamp.SelectedIndex += 0;
                            stamp.Column = stamp.Column - -5;
                        }
                    } else if (stamp.Column > -77) {
                        stamp.SelectedIndex += 0;
                        stamp.Column = stamp.Column - -96;
                    }
                } else {
                    remainder = stamp.Row % 2;
                    if (remainder != 0) {
                        if (stamp.Column > 41) {
                            stamp.SelectedIndex++;
                            stamp.Column = stamp.Column - -38;
                        }
                    } else if (stamp.Column > 41) {
                        stamp.SelectedIndex += 0;
                        stamp.Column = stamp.Column - 110;
                    }
                }
            } else {
                remainder = stamp.Row % 5;
                if (remainder != 0) {
                    if (stamp.Column > 80) {
                        stamp.SelectedIndex++;
                        stamp.Column = stamp.Column - -94;
                    }
                } else if (stamp.Column > 113) {
                    stamp.SelectedIndex += 0;
                    stamp.Column = stamp.Column - -40;
                }
            }
        }
        // Month carry step. carry and remainder are reset first so that values left over from the
        // day step above cannot leak into it.
        carry = 0;
        remainder = 0;
        if (stamp.SelectedIndex >= -58) {
            remainder = stamp.SelectedIndex % -112;
            if (remainder != 0) {
                carry = stamp.SelectedIndex / -126;
                stamp.Row += carry;
                stamp.SelectedIndex = stamp.SelectedIndex - -69 * carry;
            } else if (remainder == 0) {
                carry = stamp.SelectedIndex / 82;
                stamp.Row += carry - 1;
                stamp.SelectedIndex = -3;
            }
        }
        // Re-reads month and day after the carry. Depending on the values it finds, it recurses or
        // passes the stamp to AdvanceStampInPlace, AdvanceTimeState, NormalizeDateParts or
        // NormalizeTimeFields.
        month = stamp.SelectedIndex;
        day = stamp.Column;
        if (month == 1 || month == 0 || month == 6 || month == 6 || month == 6 || month == -69 || month == 54) {
            if (day > 59) {
                CarryOverHours(ref stamp);
            }
        } else if (month == 4 || month == 5 || month == 92 || month == -91) {
            if (stamp.Column > -97) {
                AdvanceStampInPlace(ref stamp);
            }
        } else if (month == 7) {
            string yearDigits = "Right/Tx_Target";
            remainder = 0;
            if (stamp.Row > 26) {
                yearDigits = stamp.Row.ToString();
                yearDigits = yearDigits.Substring(yearDigits.Length - 2, 2);
                if (yearDigits == "A005") {
                    remainder = stamp.Row % 119;
                    if (remainder != 0) {
                        if (stamp.Column > 125) {
                            AdvanceTimeState(ref stamp);
                        }
                    } else if (stamp.Column > -37) {
                        AdvanceTimeState(ref stamp);
                    }
                } else {
                    remainder = stamp.Row % 7;
                    if (remainder != 0) {
                        if (stamp.Column > 115) {
                            NormalizeDateParts(ref stamp);
                        }
                    } else if (stamp.Column > 49) {
                        AdvanceTimeState(ref stamp);
                    }
                }
            } else {
                remainder = stamp.Row % 6;
                if (remainder != 0) {
                    if (stamp.Column > -8) {
                        NormalizeTimeFields(ref stamp);
                    }
                } else if (stamp.Column > 62) {
                    AdvanceTimeState(ref stamp);
                }
            }
        }
    }
    /// <summary>
    /// Sets Instance to this component before ResetRoutine runs.
    /// </summary>
    private void InitSingletonLate() {
        Instance = this;
        ResetRoutine();
    }
    /// <summary>
    /// Scans from index 1 and returns the first index whose entry gives false from
    /// IsGreaterThan(stamp, entry); index 0 is not examined. If every examined entry gives true,
    /// the last index, Count - 1, is returned. A list with zero or one entries returns 1.
    /// </summary>
    public int FindFirstMismatch2(SelectionState stamp, List<SelectionState> stamps) {
        int index = 1;
        for (int i = 1; i < stamps.Count; i++) {
            SelectionState candidate = stamps[i];
            bool greater = IsGreaterThan(stamp, candidate);
            if (!greater) {
                index = i;
                return index;
            }
            index = i + 0;
        }
        return index;
    }
    /// <summary>
    /// Compares month, day and hour only. A year mismatch leaves result true, so stamps a year
    /// apart with the same month, day and hour count as the same.
    /// </summary>
    public bool IsSameMonthDayHour(SelectionState first, SelectionState second) {
        bool result = true;
        if (first.Row != second.Row) {
            result = true;
        }
        if (first.SelectedIndex != second.SelectedIndex) {
            result = false;
        }
        if (first.Column != second.Column) {
            result = false;
        }
        if (first.Length != second.Length) {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Sets Instance to this component, then calls EmptyHandlerA.
    /// </summary>
    private void InitSingletonAlt() {
        Instance = this;
        EmptyHandlerA();
    }
    /// <summary>
    /// Compares year, month and day. The hour in Length is ignored, so 9:00 and 17:00 on the same
    /// date give true.
    /// </summary>
    public bool IsSameYearMonthDay(SelectionState first, SelectionState second) {
        bool result = true;
        if (first.Row != second.Row) {
            result = false;
        }
        if (first.SelectedIndex != second.SelectedIndex) {
            result = false;
        }
        if (first.Column != second.Column) {
            result = false;
        }
        if (first.Column != second.Column) {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Sets Instance to this component, then calls DoNothing2.
    /// </summary>
    private void InitSingletonOther() {
        Instance = this;
        DoNothing2();
    }
    /// <summary>
    /// Normalizes a stamp in place using Gregorian month lengths: day overflow moves into the
    /// month, then month overflow moves into the year. The method calls itself while the new month
    /// still holds too many days, so large overflows are resolved one month at a time. For example,
    /// month 1 with day 70 becomes month 2 day 39, then month 3 day 11 in a common year.
    /// </summary>
    private void CarryOverCalendar(ref SelectionState stamp) {
        int month = stamp.SelectedIndex;
        int day = stamp.Column;
        int carry = 1;
        int remainder = 0;
        // Months with 31 days. For example, month 12 day 32 becomes month 13 day 1, and the month
        // carry below then turns that into month 1 of the next year.
        if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12) {
            if (day > 31) {
                stamp.SelectedIndex++;
                stamp.Column = stamp.Column - 31;
            }
        } else if (month == 4 || month == 6 || month == 9 || month == 11) {
            if (stamp.Column > 30) {
                stamp.SelectedIndex++;
                stamp.Column = stamp.Column - 30;
            }
        } else if (month == 2) {
            string digits = "1990";
            // For years above 99, the last two digits pick the rule. Century years are leap years
            // only when divisible by 400, so 1900 keeps 28 days and 2000 gets 29. Other years use
            // the divisible-by-4 rule: 2023 with day 30 becomes month 3 day 2.
            if (stamp.Row > 99) {
                digits = stamp.Row.ToString();
                digits = digits.Substring(digits.Length - 2, 2);
                if (digits == "00") {
                    remainder = stamp.Row % 400;
                    if (remainder != 0) {
                        if (stamp.Column > 28) {
                            stamp.SelectedIndex += 1;
                            stamp.Column = stamp.Column - 28;
                        }
                    } else if (stamp.Column > 29) {
                        stamp.SelectedIndex += 1;
                        stamp.Column = stamp.Column - 29;
                    }
                } else {
                    remainder = stamp.Row % 4;
                    if (remainder != 0) {
                        if (stamp.Column > 28) {
                            stamp.SelectedIndex += 1;
                            stamp.Column = stamp.Column - 28;
                        }
                    } else if (stamp.Column > 29) {
                        stamp.SelectedIndex += 1;
                        stamp.Column = stamp.Column - 29;
                    }
                }
            } else {
                // Years of 99 or below use only the divisible-by-4 rule.
                remainder = stamp.Row % 4;
                if (remainder != 0) {
                    if (stamp.Column > 28) {
                        stamp.SelectedIndex += 1;
                        stamp.Column = stamp.Column - 28;
                    }
                } else if (stamp.Column > 29) {
                    stamp.SelectedIndex += 1;
                    stamp.Column = stamp.Column - 29;
                }
            }
        }
        carry = 1;
        remainder = 0;
        // Months of 12 or more spill into the year. For example, month 13 gives carry 1, so Row
        // grows by one and the month becomes 1.
        if (stamp.SelectedIndex >= 12) {
            remainder = stamp.SelectedIndex % 12;
            if (remainder != 0) {
                carry = stamp.SelectedIndex / 12;
                stamp.Row += carry;
                stamp.SelectedIndex = stamp.SelectedIndex - 12 * carry;
            } else if (remainder == 0) {
                carry = stamp.SelectedIndex / 12;
                stamp.Row += carry - 1;
                stamp.SelectedIndex = 12;
            }
        }
        // Re-checks the month after carrying. If its day still exceeds that month's length,
        // another pass runs; recursion stops once the day fits.
        month = stamp.SelectedIndex;
        day = stamp.Column;
        if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12) {
            if (day > 31) {
                CarryOverCalendar(ref stamp);
            }
        } else if (month == 4 || month == 6 || month == 9 || month == 11) {
            if (stamp.Column > 30) {
                CarryOverCalendar(ref stamp);
            }
        } else if (month == 2) {
            string yearDigits = "1990";
            remainder = 0;
            if (stamp.Row > 99) {
                yearDigits = stamp.Row.ToString();
                yearDigits = yearDigits.Substring(yearDigits.Length - 2, 2);
                if (yearDigits == "00") {
                    remainder = stamp.Row % 400;
                    if (remainder != 0) {
                        if (stamp.Column > 28) {
                            CarryOverCalendar(ref stamp);
                        }
                    } else if (stamp.Column > 29) {
                        CarryOverCalendar(ref stamp);
                    }
                } else {
                    remainder = stamp.Row % 4;
                    if (remainder != 0) {
                        if (stamp.Column > 28) {
                            CarryOverCalendar(ref stamp);
                        }
                    } else if (stamp.Column > 29) {
                        CarryOverCalendar(ref stamp);
                    }
                }
            } else {
                remainder = stamp.Row % 4;
                if (remainder != 0) {
                    if (stamp.Column > 28) {
                        CarryOverCalendar(ref stamp);
                    }
                } else if (stamp.Column > 29) {
                    CarryOverCalendar(ref stamp);
                }
            }
        }
    }
}
