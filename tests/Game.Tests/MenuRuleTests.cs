// The rules the menu jobs rest on.
using System;
using System.Collections.Generic;
using Xunit;
using static MenuTests;

public class MenuRuleTests
{
    /// <summary>
    /// Saves a daily-supply claim stamped with the given date and hour, and sets the coins to 7 so
    /// that any grant shows up.
    /// </summary>
    static void Claimed(DateTime d)
    {
        ES3.Save("LastGetDSYear", d.Year); ES3.Save("LastGetDSMonth", d.Month); ES3.Save("LastGetDSDay", d.Day); ES3.Save("LastGetDSHour", d.Hour);
        ES3.Save("Coins", 7);
    }

    [Fact]
    public void DailySupplyOnceACalendarDay()
    {
        // With the last claim a day back, starting grants the supply: coins go from 7 to 12 and
        // today's day is saved.
        Start(null, () => Claimed(DateTime.Now.AddDays(-1)));
        Assert.Equal(12, Hub.CurrencyManager.Coin);
        Assert.Equal(DateTime.Now.Day, Saved<int>("LastGetDSDay"));
        // A claim made earlier today grants nothing, so the coins stay at 7.
        Start(null, () => Claimed(DateTime.Now));
        Assert.Equal(7, Hub.CurrencyManager.Coin);
        // The stamps differ only in their hour field (1 against 23) and still count as the same
        // date.
        Assert.True(TimeMgr.Instance.IfDateSame(new SelectionState { Row = 2024, SelectedIndex = 5, Column = 17, Length = 1 },
            new SelectionState { Row = 2024, SelectedIndex = 5, Column = 17, Length = 23 }));
    }

    [Fact]
    public void CoinsAndStarsClampAtZero()
    {
        Start();
        // Spending more than is held leaves zero, not a negative balance.
        Hub.CurrencyManager.Change_Coin(-10);
        Hub.CurrencyManager.Change_Star(-1);
        Assert.Equal(0, Saved<int>("Coins"));
        Assert.Equal(0, Hub.CurrencyManager.Star);
        // Gains are also totalled under EarnCoinNum, which must read 8 after this gain of 3.
        Hub.CurrencyManager.Change_Coin(3);
        Assert.Equal(8, Saved<int>("EarnCoinNum"));
    }

    [Fact]
    public void PurchaseRefusedWithoutCoinsAndStarAvatarGated()
    {
        Start();
        Player.Do("click Btn_Frame");
        // With the starting 5 coins the purchase of Hdp_02 is refused: it is not owned and the
        // coins stay at 5.
        Tap("Hdp_02");
        Player.Do("click Btn_Option");
        Player.Do("click Btn_Purchase");
        Assert.DoesNotContain("0001", Hub.HdpManager.OwnedHdps);
        Assert.Equal(5, Saved<int>("Coins"));
        Player.Do("click UI_Pop_HdpPurchase(Clone)/Btn_Close");
        Player.Do("click UI_Pop_HdpDescribe(Clone)/Btn_Close");
        // The star-gated avatar's pop-up offers no purchase button at all.
        Tap("Hdp_01", 1);
        Player.Do("click Btn_Option");
        Assert.Null(Line("UI_Pop_HdpPurchase(Clone)/Btn_Purchase"));
    }

    [Fact]
    public void AchievementThresholdsAndRewardOnlyOnce()
    {
        Start();
        // A013 is reached on the second W press, not the first.
        Player.Do("key W");
        Assert.False(Hub.AchManager.IfAlreadyAchieved("A013"));
        Player.Do("key W");
        Assert.True(Hub.AchManager.IfAlreadyAchieved("A013"));
        // A007 needs ten E presses; it is then saved in the AchsAchieved list.
        for (int i = 0; i < 9; i++) Player.Do("key E");
        Assert.False(Hub.AchManager.IfAlreadyAchieved("A007"));
        Player.Do("key E");
        Assert.Contains("A007", Saved<List<string>>("AchsAchieved"));
        // E007 is claimed twice, and the second claim must not pay again; the total is checked at
        // 15 coins.
        Hub.AchManager.Get_AchReward("A001");
        Hub.AchManager.Get_AchReward("E007");
        Hub.AchManager.Get_AchReward("E007");
        Assert.Equal(15, Hub.CurrencyManager.Coin);
    }
}
