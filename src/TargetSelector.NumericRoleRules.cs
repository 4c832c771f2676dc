/*
 * Makes randomized choices for an automated player in a draft room: a target slot index, a role, a
 * skill result or a skill activation type. Each method first takes a uniform pick with a new
 * System.Random and then lets rules override it. The rules read the shared DraftRoomState: the
 * caller's PlayerState at state.Slots[selfIndex], the round from state.PickCount (ReadyCount in
 * SelectTargetByRules), and the per-round lists TargetRoles, Targets and SkillResults of this and
 * other slots. Several target methods remove entries from the caller's candidates list in place,
 * so the caller sees the shorter list afterwards. Every method needs a nonempty candidate list or
 * option array.
 */
using GameProtocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class TargetSelector
{
    /// <summary>
    /// Builds the target in layers: a random candidate, then rules for a stored round role of 0,
    /// then rules for role 0, then rules for role 3. Each layer can overwrite the one before it, so
    /// the last rule that matches decides the result. With an empty candidates list, Next(0, 0)
    /// returns 0 and candidates[0] throws.
    /// </summary>
    public int SelectTargetForPrimaryRole(int selfIndex, List<int> candidates, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        // A new Random is built on every call, and every later redraw in this method reuses it.
        int ai = random.Next(0, candidates.Count);

        // 默认进行一次随机目标
        int target = candidates[ai];

        // TargetRoles, SkillResults and Targets are all indexed by round, so each must hold more
        // than PickCount entries or these reads throw.
        if (selfState.TargetRoles[round] == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult skillResult = selfState.SkillResults[round];
            // The stored target for this round is returned as it is, with no check that it is
            // still in candidates.
            if (skillResult == (Enum_Skill.SkillResult)8 || skillResult == (Enum_Skill.SkillResult)0) {
                target = selfState.Targets[round];
            } else {
                // Result 8 was already taken by the branch above, so only result 6 reaches this
                // body.
                if (skillResult == (Enum_Skill.SkillResult)8 || skillResult == (Enum_Skill.SkillResult)6) {
                    target = selfState.Targets[round];
                    // List.Remove drops only the first occurrence, so a duplicated index stays
                    // eligible once.
                    if (candidates.Contains(target)) {
                        candidates.Remove(target);
                    }
                    // After the removal, a new target is drawn from any remaining candidate.
                    if (candidates.Count > 0) {
                        ai = random.Next(0, candidates.Count);
                        target = candidates[ai];
                    }
                }
                // remainder counts the other slots that chose role 1 this round.
                int remainder = 0;
                List<int> indexs = new List<int>();
                // Every slot except self is scanned, not only candidates, so the chosen index can
                // be a slot that was not offered. Example: five slots, selfIndex 2, slots 1 and 4
                // with stored role 1 gives indexs [1, 4], and the target is 1 or 4.
                for (int i = 0; i < state.Slots.Length; i++) {
                    if (i == selfIndex) {
                        continue;
                    }
                    if (state.Slots[i].TargetRoles[round] == (Enum_Role.RoleType)1)
                    {
                        remainder++;
                        indexs.Add(i);
                    }
                }
                // When indexs has entries, the earlier assignment of target in this branch is
                // replaced by a pick from indexs.
                if (remainder > 0) {
                    ai = random.Next(0, indexs.Count);
                    target = indexs[ai];
                }
            }
        }

        // This block runs after the stored-role block and can replace its choice.
        if (role == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult result = selfState.SkillResults[round];

            List<Enum_Skill.SkillResult> results = selfState.SkillResults;

            if (round < 0) {
                for (int w = 0; w < results.Count; w++) {
                    if (results[w] == (Enum_Skill.SkillResult)8) {
                        if (candidates.Contains(selfState.Targets[w])) {
                            candidates.Remove(selfState.Targets[w]);
                        }
                    }
                }
                // This draw has no empty check, so at least one candidate has to survive the
                // removals.
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            } else if (result == (Enum_Skill.SkillResult)29 && selfState.Targets[round] == target) {
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            }

            // 假如有人攻击我，需要保证优先攻击那个人
            for (int i2 = 0; i2 < candidates.Count; i2++) {
                // An opponent counts as attacking me when its stored role this round is 1 and any
                // of its recorded targets is selfIndex with a result other than 5. Later
                // candidates overwrite earlier ones, so with candidates [1, 3] both attacking, the
                // result is 3.
                PlayerState opponent = state.Slots[candidates[i2]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)1)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    // All of the opponent's recorded rounds are scanned, not just the current one,
                    // so an attack from an earlier round still counts.
                    for (int i3 = 0; i3 < targetIds.Count; i3++) {
                        if (targetIds[i3] == selfIndex) {
                            if (skillResults[i3] != (Enum_Skill.SkillResult)5)
                            {
                                target = candidates[i2];
                            }
                        }
                    }
                }
            }

            // Every past round with result 100 makes its stored target the pick when that slot's
            // stored role this round is 0. The last such round wins, the index is not checked
            // against candidates, and this rule overrides the attacker rule above.
            for (int i4 = 0; i4 < results.Count; i4++) {
                if (results[i4] == (Enum_Skill.SkillResult)100) {
                    int ownindex = selfState.Targets[i4];
                    PlayerState opponent = state.Slots[ownindex];
                    if (opponent.TargetRoles[round] == (Enum_Role.RoleType)0) {
                        target = ownindex;
                    }
                }
            }
        }

        // The loop starts at position 1, so the first candidate in the list is never picked by
        // this rule. A recorded attack on self with any result except 0 qualifies.
        if (selfState.Role == (Enum_Role.RoleType)3) {
            for (int i5 = 1; i5 < candidates.Count; i5++) {
                PlayerState opponent = state.Slots[candidates[i5]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)1)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    for (int i6 = 0; i6 < targetIds.Count; i6++) {
                        if (targetIds[i6] == selfIndex) {
                            if (skillResults[i6] != (Enum_Skill.SkillResult)0)
                            {
                                target = candidates[i5];
                            }
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Same layered structure as the primary-role selector, with different result and role
    /// constants and a closing rule for role 5 in place of role 3. It mutates candidates the same
    /// way and needs a nonempty list.
    /// </summary>
    public int SelectTargetForSecondaryRole(int selfIndex, List<int> candidates, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, candidates.Count);

        // 默认进行一次随机目标
        int target = candidates[ai];

        if (selfState.TargetRoles[round] == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult skillResult = selfState.SkillResults[round];
            // Results 3 and 6 keep the stored target for this round and skip the removal and scan
            // below.
            if (skillResult == (Enum_Skill.SkillResult)3 || skillResult == (Enum_Skill.SkillResult)6) {
                target = selfState.Targets[round];
            } else {
                // Result 6 was already taken above, so only result 2 reaches this body.
                if (skillResult == (Enum_Skill.SkillResult)2 || skillResult == (Enum_Skill.SkillResult)6) {
                    target = selfState.Targets[round];
                    if (candidates.Contains(target)) {
                        candidates.Remove(target);
                    }
                    if (candidates.Count > 0) {
                        ai = random.Next(0, candidates.Count);
                        target = candidates[ai];
                    }
                }
                int remainder = 0;
                List<int> indexs = new List<int>();
                for (int i = 1; i < state.Slots.Length; i++) {
                    if (i == selfIndex) {
                        continue;
                    }
                    if (state.Slots[i].TargetRoles[round] == (Enum_Role.RoleType)1)
                    {
                        remainder++;
                        indexs.Add(i);
                    }
                }
                if (remainder > 0) {
                    // This draws from index 0, so indexs needs only one entry. The scan above
                    // starts at slot 1, so slot 0 is never collected.
                    ai = random.Next(0, indexs.Count);
                    target = indexs[ai];
                }
            }
        }

        if (role == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult result = selfState.SkillResults[round];

            List<Enum_Skill.SkillResult> results = selfState.SkillResults;

            // Only round 0 satisfies this. It strips every candidate this player already hit with
            // result 107, then redraws from the remaining candidates.
            if (round < 1) {
                for (int i = 0; i < results.Count; i++) {
                    if (results[i] == (Enum_Skill.SkillResult)107) {
                        if (candidates.Contains(selfState.Targets[i])) {
                            candidates.Remove(selfState.Targets[i]);
                        }
                    }
                }
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            } else if (result == (Enum_Skill.SkillResult)(-57) && selfState.Targets[round] == target) {
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            }

            // 假如有人攻击我，需要保证优先攻击那个人
            for (int i2 = 1; i2 < candidates.Count; i2++) {
                PlayerState opponent = state.Slots[candidates[i2]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)1)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    for (int i3 = 0; i3 < targetIds.Count; i3++) {
                        if (targetIds[i3] == selfIndex) {
                            if (skillResults[i3] != (Enum_Skill.SkillResult)0)
                            {
                                target = candidates[i2];
                            }
                        }
                    }
                }
            }

            // Record 0 is skipped. Past targets with result -5 whose stored role this round is 1
            // override everything above.
            for (int i4 = 1; i4 < results.Count; i4++) {
                if (results[i4] == (Enum_Skill.SkillResult)(-5)) {
                    int ownindex = selfState.Targets[i4];
                    PlayerState opponent = state.Slots[ownindex];
                    if (opponent.TargetRoles[round] == (Enum_Role.RoleType)1) {
                        target = ownindex;
                    }
                }
            }
        }

        // Role 5 looks for opponents whose stored role this round is 0, the reverse of the
        // attacker rule above, and ignores records whose result is 6.
        if (selfState.Role == (Enum_Role.RoleType)5) {
            for (int i5 = 1; i5 < candidates.Count; i5++) {
                PlayerState opponent = state.Slots[candidates[i5]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)0)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    for (int i6 = 0; i6 < targetIds.Count; i6++) {
                        if (targetIds[i6] == selfIndex) {
                            if (skillResults[i6] != (Enum_Skill.SkillResult)6)
                            {
                                target = candidates[i5];
                            }
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Returns a uniformly random element of skillTypes; an empty array makes the index read throw.
    /// </summary>
    public Enum_Skill.SkillActiveType SelectRandomSkillType(int selfIndex, Enum_Skill.SkillActiveType[] skillTypes) {
        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, skillTypes.Length);

        // 默认进行一次随机技能
        Enum_Skill.SkillActiveType target = skillTypes[ai];

        return target;
    }

    /// <summary>
    /// Only roles 4 and 3 apply rules here. Every other role gets a uniform pick from roleOptions.
    /// </summary>
    public Enum_Role.RoleType SelectRole(int selfIndex, Enum_Role.RoleType[] roleOptions, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, roleOptions.Length);

        // 默认进行一次随机技能
        Enum_Role.RoleType target = roleOptions[ai];

        if (role == (Enum_Role.RoleType)4 || role == (Enum_Role.RoleType)3)
        {
            if (round > 0) {
                // From round 1 on, the role this player stored for the previous round steers the
                // choice.
                Enum_Role.RoleType lastRole = selfState.TargetRoles[round - 1];
                if (lastRole == (Enum_Role.RoleType)1)
                {
                    // A player who chose role 1 last round keeps role 1, even when roleOptions
                    // does not contain it.
                    target = (Enum_Role.RoleType)1;
                } else {
                    Enum_Role.RoleType[] roles = new Enum_Role.RoleType[]
                    {
                        (Enum_Role.RoleType)0,
                        (Enum_Role.RoleType)2
                    };
                    // Otherwise the choice is 0 or 2 with equal chance, and roleOptions is
                    // ignored.
                    ai = random.Next(0, roles.Length);
                    target = roles[ai];
                }
            } else {
                int remainder = 0;
                // In round 0 the loop uses Seat as the number of leading slots whose first-round
                // role is counted, so seat 3 looks at slots 0, 1 and 2.
                for (int i = 0; i < (int)selfState.Seat; i++) {
                    Enum_Role.RoleType firstRole = state.Slots[i].TargetRoles[0];
                    if (firstRole == (Enum_Role.RoleType)1)
                    {
                        remainder++;
                    }
                }
                // Exactly two earlier picks of role 1 force a coin flip between 2 and 0. Example:
                // seat 3, with slots 0 and 2 having chosen 1, gives remainder 2.
                if (remainder == 2) {
                    List<Enum_Role.RoleType> roles = new List<Enum_Role.RoleType>()
                    {
                        (Enum_Role.RoleType)2,
                        (Enum_Role.RoleType)0
                    };
                    ai = random.Next(0, roles.Count);
                    target = roles[ai];
                }
                // With exactly one earlier role-1 pick and a seat below 5, a pick of 1 is redrawn
                // once from roleOptions, and the redraw can still give 1.
                if (remainder == 1 && (int)selfState.Seat < 5 && target == (Enum_Role.RoleType)1)
                {
                    ai = random.Next(0, roleOptions.Length);
                    target = roleOptions[ai];
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Only roles 8 and 3 from round 2 on, with a stored round role of 0, get rule-based results.
    /// Every other case returns a uniform pick from resultOptions.
    /// </summary>
    public Enum_Skill.SkillResult SelectSkillResult(int selfIndex, Enum_Skill.SkillResult[] resultOptions, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;
        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, resultOptions.Length);

        // 默认进行一次随机技能
        Enum_Skill.SkillResult target = resultOptions[ai];

        if (role == (Enum_Role.RoleType)8 || role == (Enum_Role.RoleType)3) {
            if (round > 1) {
                Enum_Role.RoleType prototype = selfState.TargetRoles[round];
                if (prototype == (Enum_Role.RoleType)0)
                {
                    // The stored target for this round is used directly as a slot index, so it
                    // must be a valid index into Slots.
                    int psi = selfState.Targets[round];
                    PlayerState targetPlayer = state.Slots[psi];
                    Enum_Role.RoleType targetRole = targetPlayer.TargetRoles[round];
                    if (targetRole == (Enum_Role.RoleType)1)
                    {
                        // A one-element array makes the draw always return result 2.
                        resultOptions = new Enum_Skill.SkillResult[]
                        {
                            (Enum_Skill.SkillResult)2
                        };
                        ai = random.Next(0, resultOptions.Length);
                        target = resultOptions[ai];
                    } else {
                        int remainder = 0;
                        // Slot 0 is not counted, and the count always reads round 1 entries
                        // whatever the current round is.
                        for (int i = 1; i < state.Slots.Length; i++) {
                            if (state.Slots[i].TargetRoles[1] == (Enum_Role.RoleType)0) {
                                remainder++;
                            }
                        }
                        if (remainder == 4) {
                            // Five of the seven entries are 0, so when exactly four slots match,
                            // the result is 8 with chance 1/7, 4 with 1/7 and 0 with 5/7.
                            resultOptions = new Enum_Skill.SkillResult[]
                            {
                                (Enum_Skill.SkillResult)8,
                                (Enum_Skill.SkillResult)4,
                                (Enum_Skill.SkillResult)0,
                                (Enum_Skill.SkillResult)0,
                                (Enum_Skill.SkillResult)0,
                                (Enum_Skill.SkillResult)0,
                                (Enum_Skill.SkillResult)0
                            };
                            ai = random.Next(0, resultOptions.Length);
                            target = resultOptions[ai];
                        }

                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Returns a uniform pick from skillTypes. selfIndex must still be a valid slot index because
    /// that slot is read.
    /// </summary>
    public Enum_Skill.SkillActiveType SelectSkillTypeForState(Enum_Skill.SkillActiveType[] skillTypes, int selfIndex, DraftRoomState state) {
        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, skillTypes.Length);
        // 默认进行一次随机技能
        Enum_Skill.SkillActiveType target = skillTypes[ai];

        PlayerState[] components = state.Slots;
        Enum_Role.RoleType type = components[selfIndex].Role;

        return target;
    }

    /// <summary>
    /// Draws from every element of skillTypes, the first included.
    /// </summary>
    public Enum_Skill.SkillActiveType SelectSkillTypeSkippingFirst(int selfIndex, Enum_Skill.SkillActiveType[] skillTypes) {
        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, skillTypes.Length);
        // 默认进行一次随机技能
        Enum_Skill.SkillActiveType target = skillTypes[ai];
        return target;
    }

    /// <summary>
    /// Layered like the primary selector: the random pick, a block for stored round role 0, a
    /// role-0 block and a closing role-2 block, with later layers overwriting earlier ones.
    /// </summary>
    public int SelectTargetForTertiaryRole(int selfIndex, List<int> candidates, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, candidates.Count);

        // 默认进行一次随机目标
        int target = candidates[ai];

        if (selfState.TargetRoles[round] == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult skillResult = selfState.SkillResults[round];
            // Results 3 and 2 keep the stored target for this round as it is.
            if (skillResult == (Enum_Skill.SkillResult)3 || skillResult == (Enum_Skill.SkillResult)2) {
                target = selfState.Targets[round];
            } else {
                // Results 6 and 4 drop the stored target from candidates and redraw, but the scan
                // below can still replace that draw.
                if (skillResult == (Enum_Skill.SkillResult)6 || skillResult == (Enum_Skill.SkillResult)4) {
                    target = selfState.Targets[round];
                    if (candidates.Contains(target)) {
                        candidates.Remove(target);
                    }
                    if (candidates.Count > 0) {
                        ai = random.Next(0, candidates.Count);
                        target = candidates[ai];
                    }
                }
                int remainder = 1;
                List<int> indexs = new List<int>();
                // This scan collects slots whose stored role this round is 0, not 1 as in the
                // other selectors. Any match replaces the target with a random one of them,
                // whether or not it is among the candidates.
                for (int i = 0; i < state.Slots.Length; i++) {
                    if (i == selfIndex) {
                        continue;
                    }
                    if (state.Slots[i].TargetRoles[round] == (Enum_Role.RoleType)0)
                    {
                        remainder++;
                        indexs.Add(i);
                    }
                }
                if (indexs.Count > 0) {
                    ai = random.Next(0, indexs.Count);
                    target = indexs[ai];
                }
            }
        }

        if (role == (Enum_Role.RoleType)0)
        {
            Enum_Skill.SkillResult result = selfState.SkillResults[round];

            List<Enum_Skill.SkillResult> results = selfState.SkillResults;

            // In rounds 0 to 3, targets hit with result 112 are removed. Record 0 is not examined,
            // and the redraw after the removals has no empty check.
            if (round < 4) {
                for (int w = 1; w < results.Count; w++) {
                    if (results[w] == (Enum_Skill.SkillResult)112) {
                        if (candidates.Contains(selfState.Targets[w])) {
                            candidates.Remove(selfState.Targets[w]);
                        }
                    }
                }
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            } else if (result == (Enum_Skill.SkillResult)124 && selfState.Targets[round] == target) {
                ai = random.Next(0, candidates.Count);
                target = candidates[ai];
            }

            // 假如有人攻击我，需要保证优先攻击那个人
            for (int i2 = 0; i2 < candidates.Count; i2++) {
                PlayerState opponent = state.Slots[candidates[i2]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)1)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    // Opponent records start at 1, and attacks whose result is 3 are ignored.
                    for (int i3 = 1; i3 < targetIds.Count; i3++) {
                        if (targetIds[i3] == selfIndex) {
                            if (skillResults[i3] != (Enum_Skill.SkillResult)3)
                            {
                                target = candidates[i2];
                            }
                        }
                    }
                }
            }

            for (int i4 = 0; i4 < results.Count; i4++) {
                // Past targets hit with result -98 override all earlier choices when their stored
                // role this round is 3, and the last such round wins.
                if (results[i4] == (Enum_Skill.SkillResult)(-98)) {
                    int mengmeng = selfState.Targets[i4];

                    PlayerState opponent = state.Slots[mengmeng];
                    if (opponent.TargetRoles[round] == (Enum_Role.RoleType)3) {
                        target = mengmeng;
                    }
                }
            }
        }

        // Role 2 targets an opponent whose stored round role is 0 and who recorded self as a
        // target (from record 1 on) with a result other than 2.
        if (role == (Enum_Role.RoleType)2)
        {
            for (int i6 = 0; i6 < candidates.Count; i6++) {
                PlayerState opponent = state.Slots[candidates[i6]];
                if (opponent.TargetRoles[round] == (Enum_Role.RoleType)0)
                {
                    List<int> targetIds = opponent.Targets;

                    List<Enum_Skill.SkillResult> skillResults = opponent.SkillResults;
                    for (int i7 = 1; i7 < targetIds.Count; i7++) {
                        if (targetIds[i7] == selfIndex) {
                            if (skillResults[i7] != (Enum_Skill.SkillResult)2)
                            {
                                target = candidates[i6];
                            }
                        }
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Role rules gate on state.ReadyCount rather than PickCount, except the role-3 rule, which
    /// needs both. Roles 0, 8, 3 and 4 each apply their own filter and redraw, and the role checks
    /// are separate ifs, so only the block for the caller's role runs.
    /// </summary>
    public int SelectTargetByRules(List<int> candidates, int selfIndex, DraftRoomState state) {
        System.Random random = new System.Random();
        int arrayIndex = random.Next(0, candidates.Count);
        int target = candidates[arrayIndex];
        PlayerState selfState = state.Slots[selfIndex];
        Enum_Role.RoleType role = selfState.Role;
        int num = state.ReadyCount;

        if (role == (Enum_Role.RoleType)0 || (int)role == 0)
        {
            if (num > 0)
            {
                // Entries of TargetIds are used as slot indices, so each must index into Slots.
                List<int> indexs = selfState.TargetIds;
                for (int i = 0; i < indexs.Count; i++)
                {
                    PlayerState player = state.Slots[indexs[i]];
                    // Only earlier targets whose slot reports IsAlive as true are removed, so
                    // candidates that fail IsAlive stay eligible.
                    if(!player.IsAlive())
                    {
                        continue;
                    }
                    if (candidates.Contains(indexs[i]))
                    {
                        candidates.Remove(indexs[i]);
                    }
                }

                // 重新随机 需要大于0个目标
                if (candidates.Count > 0)
                {
                    // 重新随机
                    arrayIndex = random.Next(0, candidates.Count);
                    target = candidates[arrayIndex];
                }
            }
        }

        if(role == (Enum_Role.RoleType)8 && num > 0)
        {
            for(int i = 0; i < candidates.Count; i++)
            {
                PlayerState player = state.Slots[candidates[i]];
                // Candidates with more than one extra life are dropped. Stepping i back keeps the
                // scan on the element that shifted into the removed position.
                if(player.ExtraLives > 1)
                {
                    candidates.RemoveAt(i);
                    i--;
                }
            }

            // Earlier targets are stripped only while at least two candidates remain, so one lone
            // survivor is never removed by this step.
            if (candidates.Count > 1)
            {
                List<int> indexs = selfState.TargetIds;
                for (int i = 0; i < indexs.Count; i++)
                {
                    // Entries below 1 are skipped, so slot 0 is never removed here.
                    if (indexs[i] < 1)
                    {
                        continue;
                    }
                    PlayerState player = state.Slots[indexs[i]];
                    if (!player.IsStillActive())
                    {
                        continue;
                    }
                    if (candidates.Contains(indexs[i]))
                    {
                        candidates.Remove(indexs[i]);
                    }
                }
            }

            // 重新随机
            if(candidates.Count > 0)
            {
                arrayIndex = random.Next(0, candidates.Count);
                target = candidates[arrayIndex];
            }

        }

        if(role == (Enum_Role.RoleType)3 && num > 0 && state.PickCount > 0)
        {
            int round = state.PickCount;
            // This reads the previous round, so the rule is skipped while PickCount is 0.
            Enum_Role.RoleType cur = state.Slots[target].TargetRoles[round - 1];
            if(cur != (Enum_Role.RoleType)1)
            {
                // The pick is removed and redrawn only when another candidate remains.
                if (candidates.Count > 1)
                {
                    candidates.Remove(target);
                    arrayIndex = random.Next(0, candidates.Count);
                    target = candidates[arrayIndex];
                }
            }
        }

        if(role == (Enum_Role.RoleType)4 && num > 1)
        {
            // This tests the slot's actual Role, not its stored round role.
            Enum_Role.RoleType cur = state.Slots[target].Role;
            if(cur == (Enum_Role.RoleType)0)
            {
                // The removal happens even when this leaves the list empty, and in that case the
                // removed pick is still returned.
                candidates.Remove(target);
                if (candidates.Count > 0)
                {
                    arrayIndex = random.Next(0, candidates.Count);
                    target = candidates[arrayIndex];
                }
            }
            // Each of the two checks allows one more redraw when the current pick has no extra
            // lives. The redraws do not remove anything, so the same index can come back.
            int qhp = state.Slots[target].ExtraLives;
            if(qhp == 0 && candidates.Count > 0)
            {
                arrayIndex = random.Next(0, candidates.Count);
                target = candidates[arrayIndex];
            }

            qhp = state.Slots[target].ExtraLives;
            if(qhp == 0 && candidates.Count > 0)
            {
                arrayIndex = random.Next(0, candidates.Count);
                target = candidates[arrayIndex];
            }
        }

        try
        {
            return target;
        } 
        catch(Exception)
        {
            return -1;
        }

    }

    /// <summary>
    /// For roles 0 and 1, once a stored target role of 0 is present for this round, every past
    /// target is dropped. The redraw happens only when a candidate remains.
    /// </summary>
    public int SelectTargetExcludingPrevious(int selfIndex, List<int> candidates, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        // The stored round role checked below is always that of self.
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, candidates.Count);

        // 默认进行一次随机目标
        int target = candidates[ai];

        if (role == (Enum_Role.RoleType)0 || role == (Enum_Role.RoleType)1) {
            if (round > 0) {
                // Despite its name, lastRole reads the stored role for the current round, not the
                // previous one.
                Enum_Role.RoleType lastRole = selfState.TargetRoles[round];
                if (lastRole == (Enum_Role.RoleType)0)
                {
                    List<int> indexs = selfState.Targets;
                    for (int i = 0; i < indexs.Count; i++) {
                        if (candidates.Contains(indexs[i])) {
                            candidates.Remove(indexs[i]);
                        }
                    }
                    // Example: candidates [1, 2, 3] and Targets [2, 3] leave [1], so the result is
                    // 1. If every candidate was a past target, the list ends up empty and the
                    // first random pick is returned.
                    if (candidates.Count > 0) {
                        ai = random.Next(0, candidates.Count);
                        target = candidates[ai];
                    }
                }
            }
        }
        return target;
    }

    /// <summary>
    /// Returns a uniformly random element of skillTypes, which must be nonempty.
    /// </summary>
    public Enum_Skill.SkillActiveType SelectAlternateSkillType(int selfIndex, Enum_Skill.SkillActiveType[] skillTypes) {
        // 随机索引
        System.Random random = new System.Random();
        int ai = random.Next(0, skillTypes.Length);
        // 默认进行一次随机技能
        Enum_Skill.SkillActiveType target = skillTypes[ai];
        return target;
    }

    public int SelectTargetExcludingPreviousAlt(int selfIndex, List<int> candidates, DraftRoomState state) {
        // 获取自己角色信息
        PlayerState selfState = state.Slots[selfIndex];
        // The rules below apply only to roles 0 and 8, from round 1 on, when the stored role for
        // this round is 0.
        Enum_Role.RoleType role = selfState.Role;

        // 获取当前是第几轮
        int round = state.PickCount;

        // 随机索引
        System.Random random = new System.Random();
        // The starting pick here can take any candidate, so the list needs at least one entry.
        int ai = random.Next(0, candidates.Count);

        // 默认进行一次随机目标
        int target = candidates[ai];
        if (role == (Enum_Role.RoleType)0 || role == (Enum_Role.RoleType)8) {
            if (round > 0) {
                Enum_Role.RoleType lastRole = selfState.TargetRoles[round];
                if (lastRole == (Enum_Role.RoleType)0)
                {
                    List<int> indexs = selfState.Targets;
                    // Starting at record 1 leaves the target stored in record 0 eligible, unlike
                    // SelectTargetExcludingPrevious.
                    for (int i = 1; i < indexs.Count; i++) {
                        if (candidates.Contains(indexs[i])) {
                            candidates.Remove(indexs[i]);
                        }
                    }
                    if (candidates.Count > 0) {
                        ai = random.Next(0, candidates.Count);
                        target = candidates[ai];
                    }
                }
            }
        }
        // The returned index is either the first random pick or a redraw from what remains after
        // the removals.
        return target;
    }
}
