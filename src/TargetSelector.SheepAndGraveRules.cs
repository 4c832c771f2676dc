/*
 * Chooses a player target, an active skill, a skill outcome or a role for the player in slot
 * playerIndex. Each method first draws uniformly at random from what it was passed. For certain
 * roles and rounds it then narrows or overrides that draw using per-round data on the slots of
 * DraftRoomState: TargetRoles, Targets, SkillResults, TargetIds and ExtraLives. The round comes
 * from PickCount, except in the two vote refiners, which use ReadyCount and read PickCount only in
 * one rule. Methods that take candidateIds remove entries from that list in place, so the caller's
 * list is changed. Nothing is kept between calls, and each call makes its own System.Random.
 */
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using System;

public partial class TargetSelector {

    /// <summary>
    /// Draws a random candidate. When the player's Role is ByGuardian or Grave, PickCount is above
    /// 0 and TargetRoles[PickCount] is Citizen, it removes every id in the player's Targets list
    /// from candidateIds and draws again. The redraw needs more than one candidate left. For
    /// example, with candidates {2, 5, 7} and Targets {5, 7}, only {2} is left and the first draw
    /// is returned unchanged.
    /// </summary>
    public int ChooseTargetExcludingTeam(int playerIndex, List<int> candidateIds, DraftRoomState roomState) {
        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        // PickCount is both the round number and the index into TargetRoles, so TargetRoles needs
        // at least PickCount + 1 entries.
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        // Random.Next has an exclusive upper bound, so Next(0, Count) gives an index from 0 to
        // Count - 1. With zero candidates the index throws.
        int selectIndex = random.Next(0, candidateIds.Count);
        int selectPlayerID = candidateIds[selectIndex];//选取的玩家ID
        //自动化补丁  删去不符合规约的数据

        if (identity == Enum_Role.RoleType.ByGuardian || identity == Enum_Role.RoleType.Grave) {
            if (currentRound > 0) {
                // Indexes the current round directly, not round minus one, despite the local's
                // name.
                Enum_Role.RoleType lastRoundIdentity = playerAttri.TargetRoles[currentRound];
                if (lastRoundIdentity == Enum_Role.RoleType.Citizen) {
                    List<int> skillIDs = playerAttri.Targets;
                    // Remove takes out only the first matching occurrence, so a duplicated id in
                    // candidateIds loses one copy per matching Targets entry.
                    for (int i = 0; i < skillIDs.Count; i++) {
                        if (candidateIds.Contains(skillIDs[i])) {
                            candidateIds.Remove(skillIDs[i]);
                        }
                    }
                    if (candidateIds.Count > 1) {
                        selectIndex = random.Next(0, candidateIds.Count);
                        selectPlayerID = candidateIds[selectIndex];//选取的玩家ID
                    }
                }


            }
        }


        return selectPlayerID;
    }

    /// <summary>
    /// Runs up to three passes, and each can overwrite selectPlayerID, so the last rule that
    /// matches decides the result. The passes are: rules keyed on TargetRoles[PickCount] being
    /// Citizen, then rules for Role Citizen, then a rule for Role ByWithche. Later passes see
    /// candidateIds as earlier passes left it. Several branches return a slot index that is not
    /// checked against candidateIds.
    /// </summary>
    public int ChooseSkillTarget(int playerIndex, List<int> candidateIds, DraftRoomState roomState) {
        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, candidateIds.Count);
        int selectPlayerID = candidateIds[selectIndex];//选取的玩家ID

