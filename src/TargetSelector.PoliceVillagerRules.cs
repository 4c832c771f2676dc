/*
 * Chooses, for a bot at a given seat, a target seat from a candidate list, a role from an array,
 * or an active skill from an array. Every method starts from a uniform random pick and then runs
 * rule blocks that read the bot's own PlayerState (Role, TargetRoles, SkillResults, Targets,
 * TargetIds) and other slots of the DraftRoomState, indexed mostly by state.PickCount and in one
 * method by state.ReadyCount. Blocks run in source order and each assignment overwrites the
 * previous choice, so the last matching rule decides. Several methods remove seats from the
 * candidates list they are given, so callers see the shortened list afterwards. The methods read
 * no instance fields and each call builds its own Random, so they need no particular call order.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using GameProtocol;
using System.Threading;

public partial class TargetSelector
{
    /// <summary>
    /// Returns a seat for the bot at seat. The result can be a seat outside candidates, because
    /// some rules copy a seat from Targets or from a slot scan without checking the list.
    /// candidates must hold at least one seat on entry, since rd.Next(0, 0) returns 0 and
    /// candidates[0] would then throw.
    /// </summary>
    public int PickTargetTypeOne(int seat, List<int> candidates, DraftRoomState state)//警察选择抓哪个人 IDX 0 1 2 3 4 role
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        // pickCount indexes this bot's TargetRoles, SkillResults and Targets, so all three must
        // have more than pickCount entries; the later scans index other slots' TargetRoles the
        // same way.
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始是，随机选取
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];
        //===============================
        //判断是否已被警察击杀
        if (data.TargetRoles[pickCount] == Enum_Role.RoleType.Police)
        {
            Enum_Skill.SkillResult skill = data.SkillResults[pickCount];
            // A police_kill or success_godkill result at this pick points straight at the recorded
            // target and skips both the redraw and the slot scan in the else branch.
            if (skill == Enum_Skill.SkillResult.police_kill || skill == Enum_Skill.SkillResult.success_godkill)
            {
                seatid = data.Targets[pickCount];
            }
            else
            {
                // For request or superman the recorded target is taken out of candidates and a
                // fresh seat drawn from what remains; if nothing remains, the first random pick is
                // kept, even when it was the removed seat.
                if (skill == Enum_Skill.SkillResult.request || skill == Enum_Skill.SkillResult.superman)
                {
                    var idx = data.Targets[pickCount];
                    if (candidates.Contains(idx))
                    {
                        candidates.Remove(idx);
                    }
                    if (candidates.Count > 0)
                    {
                        rdIdx = rd.Next(0, candidates.Count);
                        seatid = candidates[rdIdx];
                    }
                }
                //===============================
                //寻找正义狼的枪口，如果有随机选一个枪口
                var weigth = 0;
                // Gathers every other slot, starting from slot 0, whose TargetRoles entry at
                // pickCount is Police; weigth always equals wolfs.Count. If any are found, one
                // replaces the redraw above. Example: bot at seat 2 with slots 1 and 4 matching
                // gives 1 or 4 at even odds, whether or not those seats are in candidates.
                List<int> wolfs = new List<int>();
                for (int i = 0; i < state.Slots.Length; i++)
                {
                    if (i == seat) continue;
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Police)
                    {
                        weigth += 1;
                        wolfs.Add(i);
                    }
                }
                if (weigth > 0)
                {
                    rdIdx = rd.Next(0, wolfs.Count);
                    seatid = wolfs[rdIdx];
                }
            }
        }
        //=================================

        if (data.Role == Enum_Role.RoleType.Villager)
        {
            // The Villager block runs after the Police check above, so it can overwrite whatever
            // that produced. lastSkill is the bot's own result at pickCount.
            Enum_Skill.SkillResult lastSkill = data.SkillResults[pickCount];
            List<Enum_Skill.SkillResult> skills = data.SkillResults;
            // Before pick 7, every seat named in Targets[j] where SkillResults[j] is CHECK_JUDGE
            // (index 0 is not checked) leaves candidates and the pick is redrawn from the rest,
            // discarding any earlier choice. At least one candidate must survive the removals for
            // the redraw to index the list.
            if (pickCount < 7)
            {
                for (int j = 1; j < skills.Count; j++)
                {
                    if (skills[j] == Enum_Skill.SkillResult.CHECK_JUDGE)
                    {
                        //查看了是3倒人，不杀
                        if (candidates.Contains(data.Targets[j]))
                        {
                            candidates.Remove(data.Targets[j]);
                        }
                    }
                }
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
            else if (lastSkill == Enum_Skill.SkillResult.CHECK_FINISH)
            {
                // From pick 7 on, and only when the last result is CHECK_FINISH, a pick equal to
                // Targets[pickCount] is redrawn once; the redraw can land on the same seat because
                // it is not removed.
                if (data.Targets[pickCount] == seatid)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }

            // Scans every candidate whose TargetRoles at pickCount is Police; if that slot's
            // Targets names this bot's seat at any index whose result is not police_kill, the
            // candidate becomes the pick. The loop keeps going, so the last matching candidate
            // wins. The scanned slot's SkillResults must cover every index where its Targets names
            // this seat.
            for (int j = 0; j < candidates.Count; j++)
            {
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Police)
                {
                    var iline = pdata.Targets;
                    var results = pdata.SkillResults;

                    for (int x = 0; x < iline.Count; x++)
                    {
                        if (iline[x] == seat)
                        {
                            if (results[x] != Enum_Skill.SkillResult.police_kill)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }

            // Last override for a Villager: for each j from 1 where the bot's own result is
            // police_check, Targets[j] is chosen if that slot's TargetRoles at pickCount is
            // Punish. This beats the candidate scan above and may pick a seat already removed from
            // candidates.
            for (int j = 1; j < skills.Count; j++)
            {
                if (skills[j] == Enum_Skill.SkillResult.police_check)
                {
                    var rseat = data.Targets[j];
                    if (state.Slots[rseat].TargetRoles[pickCount] == Enum_Role.RoleType.Punish)
                    {
                        seatid = rseat;
                    }
                }
            }
        }


        // For a Police bot the same candidate scan runs, but j starts at 1, so candidates[0] is
        // never chosen here, and the excluded result is superman instead of police_kill.
        if (data.Role == Enum_Role.RoleType.Police)
        {
            for (int j = 1; j < candidates.Count; j++)
            {
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Police)
                {
                    var iline = pdata.Targets;
                    var skills = pdata.SkillResults;
                    for (int i = 0; i < iline.Count; i++)
                    {
                        if (iline[i] == seat)
                        {
                            if (skills[i] != Enum_Skill.SkillResult.superman)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }
        }
        return seatid;
    }

    /// <summary>
    /// Same layered shape as PickTargetTypeOne with other triggers: police_kill or wolf_kill take
    /// the recorded target, success_godkill or vote_dead remove it and redraw, and the slot scan
    /// looks for Villager instead of Police. Mutates candidates and needs it non-empty on entry.
    /// </summary>
    public int PickTargetTypeTwo(int seat, List<int> candidates, DraftRoomState state)//神职选择毒谁: seat 自己的座位号
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始随机
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];
        //==================
        //判断自己是否被【正义狼】杀掉了， 随机选取装义狼，杀他
        if (data.TargetRoles[pickCount] == Enum_Role.RoleType.Police)
        {
            Enum_Skill.SkillResult skill = data.SkillResults[pickCount];
            if (skill == Enum_Skill.SkillResult.police_kill || skill == Enum_Skill.SkillResult.wolf_kill)
            {
                seatid = data.Targets[pickCount];
            }
            else
            {
                //判断是否被骑枪了，如果是去掉
                if (skill == Enum_Skill.SkillResult.success_godkill || skill == Enum_Skill.SkillResult.vote_dead)
                {
                    var idx = data.Targets[pickCount];
                    if (candidates.Contains(idx))
                    {
                        candidates.Remove(idx);
                    }
                    // Any remaining candidate can come up; if the list is now empty, the earlier
                    // pick stays.
                    if (candidates.Count > 0)
                    {
                        rdIdx = rd.Next(0, candidates.Count);
                        seatid = candidates[rdIdx];
                    }
                }
                //================
                //检查场上是否有一头跳出来自刀的梭子，如果有这直接选取他
                var weigth = 1;
                // Slot 0 is never examined here, since i starts at 1. weigth starts at 1, so
                // weigth > 1 means at least one other slot has Villager at pickCount, and one of
                // those seats then replaces the pick.
                List<int> wolfs = new List<int>();
                for (int i = 1; i < state.Slots.Length; i++)
                {
                    if (i == seat) continue;
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                    {
                        weigth += 1;
                        wolfs.Add(i);
                    }
                }
                if (weigth > 1)
                {
                    rdIdx = rd.Next(0, wolfs.Count);
                    seatid = wolfs[rdIdx];
                }
            }
        }
        //==================
        //边走边看
        if (data.Role == Enum_Role.RoleType.Villager)
        {
            Enum_Skill.SkillResult lastSkill = data.SkillResults[pickCount];
            List<Enum_Skill.SkillResult> skills = data.SkillResults;
            // Before pick 8 the loop starts at j = 0, so Targets[0] can also be removed when
            // SkillResults[0] is godcheck_judge; the pick is then redrawn from what is left.
            if (pickCount < 8)
            {
                for (int j = 0; j < skills.Count; j++)
                {
                    if (skills[j] == Enum_Skill.SkillResult.godcheck_judge)
                    {
                        //查看了是3倒人，不杀//毒线
                        if (candidates.Contains(data.Targets[j]))
                        {
                            candidates.Remove(data.Targets[j]);
                        }
                    }
                }
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
            else if (lastSkill == Enum_Skill.SkillResult.godcheck_finish)
            {
                // From pick 8 on, a godcheck_finish result redraws once when the pick matches
                // Targets[pickCount].
                if (data.Targets[pickCount] == seatid)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }

            //沉默，查看，被票，宁愿银水也不要被毒
            for (int j = 1; j < candidates.Count; j++)
            {
                // j starts at 1, so candidates[0] is never picked by this scan. A candidate with
                // Villager at pickCount whose Targets name this seat with any result other than
                // wolf_kill becomes the pick; the last match wins.
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                {
                    var iline = pdata.Targets;
                    var results = pdata.SkillResults;
                    for (int x = 0; x < iline.Count; x++)
                    {
                        if (iline[x] == seat)
                        {
                            if (results[x] != Enum_Skill.SkillResult.wolf_kill)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }
            //判断场上是否有人听话被毒，跟着刀
            for (int j = 1; j < skills.Count; j++)
            {
                // For each own push result at j from 1, Targets[j] becomes the pick when that
                // slot's TargetRoles at pickCount is Witch; this runs last for a Villager and
                // overrides the scans before it.
                if (skills[j] == Enum_Skill.SkillResult.push)
                {
                    var rseat = data.Targets[j];
                    if (state.Slots[rseat].TargetRoles[pickCount] == Enum_Role.RoleType.Witch)
                    {
                        seatid = rseat;
                    }
                }
            }
        }
        if (data.Role == Enum_Role.RoleType.Police)
        {
            // Police bot: both loops start at 1, so candidates[0] and Targets[0] are ignored; a
            // match with Villager at pickCount and a result other than godcheck_jump sets the
            // pick.
            for (int j = 1; j < candidates.Count; j++)
            {
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                {
                    var iline = pdata.Targets;
                    var skills = pdata.SkillResults;
                    for (int i = 1; i < iline.Count; i++)
                    {
                        if (iline[i] == seat)
                        {
                            if (skills[i] != Enum_Skill.SkillResult.godcheck_jump)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }
        }

        return seatid;
    }


    /// <summary>
    /// Only Hunter or Punish bots past pick 0 whose TargetRoles at pickCount is Police leave the
    /// random start; every other case returns the first random candidate unchanged.
    /// </summary>
    public int PickTargetForRoleSixOrEight(int seat, List<int> candidates, DraftRoomState state)//猎人神职选择
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始随机
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];

        //============
        if (role == Enum_Role.RoleType.Hunter || role == Enum_Role.RoleType.Punish)
        {
            if (pickCount > 0)
            {
                // Reads the entry at pickCount itself, not pickCount - 1, so TargetRoles must have
                // more than pickCount entries.
                var lastRole = data.TargetRoles[pickCount];
                //如果悍跳不杀死自己
                if (lastRole == Enum_Role.RoleType.Police)
                {
                    var lines = data.Targets;
                    // Drops every seat in this bot's Targets except entry 0. With no candidate
                    // left the first pick stays, even if that seat was just removed.
                    for (int i = 1; i < lines.Count; i++)
                    {
                        if (candidates.Contains(lines[i]))
                            candidates.Remove(lines[i]);
                    }
                    if (candidates.Count > 0)
                    {
                        rdIdx = rd.Next(0, candidates.Count);
                        seatid = candidates[rdIdx];
                    }
                }
            }
        }
        return seatid;
    }

    //随机选取身份
    public GameProtocol.Enum_Role.RoleType PickRoleForSeatThreeOrFour(int seat, GameProtocol.Enum_Role.RoleType[] roles, DraftRoomState state)//神职选择什么身份
    {
        // Only Mgic or Monitor bots change the random role, and roles must be non-empty. From pick
        // 1 on, TargetRoles[pickCount - 1] decides: Police gives Villager, anything else gives
        // Punish, since the one-item array makes rd.Next(0, 1) always 0.
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始是，随机选取
        var rdIdx = rd.Next(0, roles.Length);
        var result = roles[rdIdx];
        if (role == Enum_Role.RoleType.Mgic || role == Enum_Role.RoleType.Monitor)
        {
            if (pickCount > 0)
            {
                var lastRole = data.TargetRoles[pickCount - 1];
                //如果悍跳不杀死自己
                if (lastRole == Enum_Role.RoleType.Police)
                {
                    result = Enum_Role.RoleType.Villager;
                }
                else
                {
                    var item = new Enum_Role.RoleType[] { Enum_Role.RoleType.Punish };
                    rdIdx = rd.Next(0, item.Length);
                    result = item[rdIdx];
                }
            }
            else
            {
                int weight = 0;
                // At pick 0 the count covers slots 0 up to but excluding data.Seat cast to int,
                // which need not equal the seat argument, and reads each slot's TargetRoles[1].
                // Example: data.Seat 3 with slots 0 to 2 at Villager, Guard, Villager gives weight
                // 2 and the first random role stays; exactly one Villager triggers the coin flip
                // below.
                for (int j = 0; j < (int)data.Seat; j++)
                {
                    var lastRole = state.Slots[j].TargetRoles[1];
                    if (lastRole == Enum_Role.RoleType.Villager)
                    {
                        weight += 1;
                    }
                }
                if (weight == 1)
                {
                    var item = new List<Enum_Role.RoleType>()
                    {
                        Enum_Role.RoleType.Guard,
                        Enum_Role.RoleType.Villager
                    };
                    // Guard and Villager each come out with odds of one half.
                    rdIdx = rd.Next(0, item.Count);
                    result = item[rdIdx];
                }
                if (weight == 0 && (int)data.Seat < 0 && result == Enum_Role.RoleType.Villager)
                {
                    rdIdx = rd.Next(0, roles.Length);
                    result = roles[rdIdx];
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same gate as PickTargetForRoleSixOrEight for Monitor or Mgic bots, but the removal loop
    /// starts at 0, so Targets[0] also leaves candidates before the redraw; if everything is
    /// removed, the first random pick stays.
    /// </summary>
    public int PickTargetForRoleThreeOrFour(int seat, List<int> candidates, DraftRoomState state)
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始随机
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];

        if (role == Enum_Role.RoleType.Monitor || role == Enum_Role.RoleType.Mgic)
        {
            if (pickCount > 0)
            {
                var lastRole = data.TargetRoles[pickCount];
                //如果悍跳不杀死自己
                if (lastRole == Enum_Role.RoleType.Police)
                {
                    var lines = data.Targets;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (candidates.Contains(lines[i]))
                            candidates.Remove(lines[i]);
                    }
                    if (candidates.Count > 0)
                    {
                        rdIdx = rd.Next(0, candidates.Count);
                        seatid = candidates[rdIdx];
                    }
                }
            }
        }
        return seatid;
    }

    public GameProtocol.Enum_Role.RoleType PickRoleForFourOrSix(int seat, GameProtocol.Enum_Role.RoleType[] roles, DraftRoomState state)
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始是，随机选取
        var rdIdx = rd.Next(0, roles.Length);
        var result = roles[rdIdx];
        if (role == Enum_Role.RoleType.Monitor || role == Enum_Role.RoleType.Hunter)
        {
            // Here the previous-entry rule starts only at pick 2; picks 0 and 1 go to the counting
            // branch. Police at TargetRoles[pickCount - 1] gives Villager; otherwise Monitor and
            // Villager have even odds.
            if (pickCount > 1)
            {
                var lastRole = data.TargetRoles[pickCount - 1];
                if (lastRole == Enum_Role.RoleType.Police)
                {
                    result = Enum_Role.RoleType.Villager;
                }
                else
                {
                    var item = new Enum_Role.RoleType[] { Enum_Role.RoleType.Monitor, Enum_Role.RoleType.Villager };
                    rdIdx = rd.Next(0, item.Length);
                    result = item[rdIdx];
                }
            }
            else
            {
                // weight starts at 1 and adds one for each slot before data.Seat whose
                // TargetRoles[0] is Villager. Example: data.Seat 4 with slots 0 to 3 at Villager,
                // Wolf, Villager, Guard gives 1 + 2 = 3, which triggers the Monitor or Villager
                // coin flip; any other total keeps the first random role.
                int weight = 1;
                for (int j = 0; j < (int)data.Seat; j++)
                {
                    var lastRole = state.Slots[j].TargetRoles[0];
                    if (lastRole == Enum_Role.RoleType.Villager)
                    {
                        weight += 1;
                    }
                }
                if (weight == 3)
                {
                    var item = new List<Enum_Role.RoleType>()
                    {
                        Enum_Role.RoleType.Monitor,
                        Enum_Role.RoleType.Villager
                    };
                    rdIdx = rd.Next(0, item.Count);
                    result = item[rdIdx];
                }
                if (weight == 0 && (int)data.Seat < 0 && result == Enum_Role.RoleType.Police)
                {
                    rdIdx = rd.Next(0, roles.Length);
                    result = roles[rdIdx];
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Takes candidates before seat, unlike the other pickers. Gating uses state.ReadyCount; at 0
    /// every block is skipped and the first random candidate is returned. Blocks for different
    /// roles never both run, but both Guard blocks run in turn when readyCount is above 1.
    /// </summary>
    public int PickTargetWithFallbacks(List<int> candidates, int seat, DraftRoomState state)
    {
        System.Random rd = new System.Random();
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var readyCount = state.ReadyCount;
        if (role == Enum_Role.RoleType.Police || role == Enum_Role.RoleType.Villager)
        {
            if (readyCount > 0)
            {
                // Each seat in TargetIds whose slot IsActive is removed from candidates; inactive
                // ones stay eligible. Every id must be a valid slot index, since the slot is read
                // before the list check.
                var ids = data.TargetIds;
                for (int i = 0; i < ids.Count; i++)
                {
                    PlayerState target = state.Slots[ids[i]];
                    if (!target.IsActive) continue;
                    if (candidates.Contains(ids[i]))
                    {
                        candidates.Remove(ids[i]);
                    }
                }
                if (candidates.Count > 0)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }
        }
        if (role == Enum_Role.RoleType.Guard && readyCount > 1)
        {
            // Removes every candidate with ExtraLives above 0; i advances only when nothing was
            // removed, because RemoveAt shifts the next entry into position i. Example: [1, 3, 4]
            // with lives 0, 2, 0 leaves [1, 4].
            for (int i = 0; i < candidates.Count;)
            {
                PlayerState target = state.Slots[candidates[i]];
                if (target.ExtraLives > 0)
                {
                    candidates.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            if (candidates.Count > 0)
            {
                // Then TargetIds from index 1 on leave the list if their slot IsInPlay(); ids
                // below 1 are skipped before the slot lookup, so slot 0 and negative ids are never
                // read. The pick is redrawn only if something remains.
                var ids = data.TargetIds;
                for (int i = 1; i < ids.Count; i++)
                {
                    if (ids[i] < 1) continue;
                    PlayerState target = state.Slots[ids[i]];
                    if (!target.IsInPlay()) continue;
                    if (candidates.Contains(ids[i]))
                    {
                        candidates.Remove(ids[i]);
                    }
                }
            }
            if (candidates.Count > 0)
            {
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
        }
        // Runs after the block above whenever readyCount is above 0. If the current pick's
        // TargetRoles at pickCount is not Police, that seat is dropped and a new one drawn; Remove
        // on a seat already gone just returns false.
        if (role == Enum_Role.RoleType.Guard && readyCount > 0)
        {
            var pickCount = state.PickCount;
            var lastRole = state.Slots[seatid].TargetRoles[pickCount];
            if (lastRole != Enum_Role.RoleType.Police)
            {
                candidates.Remove(seatid);
                // If the removal left the list empty, the earlier pick stays.
                if (candidates.Count > 0)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }
        }
        if (role == Enum_Role.RoleType.Wolf && readyCount > 0)
        {
            // For a Wolf bot a Hunter pick is removed and redrawn. The lives checks below draw
            // again without removing, so the same seat can come back, and the second draw is
            // returned unchecked.
            var targetRole = state.Slots[seatid].Role;
            if (targetRole == Enum_Role.RoleType.Hunter)
            {
                candidates.Remove(seatid);
                if (candidates.Count > 0)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }
            // A seat with no extra lives triggers a redraw. A second check follows, so the method
            // tries at most twice.
            int lives = state.Slots[seatid].ExtraLives;
            if (lives == 0 && candidates.Count > 0)
            {
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
            lives = state.Slots[seatid].ExtraLives;
            if (lives == 0 && candidates.Count > 0)
            {
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
        }
        return seatid;
    }

    public GameProtocol.Enum_Role.RoleType PickRoleForSevenOrFive(int seat, GameProtocol.Enum_Role.RoleType[] roles, DraftRoomState state)
    {
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始是，随机选取
        var rdIdx = rd.Next(0, roles.Length);
        var result = roles[rdIdx];
        if (role == Enum_Role.RoleType.Witch || role == Enum_Role.RoleType.Guard)
        {
            // From pick 2 on, the entry at pickCount itself decides: Police returns Police,
            // otherwise a draw from the seven-item array.
            if (pickCount > 1)
            {
                var lastRole = data.TargetRoles[pickCount];
                if (lastRole == Enum_Role.RoleType.Police)
                {
                    result = Enum_Role.RoleType.Police;
                }
                else
                {
                    var item = new Enum_Role.RoleType[]
                    {
                        Enum_Role.RoleType.Villager,
                        Enum_Role.RoleType.Monitor,
                        Enum_Role.RoleType.Villager,
                        Enum_Role.RoleType.Villager,
                        Enum_Role.RoleType.Villager,
                        Enum_Role.RoleType.Villager,
                        Enum_Role.RoleType.Villager
                    };
                    // Monitor has a 1 in 7 chance and Villager 6 in 7.
                    rdIdx = rd.Next(0, item.Length);
                    result = item[rdIdx];
                }
            }
            else
            {
                // Picks 0 and 1 count slots before data.Seat whose TargetRoles[1] is Villager, on
                // top of a start of 1. Only a total of 5, meaning four such slots, replaces the
                // random role with the Punish or Police coin flip.
                int weight = 1;
                for (int j = 0; j < (int)data.Seat; j++)
                {
                    var lastRole = state.Slots[j].TargetRoles[1];
                    if (lastRole == Enum_Role.RoleType.Villager)
                    {
                        weight++;
                    }
                }
                if (weight == 5)
                {
                    var item = new List<Enum_Role.RoleType>()
                    {
                        Enum_Role.RoleType.Punish,
                        Enum_Role.RoleType.Police
                    };
                    // Punish and Police each come out with odds of one half.
                    rdIdx = rd.Next(0, item.Count);
                    result = item[rdIdx];
                }
                if (weight == 0 && (int)data.Seat < 5 && result == Enum_Role.RoleType.Villager)
                {
                    rdIdx = rd.Next(0, roles.Length);
                    result = roles[rdIdx];
                }
            }
        }
        return result;
    }

    //随机选取的毒名遗言
    public Enum_Skill.SkillActiveType PickRandomActiveSkill4(int seat, Enum_Skill.SkillActiveType[] skills)//遗言选择
    {
        // seat is not read; the result is a uniform draw from skills, which must be non-empty or
        // indexing throws.
        System.Random rd = new System.Random();
        var rdIdx = rd.Next(0, skills.Length);
        return skills[rdIdx];
    }

    public Enum_Skill.SkillActiveType PickRandomActiveSkillForSeat(Enum_Skill.SkillActiveType[] skills, int seat, DraftRoomState state)//遗言
    {
        // Uniform draw from skills; seat must still index state.Slots, since that slot's Role is
        // read before returning.
        System.Random rd = new System.Random();
        var rdIdx = rd.Next(0, skills.Length);
        var skill = skills[rdIdx];
        var data = state.Slots;
        var role = data[seat].Role;
        return skill;
    }
    //随机选取的警长名遗言
    public Enum_Skill.SkillActiveType PickRandomActiveSkillSkipFirst2(int seat, Enum_Skill.SkillActiveType[] skills)
    {
        // Every index of skills, including the first ones, can be drawn; seat is not read.
        System.Random rd = new System.Random();
        var rdIdx = rd.Next(0, skills.Length);
        return skills[rdIdx];
    }

    //狼队神职名弃票毒谁
    public int PickTargetForEightOrOne(int seat, List<int> candidates, DraftRoomState state)//神职选择毒谁: seat 自己的座位号
    {
        // Same layered shape as PickTargetTypeTwo. A success_godkill result at pickCount takes
        // Targets[pickCount] directly; in the else branch a wolf_kill result removes that seat and
        // redraws, then any slot from 1 with Villager at pickCount overrides the pick.
        PlayerState data = state.Slots[seat];
        Enum_Role.RoleType role = data.Role;
        var pickCount = state.PickCount;
        System.Random rd = new System.Random();
        //初始随机
        var rdIdx = rd.Next(0, candidates.Count);
        int seatid = candidates[rdIdx];
        //==================
        if (data.TargetRoles[pickCount] == Enum_Role.RoleType.Police)
        {
            Enum_Skill.SkillResult skill = data.SkillResults[pickCount];
            if (skill == Enum_Skill.SkillResult.success_godkill || skill == Enum_Skill.SkillResult.success_godkill)
            {
                seatid = data.Targets[pickCount];
            }
            else
            {
                //判断是否被骑枪了，如果是去掉
                if (skill == Enum_Skill.SkillResult.success_godkill || skill == Enum_Skill.SkillResult.wolf_kill)
                {
                    var idx = data.Targets[pickCount];
                    if (candidates.Contains(idx))
                    {
                        candidates.Remove(idx);
                    }
                    if (candidates.Count > 0)
                    {
                        rdIdx = rd.Next(0, candidates.Count);
                        seatid = candidates[rdIdx];
                    }
                }
                //================
                //检查场上是否有一头跳出来自刀的梭子，如果有这直接选取他
                var weigth = 1;
                List<int> wolfs = new List<int>();
                for (int i = 1; i < state.Slots.Length; i++)
                {
                    if (i == seat) continue;
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                    {
                        weigth += 1;
                        wolfs.Add(i);
                    }
                }
                if (weigth > 1)
                {
                    rdIdx = rd.Next(0, wolfs.Count);
                    seatid = wolfs[rdIdx];
                }
            }
        }
        //==================
        //边走边看，初始情况不毒谁
        if (data.Role == Enum_Role.RoleType.Villager)
        {
            Enum_Skill.SkillResult lastSkill = data.SkillResults[pickCount];
            List<Enum_Skill.SkillResult> skills = data.SkillResults;
            // Before pick 7, seats in Targets[j] with check_jump (j from 1) leave candidates
            // before a redraw; from pick 7 on, a godcheck result redraws once when the pick equals
            // Targets[pickCount].
            if (pickCount < 7)
            {
                for (int j = 1; j < skills.Count; j++)
                {
                    if (skills[j] == Enum_Skill.SkillResult.check_jump)
                    {
                        //查看了是3倒人，不杀
                        if (candidates.Contains(data.Targets[j]))
                        {
                            candidates.Remove(data.Targets[j]);
                        }
                    }
                }
                rdIdx = rd.Next(0, candidates.Count);
                seatid = candidates[rdIdx];
            }
            else if (lastSkill == Enum_Skill.SkillResult.godcheck)
            {
                if (data.Targets[pickCount] == seatid)
                {
                    rdIdx = rd.Next(0, candidates.Count);
                    seatid = candidates[rdIdx];
                }
            }

            //沉默，查看，被票，宁愿银水也不要被毒
            for (int j = 0; j < candidates.Count; j++)
            {
                // This scan includes candidates[0]; a candidate with Villager at pickCount whose
                // Targets name this seat with any result other than request becomes the pick, the
                // last match winning.
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                {
                    var iline = pdata.Targets;
                    var results = pdata.SkillResults;
                    for (int x = 0; x < iline.Count; x++)
                    {
                        if (iline[x] == seat)
                        {
                            if (results[x] != Enum_Skill.SkillResult.request)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }
            //判断场上是否有人听话被毒，跟着刀
            for (int j = 1; j < skills.Count; j++)
            {
                // Final Villager override: an own vote_against result at j from 1 selects
                // Targets[j] when that slot's TargetRoles at pickCount is Guard.
                if (skills[j] == Enum_Skill.SkillResult.vote_against)
                {
                    var rseat = data.Targets[j];
                    if (state.Slots[rseat].TargetRoles[pickCount] == Enum_Role.RoleType.Guard)
                    {
                        seatid = rseat;
                    }
                }
            }
        }


        //反悍跳
        if (data.Role == Enum_Role.RoleType.Punish)
        {
            // Punish bot: scans every candidate but only Targets from index 1; Villager at
            // pickCount plus a result other than godcheck_jump makes the candidate the pick, the
            // last match winning.
            for (int j = 0; j < candidates.Count; j++)
            {
                PlayerState pdata = state.Slots[candidates[j]];
                //被跳的不能被刀
                if (pdata.TargetRoles[pickCount] == Enum_Role.RoleType.Villager)
                {
                    var iline = pdata.Targets;
                    var skills = pdata.SkillResults;
                    for (int i = 1; i < iline.Count; i++)
                    {
                        if (iline[i] == seat)
                        {
                            if (skills[i] != Enum_Skill.SkillResult.godcheck_jump)
                            {
                                seatid = candidates[j];
                            }
                        }
                    }
                }
            }
        }
        return seatid;
    }
}
