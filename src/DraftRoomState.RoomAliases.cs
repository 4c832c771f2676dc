/// <summary>
/// The rest of the match state NFPVERoom keeps in its cache: the seat array under the names the room
/// uses, phase counters, role-group seat lists, and per-seat writers forwarding to the first file's.
/// </summary>
public partial class DraftRoomState {
     /// <summary>
     /// All three properties return the same Slots array, so a seat written through one name shows
     /// through the others.
     /// </summary>
     public PlayerState[] AllRoleFightModels { get { return Slots; } }
     public PlayerState[] FightPlrs { get { return Slots; } }
     public PlayerState[] Players { get { return Slots; } }
     /// <summary>
     /// These counters are plain fields of their own, not aliases of the other part's fields.
     /// </summary>
     public int CivilianDoneCount, CurTurnIndex, GuardDoneCount, NightIndex, SeerDoneCount, State, StepIndex, VampireDoneCount, WolfDoneCount;
     // The night's role-group position and per-group done counts: the fields the night preset (ApplyStepPreset5) clears.
     public int RolePos { get { return IsBanPhase; } set { IsBanPhase = value; } }
     /// <summary>
     /// Each done count reads and writes a field of the other part of the class, so setting
     /// CornDoneCount to 2 also makes IsPickPhase 2.
     /// </summary>
     public int CornDoneCount { get { return IsPickPhase; } set { IsPickPhase = value; } }
     public int SunDoneCount { get { return AllowBan; } set { AllowBan = value; } }
     public int MoonDoneCount { get { return AllowPick; } set { AllowPick = value; } }
     public int MutantDoneCount { get { return AllowSwap; } set { AllowSwap = value; } }
     public int NormalMutantDoneCount { get { return AllowReset; } set { AllowReset = value; } }
     // The day's claims and votes sit at the day index (PickCount), the night's acts at the night index (ReadyCount).
     public int CurRoundDayIndex { get { return PickCount; } set { PickCount = value; } }
     /// <summary>
     /// These are read-only views of PickCount, which CurRoundDayIndex writes; after
     /// Initiate_Cache_Fight_Day raises it from 2 to 3, all three read 3.
     /// </summary>
     public int PlayerPos { get { return PickCount; } }
     public int ActiveIndex { get { return PickCount; } }
     public int CurrentRound { get { return PickCount; } }
     /// <summary>
     /// These are read-only views of ReadyCount, which CurRoundIndex writes.
     /// </summary>
     public int CastSkillIndex { get { return ReadyCount; } }
     public int SkillSlot { get { return ReadyCount; } }
     public int CurrentTurn { get { return ReadyCount; } }
     public int Round { get { return ReadyCount; } }
     /// <summary>
     /// Phase and CurExecuteStepIndex both store into TurnOrder, so resetting one resets the other.
     /// </summary>
     public int Phase { get { return TurnOrder; } set { TurnOrder = value; } }
     public int Day { get { return IsSecondPass; } set { IsSecondPass = value; } }
     public int CurRoundIndex { get { return ReadyCount; } set { ReadyCount = value; } }
     /// <summary>
     /// This forwards twice, through RolePos to IsBanPhase, so Ini_Cache_Fight_Night's RolePos = 0
     /// also zeroes it.
     /// </summary>
     public int FinishedRoleGroups { get { return RolePos; } set { RolePos = value; } }
     /// <summary>
     /// IfNight and IsNight are two names for the same flag, IsActive.
     /// </summary>
     public bool IfNight { get { return IsActive; } set { IsActive = value; } }
     public bool IsNight { get { return IsActive; } set { IsActive = value; } }
     public int CurExecuteStepIndex { get { return TurnOrder; } set { TurnOrder = value; } }
     public System.Collections.Generic.List<int> NormalMutantList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> CivilianIndexes = new System.Collections.Generic.List<int>();
     /// <summary>
     /// This is the CivilianIndexes list itself, not a copy, so adding a seat through either name
     /// shows in both.
     /// </summary>
     public System.Collections.Generic.List<int> CornClodList { get { return CivilianIndexes; } }
     public System.Collections.Generic.List<int> MutantList = new System.Collections.Generic.List<int>();
     /// <summary>
     /// GuardIndexes and MoonClodList both return the other part's ReserveList.
     /// </summary>
     public System.Collections.Generic.List<int> GuardIndexes { get { return ReserveList; } }
     public System.Collections.Generic.List<int> MoonClodList { get { return ReserveList; } }
     public System.Collections.Generic.List<int> Role6Seats = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> SeerIndexes = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> SelectedSeats = new System.Collections.Generic.List<int>();
     /// <summary>
     /// This is the SelectedSeats list itself.
     /// </summary>
     public System.Collections.Generic.List<int> SunClodList { get { return SelectedSeats; } }
     public System.Collections.Generic.List<int> VampireIndexes = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> WolfIndexes = new System.Collections.Generic.List<int>();
     /// <summary>
     /// Forwards its arguments unchanged, in the same order, to SetSlot1.
     /// </summary>
     public void SetFightPlr(PlayerState player,int slot) => SetSlot1(player, slot);
     /// <summary>
     /// A new night: the role groups start again from the first one with no one done.
     /// </summary>
     public void Ini_Cache_Fight_Night() { RolePos = 0; CornDoneCount = MoonDoneCount = SunDoneCount = MutantDoneCount = NormalMutantDoneCount = 0; }
     /// <summary>
     /// The day index goes up by one (0 becomes 1) and the step index goes back to 0; because it
     /// shares TurnOrder, Phase becomes 0 as well.
     /// </summary>
     public void Initiate_Cache_Fight_Day() { CurRoundDayIndex++; CurExecuteStepIndex = 0; }
     /// <summary>
     /// The cache keeps no robot state of its own, so there is nothing to clear.
     /// </summary>
     public void ResetAIState() { }
     /// <summary>
     /// ApplyCurse and ApplyDamage both forward unchanged to AddSkillResult1, so the two names
     /// store the same way.
     /// </summary>
     public void ApplyCurse(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) => AddSkillResult1(playerIndex, index, result);
     public void ApplyDamage(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) => AddSkillResult1(playerIndex, index, result);
     /// <summary>
     /// All five writers forward the value unchanged to AddCounterValue1.
     /// </summary>
     public void ApplyDispel(int playerIndex,int index,int value) => AddCounterValue1(playerIndex, index, value);
     public void ApplyEvade(int playerIndex,int index,int value) => AddCounterValue1(playerIndex, index, value);
     public void ApplyFreeze(int playerIndex,int index,int value) => AddCounterValue1(playerIndex, index, value);
     public void ApplyHit(int playerIndex,int index,int value) => AddCounterValue1(playerIndex, index, value);
     public void ApplyLock(int playerIndex,int index,int value) => AddCounterValue1(playerIndex, index, value);
     /// <summary>
     /// All seven role writers forward the role unchanged to AddRoleType1.
     /// </summary>
     public void SetRoleCached(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleChoice(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleDefault(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleEarly(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleFinal(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleQueued(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     public void SetRoleSelect(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) => AddRoleType1(playerIndex, index, role);
     /// <summary>
     /// All ten skill writers forward the skill unchanged to AddAltActiveSkill1.
     /// </summary>
     public void SetSkillChoice(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetSkillEarly(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetSkillSelect(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetSkillTimed(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetAllySkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetFollowSkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetGuardSkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetInspectSkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetJointSkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
     public void SetNightSkill(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) => AddAltActiveSkill1(playerIndex, index, skill);
}