        // There is no round > 0 guard here, so the check also runs at PickCount 0.
        if (playerAttri.TargetRoles[currentRound] == Enum_Role.RoleType.Citizen) {
            Enum_Skill.SkillResult lastSkillRes = playerAttri.SkillResults[currentRound];
            if (lastSkillRes == Enum_Skill.SkillResult.ByGraveDigger || lastSkillRes == Enum_Skill.SkillResult.ByBlackKnight) {
                // The player's own target for this round is returned as is, whether or not it is
                // still in candidateIds.
                selectPlayerID = playerAttri.Targets[currentRound];
            } else {
                // The id recorded as this round's target is removed from the candidates before the
                // redraw, so the redraw cannot return it unless it appears in the list twice.
                if (lastSkillRes == Enum_Skill.SkillResult.ByWithche || lastSkillRes == Enum_Skill.SkillResult.BySheperd) {
                    int deleteIndex = playerAttri.Targets[currentRound];
                    if (candidateIds.Contains(deleteIndex)) {
                        candidateIds.Remove(deleteIndex);
                    }
                    //进行重选
                    if (candidateIds.Count > 0) {
                        selectIndex = random.Next(0, candidateIds.Count);
                        selectPlayerID = candidateIds[selectIndex];//选取的玩家ID
                    }
                }
                // Runs for every result other than ByGraveDigger and ByBlackKnight, so it can
                // override the redraw above. It collects the other slots, not counting this
                // player's own, that are marked NightHuntedSheep this round, and picks one of
                // their slot indices at random. For example, if slots 3 and 6 qualify, the result
                // is 3 or 6, whatever candidateIds holds.
                int countWolfPlayers = 0;
                List<int> wolfPlayerIndexs = new List<int>();
                for (int i = 0; i < roomState.Slots.Length; i++) {
                    if (i == playerIndex) {
                        continue;
                    }
                    if (roomState.Slots[i].TargetRoles[currentRound] == Enum_Role.RoleType.NightHuntedSheep) {
                        countWolfPlayers++;
                        wolfPlayerIndexs.Add(i);
                    }

                }
                // countWolfPlayers always equals wolfPlayerIndexs.Count, so either one can gate
                // the draw.
                if (countWolfPlayers > 0) {
                    selectIndex = random.Next(0, wolfPlayerIndexs.Count);
                    selectPlayerID = wolfPlayerIndexs[selectIndex];//选取的玩家ID
                }
            }


        }

        //自动化补丁  删去不符合规约的数据
        if (playerAttri.Role == Enum_Role.RoleType.Citizen) {
            Enum_Skill.SkillResult lastSkillRes = playerAttri.SkillResults[currentRound];
            List<Enum_Skill.SkillResult> skillEffectids = playerAttri.SkillResults;

            // For a negative round, every candidate recorded as a target at an index from 1 up
            // whose result is NЁShere is removed, and the pick is drawn again from what is left.
            // Index 0 of SkillResults is not checked.
            if(currentRound<0) {
                for (int i = 1; i < skillEffectids.Count; i++) {
                    if (skillEffectids[i] == Enum_Skill.SkillResult.NЁShere && candidateIds.Contains(playerAttri.Targets[i])) {
                        candidateIds.Remove(playerAttri.Targets[i]);
                    }

                }
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            } else {
                // Otherwise there is one redraw from the whole remaining list when this round's
                // result is NThis and this round's target is the current pick. The redraw can land
                // on the same id again.
                if (lastSkillRes == Enum_Skill.SkillResult.NThis && playerAttri.Targets[currentRound] == selectPlayerID) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }

            }

            // A candidate marked NightHuntedSheep this round becomes the pick if any of its
            // Targets entries from index 1 up is this player and the matching SkillResults entry
            // is not ByBlackKnight. Later candidates overwrite earlier ones, so the last match in
            // list order wins. Each such candidate's SkillResults must be at least as long as its
            // Targets.
            for (int i = 0; i < candidateIds.Count; i++) {
                PlayerState player = roomState.Slots[candidateIds[i]];
                if (player.TargetRoles[currentRound] == Enum_Role.RoleType.NightHuntedSheep) {
                    List<int> effIDs = player.Targets;
                    List<Enum_Skill.SkillResult> skillEffs = player.SkillResults;
                    for (int j = 1; j < effIDs.Count; j++) {
                        if (effIDs[j] == playerIndex && skillEffs[j] != Enum_Skill.SkillResult.ByBlackKnight) {
                            selectPlayerID = candidateIds[i];
                        }

                    }
                }

            }

