/*
 * Fills the camp, a three-entry role-type list and a one-entry skill list for RoleSetupBase
 * through its overridable init hooks.
 */
using GameProtocol;

public class HeroRoleSetupOne : RoleSetupBase
{
    protected override void InitCamp()
    {
        base.Camp = Enum_Role.RoleCamp.SeekHelpHelper;
    }

    protected override void InitRoleTypes()
    {
        base.RoleTypes = new Enum_Role.RoleType[3];
        base.RoleTypes[0] = Enum_Role.RoleType.Pro_MySelf;
        base.RoleTypes[1] = Enum_Role.RoleType.Sch_YongGanZhe;
        base.RoleTypes[2] = Enum_Role.RoleType.Uni_YongGanZhe;
    }

    protected override void InitSkills()
    {
        base.SkillTypes = new Enum_Skill.SkillActiveType[1];
        // Skill _3 is the only value that differs from HeroRoleSetupTwo.
        base.SkillTypes[0] = Enum_Skill.SkillActiveType._3;
    }
}
