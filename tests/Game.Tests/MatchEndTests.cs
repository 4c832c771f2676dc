// The end of a PVE match: settlement, identification, role check, quit, the action panel.
using System;
using System.Linq;
using System.Reflection;
using GameProtocol;
using Server.logic.fight;
using UnityEngine;
using Xunit;
using R = GameProtocol.Enum_Role.RoleType;

public class MatchEndTests
{
    /// <summary>
    /// Finds a method by name and by the runtime types of the given arguments, public or not, and
    /// invokes it. A literal 0 therefore matches an int parameter, and a null argument would throw
    /// inside the Select.
    /// </summary>
    static object Call(object o, string m, params object[] a) => o.GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, a.Select(x => x.GetType()).ToArray(), null).Invoke(o, a);
    /// <summary>
    /// Read through the service hub on each access, so after a restart it reaches whatever wallet
    /// the hub then holds.
    /// </summary>
    static Mgr_Currency Wallet => ServiceLocator.AudioService.CurrencyManager;
    static DataStore Stats => ServiceLocator.AudioService.DataStore;
    /// <summary>
    /// Vampire and WolfMan are the mutant side; every other role counts as human.
    /// </summary>
    static bool Mutant(R r) => r == R.Vampire || r == R.WolfMan;
    /// <summary>
    /// Maps a role to its button on the identification panel; any role other than the four named
    /// falls through to WolfMan.
    /// </summary>
    static string Btn(R r) => "Pl/Btn_" + (r == R.Civilian ? "Civilian" : r == R.Seer ? "Seer" : r == R.Guard ? "Guard" : r == R.Vampire ? "Vampire" : "WolfMan");

    /// <summary>
    /// Starts a new match from a fresh save by taking a random role on the PVE panel, and returns
    /// the room singleton.
    /// </summary>
    static NFPVERoom Match()
    {
        Fresh.Save();
        Player.StartGame();
        Player.Do("click Btn_NFPVE");
        Player.Do("click Btn_Random");
        return NFPVERoom.Instance;
    }

    // The mutants are dead: the victory check the round calls settles the match (humans win).
    static NFPVERoom Over(NFPVERoom room = null)
    {
        // Passing a room reuses a match already running instead of starting a new one.
        room ??= Match();
        // With every mutant seat inactive, CheckVictory finds no mutants and ends the match as a
        // human win.
        foreach (var s in room.Ins_Cache_Fight.Slots.Where(s => Mutant(s.Role))) s.IsActive = false;
        Call(room, "CheckVictory");
        // Lets a tenth of a second of frames run so the settlement reaches the screen before a
        // test reads it.
        Player.Do("wait 0.1");
        return room;
    }

    /// <summary>
    /// The real roles in seat order, which is the order the identification clicks follow.
    /// </summary>
    static R[] Roles(NFPVERoom room) => room.Ins_Cache_Fight.Slots.Select(s => s.Role).ToArray();

    [Fact]
    public void SettlementShowsTheWinnerPaysAndSavesStatistics()
    {
        var room = Match();
        // Taken before the match ends, so the checks below measure only what settlement pays.
        int coins = Wallet.Coin;
        Over(room);
        Assert.Contains("GameOverPanel/Text \"人類勝利\"", Player.Screen());
        // A win pays 5 coins and a star and a loss pays 2 and no star; which case applies depends
        // on the side of the player's seat.
        bool won = !Mutant(room.Ins_Cache_Fight.Slots[room.PlayerIndex].Role);
        Assert.Equal(coins + (won ? 5 : 2), Wallet.Coin);
        Assert.Equal((won ? 1 : 0), Wallet.Star);
        Assert.Equal(1, ES3.Load<int>("TotalNum"));
        Assert.Equal(won ? 1 : 0, Stats.TotalWinNum);
        Assert.Equal((Wallet.Coin, Wallet.Star), (ES3.Load<int>("Coins"), ES3.Load<int>("Stars")));
        var role = room.Ins_Cache_Fight.Slots[room.PlayerIndex].Role;   // first game as that role
        // The achievement id comes from the role's enum value. For example, value 0 picks 3 and
        // gives "E003".
        Assert.Contains("E00" + new[] { 3, 1, 2, 4, 5 }[(int)role], ServiceLocator.AudioService.AchManager.AchievedIds);
        // Settling a second time must change neither the counters nor the wallet.
        Call(room, "GameSettlement", 0);                       // a second settlement pays nothing
        Assert.Equal(1, Stats.TotalNum);
        Assert.Equal(coins + (won ? 5 : 2), Wallet.Coin);
    }

    [Fact]
    public void IdentifyingAllEightRightPaysTenCoinsAndAStar()
    {
        var room = Over();
        // With all eight seats named right, the score is 8 and closing pays 10 coins and a star.
        int coins = Wallet.Coin, stars = Wallet.Star;
        Player.Do("click Btn_Identificate");
        Assert.Contains("Im_Identificate/Tx_Cnnt", Player.Screen());
        foreach (var r in Roles(room)) Player.Do("click " + Btn(r));
        Assert.Contains("Im_Identificate/Tx_Cnnt \"身份查驗已結束8\"", Player.Screen());
        Assert.Equal(coins + 10, Wallet.Coin);
        Assert.Equal(stars + 1, Wallet.Star);
        // The counter is read back from the save file, not from memory.
        Assert.Equal(1, ES3.Load<int>("IdentifyNum"));
        Assert.Contains("E008", ServiceLocator.AudioService.AchManager.AchievedIds);
        Player.Do("click Im_Identificate/Btn_Close");
        Player.Do("click Btn_ToMain");
        // Three seconds of frames let the scene change back to the main menu finish.
        Player.Do("wait 3");
        Assert.Contains("Btn_NFPVE", Player.Screen());
        Assert.DoesNotContain("Pl_StatusBar", Player.Screen());
    }

    [Fact]
    public void RoleCheckCostsACoinASeatThenBackToMain()
    {
        var room = Over();
        Player.Do("click Btn_Refuse");
        Player.Do("click Btn_Check");
        int coins = Wallet.Coin;
        // The first click on a seat costs one coin and reveals its role. The second click, two
        // lines down, must cost nothing.
        Player.Do("click Pl_Plr/Btn_Plr02");
        Assert.Equal(coins - 1, Wallet.Coin);
        Assert.DoesNotContain("Pl_Role/Btn_Plr02/Text \"\"", Player.Screen());   // the seat's role is shown
        Player.Do("click Pl_Plr/Btn_Plr02");                   // and its button is spent
        Assert.Equal(coins - 1, Wallet.Coin);
        Player.Do("click UI_Pop_CheckRoleSA(Clone)/Btn_Close");
        Player.Do("wait 3");
        Assert.Contains("Btn_NFPVE", Player.Screen());
    }

    [Fact]
    public void QuitBattleGoesBackToTheMainMenu()
    {
        Fresh.Save();
        Player.StartGame();
        Assert.DoesNotContain("Pl_StatusBar", Player.Screen());
        Player.Do("click Btn_NFPVE");
        // A command prints the screen as it stands once the game is idle; the status bar comes with the battle.
        Assert.Contains(Player.Do("click Btn_Random").Split('\n'), l => !l.StartsWith("(") && l.EndsWith("UI_Normal_BattleSAScn(Clone)/Btn_Quit [button]"));
        Assert.Contains("Pl_StatusBar/NightBanner", Player.Screen());
        Player.Do("click UI_Normal_BattleSAScn(Clone)/Btn_Quit");
        Assert.Contains("Im_Quit/Tx_Cnnt \"是否返回主界面\"", Player.Screen());
        Player.Do("click Btn_No");
        Assert.DoesNotContain("Im_Quit", Player.Screen());
        Player.Do("click UI_Normal_BattleSAScn(Clone)/Btn_Quit");
        Player.Do("click Btn_Yes");
        Player.Do("wait 3");
        Assert.Contains("Btn_NFPVE", Player.Screen());
        Assert.DoesNotContain("Pl_StatusBar", Player.Screen());
        // Leaving through the quit question does not settle, so no match is counted.
        Assert.Equal(0, Stats.TotalNum);
    }

    // Each match in one run starts clean (no role check or quit question, only its own action buttons),
    // and the identification panel, silenced by the last full set or closed after seven picks, scores the new match's seats.
    [Fact]
    public void EachMatchInOneRunStartsCleanAndIdentifiesItsOwnSeats()
    {
        var room = Over();
        Player.Do("click Btn_Identificate");
        foreach (var r in Roles(room)) Player.Do("click " + Btn(r));
        Player.Do("click Im_Identificate/Btn_Close");
        Player.Do("click Btn_Check");
        Player.Do("click UI_Pop_CheckRoleSA(Clone)/Btn_Close");
        // Matches 2 and 3 each start from the main menu. Match 2 is left through the quit
        // question, and match 3 is played on to its end below.
        for (int match = 2; match <= 3; match++)
        {
            Player.Do("wait 3");
            Player.Do("click Btn_NFPVE");
            Player.Do("click Btn_Random");
            var s = Player.Screen();
            Assert.DoesNotContain("Im_IfCheck/Btn_Check", s);
            Assert.DoesNotContain("Im_Quit", s);
            // Exactly one action button stands under the action panel, so none carry over from an
            // earlier match.
            Assert.Single(s.Split('\n'), l => l.Contains("/Im_Act/Pl/") && l.EndsWith("[button]"));
            if (match == 2) { Player.Do("click UI_Normal_BattleSAScn(Clone)/Btn_Quit"); Player.Do("click Btn_Yes"); }
        }
        room = Over(NFPVERoom.Instance);
        Player.Do("click Btn_Identificate");
        foreach (var r in Roles(room).Take(7)) Player.Do("click " + Btn(r));   // closed after seven picks: 7 right, 1 unpicked
        int coins = Wallet.Coin;
        Player.Do("click Im_Identificate/Btn_Close");
        // Seven right minus one unpicked gives a score of 6, paid on close.
        Assert.Equal(coins + 6, Wallet.Coin);
        Player.Do("click Btn_ToMain"); Player.Do("wait 3");
        Player.Do("click Btn_NFPVE"); Player.Do("click Btn_Random");
        room = Over(NFPVERoom.Instance);
        coins = Wallet.Coin;
        Player.Do("click Btn_Identificate");
        foreach (var r in Roles(room)) Player.Do("click " + Btn(r));
        Assert.Contains("Im_Identificate/Tx_Cnnt \"身份查驗已結束8\"", Player.Screen());
        // The leftover state of the seven-pick panel must not change a full correct set in the
        // next match, which again pays 10.
        Assert.Equal(coins + 10, Wallet.Coin);
    }

    [Fact]
    public void ActionPanelCollapsesAndOpens()
    {
        Match();
        Assert.Contains("Im_Act/Tx_Cnnt", Player.Screen());
        Player.Do("click Im_Act/Btn_Close");
        var s = Player.Screen();
        Assert.DoesNotContain("Im_Act/Tx_Cnnt", s);
        Assert.Contains("Im_Act/Btn_Close/Text \"展開\"", s);
        Player.Do("click Im_Act/Btn_Close");
        Assert.Contains("Im_Act/Tx_Cnnt", Player.Screen());
    }

    // The rules under them: the score is right minus wrong, unpicked seats count wrong, all wrong costs 8 coins and a star,
    // one identification a match, none before the match is over; a role check needs a coin.
    static int Identify(NFPVERoom room, R[] guess)
    {
        int coins = Wallet.Coin;
        // Goes straight to the room without the panel: first the room is told to identify, then
        // the guess is sent.
        room.ChooseIfIdentificate(true);
        room.CastIdentification(new GameProtocol.model.fight.IdentificationModel { Roles = guess });
        // The returned value is the change in coins, so a refused identification gives 0.
        return Wallet.Coin - coins;
    }

    [Fact]
    public void IdentificationScoresRightMinusWrongOnce()
    {
        var room = Over();
        // Fixed values so the 8-coin and one-star loss below can be checked exactly.
        Wallet.Coin = 20; Wallet.Star = 3;
        var roles = Roles(room);
        Player.Do("click Btn_Identificate");
        for (int i = 0; i < 5; i++) Player.Do("click " + Btn(roles[i]));
        int coins = Wallet.Coin;
        Player.Do("click Im_Identificate/Btn_Close");         // 5 right, 3 unpicked: 5 - 3
        Assert.Equal(coins + 2, Wallet.Coin);
        // Each Civilian is guessed as Seer and every other seat as Civilian, so all eight are
        // wrong. That costs 8 coins and takes stars from 3 to 2.
        Assert.Equal(-8, Identify(room, roles.Select(r => r == R.Civilian ? R.Seer : R.Civilian).ToArray()));
        Assert.Equal(2, Wallet.Star);
        room.CastIdentification(new GameProtocol.model.fight.IdentificationModel { Roles = roles });   // sent again: ignored
        // The two paid results together: coins + 2 - 8 = coins - 6. The repeated guess added
        // nothing.
        Assert.Equal(coins - 6, Wallet.Coin);
        Assert.Equal(2, Stats.IdentifyNum);
        // Five right come from the panel pass and none from the all-wrong guess.
        Assert.Equal(5, Stats.IdentifyRoleCorrectNum);
    }

    [Fact]
    public void NoIdentificationBeforeTheEndAndNoRoleCheckWithoutCoins()
    {
        var room = Match();
        // Before the match is over the identification pays nothing.
        Assert.Equal(0, Identify(room, Roles(room)));
        Assert.Contains("Im_IfCheck/Btn_Check", Player.Screen());
        Over(room);
        Wallet.Coin = 0;
        Player.Do("click Btn_Check");
        // With no coins, the click's output carries the shortage message and the seat's role text
        // stays empty.
        Assert.Contains("金幣不足", Player.Do("click Pl_Plr/Btn_Plr01"));
        Assert.Contains("Pl_Role/Btn_Plr01/Text \"\"", Player.Screen());
        Assert.Equal(0, Wallet.Coin);
    }
}
