/*
 * Picks skills, skill results and targets for seats in a DraftRoomState, starting from a uniform
 * random draw and then biasing it with each slot's per-round records: TargetRoles, Targets,
 * SkillResults, ExtraLives and TargetIds. Every method creates its own System.Random and draws
 * once from its input before any role rule runs. The current round comes from state.PickCount and
 * indexes those per-round lists, so each list must already hold an entry for that round or the
 * lookup throws. ChooseTargetFromList gates its filters on state.ReadyCount instead. Both target
 * choosers remove entries from the candidates list they are given, so the caller's list is
 * changed.
 */
using GameProtocol;
using System;
using System.Collections.Generic;
public partial class TargetSelector
{
/// <summary>
/// Returns a uniform draw from skills; the seat's role is read but does not affect the result. With
/// an empty array Next returns 0 and the index throws, and seat must be a valid Slots index.
/// </summary>
public Enum_Skill.SkillActiveType PickRandomSkill (Enum_Skill.SkillActiveType[] skills ,int seat ,DraftRoomState state )
{
var random = new System.Random ();
int index = random.Next (0, skills.Length);
var skill = skills [index];
var slots = state.Slots;
var role = slots [seat].Role;
return skill;
}
/// <summary>
/// Behaves exactly like PickRandomSkill.
/// </summary>
public Enum_Skill.SkillActiveType PickRandomSkillFromOne (Enum_Skill.SkillActiveType[] skills ,int seat ,DraftRoomState state )
{
var random = new System.Random ();
int index = random.Next (0, skills.Length);
var skill = skills [index];
var slots = state.Slots;
var role = slots [seat].Role;
return skill;
}
/// <summary>
/// Behaves exactly like PickRandomSkill.
/// </summary>
public Enum_Skill.SkillActiveType PickSkillSecondVariant (Enum_Skill.SkillActiveType[] skills ,int seat ,DraftRoomState state )
{
var random = new System.Random ();
int index = random.Next (0, skills.Length);
var skill = skills [index];
var slots = state.Slots;
var role = slots [seat].Role;
return skill;
}
/// <summary>
/// Behaves exactly like PickRandomSkill.
/// </summary>
public Enum_Skill.SkillActiveType PickSkillThirdVariant (Enum_Skill.SkillActiveType[] skills ,int seat ,DraftRoomState state )
{
var random = new System.Random ();
int index = random.Next (0, skills.Length);
var skill = skills [index];
var slots = state.Slots;
var role = slots [seat].Role;
return skill;
}
/// <summary>
/// Starts from a uniform pick and then applies role rules in order; each later assignment overrides
/// an earlier one, so the last matching rule decides. For example, a BlueChar5 seat that some
/// candidate acted on ends with that candidate even if the BlueBoy-round block chose someone else.
/// </summary>
public int ChooseTargetForSkill (int seat ,List<int> candidates ,DraftRoomState state )
{
var player = state.Slots [seat];
var role = player.Role;
int round = state.PickCount;
var random = new System.Random ();
int index = random.Next (0, candidates.Count);
int target = candidates [index];
// When this seat is BlueBoy this round, a defensive result repeats the target recorded at this
// round's index, and an attack result redraws away from it.
if (player.TargetRoles [round] == Enum_Role.RoleType.BlueBoy) {
var result = player.SkillResults [round];
if (result == Enum_Skill.SkillResult.Defense || result == Enum_Skill.SkillResult.BeDefending) {
target = player.Targets [round];
}else {
if (result == Enum_Skill.SkillResult.Attack || result == Enum_Skill.SkillResult.BeAttacked) {
int lastTarget = player.Targets [round];
// After an attack exchange, last round's target is dropped so the new pick differs, unless it is
// the only candidate.
if (candidates.Contains (lastTarget) && candidates.Count > 1) {
candidates.Remove (lastTarget);
}
index = random.Next (0, candidates.Count);
target = candidates [index];
}
// count starts at 1 for this seat, so count > 1 means at least one other seat from index 1 up is
// BlueBoy this round, which also keeps allies non-empty for the draw. Slot 0 is never counted.
int count = 1;
List<int> allies = new List<int> ();
for (int i = 1; i < state.Slots.Length; i++) {
if (i == seat) continue;
if (state.Slots [i].TargetRoles [round] == Enum_Role.RoleType.BlueBoy) {
count++;
allies.Add (i);
}
}
if (count > 1) {
// Any ally can be drawn as the target.
index = random.Next (0, allies.Count);
target = allies [index];
}
}
}
// For a BlueBoy seat in rounds 0 to 2, seats recorded with FireWork_Help at any index from 1 are
// removed, always leaving at least one, before a redraw. Targets must be at least as long as
// SkillResults here.
if (player.Role == Enum_Role.RoleType.BlueBoy) {
var lastResult = player.SkillResults [round];
var results = player.SkillResults;
if (round < 3) {
for (int i = 1; i < results.Count; i++) {
var entry = results [i];
if (entry == Enum_Skill.SkillResult.FireWork_Help && candidates.Contains (player.Targets [i]) && candidates.Count > 1) {
candidates.Remove (player.Targets [i]);
}
}
index = random.Next (0, candidates.Count);
target = candidates [index];
}else if (lastResult == Enum_Skill.SkillResult.FireWork_Level && player.Targets [round] == target) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
// A candidate that is BlueBoy this round and has targeted this seat with any result but Nothing
// becomes the target; the loop does not stop, so the last such candidate wins.
for (int i = 0; i < candidates.Count; i++) {
var other = state.Slots [candidates [i]];
if (other.TargetRoles [round] == Enum_Role.RoleType.BlueBoy) {
var otherTargets = other.Targets;
var otherResults = other.SkillResults;
for (int k = 0; k < otherTargets.Count; k++) {
if (otherTargets [k] == seat && otherResults [k] != Enum_Skill.SkillResult.Nothing) {
target = candidates [i];
}
}
}
}
// A Shadow_Clone_4 entry moves the target to its recorded seat if that seat is RedTeam this round,
// even when that seat is not among the candidates.
for (int i = 1; i < results.Count; i++) {
var entry = results [i];
if (entry == Enum_Skill.SkillResult.Shadow_Clone_4) {
var cloneSeat = player.Targets [i];
var clone = state.Slots [cloneSeat];
if (clone.TargetRoles [round] == Enum_Role.RoleType.RedTeam) {
target = cloneSeat;
}
}
}
}
// Works like the BlueBoy check above, but only records from index 1 count, and only BeDefending is
// excluded.
if (player.Role == Enum_Role.RoleType.BlueChar5) {
for (int i = 0; i < candidates.Count; i++) {
var other = state.Slots [candidates [i]];
if (other.TargetRoles [round] == Enum_Role.RoleType.BlueBoy) {
var otherTargets = other.Targets;
var otherResults = other.SkillResults;
for (int k = 1; k < otherTargets.Count; k++) {
if (otherTargets [k] == seat && otherResults [k] != Enum_Skill.SkillResult.BeDefending) {
target = candidates [i];
}
}
}
}
}
return target;
}
public Enum_Skill.SkillActiveType PickSkillFourthVariant (Enum_Skill.SkillActiveType[] skills ,int seat ,DraftRoomState state )
{
var random = new System.Random ();
int index = random.Next (0, skills.Length);
var skill = skills [index];
var slots = state.Slots;
var role = slots [seat].Role;
return skill;
}
/// <summary>
/// Picks a skill result; the default is drawn from any entry of results.
/// </summary>
public Enum_Skill.SkillResult ChooseSkillResult2 (int seat ,Enum_Skill.SkillResult[] results ,DraftRoomState state )
{
var player = state.Slots [seat];
var role = player.Role;
int round = state.PickCount;
var random = new System.Random ();
// The default draw comes first, so an empty results array throws even when a table below would
// replace the draw.
int index = random.Next (0, results.Length);
var outcome = results [index];
// When this round's role is RedTeam against a seat that is BlueBoy this round, the seven-entry
// table gives BrokenShield 1 in 7, Reflect 1 in 7 and Nothing 5 in 7.
if (role == Enum_Role.RoleType.BlueBoy || role == Enum_Role.RoleType.RedTeam) {
if (round > 0) {
var roundRole = player.TargetRoles[round];
if (roundRole == Enum_Role.RoleType.RedTeam) {
var targetSeat = player.Targets [round];
var targetPlayer = state.Slots [targetSeat];
var targetRole = targetPlayer.TargetRoles [round];
if (targetRole == Enum_Role.RoleType.BlueBoy) {
results = new Enum_Skill.SkillResult[] {
    Enum_Skill.SkillResult.BrokenShield,
    Enum_Skill.SkillResult.Reflect,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
  };
index = random.Next (0, results.Length);
outcome = results [index];
}else {
// Otherwise count is 1 plus the seats from index 1 that were BlueBoy in round 0, not the current
// round; only a total of exactly 8, meaning seven such seats, switches to BrokenShield 1 in 4 and
// Nothing 3 in 4, and any other total keeps the default draw.
int count = 1;
for (int i = 1; i < state.Slots.Length; i++) {
if (state.Slots [i].TargetRoles [0] == Enum_Role.RoleType.BlueBoy) {
count++;
}
}
if (count == 8) {
results = new Enum_Skill.SkillResult[] {
    Enum_Skill.SkillResult.BrokenShield,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
    Enum_Skill.SkillResult.Nothing,
  };
index = random.Next (0, results.Length);
outcome = results [index];
}
}
}
}
}
return outcome;
}
public int ChooseTargetFromList (List<int> candidates ,int seat ,DraftRoomState state )
{
// The starting draw is returned whenever the filters below leave no candidates, even if that seat
// was removed.
var random = new System.Random ();
int index = random.Next (0, candidates.Count);
int target = candidates [index];
var player = state.Slots [seat];
var role = player.Role;
int readyCount = state.ReadyCount;
if (role == Enum_Role.RoleType.RedTeam || role == Enum_Role.RoleType.BlueBoy) {
if (readyCount > 0) {
// Teammate ids are used here as Slots indexes without a negative check, so each must be a valid
// seat.
var teammates = player.TargetIds;
for (int i = 0; i < teammates.Count; i++) {
var teammate = state.Slots [teammates [i]];
if (!teammate.IsInPlay ())continue;
// Teammates still in play are removed; if none remain, the first pick stands.
if (candidates.Contains (teammates [i])) {
candidates.Remove (teammates [i]);
}
}
if (candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
}
}
// A RedChar3 seat with more than one ready first drops every candidate that has lives left.
if (role == Enum_Role.RoleType.RedChar3 && readyCount > 1) {
for (int i = candidates.Count - 1; i >= 0; i--) {
var candidate = state.Slots [candidates [i]];
if (candidate.ExtraLives > 0) {
// The loop walks backwards, so RemoveAt shifts no unvisited element and every candidate with
// lives is removed.
candidates.RemoveAt (i);
}
}
// In-play teammates are dropped only if more than one candidate remains before this pass; negative
// ids are skipped, and the pass itself can empty the list.
if (candidates.Count > 1) {
var teammates = player.TargetIds;
for (int i = 0; i < teammates.Count; i++) {
if (teammates [i] < 0) continue;
var teammate = state.Slots [teammates [i]];
if (!teammate.IsInPlay ())continue;
if (candidates.Contains (teammates [i])) {
candidates.Remove (teammates [i]);
}
}
}
if (candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
}
// round - 0 is simply the current round. A target that is not RedTeam this round is removed once,
// and the redraw that replaces it is not checked again.
if (role == Enum_Role.RoleType.BlueChar4 && readyCount > 1) {
var round = state.PickCount;
var targetRole = state.Slots [target] .TargetRoles [round - 0];
if (targetRole != Enum_Role.RoleType.RedTeam) {
candidates.Remove (target);
if (candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
}
}
// A BlueBoy seat also passes through the teammate filter above. Here a target whose fixed Role is
// RedTeam is removed and redrawn, then a zero-lives target is redrawn at most twice without
// filtering, so if every candidate has zero lives the result is just the second random draw.
if (role == Enum_Role.RoleType.BlueBoy && readyCount > 1) {
var targetRole = state.Slots [target].Role;
if (targetRole == Enum_Role.RoleType.RedTeam) {
candidates.Remove (target);
if (candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
}
var lives = state.Slots [target].ExtraLives;
if (lives == 0 && candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
lives = state.Slots [target].ExtraLives;
if (lives == 0 && candidates.Count > 0) {
index = random.Next (0, candidates.Count);
target = candidates [index];
}
}
try {
return target;
}catch (Exception) {
return-1;
}
}
}
