// A PVE match: from the PVE panel through nights and days to game over, and the rules under it.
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
        Assert.DoesNotContain("\"死亡\"", Player.Screen());   // nobody is out on the first night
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

    // When the last guard is done, the turn's end is told under the guard's name.
    [Fact]
    public void TheGuardsTurnEndsUnderTheGuardsName()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        c.MoonDoneCount = c.ReserveList.Count - 1;
        room.CheckRolesFinish(Array.FindIndex(c.Slots, s => s.Role == Enum_Role.RoleType.Guard));
        Assert.Contains(GameTextLookup.GetInstance().GetRoleCivilianName(Enum_Role.RoleType.Guard) + " " + ServiceLocator.AudioService.LanguageManager.BehaviorFinish, Player.Screen());
    }

    // A robot's skill target and vote can fall on any candidate, the first one too, and one candidate is enough.
    [Fact]
    public void ARobotPicksAmongAllItsCandidates()
    {
        var state = new DraftRoomState();
        for (int i = 0; i < 8; i++) state.Slots[i] = new PlayerState();
        var me = state.Slots[3];
        me.TargetRoles.Add(Enum_Role.RoleType.Civilian); me.SkillResults.Add(default); me.Targets.Add(-1);
        var ts = new TargetSelector();
        Assert.Equal(0, ts.ChooseSkillTarget(3, new() { 0 }, state));
        Assert.Equal(0, ts.PickTarget(3, new() { 0 }, state));
        Assert.Contains(0, Enumerable.Range(0, 100).Select(_ => ts.ChooseSkillTarget(3, new() { 0, 5 }, state)));
        Assert.Contains(0, Enumerable.Range(0, 100).Select(_ => ts.PickTarget(3, new() { 0, 5 }, state)));
        // A negative entry among a citizen's past targets is an empty one and is skipped.
        var citizen = state.Slots[2];
        citizen.Role = Enum_Role.RoleType.Citizen;
        citizen.TargetIds.AddRange(new[] { 1, -1 });
        state.ReadyCount = 8;
        Assert.Equal(0, ts.PickTargetFilteringSkills(new() { 0 }, 2, state));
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

    // The night is settled once the werewolves have acted. The human guard protects a seat; when the
    // werewolf's turn comes that seat is the only one left to bite, so the guard's result turns to "attacked".
    [Fact]
    public void AGuardedSeatAttackedThatNightEndsAttackedOnTheGuardsSeat()
    {
        Fresh.Save();
        Player.StartGame();
        foreach (var b in new[] { "Btn_NFPVE", "Btn_Choose", "Btn_Guard" }) Player.Do("click " + b);
        var room = NFPVERoom.Instance;
        var c = room.Ins_Cache_Fight;
        for (int i = 0; i < 40 && Options().Length == 0; i++) Player.Do("wait 0.5");
        Player.Do("click " + Options()[0]);                       // Protect
        var seats = Player.Elements();
        int wolf = c.NormalMutantList[0];
        var option = Options().Select(o => (go: seats[o - 1].go, seat: int.Parse(seats[o].line.Split("位置")[1].TrimEnd('"')) - 1)).First(o => !Mutant(c.Slots[o.seat]));
        Player.Click(option.go);
        var others = Enumerable.Range(0, 8).Where(i => i != wolf && i != option.seat).ToList();
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (c.Slots[wolf].TargetIds.Count == 0 && clock.Elapsed.TotalSeconds < 40)
        {
            bool choosing = c.RolePos == 4 && c.Slots[wolf].ActiveSkills.Count == 0;
            foreach (int i in others) c.Slots[i].IsActive = !choosing;
            Engine.Frame();
            System.Threading.Thread.Sleep(5);
        }
        Assert.Equal(option.seat, c.Slots[wolf].TargetIds[0]);
        Assert.Equal(Enum_Skill.SkillResult.BeAttacked, c.Slots[room.PlayerIndex].LastResults[0]);
        Assert.Contains(room.PlayerIndex.ToString("00") + "/Btn_User(Clone)/Btn_User(Clone)/Btn_User(Clone)/Tx_Num \"被襲擊了\"", Player.Screen());
    }

    // The rules under it: a watch reads "acted" unless the watched seat idled or watched, a seat that did not watch
    // keeps its result; a guard reads "attacked" only when an attack hit the guarded seat, and one with no target idled.
    [Fact]
    public void TheNightsEndSettlesEachWatchAndGuard()
    {
        var room = Match();
        var c = room.Ins_Cache_Fight;
        var seat = Enumerable.Range(0, 8).Where(i => i != room.PlayerIndex).ToArray();   // the human's seat stays out
        void Cast(int s, Enum_Skill.SkillActiveType skill, int target)
        {
            var p = c.Slots[seat[s]];
            p.ActiveSkills.Clear(); p.TargetIds.Clear(); p.LastResults.Clear();
            p.ActiveSkills.Add(skill); p.TargetIds.Add(target < 0 ? -1 : seat[target]); p.LastResults.Add(Enum_Skill.SkillResult.SELECT_SELF);
        }
        foreach (var s in c.Slots) s.RecordedPairs.Clear();
        c.CivilianIndexes.Clear(); c.CivilianIndexes.AddRange(new[] { seat[0], seat[1], seat[2] });
        c.ReserveList.Clear(); c.ReserveList.AddRange(new[] { seat[3], seat[4], seat[6] });
        Cast(0, Enum_Skill.SkillActiveType.Monitor, 1);
        Cast(1, Enum_Skill.SkillActiveType.Monitor, 5);
        Cast(2, Enum_Skill.SkillActiveType.Poison, -1);
        Cast(3, Enum_Skill.SkillActiveType.Protect, 6);
        Cast(4, Enum_Skill.SkillActiveType.Protect, 0);
        Cast(5, Enum_Skill.SkillActiveType.Bite, 6);
        Cast(6, Enum_Skill.SkillActiveType.Protect, -1);
        Call(room, "RecordSkillTarget", seat[5], seat[6]);
        Call(room, "RecordSkillTarget", seat[4], seat[0]);   // a guard's own cast is no attack
        Call(room, "SettleNight");
        Assert.Equal(new[] { Enum_Skill.SkillResult.NoActed, Enum_Skill.SkillResult.Acted, Enum_Skill.SkillResult.SELECT_SELF,
            Enum_Skill.SkillResult.BeAttacked, Enum_Skill.SkillResult.Peace, Enum_Skill.SkillResult.Idle },
            new[] { 0, 1, 2, 3, 4, 6 }.Select(i => c.Slots[seat[i]].LastResults[0]));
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
