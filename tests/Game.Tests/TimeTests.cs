// TimeMgr's stamp distances, on the TimeMgr that the started game holds. No job of the game
// reaches them, so they are called directly.
using System;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;

public class TimeTests
{
    static SelectionState At(int year, int month, int day, int hour) =>
        new SelectionState { Row = year, SelectedIndex = month, Column = day, Length = hour };

    // A private TimeMgr method's result, or the stamp it was handed when it returns nothing.
    static object Call(string method, params object[] args) =>
        typeof(TimeMgr).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(TimeMgr.Instance, args) ?? args[0];

    // Fails when the method throws or has not returned within five seconds.
    static void Returns(string method, SelectionState start, SelectionState end)
    {
        Task run = Task.Run(() => Call(method, start, end));
        Assert.True(run.Wait(TimeSpan.FromSeconds(5)), method + " does not return");
    }

    [Fact]
    public void DistancesAcrossYearsReturn()
    {
        MenuTests.Start();
        Returns("MeasureDateDistance", At(2015, 3, 10, 5), At(2024, 5, 20, 8));
        Returns("MeasureDateDistance", At(2023, 3, 10, 5), At(2024, 5, 20, 8));
        Returns("CalculateTimeDistance", At(2020, 3, 10, 5), At(2024, 5, 20, 8));
        Returns("CalculateTimeDistance", At(2023, 3, 10, 5), At(2024, 5, 20, 8));
        Returns("CalculateTimeDistance", At(2024, 2, 10, 5), At(2023, 6, 20, 8));
    }

    // Stamps in one year some months apart are counted, equal dates are not different, a stamp list
    // is scanned from its first entry, and a key or path keeps every field.
    [Fact]
    public void SameYearGapsComparisonsScansAndKeys()
    {
        MenuTests.Start();
        TimeMgr t = TimeMgr.Instance;
        Assert.NotEqual(0, Call("MeasureDateDistance", At(2024, 2, 10, 5), At(2024, 5, 10, 5)));
        Assert.False(t.IsDifferentDate(At(2024, 3, 5, 10), At(2024, 3, 5, 10)));
        Assert.True(t.IsDifferentDate(At(2023, 3, 5, 10), At(2024, 3, 5, 10)));
        Assert.Equal(1, t.CountLeadingEqualStamps(At(2024, 3, 5, 10), new() { At(2023, 3, 5, 10) }));
        Assert.Equal(1, t.CountLeadingSameDates(At(2024, 3, 5, 10), new() { At(2025, 3, 5, 10) }));
        Assert.Equal(0, t.FindFirstMismatch3(At(2024, 3, 5, 10), new() { At(2023, 3, 5, 10), At(2024, 3, 5, 10) }));
        Assert.NotEqual(t.BuildTimeKey(At(2024, 3, 5, 10)), t.BuildTimeKey(At(2024, 4, 5, 10)));
        Assert.NotEqual(t.BuildTimeKey(At(2024, 3, 5, 10)), t.BuildTimeKey(At(2024, 3, 5, 11)));
        Assert.NotEqual(t.BuildResourcePath(At(2023, 3, 5, 10)), t.BuildResourcePath(At(2024, 3, 5, 10)));
    }

    static string Text(object stamp)
    {
        SelectionState s = (SelectionState)stamp;
        return s.Row + " " + s.SelectedIndex + " " + s.Column + " " + s.Length;
    }

    // Adding nothing to a stamp keeps it, whatever its month and hour, and an ordinary stamp is
    // left as it is by the day carry; a same-day pair an hour apart differs in its hour; a gap back
    // into an earlier year, a month or two off, is counted.
    [Fact]
    public void SumsCarriesHoursAndEarlierYearGaps()
    {
        MenuTests.Start();
        SelectionState none = At(0, 0, 0, 0);
        Assert.Equal("2024 3 5 0", Text(Call("AddDateStamps", At(2024, 3, 5, 0), none)));
        Assert.Equal("2024 9 5 0", Text(Call("AddTimeStampDelta", At(2024, 9, 5, 0), none)));
        Assert.Equal("2024 3 5 0", Text(Call("AddTimeStampOffset", At(2024, 3, 5, 0), none)));
        Assert.Equal("2024 3 5 0", Text(Call("AddDateOffset", At(2024, 3, 5, 0), none)));
        Assert.Equal("2024 4 10 5", Text(Call("CarryOverHours", At(2024, 4, 10, 5))));
        Assert.Equal("2024 7 10 5", Text(Call("CarryOverHours", At(2024, 7, 10, 5))));
        Assert.False(TimeMgr.Instance.IsSameMonthDayHour(At(2024, 3, 5, 10), At(2024, 3, 5, 11)));
        Assert.NotEqual(0, Call("CalculateTimeDistance", At(2024, 5, 10, 5), At(2023, 6, 20, 5)));
        Assert.NotEqual(0, Call("CalculateTimeDistance", At(2024, 5, 10, 5), At(2023, 7, 20, 5)));
    }
}
