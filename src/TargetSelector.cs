/*
 * Chooses a target slot index, or a random active skill, for an actor in a draft room from a list
 * of candidate slot indices. Each target picker starts with a uniformly random candidate and then
 * runs role-based rules in a fixed order, and a later rule can replace what an earlier one chose.
 * The rules read per-turn lists on the slots (TargetRoles, SkillResults, Targets) at index
 * state.PickCount, so those lists must be long enough for the current turn. Several rules remove
 * entries from the caller's candidates list, so the caller sees a shorter list afterwards, and
 * some rules can return a slot that was never a candidate. Every method needs a non-empty
 * candidates list or skills array for its first draw, and each call builds its own System.Random.
 */
using System;
using System.Collections.Generic;
using GameProtocol;

public partial class TargetSelector
{
   /// <summary>
   /// Runs three layers of overrides in order: a rule based on the actor's TargetRoles this turn,
   /// rules for actors whose Role is Citizen, and a final scan for Citizen actors. The value of the
   /// last rule that fires is returned.
   /// </summary>
   public int PickTargetBySkillResult(int actorIndex, List<int> candidates, DraftRoomState state)
   {
      PlayerState actor = state.Slots[actorIndex];
      // PickCount is the turn index into every per-turn list read below. Actor and candidate slots
      // need entries at least up to this index.
      int turnIndex = state.PickCount;
      var random = new System.Random();
      // Random.Next(0, n) returns 0..n-1, so any candidate can be chosen here. This call needs at
      // least one candidate: with none it throws.
      var selectPlayerIndex = random.Next(0, candidates.Count);
      // selectPlayerIndex is a position in the list and playerIndex is the slot number stored
      // there. Only playerIndex is returned.
      var playerIndex = candidates[selectPlayerIndex];
      if (actor.TargetRoles[turnIndex] == Enum_Role.RoleType.Citizen)
      {
         var lastResult = actor.SkillResults[turnIndex];
         if (lastResult == Enum_Skill.SkillResult.死亡)
         {
            // Takes the actor's recorded target for this turn directly. That slot may not be in
            // candidates. Later layers can still replace it.
            playerIndex = actor.Targets[turnIndex];
         }
         else
         {
            if (lastResult == Enum_Skill.SkillResult.睡眠毒 || lastResult == Enum_Skill.SkillResult.人体錬成受容)
            {
               // Drops the slot the actor targeted this turn from the caller's list, so the redraw
               // below cannot return it. The removal also stays in effect for the later layers.
               var select = actor.Targets[turnIndex];
               if (candidates.Contains(select))
               {
                  candidates.Remove(select);
               }

               // After the removal any remaining candidate can be chosen. If the removal empties the
               // list, the first pick stays.
               if (candidates.Count > 0)
               {
                  selectPlayerIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectPlayerIndex];
               }
            }

            // Collects every other slot whose TargetRoles entry for this turn is Professional. For
            // example, with four slots, actor 0, and slots 2 and 3 Professional, the list is [2,
            // 3]. This choice ignores candidates and replaces any redraw above.
            var hunterTargetCount = 0;
            var golfingTargetIds = new List<int>();
            for (int i = 0; i < state.Slots.Length; i++)
            {
               if (i == actorIndex)
                  continue;
               if (state.Slots[i].TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
               {
                  hunterTargetCount++;
                  golfingTargetIds.Add(i);
               }
            }

            if (hunterTargetCount > 0)
            {
               // Picks from the collected slots, including the first one. It needs at least one
               // collected slot, which the count check above ensures.
               selectPlayerIndex = random.Next(0, golfingTargetIds.Count);
               playerIndex = golfingTargetIds[selectPlayerIndex];
            }
         }
      }

      // Applies only on the actor's Role, whatever the TargetRoles branch above decided. Its inner
      // rules run one after another, so each can overwrite the previous one.
      if (actor.Role == Enum_Role.RoleType.Citizen)
      {
         // Reads this turn's result before the branch. Targets and SkillResults are read as
         // parallel lists, entry by entry.
         var result = actor.SkillResults[turnIndex];
         var results = actor.SkillResults;
         if (turnIndex < 0)
         {
            for (int i = 1; i < results.Count; i++)
            {
               if (results[i] == Enum_Skill.SkillResult.迷狂睡眠 && candidates.Contains(actor.Targets[i]))
               {
                  candidates.Remove(actor.Targets[i]);
               }
            }

            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }
         else if (result == Enum_Skill.SkillResult.事后捆绑 && actor.Targets[turnIndex] == playerIndex)
         {
            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }

         // Any candidate whose TargetRoles this turn is Citizen qualifies if one of its Targets
         // entries is the actor and the matching result is not 醉死. Scanning in list order means
         // the last qualifying candidate wins. With candidates [1, 4] and both qualifying, the
         // pick is 4.
         for (int i = 0; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Citizen)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               for (int j = 0; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.醉死)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }

         // For each result equal to Critical_Stone, the target at that entry becomes the pick if
         // its TargetRoles this turn is Assistant. The last matching entry wins. Each such target
         // must be a valid slot index.
         for (int i = 0; i < results.Count; i++)
         {
            if (results[i] == Enum_Skill.SkillResult.Critical_Stone)
            {
               var target = actor.Targets[i];
               if (state.Slots[target].TargetRoles[turnIndex] == Enum_Role.RoleType.Assistant)
               {
                  playerIndex = target;
               }
            }
         }
      }

