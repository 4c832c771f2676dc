/*
 * Holds the player's coin and star balances and the time of the last daily claim. Each assignment
 * raises a no-argument callback so listeners can refresh. Awake registers the component with
 * ServiceLocator.AudioService as its CurrencyManager. Loading, spending and daily claims all go
 * through the Coin, Star and DailyDate setters, so every change fires the matching callback.
 * Change_Coin and Change_Star clamp at zero, record positive gains in DataStore and show a hint
 * dialog. GetDailyCoin first asks CanGetDailyCoin, which compares the stored claim time with a
 * value built from the current time.
 */
using UnityEngine;

public class Mgr_Currency : MonoBehaviour {

    public delegate void ChangeHandler();
    /// <summary>
    /// Fired with no arguments after any assignment to Coin, loads included; listeners must read
    /// the balance themselves.
    /// </summary>
    public ChangeHandler ChangeCoin;

    public ChangeHandler ChangeStar;

    public ChangeHandler ChangeGetDailyDate;

    /// <summary>
    /// Stays null until something assigns DailyDate; while null, CanGetDailyCoin treats the daily
    /// reward as available.
    /// </summary>
    SelectionState dailyDate;

    void Awake()
    {
        // Awake runs before any Start, so code that looks up CurrencyManager in its Start finds
        // this instance.
        ServiceLocator.AudioService.CurrencyManager = this;
    }


    /// <summary>
    /// Goes through the Coin setter, so ChangeCoin fires on load as well.
    /// </summary>
    public void LoadCoin(int coinValue)
    {
        Coin = coinValue;
    }

    public void LoadStar(int starValue)
    {
        Star = starValue;
    }

    private int coin;
    public int Coin
    {
        get
        {
            return coin;        }
        set
        {
            coin = value;
            if (ChangeCoin != null)
            {
                ChangeCoin();
            }
        }
    }

    private int star;
    public int Star
    {
        get
        {
            return star;        }
        set
        {
            star = value;
            if (ChangeStar != null)
            {
                ChangeStar();
            }
        }
    }

    public SelectionState DailyDate
    {
        get
        {
            return dailyDate;        }
        set
        {
            dailyDate = value;
            if (ChangeGetDailyDate != null)
            {
                ChangeGetDailyDate();
            }
        }
    }

    /// <summary>
    /// Copies Row, SelectedIndex and Column from the current time and fixes Length at 8, giving the
    /// value CanGetDailyCoin compares the last claim against.
    /// </summary>
    private SelectionState GetDailyResetTime()
    {
        SelectionState now = TimeMgr.Instance.GetCurrentTime();
        SelectionState resetTime = new SelectionState();
        resetTime.Row = now.Row;
        resetTime.SelectedIndex = now.SelectedIndex;
        resetTime.Column = now.Column;
        resetTime.Length = 8;
        return resetTime;
    }

    /// <summary>
    /// Returns false when the claim shares a date with that value; otherwise returns true only when
    /// IfTimeOver reports the claim is not past it.
    /// </summary>
    private bool CanGetDailyCoin()
    {
        if (dailyDate == null)
        {
            return true;
        }

        bool canGet = false;
        SelectionState resetTime = GetDailyResetTime();
        if (TimeMgr.Instance.IfDateSame(dailyDate, resetTime))
        {
            return false;
        }
        canGet = !TimeMgr.Instance.IfTimeOver(dailyDate, resetTime);
        return canGet;
    }

    public void Change_Coin(int amount)
    {
        // Clamps at zero: with Coin 3 and amount -5 the sum is -2, so Coin becomes 0, though the
        // hint still shows -5.
        if (Coin + amount < 0)
        {
            Coin = 0;
        }
        else
        {
            Coin += amount;
        }

        // An amount of zero takes the else branch, so it is not counted as earned but still shows
        // a hint.
        if (amount > 0)
        {
            ServiceLocator.AudioService.DataStore.Change_EarnCoinNum(amount);
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(ServiceLocator.AudioService.LanguageManager.Coin + "+" + amount);
        }
        else
        {
            // Here amount is zero or negative, so its own minus sign supplies the sign in the
            // text.
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.Coin + amount);
        }
    }

    // Other names the fight code pays coins and stars under, and the balances other screens read.
    public int Coins { get { return Coin; } set { Coin = value; } }
    public int UserMoney => Coin;
    public SelectionState SupplyTime => GetDailyResetTime();
    public SelectionState TargetStamp => GetDailyResetTime();
    public SelectionState GetArenaResetTime() => GetDailyResetTime();
    public SelectionState GetChallengeResetTime() => GetDailyResetTime();
    public SelectionState GetEquipmentResetTime() => GetDailyResetTime();

    public void Change_Star(int amount)
    {
        if (Star + amount < 0)
        {
            Star = 0;
        }
        else
        {
            Star += amount;
        }

        if (amount > 0)
        {
            ServiceLocator.AudioService.DataStore.Change_EarnStarNum(amount);
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(ServiceLocator.AudioService.LanguageManager.Star + "+" + amount);
        }
        else
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.Star + amount);
        }
    }

    /// <summary>
    /// Adds 5 coins, counts one game entry and shows two hints, then stamps DailyDate, so later
    /// calls go through the stored-date check instead of the null case.
    /// </summary>
    public void GetDailyCoin()
    {
        if (CanGetDailyCoin())
        {
            ServiceLocator.AudioService.CurrencyManager.DailyDate = TimeMgr.Instance.GetCurrentTime();
            Coin += 5;
            ServiceLocator.AudioService.DataStore.Change_EarnCoinNum(5);
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(ServiceLocator.AudioService.LanguageManager.DailyCoins + "5");
            ServiceLocator.AudioService.DataStore.Change_EnterGameNum(1);
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(ServiceLocator.AudioService.LanguageManager.DailyEnterGame);
            DailyDate = TimeMgr.Instance.GetCurrentTime();
        }
    }

}
