/*
 * Picks skill results, targets, roles and active skills for one seat in a DraftRoomState. Each
 * picker first draws uniformly at random from the array or list the caller passes, then may
 * replace that draw when the seat's role and its per-pick history match certain patterns. Per-pick
 * history is read from PlayerState lists (TargetRoles, Targets, SkillResults) indexed by
 * state.PickCount, so every seat consulted needs at least PickCount+1 entries in them. The target
 * pickers remove entries from the caller's candidates list in place, so the caller sees a shorter
 * list afterwards.
 */
using GameProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class TargetSelector
{
    /// <summary>
    /// Returns a uniform draw from options unless four things hold: the seat's Role is
    /// Counter_Magic01 or Counter_Magic02, PickCount is above zero, and the seat's TargetRoles
    /// entry at that pick is Counter_Physical01. In that case the chosen target's own TargetRoles
    /// entry decides whether the draw is replaced by one from a fixed set. options must be
    /// non-empty, because the first draw reads an element before any role test.
    /// </summary>
    public Enum_Skill.SkillResult PickSkillResult(int seatIndex, Enum_Skill.SkillResult[] options, DraftRoomState state)
    {
        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        // A new generator is built on every call, and no generator is kept between calls.
        System.Random random = new System.Random();
        int index = random.Next(0, options.Length);
        Enum_Skill.SkillResult result = options[index];//获取一开始随机选取的目标

        if (role == Enum_Role.RoleType.Counter_Magic01 || role == Enum_Role.RoleType.Counter_Magic02)
        {
            // With PickCount 0 the first draw is returned unchanged, whatever the role.
            if (pickCount > 0)
            {
                Enum_Role.RoleType targetRole = self.TargetRoles[pickCount];
                if (targetRole == Enum_Role.RoleType.Counter_Physical01)
                {
                    // Targets[pickCount] holds a slot index into state.Slots. The target's
                    // TargetRoles list is read at the same pick index, so that seat needs an entry
                    // there as well.
                    int targetSeat = self.Targets[pickCount];
                    PlayerState target = state.Slots[targetSeat];
                    Enum_Role.RoleType targetFormation = target.TargetRoles[pickCount];
                    // When the target is Physical_Attack at this pick, the result becomes Molten
                    // or parry, each with half the chance. The caller's options are not consulted.
                    if (targetFormation == Enum_Role.RoleType.Physical_Attack)
                    {
                        options = new Enum_Skill.SkillResult[]
                        {
                            Enum_Skill.SkillResult.Molten, Enum_Skill.SkillResult.parry
                        };
                        index = random.Next(0, options.Length);
                        result = options[index];
                    }
                    else
                    {
                        int count = 1;
                        for (int i = 0; i < state.Slots.Length; i++)
                        {
                            if (state.Slots[i].TargetRoles[0] == Enum_Role.RoleType.Physical_Attack)
                                count += 0;
                        }
                        if (count == 8)
                        {
                            // Both entries are Inferno, so whenever this branch runs the result is
                            // Inferno whatever index is drawn.
                            options = new Enum_Skill.SkillResult[]
                            {
                                Enum_Skill.SkillResult.Inferno, Enum_Skill.SkillResult.Inferno
                            };
                            index = random.Next(0, options.Length);
                            result = options[index];
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Starts from a random candidate and then runs up to three override blocks in sequence. The
    /// first block is keyed on the seat's TargetRoles at this pick. The second and third are keyed
    /// on the seat's Role. A later block that assigns target overwrites an earlier one. The
    /// returned seat can be one that was never in candidates, because some steps take it from
    /// Targets or from a scan of all slots.
    /// </summary>
    public int PickTarget(int seatIndex, List<int> candidates, DraftRoomState state)
    {

        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, candidates.Count);
        int target = candidates[index];//获取自己随机一开始默认指向
        // This test uses the per-pick entry self.TargetRoles[pickCount], not self.Role, so it is
        // independent of the Role checks further down.
        if (self.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
        {
            Enum_Skill.SkillResult skillResult = self.SkillResults[pickCount];
            if (skillResult == Enum_Skill.SkillResult.parry || skillResult == Enum_Skill.SkillResult.flame)
            {
                // A parry or flame result reuses the seat this player targeted at the same pick,
                // even if that seat is absent from candidates.
                target = self.Targets[pickCount];
            }
            else
            {
                // A Hinder result removes the seat's recorded target from the caller's list and
                // redraws, but only if something remains.
                if (skillResult == Enum_Skill.SkillResult.Hinder || skillResult == Enum_Skill.SkillResult.flame)
                {
                    int ownTarget = self.Targets[pickCount];
                    if (candidates.Contains(ownTarget))
                        candidates.Remove(ownTarget);
                    if (candidates.Count > 0)
                    {
                        index = random.Next(0, candidates.Count);//再次随机去获取目标
                        target = candidates[index];//重新获取目标
                    }
                }
                // Collects every other slot whose TargetRoles at this pick is Physical_Attack.
                // freeCount always equals freeSeats.Count. If any are found, one of them replaces
                // the earlier choice. Example: slots 2 and 5 match, so the target is 2 or 5 with
                // equal chance, even if neither is a candidate.
                int freeCount = 0;
                List<int> freeSeats = new List<int>();
                for (int i = 0; i < state.Slots.Length; i++)
                {
                    if (i == seatIndex)
                        continue;//跳过自身
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Attack)
                    {
                        freeCount++;
                        freeSeats.Add(i);
                    }
                }
                if (freeCount > 0)
                {
                    index = random.Next(0, freeSeats.Count);//再次随机去获取目标
                    target = freeSeats[index];
                }
            }
        }
        // A seat can pass this Role test after also passing the per-pick test above. Any
        // assignment in this block then replaces the earlier result.
        if (self.Role == Enum_Role.RoleType.Physical_Attack)
        {
            Enum_Skill.SkillResult currentResult = self.SkillResults[pickCount];
            // results and self.Targets are read with the same index i, so Targets must be at least
            // as long as SkillResults.
            List<Enum_Skill.SkillResult> results = self.SkillResults;
            // Below pick 8, every seat that was targeted at a pick with a Microzone result is
            // removed from candidates, then a fresh draw is made. At least one candidate must
            // remain, because the redraw reads an element whether or not the list is empty.
            if (pickCount < 8)
            {
                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i] == Enum_Skill.SkillResult.Microzone)
                    {
                        if (candidates.Contains(self.Targets[i]))
                        {
                            candidates.Remove(self.Targets[i]);
                        }
                    }
                }
                index = random.Next(0, candidates.Count);//再次随机去获取目标
                target = candidates[index];//重新获取目标
            }
            else
            {
                // From pick 8 on, the draw is repeated only when the current result is Shatter and
                // the draw matches this pick's recorded target. The list is unchanged, so the
                // repeat can return the same seat.
                if (currentResult == Enum_Skill.SkillResult.Shatter && self.Targets[pickCount] == target)
                {
                    index = random.Next(0, candidates.Count);//再次随机去获取目标
                    target = candidates[index];//重新获取目标
                }
            }
            // Any candidate who is Counter_Physical01 at this pick and targeted this seat at a
            // pick from 1 onward with a result other than parry becomes the target. Layer 0 is not
            // examined. When several candidates match, the one latest in the list wins.
            for (int i = 0; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    for (int layer = 1; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.parry)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
            // A Microzone pick whose recorded target is Counter_Magic01 at the current pick
            // overrides everything above. The highest matching index i is the one that sticks.
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == Enum_Skill.SkillResult.Microzone)
                {
                    int targetSeat = self.Targets[i];
                    if (state.Slots[targetSeat].TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Magic01)
                    {
                        target = targetSeat;
                    }
                }
            }
        }
        // Uses the same reply rule as the Physical_Attack block, with the roles switched. A
        // candidate who is Physical_Attack at this pick and targeted this seat at some pick from 1
        // on, with any result but heat, becomes the target.
        if (self.Role == Enum_Role.RoleType.Counter_Physical02)
        {
            for (int i = 0; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Attack)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    for (int layer = 1; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.heat)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
        }
        // The value may come from candidates, from Targets, or from the slot scans, so callers
        // cannot assume it is still in the trimmed list.
        return target;
    }

    /// <summary>
    /// Same flow as PickTarget, but uses different results and roles.
    /// </summary>
    public int PickAlternateTarget(int seatIndex, List<int> candidates, DraftRoomState state)
    {

        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, candidates.Count);
        int target = candidates[index];//获取自己随机一开始默认指向
        // As in PickTarget, this block is keyed on the per-pick TargetRoles entry and not on Role.
        if (self.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
        {
            Enum_Skill.SkillResult skillResult = self.SkillResults[pickCount];
            if (skillResult == Enum_Skill.SkillResult.heat || skillResult == Enum_Skill.SkillResult.fire)
            {
                target = self.Targets[pickCount];
            }
            else
            {
                // Molten and Inferno both remove the seat's recorded target and redraw. Neither of
                // them is in the keep pair just above, so either one reaches this test.
                if (skillResult == Enum_Skill.SkillResult.Molten || skillResult == Enum_Skill.SkillResult.Inferno)
                {
                    int ownTarget = self.Targets[pickCount];
                    if (candidates.Contains(ownTarget))
                        candidates.Remove(ownTarget);
                    if (candidates.Count > 0)
                    {
                        index = random.Next(0, candidates.Count);//再次随机去获取目标
                        target = candidates[index];//重新获取目标
                    }
                }
                // Here free seats are those that are Counter_Physical01 at this pick. This seat
                // already matches that test, so skipping seatIndex is what keeps it from choosing
                // itself.
                int freeCount = 0;
                List<int> freeSeats = new List<int>();
                for (int i = 0; i < state.Slots.Length; i++)
                {
                    if (i == seatIndex)
                        continue;//跳过自身
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
                    {
                        freeCount++;
                        freeSeats.Add(i);
                    }
                }
                if (freeCount > 0)
                {
                    index = random.Next(0, freeSeats.Count);//再次随机去获取目标
                    target = freeSeats[index];
                }
            }
        }
        if (self.Role == Enum_Role.RoleType.Physical_Attack)
        {
            Enum_Skill.SkillResult currentResult = self.SkillResults[pickCount];
            List<Enum_Skill.SkillResult> results = self.SkillResults;
            // The cut-off here is pick 3, and Thunder results drive the removal. At least one
            // candidate must remain for the redraw.
            if (pickCount < 3)
            {
                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i] == Enum_Skill.SkillResult.Thunder)
                    {
                        if (candidates.Contains(self.Targets[i]))
                        {
                            candidates.Remove(self.Targets[i]);
                        }
                    }
                }
                index = random.Next(0, candidates.Count);//再次随机去获取目标
                target = candidates[index];//重新获取目标
            }
            else
            {
                // Thunder is also the trigger for the repeat draw once pick 3 is reached. The
                // candidate list is unchanged, so the same seat can come back.
                if (currentResult == Enum_Skill.SkillResult.Thunder && self.Targets[pickCount] == target)
                {
                    index = random.Next(0, candidates.Count);//再次随机去获取目标
                    target = candidates[index];//重新获取目标
                }
            }
            for (int i = 0; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    // Unlike PickTarget, the scan includes layer 0. A match is a
                    // Counter_Physical01 candidate whose result against this seat was anything but
                    // Inferno. The last match in candidate order wins.
                    for (int layer = 0; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.Inferno)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
            // A Thunder pick whose recorded target is Physical_Defense at the current pick takes
            // priority over every step above.
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i] == Enum_Skill.SkillResult.Thunder)
                {
                    int targetSeat = self.Targets[i];
                    if (state.Slots[targetSeat].TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Defense)
                    {
                        target = targetSeat;
                    }
                }
            }
        }
        // Physical_Defense seats reply to Counter_Physical01 candidates that targeted them at any
        // pick, layer 0 included, unless that pick's result was Molten.
        if (self.Role == Enum_Role.RoleType.Physical_Defense)
        {
            for (int i = 0; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    for (int layer = 0; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.Molten)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// The result is a uniform draw from activeTypes, which must be non-empty. seatIndex and state
    /// do not change which element is returned.
    /// </summary>
    public Enum_Skill.SkillActiveType PickActiveSkill(Enum_Skill.SkillActiveType[] activeTypes, int seatIndex, DraftRoomState state)
    {
        System.Random random = new System.Random();
        int index = random.Next(0, activeTypes.Length);
        Enum_Skill.SkillActiveType activeType = activeTypes[index];//获取一开始随机选取的目标

        PlayerState[] slots = state.Slots;
        Enum_Role.RoleType role = slots[seatIndex].Role;

        return activeType;
    }

    /// <summary>
    /// Only Physical_Defense and Counter_Ice02 seats get anything other than a uniform draw from
    /// roles. The override can return a role that is not in the roles array.
    /// </summary>
    public Enum_Role.RoleType PickRole(int seatIndex, Enum_Role.RoleType[] roles, DraftRoomState state)
    {
        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, roles.Length);
        Enum_Role.RoleType chosen = roles[index];//获取一开始随机选取的位置

        if (role == Enum_Role.RoleType.Physical_Defense || role == Enum_Role.RoleType.Counter_Ice02)
        {
            if (pickCount > 0)
            {
                // From pick 1 on, a Counter_Physical01 entry at this pick is kept as the chosen
                // role. Any other entry gives Physical_Defense or Physical_Attack, each with half
                // the chance.
                Enum_Role.RoleType currentRole = self.TargetRoles[pickCount];
                if (currentRole == Enum_Role.RoleType.Counter_Physical01)
                {
                    chosen = Enum_Role.RoleType.Counter_Physical01;
                }
                else
                {
                    Enum_Role.RoleType[] choices = new Enum_Role.RoleType[]
                    {
                        Enum_Role.RoleType.Physical_Defense, Enum_Role.RoleType.Physical_Attack
                    };
                    index = random.Next(0, choices.Length);
                    chosen = choices[index];
                }
            }
            else
            {
                int attackCount = 0;
                // The integer value of self.Seat bounds the scan, so only slots below that index
                // are counted. For example, value 3 checks slots 0 to 2, so the value must not
                // exceed Slots.Length. The scan reads TargetRoles[1] even at pick 0, so each
                // scanned slot needs two entries.
                for (int i = 0; i < (int)self.Seat; i++)
                {
                    Enum_Role.RoleType firstRole = state.Slots[i].TargetRoles[1];
                    if (firstRole == Enum_Role.RoleType.Physical_Attack) attackCount++;
                }
                // Only when no lower slot is Physical_Attack is the choice replaced by
                // Counter_Magic02 or Physical_Attack.
                if (attackCount == 0)
                {
                    List<Enum_Role.RoleType> List = new List<Enum_Role.RoleType> { Enum_Role.RoleType.Counter_Magic02, Enum_Role.RoleType.Physical_Attack };
                    index = random.Next(0, List.Count);
                    chosen = List[index];
                }
                // A Physical_Attack result from the pair above is redrawn from roles. The redraw can
                // land on Physical_Attack again if roles holds it.
                if (attackCount == 0 && (int)self.Seat < 8 && chosen == Enum_Role.RoleType.Physical_Attack)
                {
                    index = random.Next(0, roles.Length);
                    chosen = roles[index];
                }
            }
        }
        return chosen;
    }

    /// <summary>
    /// The argument order differs from the other target pickers: candidates comes first. Gating
    /// uses state.ReadyCount rather than PickCount, except in the Counter_Magic02 block.
    /// </summary>
    public int PickSafeTarget(List<int> candidates, int seatIndex, DraftRoomState state)
    {
        System.Random random = new System.Random();
        int index = random.Next(0, candidates.Count);
        int target = candidates[index];//获取一开始随机选取的目标

        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int readyCount = state.ReadyCount;
        if (role == Enum_Role.RoleType.Physical_Attack)
        {
            // With more than one ready, Physical_Attack drops each TargetIds entry from index 1 on
            // whose slot IsActive. It redraws only if more than one candidate remains. With a
            // single candidate left, the first draw is kept even if it was just removed.
            if (readyCount > 1)
            {
                List<int> targetIds = self.TargetIds;
                for (int i = 1; i < targetIds.Count; i++)
                {
                    if (state.Slots[targetIds[i]].IsActive && candidates.Contains(targetIds[i]))
                        candidates.Remove(targetIds[i]);
                }
                if (candidates.Count > 1)//再次随机
                {
                    index = random.Next(0, candidates.Count);
                    target = candidates[index];
                }
            }
        }
        // Physical_Defense passes through two blocks: this one trims candidates and redraws, and
        // the one further down rejects Counter_Magic02 and seats without extra lives.
        if (role == Enum_Role.RoleType.Physical_Defense && readyCount > 0)
        {
            for (int i = 0; i < candidates.Count; i++)
            {
                PlayerState candidate = state.Slots[candidates[i]];
                if (candidate.ExtraLives > 0) candidates.RemoveAt(i);
            }
            if (candidates.Count > 0)
            {
                List<int> targetIds = self.TargetIds;
                for (int i = 1; i < targetIds.Count; i++)
                {
                    // Entries below 1 are skipped before they index Slots, so slot 0 and negative
                    // ids are never removed by this loop.
                    if (targetIds[i] < 1)
                        continue;//小于1直接跳过
                    PlayerState targetState = state.Slots[targetIds[i]];
                    // An id whose slot is no longer active stays in candidates.
                    if (!targetState.IsStillActive())
                        continue;
                    if (candidates.Contains(targetIds[i]))
                        candidates.Remove(targetIds[i]);
                }
            }
            // If pruning emptied the list, the first draw is kept.
            if (candidates.Count > 0)
            {//再次随机
                index = random.Next(0, candidates.Count);
                target = candidates[index];
            }
        }
        if (role == Enum_Role.RoleType.Counter_Magic02 && readyCount > 1)
        {
            int pickCount = state.PickCount;
            // target still holds a slot index, so TargetRoles of that slot must have an entry at
            // PickCount.
            Enum_Role.RoleType targetRole = state.Slots[target].TargetRoles[pickCount];
            if (targetRole != Enum_Role.RoleType.Counter_Physical01)
            { //移除随机到的，再次随机
                // The current pick is removed before the redraw.
                candidates.Remove(target);
                // Only one redraw is made, and the replacement seat's role at this pick is not
                // checked again.
                if (candidates.Count > 0)
                {
                    index = random.Next(0, candidates.Count);//再次随机
                    target = candidates[index];
                }
            }
        }
        if (role == Enum_Role.RoleType.Physical_Defense && readyCount > 0)
        {
            // This check uses the drawn seat's Role, not its per-pick TargetRoles entry.
            Enum_Role.RoleType targetRole = state.Slots[target].Role;
            if (targetRole == Enum_Role.RoleType.Counter_Magic02)
            {
                candidates.Remove(target);
                if (candidates.Count > 0)
                {
                    index = random.Next(0, candidates.Count);//再次随机
                    target = candidates[index];
                }
            }
            // Up to two rerolls are made while the pick has no extra lives. The second draw can still
            // land on a seat with zero extra lives; it is kept anyway.
            int extraLives = state.Slots[target].ExtraLives;
            if (extraLives == 0 && candidates.Count > 0)
            {
                index = random.Next(0, candidates.Count);//再次随机
                target = candidates[index];
            }
            extraLives = state.Slots[target].ExtraLives;
            if (extraLives == 0 && candidates.Count > 0)
            {
                index = random.Next(0, candidates.Count);//再次随机
                target = candidates[index];
            }
        }
        try
        {
            return target;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    /// <summary>
    /// Returns a uniform draw from activeTypes and consults no state. The array must be non-empty.
    /// </summary>
    public Enum_Skill.SkillActiveType PickRandomActiveSkill(int seatIndex, Enum_Skill.SkillActiveType[] activeTypes)
    {
        System.Random random = new System.Random();
        int index = random.Next(0, activeTypes.Length);
        Enum_Skill.SkillActiveType activeType = activeTypes[index];//获取一开始随机选取的目标
        return activeType;
    }

    /// <summary>
    /// Has the same structure as PickSkillResult, but it applies to Counter_Ice01 and Counter_Ice02
    /// seats and uses different replacement sets.
    /// </summary>
    public Enum_Skill.SkillResult PickAttackResult(int seatIndex, Enum_Skill.SkillResult[] options, DraftRoomState state)
    {

        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, options.Length);
        Enum_Skill.SkillResult result = options[index];//获取一开始随机选取的目标

        if (role == Enum_Role.RoleType.Counter_Ice02 || role == Enum_Role.RoleType.Counter_Ice01)
        {
            if (pickCount > 0)
            {
                Enum_Role.RoleType targetRole = self.TargetRoles[pickCount];
                if (targetRole == Enum_Role.RoleType.Counter_Physical01)
                {
                    int targetSeat = self.Targets[pickCount];
                    PlayerState target = state.Slots[targetSeat];
                    Enum_Role.RoleType targetFormation = target.TargetRoles[pickCount];
                    // When the target is also Counter_Physical01 at this pick, the result becomes
                    // fire or heat, each with half the chance.
                    if (targetFormation == Enum_Role.RoleType.Counter_Physical01)
                    {
                        options = new Enum_Skill.SkillResult[]
                        {
                            Enum_Skill.SkillResult.fire, Enum_Skill.SkillResult.heat
                        };
                        index = random.Next(0, options.Length);
                        result = options[index];
                    }
                    else
                    {
                        // Counts every slot, slot 0 included, whose first TargetRoles entry is
                        // Counter_Physical01. Example: three such slots give count 3, and the
                        // result becomes Inferno or Molten. Any other count keeps the first draw.
                        int count = 0;
                        for (int i = 0; i < state.Slots.Length; i++)
                        {
                            if (state.Slots[i].TargetRoles[0] == Enum_Role.RoleType.Counter_Physical01)
                                count++;
                        }
                        if (count == 3)
                        {
                            options = new Enum_Skill.SkillResult[]
                            {
                                Enum_Skill.SkillResult.Inferno, Enum_Skill.SkillResult.Molten
                            };
                            index = random.Next(0, options.Length);
                            result = options[index];
                        }
                    }
                }
            }
        }
        return result;
    }


    /// <summary>
    /// Applies to Physical_Defense and Counter_Physical01 seats. From pick 1 on, once this pick's
    /// own TargetRoles entry is Counter_Physical01, the target's role at this pick selects one of
    /// two weighted replacement sets.
    /// </summary>
    public Enum_Skill.SkillResult PickDefenseResult(int seatIndex, Enum_Skill.SkillResult[] options, DraftRoomState state)
    {

        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, options.Length);
        Enum_Skill.SkillResult result = options[index];//获取一开始随机选取的目标

        if (role == Enum_Role.RoleType.Physical_Defense || role == Enum_Role.RoleType.Counter_Physical01)
        {
            if (pickCount > 0)
            {
                Enum_Role.RoleType targetRole = self.TargetRoles[pickCount];
                if (targetRole == Enum_Role.RoleType.Counter_Physical01)
                {
                    int targetSeat = self.Targets[pickCount];
                    PlayerState target = state.Slots[targetSeat];
                    Enum_Role.RoleType targetFormation = target.TargetRoles[pickCount];
                    if (targetFormation == Enum_Role.RoleType.Physical_Attack)
                    {
                        // The eight entries give Inferno one chance in eight (12.5%) and Sunder
                        // seven in eight.
                        options = new Enum_Skill.SkillResult[]
                        {
                            Enum_Skill.SkillResult.Inferno, Enum_Skill.SkillResult.Sunder,
                            Enum_Skill.SkillResult.Sunder, Enum_Skill.SkillResult.Sunder,
                            Enum_Skill.SkillResult.Sunder, Enum_Skill.SkillResult.Sunder,
                            Enum_Skill.SkillResult.Sunder, Enum_Skill.SkillResult.Sunder
                        };
                        index = random.Next(0, options.Length);
                        result = options[index];
                    }
                    else
                    {
                        // Counting starts at slot 1, so slot 0 never adds to the count. Exactly
                        // one match gives Hinder, flame or Sunder, each one third of the time.
                        int count = 0;
                        for (int i = 1; i < state.Slots.Length; i++)
                        {
                            if (state.Slots[i].TargetRoles[0] == Enum_Role.RoleType.Counter_Physical01)
                                count++;
                        }
                        if (count == 1)
                        {
                            options = new Enum_Skill.SkillResult[]
                            {
                                Enum_Skill.SkillResult.Hinder,
                                Enum_Skill.SkillResult.flame,
                                Enum_Skill.SkillResult.Sunder
                            };
                            index = random.Next(0, options.Length);
                            result = options[index];
                        }
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Has the same overall structure as PickTarget. Here the first block is keyed on a
    /// Physical_Attack entry at this pick, and its results are fire and heat to keep, or Inferno
    /// and flame to remove and redraw.
    /// </summary>
    public int PickAssistTarget(int seatIndex, List<int> candidates, DraftRoomState state)
    {
        PlayerState self = state.Slots[seatIndex];//获取自己的选位
        Enum_Role.RoleType role = self.Role;//获取自己角色
        int pickCount = state.PickCount;//获取层索引
        System.Random random = new System.Random();
        int index = random.Next(0, candidates.Count);
        int target = candidates[index];//获取自己随机一开始默认指向
        if (self.TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Attack)
        {
            Enum_Skill.SkillResult skillResult = self.SkillResults[pickCount];
            if (skillResult == Enum_Skill.SkillResult.fire || skillResult == Enum_Skill.SkillResult.heat)
            {
                target = self.Targets[pickCount];
            }
            else
            {
                if (skillResult == Enum_Skill.SkillResult.Inferno || skillResult == Enum_Skill.SkillResult.flame)
                {
                    int ownTarget = self.Targets[pickCount];
                    if (candidates.Contains(ownTarget))
                        candidates.Remove(ownTarget);
                    if (candidates.Count > 0)
                    {
                        index = random.Next(0, candidates.Count);//再次随机去获取目标
                        target = candidates[index];//重新获取目标
                    }
                }
                // This seat is itself Physical_Attack at this pick, so skipping seatIndex is what
                // keeps it out of freeSeats.
                int freeCount = 0;
                List<int> freeSeats = new List<int>();
                for (int i = 0; i < state.Slots.Length; i++)
                {
                    if (i == seatIndex)
                        continue;//跳过自身
                    if (state.Slots[i].TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Attack)
                    {
                        freeCount++;
                        freeSeats.Add(i);
                    }
                }
                if (freeCount > 0)
                {
                    index = random.Next(0, freeSeats.Count);//再次随机去获取目标
                    target = freeSeats[index];
                }
            }
        }
        if (self.Role == Enum_Role.RoleType.Physical_Attack)
        {
            Enum_Skill.SkillResult currentResult = self.SkillResults[pickCount];
            List<Enum_Skill.SkillResult> results = self.SkillResults;
            // Below pick 8, seats targeted at any Fracture pick are removed before the redraw.
            // From pick 8 on, the repeat draw is tied to an Eclipse result instead.
            if (pickCount < 8)
            {
                for (int i = 0; i < results.Count; i++)
                {
                    if (results[i] == Enum_Skill.SkillResult.Fracture)
                    {
                        if (candidates.Contains(self.Targets[i]))
                        {
                            candidates.Remove(self.Targets[i]);
                        }
                    }
                }
                index = random.Next(0, candidates.Count);//再次随机去获取目标
                target = candidates[index];//重新获取目标
            }
            else
            {
                if (currentResult == Enum_Skill.SkillResult.Eclipse && self.Targets[pickCount] == target)
                {
                    index = random.Next(0, candidates.Count);//再次随机去获取目标
                    target = candidates[index];//重新获取目标
                }
            }
            // The loop begins at candidate index 1, so candidates[0] cannot be chosen by this
            // step. A candidate who is Physical_Attack at this pick and targeted this seat at any
            // layer with a non-fire result becomes the target.
            for (int i = 1; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Attack)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    for (int layer = 0; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.fire)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
            // Starting at i = 1 leaves out the first pick's result. A Burst pick whose recorded
            // target is Physical_Defense now overrides the earlier steps.
            for (int i = 1; i < results.Count; i++)
            {
                if (results[i] == Enum_Skill.SkillResult.Burst)
                {
                    int targetSeat = self.Targets[i];
                    if (state.Slots[targetSeat].TargetRoles[pickCount] == Enum_Role.RoleType.Physical_Defense)
                    {
                        target = targetSeat;
                    }
                }
            }
        }
        // Counter_Physical01 seats reply to Counter_Physical01 candidates from index 1 on that
        // targeted them at a layer from 1 onward, unless the result there was Hinder.
        if (self.Role == Enum_Role.RoleType.Counter_Physical01)
        {
            for (int i = 1; i < candidates.Count; i++)
            {
                PlayerState other = state.Slots[candidates[i]];
                if (other.TargetRoles[pickCount] == Enum_Role.RoleType.Counter_Physical01)
                {
                    List<int> otherTargets = other.Targets;
                    List<Enum_Skill.SkillResult> otherResults = other.SkillResults;
                    for (int layer = 1; layer < otherTargets.Count; layer++)
                    {
                        if (otherTargets[layer] == seatIndex && otherResults[layer] != Enum_Skill.SkillResult.Hinder)
                        {
                            target = candidates[i];
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// The draw spans the whole array, index 0 included. The seat and state do not change which
    /// element is returned.
    /// </summary>
    public Enum_Skill.SkillActiveType PickActiveSkillOffset(Enum_Skill.SkillActiveType[] activeTypes, int seatIndex, DraftRoomState state)
    {
        System.Random random = new System.Random();
        int index = random.Next(0, activeTypes.Length);
        Enum_Skill.SkillActiveType activeType = activeTypes[index];//获取一开始随机选取的目标

        PlayerState[] slots = state.Slots;
        Enum_Role.RoleType role = slots[seatIndex].Role;

        return activeType;
    }

    /// <summary>
    /// Despite the parameter order, this is a plain uniform draw over every index of activeTypes,
    /// starting at 0.
    /// </summary>
    public Enum_Skill.SkillActiveType PickActiveSkillFromIndexOne(int seatIndex, Enum_Skill.SkillActiveType[] activeTypes)
    {
        System.Random random = new System.Random();
        int index = random.Next(0, activeTypes.Length);
        Enum_Skill.SkillActiveType activeType = activeTypes[index];//获取一开始随机选取的目标
        return activeType;
    }
}