      // This pass starts at position 1, so the candidate at position 0 is never chosen here. It
      // overrides the pick when a Professional-targeting candidate has the actor in its Targets
      // with a result other than 鉄拳攻撃.
      if (actor.Role == Enum_Role.RoleType.Citizen)
      {
         for (int i = 1; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               for (int j = 0; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.鉄拳攻撃)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }
      }

      // The returned slot may come from the actor's Targets or from the Professional scan rather
      // than from candidates.
      return playerIndex;
   }

   /// <summary>
   /// Returns a uniformly drawn entry of skills. The actor's slot is read, so actorIndex must index
   /// state.Slots.
   /// </summary>
   public Enum_Skill.SkillActiveType PickRandomActiveSkillForActor(Enum_Skill.SkillActiveType[] skills, int actorIndex, DraftRoomState state)
   {
      var random = new System.Random();
      var randomSelectIndex = random.Next(0, skills.Length);
      var playerResult = skills[randomSelectIndex];
      var players = state.Slots;
      var player = players[actorIndex].Role;
      return playerResult;
   }

   /// <summary>
   /// For Critical or 神官司祭 actors whose TargetRoles this turn is Professional, excludes earlier
   /// targets and redraws. Other actors keep the first random candidate.
   /// </summary>
   public int PickTargetForRoleFourOrThree(int actorIndex, List<int> candidates, DraftRoomState state)
   {
      PlayerState actor = state.Slots[actorIndex];
      Enum_Role.RoleType actorType = actor.Role;
      int turn = state.PickCount;
      var random = new System.Random();
      var selectIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectIndex];
      if (actorType == Enum_Role.RoleType.Critical || actorType == Enum_Role.RoleType.神官司祭)
      {
         // Turns 0 and 1 skip the exclusion and keep the first draw.
         if (turn > 1)
         {
            Enum_Role.RoleType targetLast = actor.TargetRoles[turn];
            if (targetLast == Enum_Role.RoleType.Professional)
            {
               List<int> targetLasts = actor.Targets;
               // Starts at entry 1, so the target stored at entry 0 is never excluded. If every
               // candidate is removed, the first draw stays, even though that slot may now be
               // excluded.
               for (int i = 1; i < targetLasts.Count; i++)
               {
                  if (candidates.Contains(targetLasts[i]))
                  {
                     candidates.Remove(targetLasts[i]);
                  }
               }

               // This guard allows a single remaining candidate, and the draw then gives index
               // 0.
               if (candidates.Count > 0)
               {
                  selectIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectIndex];
               }
            }
         }
      }

      return playerIndex;
   }

   /// <summary>
   /// Returns a uniformly drawn entry of skills. This is the same draw as
   /// PickRandomActiveSkillForActor, without reading state.
   /// </summary>
   public Enum_Skill.SkillActiveType PickRandomActiveSkill2(int actorIndex, Enum_Skill.SkillActiveType[] skills)
   {
      var random = new System.Random();
      var selectIndex = random.Next(0, skills.Length);
      var playerResult = skills[selectIndex];

      return playerResult;
   }

   /// <summary>
   /// Same layered overrides as PickTargetBySkillResult. It also adds a final pass for Unknown_D4
   /// actors.
   /// </summary>
   public int PickTargetBySkillOrFallback(int actorIndex, List<int> candidates, DraftRoomState state)
   {
      // This picker uses the same PickCount indexing and first draw as the other target pickers.
      PlayerState actor = state.Slots[actorIndex];
      int turnIndex = state.PickCount;
      var random = new System.Random();
      var selectPlayerIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectPlayerIndex];
      // This layer keys on a Professional TargetRoles entry this turn. The results 鉄拳攻撃 and 天下の悲劇
      // take the actor's recorded target directly.
      if (actor.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
      {
         var lastResult = actor.SkillResults[turnIndex];
         if (lastResult == Enum_Skill.SkillResult.鉄拳攻撃 || lastResult == Enum_Skill.SkillResult.天下の悲劇)
         {
            playerIndex = actor.Targets[turnIndex];
         }
         else
         {
            // 天下の悲劇 is already taken by the branch above, so only 規制攻撃 reaches the exclusion and
            // redraw here.
            if (lastResult == Enum_Skill.SkillResult.天下の悲劇 || lastResult == Enum_Skill.SkillResult.規制攻撃)
            {
               var select = actor.Targets[turnIndex];
               if (candidates.Contains(select))
               {
                  candidates.Remove(select);
               }

               if (candidates.Count > 0)
               {
                  selectPlayerIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectPlayerIndex];
               }
            }

            // Same scan as in PickTargetBySkillResult. Any Professional slot other than the actor
            // replaces the pick, whether or not it is a candidate.
            var hunterTargetCount = 0;
            var golfingTargetIds = new List<int>();
            for (int i = 0; i < state.Slots.Length; i++)
            {
               if (i == actorIndex)
                  continue;
               if (state.Slots[i].TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
               {
                  hunterTargetCount++;
                  golfingTargetIds.Add(i);
               }
            }

            if (hunterTargetCount > 0)
            {
               selectPlayerIndex = random.Next(0, golfingTargetIds.Count);
               playerIndex = golfingTargetIds[selectPlayerIndex];
            }
         }
      }

      if (actor.Role == Enum_Role.RoleType.Citizen)
      {
         var result = actor.SkillResults[turnIndex];
         var results = actor.SkillResults;
         // On turns 0 and 1, removes every slot targeted with 判決 at entries from 1 on, then
         // redraws without a count check. If the removals leave the list empty, the indexing
         // throws.
         if (turnIndex < 2)
         {
            for (int i = 1; i < results.Count; i++)
            {
               if (results[i] == Enum_Skill.SkillResult.判決 && candidates.Contains(actor.Targets[i]))
               {
                  candidates.Remove(actor.Targets[i]);
               }
            }

            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }
         else if (result == Enum_Skill.SkillResult.逃げ忘れ && actor.Targets[turnIndex] == playerIndex)
         {
            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }

         for (int i = 0; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Citizen)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               // Starts at entry 1, so entry 0 of each candidate's Targets is not considered.
               // Results of 睡眠毒 do not count.
               for (int j = 1; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.睡眠毒)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }

         // An entry with エネルギー吸収 whose target has TargetRoles Alpiner this turn becomes the pick.
         // Entry 0 is skipped.
         for (int i = 1; i < results.Count; i++)
         {
            if (results[i] == Enum_Skill.SkillResult.エネルギー吸収)
            {
               var target = actor.Targets[i];
               if (state.Slots[target].TargetRoles[turnIndex] == Enum_Role.RoleType.Alpiner)
               {
                  playerIndex = target;
               }
            }
         }
      }

      // The final pass is reached only for Unknown_D4 actors. Candidates that target the actor
      // under a Professional TargetRoles entry, with a result other than 天下の悲劇, replace the pick,
      // and the last match wins.
      if (actor.Role == Enum_Role.RoleType.Unknown_D4)
      {
         for (int i = 0; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               for (int j = 0; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.天下の悲劇)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }
      }

      return playerIndex;
   }

   /// <summary>
   /// For Unknown_D5 actors from turn 1 onward whose TargetRoles this turn is Citizen, excludes
   /// earlier targets from entry 1 on and redraws. Otherwise it keeps the first random candidate.
   /// </summary>
   public int PickTargetForRoleSix(int actorIndex, List<int> candidates, DraftRoomState state)
   {
      PlayerState actor = state.Slots[actorIndex];
      Enum_Role.RoleType actorType = actor.Role;
      int turn = state.PickCount;
      var random = new System.Random();
      var selectIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectIndex];
      if (actorType == Enum_Role.RoleType.Unknown_D5)
      {
         if (turn > 0)
         {
            Enum_Role.RoleType targetLast = actor.TargetRoles[turn];
            if (targetLast == Enum_Role.RoleType.Citizen)
            {
               List<int> targetLasts = actor.Targets;
               for (int i = 1; i < targetLasts.Count; i++)
               {
                  if (candidates.Contains(targetLasts[i]))
                  {
                     candidates.Remove(targetLasts[i]);
                  }
               }

               if (candidates.Count > 0)
               {
                  selectIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectIndex];
               }
            }
         }
      }

      return playerIndex;
   }

   /// <summary>
   /// Filters by ReadyCount, held in living, and by the actor's Role. The rules run in order:
   /// Citizen or the zero role value, then Unknown_D5, then Alpiner, then a second Citizen pass.
   /// Each rule can change both the pick and the caller's list.
   /// </summary>
   public int PickTargetFilteringSkills(List<int> candidates, int actorIndex, DraftRoomState state)
   {
      var random = new System.Random();
      var selectIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectIndex];
      PlayerState actor = state.Slots[actorIndex];
      Enum_Role.RoleType type = actor.Role;
      int living = state.ReadyCount;
      // (int)type == 0 also matches the enum's zero value, which is what an unset role field holds
      // by default.
      if (type == Enum_Role.RoleType.Citizen || (int)type == 0)
      {
         if (living > 0)
         {
            List<int> dangerous = actor.TargetIds;
            // Slots in TargetIds that are still in play are removed, starting from entry 1.
            // Negative ids are empty entries and skipped, as in the Unknown_D5 rule below.
            for (int i = 1; i < dangerous.Count; i++)
            {
               if (dangerous[i] < 0)
               {
                  continue;
               }
               PlayerState dangerousPlayer = state.Slots[dangerous[i]];
               if (dangerousPlayer.IsInPlay())
               {
                  if (candidates.Contains(dangerous[i]))
                  {
                     candidates.Remove(dangerous[i]);
                  }
               }
            }

            // A redraw happens only when more than one candidate is left. For example, with
            // candidates [2, 5, 7] and TargetIds [x, 5, 7] both in play, the list becomes [2]. The
            // first draw then stays, even if it was 5.
            if (candidates.Count > 1)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      // Needs at least two ready slots. Candidates with extra lives are dropped first, and then
      // TargetIds slots whose IsActive is true are dropped.
      if (type == Enum_Role.RoleType.Unknown_D5 && living > 1)
      {
         for (int i = 1; i < candidates.Count; i++)
         {
            PlayerState player = state.Slots[candidates[i]];
            if (player.ExtraLives > 0)
            {
               candidates.RemoveAt(i);
            }
         }

         if (candidates.Count > 0)
         {
            List<int> dangerous = actor.TargetIds;
            for (int i = 0; i < dangerous.Count; i++)
            {
               if (dangerous[i] < 0)
               {
                  continue;
               }

               PlayerState dangerousPlayer = state.Slots[dangerous[i]];
               if (dangerousPlayer.IsActive)
               {
                  if (candidates.Contains(dangerous[i]))
                  {
                     candidates.Remove(dangerous[i]);
                  }
               }
            }
         }

         // Redraws from whatever survived both filters. If nothing survived, the first draw stays.
         if (candidates.Count > 0)
         {
            selectIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectIndex];
         }
      }

      // For Alpiner actors, a pick whose TargetRoles this turn is not Citizen is removed and the
      // draw is repeated once. The new pick is not checked again.
      if (type == Enum_Role.RoleType.Alpiner && living > 1)
      {
         int roundNum = state.PickCount;
         var targetRoleType = state.Slots[playerIndex].TargetRoles[roundNum];
         if (targetRoleType != Enum_Role.RoleType.Citizen)
         {
            candidates.Remove(playerIndex);
            if (candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      if (type == Enum_Role.RoleType.Citizen && living > 0)
      {
         {
            // A pick whose Role is Assistant is removed and replaced by one redraw.
            var targetRoleType = state.Slots[playerIndex].Role;
            if (targetRoleType == Enum_Role.RoleType.Assistant)
            {
               candidates.Remove(playerIndex);
               if (candidates.Count > 0)
               {
                  selectIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectIndex];
               }
            }
         }
         {
            // These two blocks each redraw once when the current pick has zero ExtraLives. Nothing
            // is removed, so after both the pick can still have zero ExtraLives.
            var playerLive = state.Slots[playerIndex].ExtraLives;
            if (playerLive == 0 && candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
            
         {
            var playerLive = state.Slots[playerIndex].ExtraLives;
            if (playerLive == 0 && candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      try
      {
         return playerIndex;
      }

      catch (Exception)
      {
         return -1;
      }
   }

   /// <summary>
   /// Returns a uniformly drawn entry of skills. Like PickRandomActiveSkillForActor, it reads the
   /// actor's slot, so actorIndex must be valid.
   /// </summary>
   public Enum_Skill.SkillActiveType PickRandomActiveSkillWithRole(Enum_Skill.SkillActiveType[] skills, int actorIndex, DraftRoomState state)
   {
      var random = new System.Random();
      var randomSelectIndex = random.Next(0, skills.Length);
      var playerResult = skills[randomSelectIndex];
      var players = state.Slots;
      var player = players[actorIndex].Role;
      return playerResult;
   }

   /// <summary>
   /// Mirror of PickTargetFilteringSkills with other roles and thresholds. Professional and role 0
   /// drop living slots from TargetIds starting at entry 0, and negative entries are skipped.
   /// </summary>
   public int PickTargetFilteringAllies(List<int> candidates, int actorIndex, DraftRoomState state)
   {
      // Mirrors the ready-count thresholds of PickTargetFilteringSkills, but tests liveness with
      // IsAlive() instead of IsInPlay().
      var random = new System.Random();
      var selectIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectIndex];
      PlayerState actor = state.Slots[actorIndex];
      Enum_Role.RoleType type = actor.Role;
      int living = state.ReadyCount;
      if (type == Enum_Role.RoleType.Professional || (int)type == 0)
      {
         // Requires more than one ready slot, while the Citizen rule in PickTargetFilteringSkills
         // accepts one.
         if (living > 1)
         {
            List<int> dangerous = actor.TargetIds;
            for (int i = 0; i < dangerous.Count; i++)
            {
               if (dangerous[i] < 0)
               {
                  continue;
               }

               PlayerState dangerousPlayer = state.Slots[dangerous[i]];
               if (dangerousPlayer.IsAlive())
               {
                  if (candidates.Contains(dangerous[i]))
                  {
                     candidates.Remove(dangerous[i]);
                  }
               }
            }

            if (candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      if (type == Enum_Role.RoleType.Critical && living > 1)
      {
         for (int i = 1; i < candidates.Count; i++)
         {
            PlayerState player = state.Slots[candidates[i]];
            // Only candidates with more than one extra life are dropped here, compared with any
            // extra life in the Unknown_D5 rule of PickTargetFilteringSkills.
            if (player.ExtraLives > 1)
            {
               candidates.RemoveAt(i);
            }
         }

         if (candidates.Count > 0)
         {
            List<int> dangerous = actor.TargetIds;
            for (int i = 0; i < dangerous.Count; i++)
            {
               if (dangerous[i] < 0)
               {
                  continue;
               }

               PlayerState dangerousPlayer = state.Slots[dangerous[i]];
               if (dangerousPlayer.IsActive)
               {
                  if (candidates.Contains(dangerous[i]))
                  {
                     candidates.Remove(dangerous[i]);
                  }
               }
            }
         }

         // As in the first Citizen rule of PickTargetFilteringSkills, a single survivor does not
         // trigger a redraw, so the earlier pick stays.
         if (candidates.Count > 1)
         {
            selectIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectIndex];
         }
      }

      if (type == Enum_Role.RoleType.Critical && living > 0 && state.PickCount > 0)
      {
         int roundNum = state.PickCount;
         // This reads the previous turn's target role, so the rule is skipped while PickCount is
         // 0.
         var targetRoleType = state.Slots[playerIndex].TargetRoles[roundNum - 1];
         if (targetRoleType != Enum_Role.RoleType.Citizen)
         {
            // Removes a pick whose previous-turn role was not Citizen and redraws once. The new
            // pick is not checked again.
            candidates.Remove(playerIndex);
            if (candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      // Applies to Citizen actors with at least two ready slots. An Alpiner pick is removed and
      // redrawn, followed by the same two zero-ExtraLives redraws without removal.
      if (type == Enum_Role.RoleType.Citizen && living > 1)
      {
         {
            var targetRoleType = state.Slots[playerIndex].Role;
            if (targetRoleType == Enum_Role.RoleType.Alpiner)
            {
               candidates.Remove(playerIndex);
               if (candidates.Count > 0)
               {
                  selectIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectIndex];
               }
            }
         }
            
         {
            var playerLive = state.Slots[playerIndex].ExtraLives;
            if (playerLive == 0 && candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
            
         {
            var playerLive = state.Slots[playerIndex].ExtraLives;
            if (playerLive == 0 && candidates.Count > 0)
            {
               selectIndex = random.Next(0, candidates.Count);
               playerIndex = candidates[selectIndex];
            }
         }
      }

      try
      {
         return playerIndex;
      }

      catch (Exception)
      {
         return -1;
      }
   }

   /// <summary>
   /// Uses the same three layers as PickTargetBySkillResult with other result values. The first
   /// layer keys on a Professional TargetRoles entry: 九尾残り or 睡眠毒 take the recorded target, and 醉死
   /// excludes it and redraws.
   /// </summary>
   public int PickTargetAvoidingSkillFour(int actorIndex, List<int> candidates, DraftRoomState state)
   {
      PlayerState actor = state.Slots[actorIndex];
      int turnIndex = state.PickCount;
      var random = new System.Random();
      var selectPlayerIndex = random.Next(0, candidates.Count);
      var playerIndex = candidates[selectPlayerIndex];
      if (actor.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
      {
         var lastResult = actor.SkillResults[turnIndex];
         if (lastResult == Enum_Skill.SkillResult.九尾残り || lastResult == Enum_Skill.SkillResult.睡眠毒)
         {
            playerIndex = actor.Targets[turnIndex];
         }
         else
         {
            if (lastResult == Enum_Skill.SkillResult.醉死)
            {
               var select = actor.Targets[turnIndex];
               if (candidates.Contains(select))
               {
                  candidates.Remove(select);
               }

               if (candidates.Count > 0)
               {
                  selectPlayerIndex = random.Next(0, candidates.Count);
                  playerIndex = candidates[selectPlayerIndex];
               }
            }

            // Any other slot whose TargetRoles this turn is Professional replaces the pick, as in
            // the other pickers.
            var hunterTargetCount = 0;
            var golfingTargetIds = new List<int>();
            for (int i = 0; i < state.Slots.Length; i++)
            {
               if (i == actorIndex)
                  continue;
               if (state.Slots[i].TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
               {
                  hunterTargetCount++;
                  golfingTargetIds.Add(i);
               }
            }

            if (hunterTargetCount > 0)
            {
               selectPlayerIndex = random.Next(0, golfingTargetIds.Count);
               playerIndex = golfingTargetIds[selectPlayerIndex];
            }
         }
      }

      if (actor.Role == Enum_Role.RoleType.Citizen)
      {
         var result = actor.SkillResults[turnIndex];
         var results = actor.SkillResults;
         // On turns 0 to 2, removes every slot targeted with BOSS_炸弹, starting at entry 0, then
         // redraws without a count check.
         if (turnIndex < 3)
         {
            for (int i = 0; i < results.Count; i++)
            {
               if (results[i] == Enum_Skill.SkillResult.BOSS_炸弹 && candidates.Contains(actor.Targets[i]))
               {
                  candidates.Remove(actor.Targets[i]);
               }
            }

            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }
         else if (result == Enum_Skill.SkillResult.Healing_arc &&
                  actor.Targets[turnIndex] == playerIndex)
         {
            selectPlayerIndex = random.Next(0, candidates.Count);
            playerIndex = candidates[selectPlayerIndex];
         }

         // Starts at position 1. A Professional-targeting candidate that has the actor in its
         // Targets, with a result other than 醉死, becomes the pick.
         for (int i = 1; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               for (int j = 0; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.醉死)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }

         // An entry with 災厄播撒 whose target has TargetRoles 神官司祭 this turn becomes the pick. The
         // last matching entry wins.
         for (int i = 0; i < results.Count; i++)
         {
            if (results[i] == Enum_Skill.SkillResult.災厄播撒)
            {
               var target = actor.Targets[i];
               if (state.Slots[target].TargetRoles[turnIndex] == Enum_Role.RoleType.神官司祭)
               {
                  playerIndex = target;
               }
            }
         }
      }

      // The last pass for Citizen actors uses the 死亡 result as its exception and can overwrite
      // every choice above.
      if (actor.Role == Enum_Role.RoleType.Citizen)
      {
         for (int i = 1; i < candidates.Count; i++)
         {
            var player = state.Slots[candidates[i]];
            if (player.TargetRoles[turnIndex] == Enum_Role.RoleType.Professional)
            {
               var values = player.Targets;
               var playerResults = player.SkillResults;
               for (int j = 0; j < values.Count; j++)
               {
                  if (values[j] == actorIndex && playerResults[j] != Enum_Skill.SkillResult.死亡)
                  {
                     playerIndex = candidates[i];
                  }
               }
            }
         }
      }

      return playerIndex;
   }
}
