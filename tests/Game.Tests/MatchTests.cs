// Issue 10 (a PVE match): setup, the night's skill and target, the vote tally and the rules under them.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Server.logic.fight;
using UnityEngine;
using Xunit;

public class MatchTests
{
    // TimeManager schedules by the wall clock: frames are run in real time.
    static void Real(double s) { var end = DateTime.Now.AddSeconds(s); while (DateTime.Now < end) { Engine.Frame(); Thread.Sleep(5); } }
    static object Call(object o, string m) => o.GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null).Invoke(o, null);
    static string Act() => Player.Elements().Select((e, i) => (e, i)).Where(x => x.e.line.Contains("/Im_Act/Pl/Btn_User(Clone) [button]")).Select(x => (x.i + 1).ToString()).FirstOrDefault();

    static NFPVERoom Match()
    {
        Fresh.Save();
        Player.StartGame();
        Player.Do("click Btn_NFPVE");
        Player.Do("click Btn_Random");
        Real(1);
        return NFPVERoom.Instance;
    }

    [Fact]
    public void SetupSeatsEightPlayersAndShowsOwnRole()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        Assert.Equal(8, c.Slots.Count(s => s != null));
        Assert.Single(c.Slots, s => s.PlayerId == 0);
        Assert.True(c.IsNight);
        var screen = Player.Screen();
        Assert.Contains("Pl_Cnt/Im_Ro/Tx_Num \"位置:" + (room.PlayerIndex + 1) + "\"", screen);
        for (int i = 0; i < 8; i++) Assert.Contains(i.ToString("00") + "/Tx_Num \"位置" + (i + 1) + "\"", screen);
    }

    [Fact]
    public void NightSkillThenTargetThenTheDayClaimsBegin()
    {
        var room = Match();
        for (int i = 0; i < 40 && Act() == null; i++) Real(0.25);
        Player.Do("click " + Act());                          // the skill
        for (int i = 0; i < 20 && Act() == null; i++) Real(0.25);
        Assert.Contains("請選擇目標", Player.Screen());
        Player.Do("click " + Act());                          // the target
        for (int i = 0; i < 80 && room.Ins_Cache_Fight.IsNight; i++) Real(0.25);
        Assert.False(room.Ins_Cache_Fight.IsNight);            // all role groups acted: day
    }

    [Fact]
    public void TallyKillsTheTopSeatAndNobodyOnATie()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        foreach (var s in c.Slots) s.ChosenIds.Insert(c.PickCount, (int)s.Seat == 0 ? 1 : 2);
        Call(room, "CountVotes");
        Assert.False(c.Slots[2].IsActive);
        Assert.Equal(7, c.Slots.Count(s => s.IsActive));
        foreach (var s in c.Slots) s.ChosenIds[c.PickCount] = (int)s.Seat % 2 == 0 ? 3 : 4;
        Call(room, "CountVotes");
        Assert.True(c.Slots[3].IsActive && c.Slots[4].IsActive);
    }
}
