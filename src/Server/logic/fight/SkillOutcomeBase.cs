using GameProtocol;

namespace Server.logic.fight
{
    /// <summary>
    /// One night skill: the results a seat may claim for it (Outcomes) and the result a cast gets.
    /// A cast reads the room's cache after the caster's target is recorded for the night.
    /// </summary>
    public abstract class SkillOutcomeBase
    {
        public Enum_Skill.SkillResult[] Outcomes;

        public Enum_Skill.SkillResult CheckRangeOutcome(int casterIndex, int targetIndex, int roomId) => RollFearOutcome(casterIndex, targetIndex, roomId);

        public abstract Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round);

        /// <summary>
        /// True when another living seat aimed one of the given skills at the target in the
        /// caster's current night step (the last target the caster recorded).
        /// </summary>
        protected static bool HitBy(int casterIndex, int targetIndex, params Enum_Skill.SkillActiveType[] skills)
        {
            PlayerState[] seats = NFPVERoom.Instance.Ins_Cache_Fight.Slots;
            int step = seats[casterIndex].TargetIds.Count - 1;
            for (int i = 0; i < seats.Length; i++)
            {
                PlayerState p = seats[i];
                if (i == casterIndex || p == null || !p.IsActive || p.TargetIds.Count <= step || p.ActiveSkills.Count <= step || step < 0)
                    continue;
                if (p.TargetIds[step] == targetIndex && System.Array.IndexOf(skills, p.ActiveSkills[step]) >= 0)
                    return true;
            }
            return false;
        }

        protected static readonly Enum_Skill.SkillActiveType[] Attacks = { Enum_Skill.SkillActiveType.HUNTER1, Enum_Skill.SkillActiveType.VAMPIRE2 };
    }

    /// <summary>Hunter's attack: fails on a guarded target.</summary>
    public class SkillResultTableHandler : SkillOutcomeBase
    {
        public SkillResultTableHandler() { Outcomes = new[] { Enum_Skill.SkillResult.AttackSuccess, Enum_Skill.SkillResult.AttackFail }; }
        public override Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round)
        {
            return HitBy(casterIndex, targetIndex, Enum_Skill.SkillActiveType.GUARDIAN1) ? Enum_Skill.SkillResult.AttackFail : Enum_Skill.SkillResult.AttackSuccess;
        }
    }

    /// <summary>Idle: no target (CastTargetBtns skips it); the night's result is Idle.</summary>
    public class SkillSlotTracker : SkillOutcomeBase
    {
        public SkillSlotTracker() { Outcomes = new[] { Enum_Skill.SkillResult.Idle }; }
        public override Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round) { return Enum_Skill.SkillResult.Idle; }
    }

    /// <summary>Watch: tells whether the target used a skill on someone this night.</summary>
    public class FightSkillRules : SkillOutcomeBase
    {
        public FightSkillRules() { Outcomes = new[] { Enum_Skill.SkillResult.Acted, Enum_Skill.SkillResult.NoActed }; }
        public override Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round)
        {
            PlayerState[] seats = NFPVERoom.Instance.Ins_Cache_Fight.Slots;
            int step = seats[casterIndex].TargetIds.Count - 1;
            PlayerState t = seats[targetIndex];
            return step >= 0 && t.TargetIds.Count > step && t.TargetIds[step] >= 0 ? Enum_Skill.SkillResult.Acted : Enum_Skill.SkillResult.NoActed;
        }
    }

    /// <summary>Check: shows the target's role.</summary>
    public class SkillOutcomeResolver : SkillOutcomeBase
    {
        public SkillOutcomeResolver()
        {
            Outcomes = new[] { Enum_Skill.SkillResult.Civilian, Enum_Skill.SkillResult.Seer, Enum_Skill.SkillResult.Guard, Enum_Skill.SkillResult.Vampire, Enum_Skill.SkillResult.WolfMan };
        }
        public override Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round)
        {
            switch (NFPVERoom.Instance.Ins_Cache_Fight.Slots[targetIndex].Role)
            {
                case Enum_Role.RoleType.Seer: return Enum_Skill.SkillResult.Seer;
                case Enum_Role.RoleType.Guard: return Enum_Skill.SkillResult.Guard;
                case Enum_Role.RoleType.Vampire: return Enum_Skill.SkillResult.Vampire;
                case Enum_Role.RoleType.WolfMan: return Enum_Skill.SkillResult.WolfMan;
                default: return Enum_Skill.SkillResult.Civilian;
            }
        }
    }

    /// <summary>Guard: tells whether the guarded seat was attacked.</summary>
    public class FightSkillHandler : SkillOutcomeBase
    {
        public FightSkillHandler() { Outcomes = new[] { Enum_Skill.SkillResult.BeAttacked, Enum_Skill.SkillResult.Peace }; }
        public override Enum_Skill.SkillResult RollFearOutcome(int casterIndex, int targetIndex, int round)
        {
            return HitBy(casterIndex, targetIndex, Attacks) ? Enum_Skill.SkillResult.BeAttacked : Enum_Skill.SkillResult.Peace;
        }
    }

    /// <summary>Vampire's bite: fails on a guarded target.</summary>
    public class SkillResultProvider : SkillResultTableHandler
    {
    }
}
