public partial class DraftRoomState {
     /// <summary>
     /// Every new instance starts in Draft mode, and none of the methods below reassign it.
     /// </summary>
     public GameProtocol.SConst.GameType GameMode = GameProtocol.SConst.GameType.Draft;
     public int BanCount;
     public int PickCount;
     public int ReadyCount;
     /// <summary>
     /// Only the round presets write TurnOrder, and each of them writes either 0 or 1.
     /// </summary>
     public int TurnOrder;
     /// <summary>
     /// These phase and permission values are ints used as 0/1 flags. Every preset below writes
     /// only 0 or 1 into IsBanPhase, IsPickPhase, IsSecondPass and the four Allow fields.
     /// </summary>
     public int IsBanPhase;
     public int IsSecondPass;
     public int IsPickPhase;
     public int AllowBan;
     public int AllowPick;
     public int AllowSwap;
     public int AllowReset;
     /// <summary>
     /// The array is fixed at eight elements, so valid slot indices are 0 to 7 whatever MaxPlayers
     /// holds. Any other index makes every Get, Set and Add method throw IndexOutOfRangeException.
     /// </summary>
     public PlayerState[] Slots = new PlayerState[8];
     /// <summary>
     /// The SetSlot methods write only Slots and never this dictionary, so an entry here does not
     /// follow a slot when that slot is reassigned.
     /// </summary>
     public System.Collections.Generic.Dictionary<int, PlayerState> SlotById = new System.Collections.Generic.Dictionary<int, PlayerState>();
     /// <summary>
     /// RoundLimit starts at 8, and the round presets overwrite it with 3, 6, 7 or 8.
     /// </summary>
     public int RoundLimit = 8;
     /// <summary>
     /// Step starts at 5. Presets set it anywhere from 3 to 8, and each StepDown call lowers it by
     /// one with no floor.
     /// </summary>
     public int Step = 5;
     public int MaxPlayers = 6;
     public int TeamCount = 2;
     public bool IsActive = true;
     /// <summary>
     /// These initializers give each instance its own empty lists, so two rooms never share ban,
     /// pick, swap, reserve, ready or locked entries.
     /// </summary>
     public System.Collections.Generic.List<int> BanList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> PickList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> SwapList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> ReserveList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> ReadyList = new System.Collections.Generic.List<int>();
     public System.Collections.Generic.List<int> LockedList = new System.Collections.Generic.List<int>();
     /// <summary>
     /// playerIndex chooses the slot and index is a position inside that slot's EquippedSkills, not
     /// a slot number. A slot that no SetSlot call has filled makes this throw
     /// NullReferenceException.
     /// </summary>
     public void AddActiveSkill1(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     /// <summary>
     /// This writes to SkillResults. The AddAltSkillResult methods write LastResults instead, so
     /// the two result lists fill independently.
     /// </summary>
     public void AddSkillResult1(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     /// <summary>
     /// The argument order is (player, slot), the reverse of the Add methods' (playerIndex, ...).
     /// The player simply replaces whatever the slot held, and nothing from the earlier occupant is
     /// carried over.
     /// </summary>
     public void SetSlot1(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// Plain ints go to Targets here. AddScoreValue writes TargetIds and AddCounterValue writes
     /// ChosenIds, so calling the wrong family stores the value in a different list.
     /// </summary>
     public void AddIntValue1(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     /// <summary>
     /// This sets 6 rounds with TurnOrder 1 on the first pass. Step and the phase and permission
     /// flags keep their current values, so apply a step preset separately if those must change.
     /// </summary>
     public void ApplyRoundPreset1() {
        RoundLimit = 6;
        TurnOrder = 1;
        IsSecondPass = 0;
     }
     /// <summary>
     /// This writes the same Targets list as AddIntValue1, with the same slot and position rules.
     /// </summary>
     public void AddIntValue2(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddActiveSkill2(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     /// <summary>
     /// Step has no lower bound. Starting from the default 5, six calls leave it at -1, and only a
     /// preset that writes Step raises it again.
     /// </summary>
     public void StepDown1() {
        Step--;
     }
     /// <summary>
     /// These values, 8 rounds, TurnOrder 0 and no second pass, match the field initializers, so
     /// this restores the initial round settings.
     /// </summary>
     public void ApplyRoundPreset2() {
        RoundLimit = 8;
        TurnOrder = 0;
        IsSecondPass = 0;
     }
     public void SetSlot2(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This inserts into LastResults rather than SkillResults, although both take SkillResult
     /// values.
     /// </summary>
     public void AddAltSkillResult1(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// This differs from ApplyRoundPreset2 only in setting TurnOrder to 1.
     /// </summary>
     public void ApplyRoundPreset3() {
        RoundLimit = 8;
        TurnOrder = 1;
        IsSecondPass = 0;
     }
     /// <summary>
     /// The value goes into ChosenIds, a list separate from Targets and TargetIds.
     /// </summary>
     public void AddCounterValue1(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddIntValue3(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     /// <summary>
     /// Reading a slot never filled returns its default value rather than throwing. Only an index
     /// outside 0 to 7 throws.
     /// </summary>
     public PlayerState GetSlot1(int playerIndex) {
        return Slots[playerIndex];
     }
     public void AddIntValue4(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddSkillResult2(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void SetSlot3(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This sets Step 6 with neither phase flag on. Ban, pick and swap are allowed, and reset is
     /// not.
     /// </summary>
     public void ApplyStepPreset1() {
        Step = 6;
        IsBanPhase = 0;
        IsPickPhase = 0;
        AllowBan = 1;
        AllowPick = 1;
        AllowSwap = 1;
        AllowReset = 0;
     }
     public void SetSlot4(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This turns on the ban phase at Step 5. Only ban and swap are permitted, and pick and reset
     /// are off.
     /// </summary>
     public void ApplyStepPreset2() {
        Step = 5;
        IsBanPhase = 1;
        IsPickPhase = 0;
        AllowBan = 1;
        AllowPick = 0;
        AllowSwap = 1;
        AllowReset = 0;
     }
     public void AddActiveSkill3(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     /// <summary>
     /// This targets ActiveSkills, which is a separate list from the EquippedSkills used by
     /// AddActiveSkill.
     /// </summary>
     public void AddAltActiveSkill1(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     /// <summary>
     /// This turns on the pick phase at Step 4. Ban, pick and reset are allowed, and swap is off.
     /// </summary>
     public void ApplyStepPreset3() {
        Step = 4;
        IsBanPhase = 0;
        IsPickPhase = 1;
        AllowBan = 1;
        AllowPick = 1;
        AllowSwap = 0;
        AllowReset = 1;
     }
     /// <summary>
     /// The int goes into TargetIds, not Targets.
     /// </summary>
     public void AddScoreValue1(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void AddSkillResult3(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     /// <summary>
     /// This writes the same flags as ApplyStepPreset1 but leaves Step at 5 instead of 6.
     /// </summary>
     public void ApplyStepPreset4() {
        Step = 5;
        IsBanPhase = 0;
        IsPickPhase = 0;
        AllowBan = 1;
        AllowPick = 1;
        AllowSwap = 1;
        AllowReset = 0;
     }
     /// <summary>
     /// This clears both phase flags and all four permissions at Step 5. Every Allow field stays 0
     /// until another preset sets one.
     /// </summary>
     public void ApplyStepPreset5() {
        Step = 5;
        IsBanPhase = 0;
        IsPickPhase = 0;
        AllowBan = 0;
        AllowPick = 0;
        AllowSwap = 0;
        AllowReset = 0;
     }
     /// <summary>
     /// RoleType values are inserted into the slot's TargetRoles at the given position.
     /// </summary>
     public void AddRoleType1(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void ValidateStep1() {
     }
     public void AddRoleType2(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void AddActiveSkill4(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void AddScoreValue2(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void AddSkillResult4(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddScoreValue3(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void AddRoleType3(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     /// <summary>
     /// This behaves like StepDown1. For example, two calls after ApplyStepPreset3 take Step from 4
     /// to 2.
     /// </summary>
     public void StepDown2() {
        Step--;
     }
     public void AddScoreValue4(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void StepDown3() {
        Step--;
     }
     public void AddAltActiveSkill2(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     /// <summary>
     /// This stores the player at the given slot in the same way as SetSlot1, and SlotById is left
     /// alone.
     /// </summary>
     public void SetSlot5(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This returns Slots[playerIndex] directly, with the same 0 to 7 index range as GetSlot1.
     /// </summary>
     public PlayerState GetSlot2(int playerIndex) {
        return Slots[playerIndex];
     }
     public PlayerState GetSlot3(int playerIndex) {
        return Slots[playerIndex];
     }
     public void ValidateStep2() {
     }
     public void AddSkillResult5(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddActiveSkill5(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void SetSlot6(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     public void AddRoleType4(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void AddIntValue5(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddSkillResult6(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddAltSkillResult2(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// Despite its name, this writes the step fields: Step 3, ban phase on, and all four
     /// permissions on. RoundLimit, TurnOrder and IsSecondPass stay as they were.
     /// </summary>
     public void ApplyRoundPreset4() {
        Step = 3;
        IsBanPhase = 1;
        IsPickPhase = 0;
        AllowBan = 1;
        AllowPick = 1;
        AllowSwap = 1;
        AllowReset = 1;
     }
     public void AddScoreValue5(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void AddSkillResult7(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddActiveSkill6(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void AddScoreValue6(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     /// <summary>
     /// This inserts into ActiveSkills in the same way as the other AddAltActiveSkill methods.
     /// </summary>
     public void AddAltActiveSkill3(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     public void AddAltSkillResult3(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void AddIntValue6(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddIntValue7(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddAltSkillResult4(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void ValidateStep3() {
     }
     public void AddActiveSkill7(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void AddIntValue8(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddSkillResult8(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddIntValue9(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddAltSkillResult5(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void AddAltSkillResult6(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void ValidateStep4() {
     }
     public void AddRoleType5(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     /// <summary>
     /// This sets 6 rounds with TurnOrder 0 on the first pass, the same as ApplyRoundPreset1 except
     /// for the turn order.
     /// </summary>
     public void ApplyRoundPreset5() {
        RoundLimit = 6;
        TurnOrder = 0;
        IsSecondPass = 0;
     }
     public void AddAltSkillResult7(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void AddAltSkillResult8(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// This is the only preset that sets RoundLimit to 7, and it also sets IsSecondPass to 1.
     /// </summary>
     public void ApplyRoundPreset6() {
        RoundLimit = 7;
        TurnOrder = 0;
        IsSecondPass = 1;
     }
     public void AddAltSkillResult9(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// Each call subtracts exactly one. In the default unchecked context, a call made when Step is
     /// int.MinValue wraps it to int.MaxValue.
     /// </summary>
     public void StepDown4() {
        Step--;
     }
     /// <summary>
     /// This returns the slot's current content without copying or validating it.
     /// </summary>
     public PlayerState GetSlot4(int playerIndex) {
        return Slots[playerIndex];
     }
     /// <summary>
     /// ChosenIds receives the value at the given position, as in AddCounterValue1.
     /// </summary>
     public void AddCounterValue2(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddAltSkillResult10(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void AddAltActiveSkill4(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     public void AddScoreValue7(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public PlayerState GetSlot5(int playerIndex) {
        return Slots[playerIndex];
     }
     public void AddSkillResult9(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddRoleType6(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void SetSlot7(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     public void AddSkillResult10(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public PlayerState GetSlot6(int playerIndex) {
        return Slots[playerIndex];
     }
     public void AddAltActiveSkill5(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     public void AddActiveSkill8(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void AddRoleType7(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void AddAltSkillResult11(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public void AddAltSkillResult12(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     public PlayerState GetSlot7(int playerIndex) {
        return Slots[playerIndex];
     }
     public void AddRoleType8(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void AddSkillResult11(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddIntValue10(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddSkillResult12(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     /// <summary>
     /// This also writes the step fields rather than the round fields. It sets Step to 8, the
     /// highest any preset uses, turns the pick phase on and turns every permission off.
     /// </summary>
     public void ApplyRoundPreset7() {
        Step = 8;
        IsBanPhase = 0;
        IsPickPhase = 1;
        AllowBan = 0;
        AllowPick = 0;
        AllowSwap = 0;
        AllowReset = 0;
     }
     /// <summary>
     /// This sets 6 rounds with TurnOrder 1 and the second pass on. Step is left unchanged.
     /// </summary>
     public void ApplyRoundPreset8() {
        RoundLimit = 6;
        TurnOrder = 1;
        IsSecondPass = 1;
     }
     public void AddAltSkillResult13(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// Like the other StepDown methods, this does not check the phase or permission flags before
     /// lowering Step.
     /// </summary>
     public void StepDown5() {
        Step--;
     }
     public void SetSlot8(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This targets ChosenIds, the same list as AddCounterValue1.
     /// </summary>
     public void AddCounterValue3(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddScoreValue8(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void AddAltActiveSkill6(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     public void AddSkillResult13(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     public void AddCounterValue4(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddRoleType9(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void StepDown6() {
        Step--;
     }
     public void AddActiveSkill9(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].EquippedSkills.Insert(index, skill);
     }
     public void AddRoleType10(int playerIndex,int index,GameProtocol.Enum_Role.RoleType role) {
        Slots[playerIndex].TargetRoles.Insert(index, role);
     }
     public void AddIntValue11(int playerIndex,int index,int value) {
        Slots[playerIndex].Targets.Insert(index, value);
     }
     public void AddAltSkillResult14(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].LastResults.Insert(index, result);
     }
     /// <summary>
     /// This writes the same values as ApplyRoundPreset2, which returns the round fields to their
     /// initial values.
     /// </summary>
     public void ApplyRoundPreset9() {
        RoundLimit = 8;
        TurnOrder = 0;
        IsSecondPass = 0;
     }
     public void AddCounterValue5(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddScoreValue9(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void ValidateStep5() {
     }
     public void AddAltActiveSkill7(int playerIndex,int index,GameProtocol.Enum_Skill.SkillActiveType skill) {
        Slots[playerIndex].ActiveSkills.Insert(index, skill);
     }
     public void AddCounterValue6(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     /// <summary>
     /// This gives the shortest RoundLimit, 3, with TurnOrder 1 and the second pass on.
     /// </summary>
     public void ApplyRoundPreset10() {
        RoundLimit = 3;
        TurnOrder = 1;
        IsSecondPass = 1;
     }
     public void AddCounterValue7(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     public void AddSkillResult14(int playerIndex,int index,GameProtocol.Enum_Skill.SkillResult result) {
        Slots[playerIndex].SkillResults.Insert(index, result);
     }
     /// <summary>
     /// For example, after ApplyRoundPreset4 sets Step to 3, four calls leave it at -1.
     /// </summary>
     public void StepDown7() {
        Step--;
     }
     public void AddScoreValue10(int playerIndex,int index,int value) {
        Slots[playerIndex].TargetIds.Insert(index, value);
     }
     public void ValidateStep6() {
     }
     /// <summary>
     /// Any index from 0 to 7 is valid here, including slots beyond MaxPlayers.
     /// </summary>
     public PlayerState GetSlot8(int playerIndex) {
        return Slots[playerIndex];
     }
     public void AddCounterValue8(int playerIndex,int index,int value) {
        Slots[playerIndex].ChosenIds.Insert(index, value);
     }
     /// <summary>
     /// This lowers Step by one, the same as the other StepDown methods.
     /// </summary>
     public void StepDown8() {
        Step--;
     }
     /// <summary>
     /// Storing a player here changes what every GetSlot method returns for that index.
     /// </summary>
     public void SetSlot9(PlayerState player,int slot) {
        Slots[slot] = player;
     }
     /// <summary>
     /// This has the same behavior as GetSlot1.
     /// </summary>
     public PlayerState GetSlot9(int playerIndex) {
        return Slots[playerIndex];
     }
    /// <summary>
    /// All defaults come from the field initializers, which run before this empty body, so a new
    /// instance starts with 8 rounds, Step 5, empty lists and eight unfilled slots.
    /// </summary>
    public DraftRoomState() {
    }
}