            // Runs after the scan above, so it takes priority over it. Every own result from index
            // 1 up that equals OrderCheckByGoodAll points to Targets[i]. If that slot is marked
            // ByGuardian this round, it becomes the pick even when it is not among the candidates,
            // and the last match wins.
            for (int i = 1; i < skillEffectids.Count; i++) {
                if(skillEffectids[i]== Enum_Skill.SkillResult.OrderCheckByGoodAll) {
                    int deleteIndex = playerAttri.Targets[i];
                    PlayerState deletePlayer = roomState.Slots[deleteIndex];
                    if(deletePlayer.TargetRoles[currentRound]== Enum_Role.RoleType.ByGuardian) {
                        selectPlayerID = deleteIndex;
                    }
                }
            }
        }

        // For a ByWithche player, a candidate marked Citizen this round whose Targets contain this
        // player, with a result other than ByWithche, becomes the pick. The candidate loop starts
        // at 1, so candidateIds[0] is not examined. The inner loop starts at 0.
        if (playerAttri.Role == Enum_Role.RoleType.ByWithche) {
            for (int i = 1; i < candidateIds.Count; i++) {
                PlayerState playerInID = roomState.Slots[candidateIds[i]];
                if (playerInID.TargetRoles[currentRound] == Enum_Role.RoleType.Citizen) {
                    List<int> effIDs = playerInID.Targets;
                    List<Enum_Skill.SkillResult> skillEffs = playerInID.SkillResults;
                    for (int j = 0; j < effIDs.Count; j++) {
                        if (effIDs[j] == playerIndex && skillEffs[j] != Enum_Skill.SkillResult.ByWithche) {
                            selectPlayerID = candidateIds[i];
                        }

                    }
                }

            }

        }



        return selectPlayerID;
    }

    /// <summary>
    /// Ignores playerIndex and roomState. The choice is random over skillTypes.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillActiveType PickActiveSkillWithState(GameProtocol.Enum_Skill.SkillActiveType[] skillTypes,
        int playerIndex, DraftRoomState roomState) {
        System.Random random = new System.Random();
        // Next(0, 0) returns 0, so an empty skillTypes array fails at the index on the next line,
        // not inside Next.
        int selectIndex = random.Next(0, skillTypes.Length);
        GameProtocol.Enum_Skill.SkillActiveType selectSkill = skillTypes[selectIndex];

        return selectSkill;
    }

    /// <summary>
    /// Random result over the whole array. For ByGraveDigger or ByBlackKnight after round 0, when
    /// this player is NightHuntedSheep this round, the result set is narrowed using the role of
    /// this round's target.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillResult ChooseSkillOutcome2(int playerIndex,
        GameProtocol.Enum_Skill.SkillResult[] skillResults
        , DraftRoomState roomState) {
        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, skillResults.Length);
        Enum_Skill.SkillResult skillResult = skillResults[selectIndex];
        // The narrowing below applies only when PickCount is above 0. At round 0 the first uniform
        // draw is returned.
        if (identity == Enum_Role.RoleType.ByGraveDigger || identity == Enum_Role.RoleType.ByBlackKnight) {
            if (currentRound > 0) {
                Enum_Role.RoleType lastRoundIdentity = playerAttri.TargetRoles[currentRound];
                if (lastRoundIdentity == Enum_Role.RoleType.NightHuntedSheep) {
                    // The recorded target of this round is used as a slot index, so it must be
                    // within Slots.
                    int lastRoundSeSkillEffeted = playerAttri.Targets[currentRound];
                    PlayerState lastRoundDieSheepPlayer = roomState.Slots[lastRoundSeSkillEffeted];
                    // Reads the target slot's role for the same round index as the player's own
                    // entry.
                    Enum_Role.RoleType lastRoundDieSheep = lastRoundDieSheepPlayer.TargetRoles[currentRound];
                    if (lastRoundDieSheep == Enum_Role.RoleType.Citizen) {
                        // Replaces the caller's array with two fixed outcomes, each drawn 1 time
                        // in 2.
                        Enum_Skill.SkillResult[] needs = {
                           Enum_Skill.SkillResult.BySheperd,
                           Enum_Skill.SkillResult.NightHuntedSheepPSave};
                        skillResults = needs;
                        selectIndex = random.Next(0, skillResults.Length);
                        skillResult = skillResults[selectIndex];
                    } else {
                        //统计狼人数量
                        int countWolfPlayers = 0;
                        // Counts NightHuntedSheep over all slots, including this player's, using
                        // TargetRoles[0] rather than the current round.
                        for (int i = 0; i < roomState.Slots.Length; i++) {
                            if (roomState.Slots[i].TargetRoles[0] == Enum_Role.RoleType.NightHuntedSheep) {
                                countWolfPlayers++;
                            }
                        }
                        // Only a count of exactly 7 triggers the second fixed pair. Any other
                        // count keeps the first uniform draw.
                        if (countWolfPlayers == 7) {
                            Enum_Skill.SkillResult[] needs = {
                            Enum_Skill.SkillResult.ByGraveDigger,
                            Enum_Skill.SkillResult.ByGuardian};
                            skillResults = needs;
                            selectIndex = random.Next(0, skillResults.Length);
                            skillResult = skillResults[selectIndex];
                        }
                    }
                }
            }
        }

        return skillResult;
    }

    /// <summary>
    /// playerIndex is not read. The result is a uniform draw over the whole array, and an empty
    /// array fails at the index.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillActiveType PickActiveSkillFromAll(int playerIndex,
        GameProtocol.Enum_Skill.SkillActiveType[] skillTypes) {
        System.Random random = new System.Random();
        int selectIndex = random.Next(0, skillTypes.Length);
        GameProtocol.Enum_Skill.SkillActiveType selectSkill = skillTypes[selectIndex];
        return selectSkill;
    }




    /// <summary>
    /// Draws over the full range from index 0, exactly like PickActiveSkillFromAll. playerIndex is
    /// not read.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillActiveType PickActiveSkillSkipFirst(int playerIndex,
        GameProtocol.Enum_Skill.SkillActiveType[] skillTypes) {
        System.Random random = new System.Random();
        int selectIndex = random.Next(0, skillTypes.Length);
        GameProtocol.Enum_Skill.SkillActiveType selectSkill = skillTypes[selectIndex];



        return selectSkill;
    }

    /// <summary>
    /// Works like ChooseSkillOutcome2, but for Citizen or Grave players. The replacement arrays
    /// here are longer than the two values they set, which changes the odds.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillResult ChooseSkillOutcomeForTeam(int playerIndex,
        GameProtocol.Enum_Skill.SkillResult[] skillResults
        , DraftRoomState roomState) {

        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, skillResults.Length);
        Enum_Skill.SkillResult skillResult = skillResults[selectIndex];

        // Applies only when PickCount is above 0 and the player's entry for this round is
        // NightHuntedSheep. Otherwise the first uniform draw stands.
        if (identity == Enum_Role.RoleType.Citizen || identity == Enum_Role.RoleType.Grave) {
            if (currentRound > 0) {
                Enum_Role.RoleType lastRoundIdentity = playerAttri.TargetRoles[currentRound];

                if (lastRoundIdentity == Enum_Role.RoleType.NightHuntedSheep) {
                    // The target recorded for this round is used directly as an index into Slots.
                    int lastRoundSeSkillEffeted = playerAttri.Targets[currentRound];
                    PlayerState lastRoundSeSkillEffetedPlayer = roomState.Slots[lastRoundSeSkillEffeted];
                    Enum_Role.RoleType lastRoundIdentitySe = lastRoundSeSkillEffetedPlayer.TargetRoles[currentRound];

                    if (lastRoundIdentitySe == Enum_Role.RoleType.Citizen) {
                        // Only slots 0 and 1 are set. Slots 2 to 7 keep the enum default, and the
                        // draw picks among all eight. For example, NightHuntedSheepPSave comes out
                        // 1 time in 8.
                        Enum_Skill.SkillResult[] needs = new Enum_Skill.SkillResult[8];
                        needs[1] = Enum_Skill.SkillResult.NightHuntedSheepPSave;
                        needs[0] = Enum_Skill.SkillResult.ByCubeyhern;
                        skillResults = needs;
                        selectIndex = random.Next(0, skillResults.Length);
                        skillResult = skillResults[selectIndex];
                    } else {
                        // The counter starts at 1 and the loop skips slot 0. It reads
                        // TargetRoles[1], a fixed index, whatever the current round. For example,
                        // with eight slots where slots 1 to 7 are Citizen at index 1, the count is
                        // 1 + 7 = 8.
                        int countWolfPlayers = 1;
                        for (int i = 1; i < roomState.Slots.Length; i++) {
                            if (roomState.Slots[i].TargetRoles[1] == Enum_Role.RoleType.Citizen) {
                                countWolfPlayers++;
                            }
                        }
                        if (countWolfPlayers == 8) {
                            // Same layout as above: index 0 is ByWithche, index 1 is ByBlackKnight
                            // and indices 2 to 6 keep the default.
                            Enum_Skill.SkillResult[] needs = new Enum_Skill.SkillResult[7];
                            needs[1] = Enum_Skill.SkillResult.ByBlackKnight;
                            needs[0] = Enum_Skill.SkillResult.ByWithche;
                            skillResults = needs;
                            selectIndex = random.Next(0, skillResults.Length);
                            skillResult = skillResults[selectIndex];
                        }
                    }
                }
            }
        }





        return skillResult;
    }

    /// <summary>
    /// Another uniform draw over the whole array. playerIndex is not read.
    /// </summary>
    public GameProtocol.Enum_Skill.SkillActiveType PickActiveSkillRandomZero(int playerIndex,
        GameProtocol.Enum_Skill.SkillActiveType[] skillTypes) {
        System.Random random = new System.Random();
        int selectIndex = random.Next(0, skillTypes.Length);
        GameProtocol.Enum_Skill.SkillActiveType selectSkill = skillTypes[selectIndex];
        return selectSkill;
    }


    /// <summary>
    /// Only BestPerson and ByGraveDigger players are adjusted. For other roles the first uniform
    /// draw over roleTypes is returned.
    /// </summary>
    public GameProtocol.Enum_Role.RoleType ChooseAssignedRole(int playerIndex,
        GameProtocol.Enum_Role.RoleType[] roleTypes
        , DraftRoomState roomState) {

        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, roleTypes.Length);
        GameProtocol.Enum_Role.RoleType selectPlayerID = roleTypes[selectIndex];

        if (identity == Enum_Role.RoleType.BestPerson || identity == Enum_Role.RoleType.ByGraveDigger) {
            // After round 0, a Citizen entry for this round forces NightHuntedSheep. Otherwise the
            // draw is from {Citizen, Grave, Citizen}, which gives Citizen 2 times in 3 and Grave 1
            // time in 3.
            if (currentRound > 0) {
                Enum_Role.RoleType lastIdentity = playerAttri.TargetRoles[currentRound];

                if (lastIdentity == Enum_Role.RoleType.Citizen) {
                    selectPlayerID = Enum_Role.RoleType.NightHuntedSheep;
                } else {
                    Enum_Role.RoleType[] needs = { Enum_Role.RoleType.Citizen,
                        Enum_Role.RoleType.Grave
                        , Enum_Role.RoleType.Citizen};
                    selectIndex = random.Next(0, needs.Length);
                    selectPlayerID = needs[selectIndex];
                }
            } else {
                int wolfPlayersCounts = 0;
                // The Seat value, cast to int, bounds the scan, and slot 0 is skipped. For
                // example, Seat 4 checks slots 1 to 3 at TargetRoles[0]. Seat must not exceed the
                // number of slots.
                for (int i = 1; i < (int)playerAttri.Seat; i++) {
                    Enum_Role.RoleType checkWolfPlayers = roomState.Slots[i].TargetRoles[0];
                    if (checkWolfPlayers == Enum_Role.RoleType.Citizen) {
                        wolfPlayersCounts++;
                    }
                }
                // Exactly three Citizens in earlier seats gives an even split between
                // NightHuntedSheep and Citizen.
                if (wolfPlayersCounts == 3) {
                    List<Enum_Role.RoleType> needs = new List<Enum_Role.RoleType>();
                    needs.Add(Enum_Role.RoleType.NightHuntedSheep);
                    needs.Add(Enum_Role.RoleType.Citizen);
                    selectIndex = random.Next(0, needs.Count);
                    selectPlayerID = needs[selectIndex];
                }
                // With exactly one Citizen among earlier seats and a seat below 3, a
                // NightHuntedSheep pick is drawn again. The new draw can still be
                // NightHuntedSheep.
                if (wolfPlayersCounts == 1 && (int)playerAttri.Seat < 3 && selectPlayerID == Enum_Role.RoleType.NightHuntedSheep) {
                    selectIndex = random.Next(0, roleTypes.Length);
                    selectPlayerID = roleTypes[selectIndex];
                }
            }
        }


        return selectPlayerID;
    }

    /// <summary>
    /// Only ByWithche and Grave players are adjusted, and for them the late-round path yields
    /// Citizen in both branches.
    /// </summary>
    public GameProtocol.Enum_Role.RoleType ChooseAssignedRoleAlt(int playerIndex,
        GameProtocol.Enum_Role.RoleType[] roleTypes
        , DraftRoomState roomState) {
        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, roleTypes.Length);
        GameProtocol.Enum_Role.RoleType selectPlayerID = roleTypes[selectIndex];
        if (identity == Enum_Role.RoleType.ByWithche || identity == Enum_Role.RoleType.Grave) {
            // Needs PickCount of at least 2. At rounds 0 and 1 the seat-count branch runs instead.
            if (currentRound > 1) {
                Enum_Role.RoleType lastRoundIdentity = playerAttri.TargetRoles[currentRound];
                if (lastRoundIdentity == Enum_Role.RoleType.Citizen) {
                    selectPlayerID = Enum_Role.RoleType.Citizen;
                } else {

                    // All three entries are Citizen, so this draw gives Citizen with certainty.
                    Enum_Role.RoleType[] needs = { Enum_Role.RoleType.Citizen, Enum_Role.RoleType.Citizen, Enum_Role.RoleType.Citizen };
                    selectIndex = random.Next(0, needs.Length);
                    selectPlayerID = needs[selectIndex];

                }
            } else {
                // The counter starts at 1 and counts NightHuntedSheep entries at TargetRoles[1]
                // for slots 0 up to Seat - 1. A total of 5 means four such slots were found.
                int wolfPlayersCounts = 1;
                for (int i = 0; i < (int)playerAttri.Seat; i++) {
                    Enum_Role.RoleType checkWolfPlayers = roomState.Slots[i].TargetRoles[1];
                    if (checkWolfPlayers == Enum_Role.RoleType.NightHuntedSheep) {
                        wolfPlayersCounts++;
                    }
                }
                // Both list entries are Citizen, so this draw gives Citizen with certainty.
                if (wolfPlayersCounts == 5) {
                    List<Enum_Role.RoleType> needs = new List<Enum_Role.RoleType>();
                    needs.Add(Enum_Role.RoleType.Citizen);
                    needs.Add(Enum_Role.RoleType.Citizen);
                    selectIndex = random.Next(0, needs.Count);
                    selectPlayerID = needs[selectIndex];
                }
                if (wolfPlayersCounts == 1 && (int)playerAttri.Seat < 0 && selectPlayerID == Enum_Role.RoleType.NightHuntedSheep) {
                    selectIndex = random.Next(0, roleTypes.Length);
                    selectPlayerID = roleTypes[selectIndex];
                }


            }
        }


        return selectPlayerID;
    }

    /// <summary>
    /// The round here is ReadyCount, with PickCount read only in the Crow rule. Each role block
    /// checks a different Role value, and each block shrinks candidateIds before it draws again.
    /// When a block empties the list, its redraw is skipped and the earlier pick is kept.
    /// </summary>
    public int RefineVoteTarget(List<int> candidateIds, int playerIndex, DraftRoomState roomState) {
        System.Random random = new System.Random();
        int selectIndex = random.Next(0, candidateIds.Count);
        int selectPlayerID = candidateIds[selectIndex];//选取的玩家ID




        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        int currentRound = roomState.ReadyCount;

        if (identity == Enum_Role.RoleType.NightHuntedSheep || identity == Enum_Role.RoleType.Citizen) {
            if (currentRound > 0) {
                // Removes from the candidates every id in TargetIds whose slot is active. Ids of
                // inactive slots are skipped and stay eligible. Every TargetIds entry must be a
                // valid slot index here.
                List<int> eggpostIDs = playerAttri.TargetIds;
                for (int i = 0; i < eggpostIDs.Count; i++) {
                    PlayerState postPlayer = roomState.Slots[eggpostIDs[i]];
                    if (postPlayer.IsActive == false) {
                        continue;
                    }
                    if (candidateIds.Contains(eggpostIDs[i])) {
                        candidateIds.Remove(eggpostIDs[i]);
                    }

                }
                //重置之后再次选择
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }


            }

        }
        // For a ByWithche player, candidates with ExtraLives above 0 are dropped first. Then
        // active TargetIds entries are dropped, and negative entries are skipped before Slots is
        // indexed. The pick is redrawn once if any candidates are left.
        if (identity == Enum_Role.RoleType.ByWithche && currentRound > 0) {
            for (int i = 0; i < candidateIds.Count; i++) {
                PlayerState huntplayer = roomState.Slots[candidateIds[i]];
                if (huntplayer.ExtraLives > 0) {
                    candidateIds.RemoveAt(i);
                }
            }
            if (candidateIds.Count > 0) {
                List<int> eggpostIDs = playerAttri.TargetIds;
                for (int i = 0; i < eggpostIDs.Count; i++) {
                    if (eggpostIDs[i] < 0) {
                        continue;
                    }
                    PlayerState postPlayer = roomState.Slots[eggpostIDs[i]];
                    if (postPlayer.IsActive == false) {
                        continue;
                    }
                    if (candidateIds.Contains(eggpostIDs[i])) {
                        candidateIds.Remove(eggpostIDs[i]);
                    }
                }
            }

            if (candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }




        }
        // Needs both ReadyCount and PickCount above 0.
        if (identity == Enum_Role.RoleType.Crow && currentRound > 0 && roomState.PickCount > 0) {

            int pickRound = roomState.PickCount;
            // Reads PickCount - 1, so the rule is skipped while PickCount is 0.
            Enum_Role.RoleType lastRoundIdentitySelected = roomState.Slots[selectPlayerID].TargetRoles[pickRound - 1];
            // One redraw is made when the picked slot was not NightHuntedSheep in the previous
            // pick round. The new pick is not checked again.
            if (lastRoundIdentitySelected != Enum_Role.RoleType.NightHuntedSheep) {
                // If the list is empty after removal, the earlier pick stays.
                candidateIds.Remove(selectPlayerID);
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }
            }

        }


        // For a Grave player, a pick whose own Role is Grave is removed and redrawn once.
        if (identity == Enum_Role.RoleType.Grave && currentRound > 0) {

            Enum_Role.RoleType selectedIDentiy = roomState.Slots[selectPlayerID].Role;
            if (selectedIDentiy == Enum_Role.RoleType.Grave) {
                candidateIds.Remove(selectPlayerID);
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }
            }

            // There are at most two more redraws while the pick has ExtraLives of 0. These redraws
            // do not remove anything, so a pick with zero lives can still come back. For example,
            // if every candidate has 0 lives, the third draw is returned.
            int hunterSelect = roomState.Slots[selectPlayerID].ExtraLives;
            if (hunterSelect == 0 && candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }
            hunterSelect = roomState.Slots[selectPlayerID].ExtraLives;
            if (hunterSelect == 0 && candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }


        }





        try {
            return selectPlayerID;
        } catch (Exception e) {
            return -1;
        }




    }

    /// <summary>
    /// Same as ChooseTargetExcludingTeam, but for ByBlackKnight and ByWithche after round 1 with
    /// this round marked NightHuntedSheep.
    /// </summary>
    public int ChooseTargetForRoleEight(int playerIndex, List<int> candidateIds, DraftRoomState roomState) {


        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        // PickCount is the round, as in ChooseTargetExcludingTeam.
        int currentRound = roomState.PickCount;

        System.Random random = new System.Random();
        int selectIndex = random.Next(0, candidateIds.Count);
        int selectPlayerID = candidateIds[selectIndex];//选取的玩家ID
        //自动化补丁  删去不符合规约的数据

        if (identity == Enum_Role.RoleType.ByBlackKnight || identity == Enum_Role.RoleType.ByWithche) {
            // Needs PickCount of at least 2, and the player's entry for this round must be
            // NightHuntedSheep.
            if (currentRound > 1) {
                Enum_Role.RoleType lastRoundIdentity = playerAttri.TargetRoles[currentRound];
                if (lastRoundIdentity == Enum_Role.RoleType.NightHuntedSheep) {
                    List<int> skillIDs = playerAttri.Targets;
                    for (int i = 0; i < skillIDs.Count; i++) {
                        if (candidateIds.Contains(skillIDs[i])) {
                            candidateIds.Remove(skillIDs[i]);
                        }
                    }
                    // Here the redraw runs whenever at least one candidate is left, so a single
                    // remaining candidate is returned.
                    if (candidateIds.Count > 0) {
                        selectIndex = random.Next(0, candidateIds.Count);
                        selectPlayerID = candidateIds[selectIndex];//选取的玩家ID
                    }
                }


            }
        }


        return selectPlayerID;
    }

    /// <summary>
    /// Variant of RefineVoteTarget.
    /// </summary>
    public int RefineVoteTargetRoleSix(List<int> candidateIds, int playerIndex, DraftRoomState roomState) {
        System.Random random = new System.Random();
        int selectIndex = random.Next(0, candidateIds.Count);
        int selectPlayerID = candidateIds[selectIndex];//选取的玩家ID




        PlayerState playerAttri = roomState.Slots[playerIndex];
        Enum_Role.RoleType identity = playerAttri.Role;
        // ReadyCount gates every block except the Citizen rule, which also reads PickCount.
        int currentRound = roomState.ReadyCount;
        if (identity == Enum_Role.RoleType.NightHuntedSheep || identity == Enum_Role.RoleType.Citizen) {
            if (currentRound > 0) {
                List<int> eggpostIDs = playerAttri.TargetIds;
                for (int i = 0; i < eggpostIDs.Count; i++) {
                    PlayerState postPlayer = roomState.Slots[eggpostIDs[i]];
                    // Uses IsStillActive() to decide activity, where RefineVoteTarget reads the
                    // IsActive field.
                    if (postPlayer.IsStillActive() == false) {
                        continue;
                    }
                    if (candidateIds.Contains(eggpostIDs[i])) {
                        candidateIds.Remove(eggpostIDs[i]);
                    }

                }
                //重置之后再次选择
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }


            }

        }
        // For a Crow player, the ExtraLives filter starts at index 1, so candidateIds[0] is kept
        // whatever its lives. TargetIds removal runs only when more than one candidate is left,
        // and entries below 1 are skipped, so id 0 is not removed here.
        if (identity == Enum_Role.RoleType.Crow && currentRound > 0) {
            for (int i = 1; i < candidateIds.Count; i++) {
                PlayerState huntplayer = roomState.Slots[candidateIds[i]];
                if (huntplayer.ExtraLives > 0) {
                    candidateIds.RemoveAt(i);
                }
            }
            if (candidateIds.Count > 1) {
                List<int> eggpostIDs = playerAttri.TargetIds;
                for (int i = 0; i < eggpostIDs.Count; i++) {
                    if (eggpostIDs[i] < 1) {
                        continue;
                    }
                    PlayerState postPlayer = roomState.Slots[eggpostIDs[i]];
                    if (postPlayer.IsActive == false) {
                        continue;
                    }
                    if (candidateIds.Contains(eggpostIDs[i])) {
                        candidateIds.Remove(eggpostIDs[i]);
                    }
                }
            }

            if (candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }




        }
        if (identity == Enum_Role.RoleType.Citizen && currentRound > 0 && roomState.PickCount > 0) {
            int pickRound = roomState.PickCount;
            // Skipped while PickCount is 0, since the index is PickCount - 1.
            Enum_Role.RoleType lastRoundIdentity = roomState.Slots[selectPlayerID].TargetRoles[pickRound - 1];
            // A pick whose previous-round role is not Citizen is removed and redrawn once. The new
            // pick is not rechecked.
            if (lastRoundIdentity != Enum_Role.RoleType.Citizen) {
                candidateIds.Remove(selectPlayerID);
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }
            }

        }

        // For a ByGuardian player, this block needs ReadyCount of at least 2. A pick whose Role is
        // Citizen is removed and redrawn.
        if (identity == Enum_Role.RoleType.ByGuardian && currentRound > 1) {

            Enum_Role.RoleType selectedIDentiy = roomState.Slots[selectPlayerID].Role;
            if (selectedIDentiy == Enum_Role.RoleType.Citizen) {
                candidateIds.Remove(selectPlayerID);
                if (candidateIds.Count > 0) {
                    selectIndex = random.Next(0, candidateIds.Count);
                    selectPlayerID = candidateIds[selectIndex];
                }
            }

            // There are up to two redraws while the pick has 0 ExtraLives, without removing
            // anything, so the last draw is returned even if it also has 0 lives.
            int hunterSelect = roomState.Slots[selectPlayerID].ExtraLives;
            if (hunterSelect == 0 && candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }
            hunterSelect = roomState.Slots[selectPlayerID].ExtraLives;
            if (hunterSelect == 0 && candidateIds.Count > 0) {
                selectIndex = random.Next(0, candidateIds.Count);
                selectPlayerID = candidateIds[selectIndex];
            }


        }





        try {
            return selectPlayerID;
        } catch (Exception e) {
            return -1;
        }




    }






}
