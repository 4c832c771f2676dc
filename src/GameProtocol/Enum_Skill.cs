/*
 * Declares two int-backed enums that the fight models carry as a seat's skill and its result. Many
 * members are aliases that share one value, so a comparison against any alias matches the same
 * number. After the last explicit value in each enum, the remaining members count up implicitly in
 * declaration order. Enum.ToString on a shared value returns one of its names with no fixed
 * choice, so code should compare values rather than names.
 */
namespace GameProtocol
{
    public class Enum_Skill
    {
        /// <summary>
        /// Values 0 to 7 are set explicitly, each with aliases; for example Protect,
        /// Enum_SkillActiveType_Protect, Skill_S and GUARDIAN1 are all 2, so a check for GUARDIAN1
        /// also matches Protect.
        /// </summary>
        public enum SkillActiveType
        {
            Idle = 0, Enum_SkillActiveType_Chat = Idle, VAMPIRE1 = Idle, DONT = Idle,
            Prophesy = 1, Enum_SkillActiveType_Prophesy = Prophesy, Active = Prophesy, GUIDE2 = Prophesy,
            Protect = 2, Enum_SkillActiveType_Protect = Protect, Skill_S = Protect, GUARDIAN1 = Protect,
            Bite = 3, Enum_SkillActiveType_Bite = Bite, _3 = Bite, VAMPIRE2 = Bite,
            Kill = 4, Enum_SkillActiveType_Kill = Kill, _4 = Kill, HUNTER1 = Kill,
            Curse = 5, Enum_SkillActiveType_Curse = Curse,
            Monitor = 6, Enum_SkillActiveType_Monitor = Monitor, WITCH1 = Monitor, Skill_E = Monitor, BIG_HURT = Monitor,
            BeDead = 7, Enum_SkillActiveType_BeDead = BeDead,
            /// <summary>
            /// From here the values are implicit: Attack is 8, EXTRA_EMPTY 9, EXTRA_SELECT_LINE 10,
            /// and so on up to none at 35. Inserting or reordering a member shifts every later
            /// value, which changes what an integer sent over the protocol means.
            /// </summary>
            Attack = 8, EXTRA_EMPTY, EXTRA_SELECT_LINE, EXTRA_SELECT_ROLE,
            EXTRA_SELECT_SAME_ROLE, Extra_OverLink, Extra_RollBack, Flame_3, Heal, Herb_3, Inspect,
            MelodyOfTheWoodsBuff, NoActive, None, Poison, Rock_3, SOLVE, Silence, Skill_AddCritRate,
            Skill_Attack, Skill_Defense, Skill_Heal, Skill_Poison, Skill_Shield, Skill_Stun, Wood_1, Wood_2,
            none
        }
        /// <summary>
        /// Values 0 to 14 are explicit, each with aliases; for example Cursed and Killed are both
        /// 1, and Acted, Selected and GIVE_SUCCESS are all 10.
        /// </summary>
        public enum SkillResult
        {
            Idle = 0, Enum_SkillResult_Idle = Idle, Null = Idle, GUARD_NOT_USE = Idle,
            Cursed = 1, Enum_SkillResult_Invaded = Cursed, Killed = Cursed,
            WolfMan = 2, Enum_SkillResult_WolfMan = WolfMan,
            Vampire = 3, Enum_SkillResult_Vampire = Vampire, Bitten = Vampire,
            Civilian = 4, Enum_SkillResult_Civilian = Civilian, ProtectedBe = Civilian,
            Guard = 5, Enum_SkillResult_Guard = Guard, Protected = Guard,
            BeAttacked = 6, Enum_SkillResult_BeAttacked = BeAttacked, Beaten = BeAttacked, BE_GUARD = BeAttacked,
            Peace = 7, Enum_SkillResult_Peace = Peace, NoAttack = Peace, USE_GUARD = Peace,
            AttackSuccess = 8, Enum_SkillResult_AttackSuccessful = AttackSuccess, Success = AttackSuccess,
            AttackFail = 9, Enum_SkillResult_AttackFail = AttackFail, Fail = AttackFail,
            Acted = 10, Enum_SkillResult_Acted = Acted, Selected = Acted, GIVE_SUCCESS = Acted,
            NoActed = 11, Enum_SkillResult_NoAction = NoActed, NoSelect = NoActed, GIVE_FAILED = NoActed,
            Wait = 12, Enum_SkillResult_Wait = Wait,
            ResultSeer = 13, Enum_SkillResult_Seer = ResultSeer, Seer = ResultSeer, See = ResultSeer,
            BeDead = 14, Enum_SkillResult_BeDead = BeDead,
            /// <summary>
            /// Implicit numbering resumes after Attack at 15: Attact is 16, BLOCK is 17, and each
            /// later member adds one. Identifiers outside ASCII are ordinary C# names and are
            /// numbered the same way.
            /// </summary>
            Attack = 15, Attact, BLOCK, BOSS_炸弹, BeDefending, BecursedRight, BiteFail, BiteSuccess,
            BrokenShield, Burst, ByBlackKnight, ByCubeyhern, ByGraveDigger, ByGuardian, BySheperd, ByWithche,
            CAMP_DISPLAY, CAST_ERROR, CHECK_FINISH, CHECK_JUDGE, Confirm, Critical_Stone, DISPEL, Defense,
            Eclipse, FireWork_Help, FireWork_Level, FoldCover, Fracture, HEAL, HdpDescribe, HdpHint, HdpIssued, HdpReceive, HdpWarning, Healing_arc,
            HideToSeek, Hinder, Human, INSPIRE, INTERRUPT, Identify, IdentifySuccess, Inferno, Microzone,
            Mistake, Molten, Mutant, NORMAL, NO_RAGE, NThis, NightHuntedSheepPSave, Nothing, NullValue, NЁShere,
            OBSTRUCTION, OVERLINK, OrderCheckByGoodAll, POISON, ROLLBACK, Reflect, SELECT_LINE, SELECT_ROLE,
            SELECT_SELF, SUICIDE_RESULT, Shadow_Clone_4, Shatter, SkillS_BannedSkills, SkillS_DefaultSkills,
            Sunder, Thunder, check_jump, fire, flame, godcheck, godcheck_finish, godcheck_judge,
            godcheck_jump, heat, parry, police_check, police_kill, push, request, success_godkill, superman,
            vote_against, vote_dead, wolf_kill, エネルギー吸収, 九尾残り, 事后捆绑, 人体錬成受容, 判決, 天下の悲劇, 死亡, 災厄播撒, 睡眠毒, 規制攻撃,
            迷狂睡眠, 逃げ忘れ, 醉死, 鉄拳攻撃
        }
    }
}
