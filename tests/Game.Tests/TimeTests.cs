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

    // Fails when the method throws or has not returned within five seconds.
    static void Returns(string method, SelectionState start, SelectionState end)
    {
        MethodInfo m = typeof(TimeMgr).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
        Task run = Task.Run(() => m.Invoke(TimeMgr.Instance, new object[] { start, end }));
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
}
