// Issue 10 (a PVE match): from the PVE panel through nights and days to game over, and the rules under it.
using System;
using System.Linq;
using System.Reflection;
using GameProtocol;
using Server.logic.fight;
using UnityEngine;
using Xunit;

public class MatchTests
{
    static object Call(object o, string m, params object[] a) => o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(x => x.Name == m && x.GetParameters().Length == a.Length).Invoke(o, a);
    // The human's options: the buttons under the action panel.
    static int[] Options() => Player.Elements().Select((e, i) => (e.line, i: i + 1)).Where(e => e.line.Contains("/Im_Act/Pl/") && e.line.EndsWith("[button]")).Select(e => e.i).ToArray();

    static NFPVERoom Match()
    {
        Fresh.Save();
        Player.StartGame();
        Player.Do("click Btn_NFPVE");
        Player.Do("click Btn_Random");
        return NFPVERoom.Instance;
    }

    static T Get<T>(NFPVERoom r, string f) => (T)typeof(NFPVERoom).GetField(f, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(r);
    static bool Mutant(PlayerState s) => s.Role == Enum_Role.RoleType.Vampire || s.Role == Enum_Role.RoleType.WolfMan;

    // Night 1 and day 1 are played by clicks; then (to keep the test short) the mutants fall, and the
    // day's tally ends the match through the win check into the game-over panel.
    [Fact]
    public void AMatchPlaysFromThePvePanelToGameOver()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        Assert.Equal(8, c.Slots.Count(s => s != null));
        Assert.Contains("Pl_Cnt/Im_Ro/Tx_Num \"位置:" + (room.PlayerIndex + 1) + "\"", Player.Screen());
        for (int i = 0; i < 200 && !Get<bool>(room, "IsFightOver"); i++)
        {
            if (c.PickCount == 0 && !c.IsNight && c.TurnOrder == 4) foreach (var s in c.Slots.Where(Mutant)) s.IsActive = false;
            var o = Options();
            Player.Do(o.Length > 0 ? "click " + o[0] : "wait 0.5");
        }
        Assert.True(Get<bool>(room, "IsFightOver"), $"stalled: night={c.IsNight} step={c.TurnOrder} pass={c.IsSecondPass}");
        Assert.Equal(0, Get<int>(room, "IdentifyStage"));
        Assert.Equal(1, c.ReadyCount);
        Assert.Contains("GameOverPanel/Text", Player.Screen());
    }

    // The vampire's bite asks for a target (Vampire_Bite_02), as every night skill but Idle does.
    [Fact]
    public void AVampireChoosesWhomToBite()
    {
        Fresh.Save();
        Player.StartGame();
        foreach (var b in new[] { "Btn_NFPVE", "Btn_Choose", "Btn_Vampire" }) Player.Do("click " + b);
        for (int i = 0; i < 40 && Options().Length == 0; i++) Player.Do("wait 0.5");
        Assert.Contains("Im_Act/Pl/Btn_User(Clone)/Tx_Num \"咬噬\"", Player.Screen());
        Player.Do("click " + Options()[0]);
        Assert.Equal(7, Options().Length);
    }

    static NFPVERoom Seats(params Enum_Role.RoleType[] alive)
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        for (int i = 0; i < 8; i++) { c.Slots[i].IsActive = i < alive.Length; if (i < alive.Length) c.Slots[i].Role = alive[i]; }
        return room;
    }

    [Fact]
    public void WinCheckEndsWithFewerThanTwoHumansOrNoMutants()
    {
        var room = Seats(Enum_Role.RoleType.Civilian, Enum_Role.RoleType.WolfMan);
        Call(room, "CheckVictory");
        Assert.True(Get<bool>(room, "IsFightOver"));
        Assert.Equal(1, Get<int>(room, "IdentifyStage"));
        room = Seats(Enum_Role.RoleType.Seer, Enum_Role.RoleType.Guard);
        Call(room, "CheckVictory");
        Assert.True(Get<bool>(room, "IsFightOver"));
        Assert.Equal(0, Get<int>(room, "IdentifyStage"));
        room = Seats(Enum_Role.RoleType.Civilian, Enum_Role.RoleType.Seer, Enum_Role.RoleType.Vampire);
        bool night = room.Ins_Cache_Fight.IsNight;
        Call(room, "CheckVictory");
        Assert.False(Get<bool>(room, "IsFightOver"));
        Assert.NotEqual(night, room.Ins_Cache_Fight.IsNight);
    }

    [Fact]
    public void AKillFailsOnAGuardedSeat()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        foreach (var s in c.Slots) { s.IsActive = true; s.TargetIds.Clear(); s.ActiveSkills.Clear(); s.TargetIds.Add(-1); s.ActiveSkills.Add(Enum_Skill.SkillActiveType.Monitor); }
        c.Slots[1].TargetIds[0] = 3; c.Slots[1].ActiveSkills[0] = Enum_Skill.SkillActiveType.HUNTER1;
        c.Slots[2].TargetIds[0] = 3; c.Slots[2].ActiveSkills[0] = Enum_Skill.SkillActiveType.GUARDIAN1;
        var kill = new SkillResultTableHandler();
        Assert.Equal(Enum_Skill.SkillResult.AttackFail, kill.RollFearOutcome(1, 3, 0));
        c.Slots[2].TargetIds[0] = 4;
        Assert.Equal(Enum_Skill.SkillResult.AttackSuccess, kill.RollFearOutcome(1, 3, 0));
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
