/*
 * Supplies the same camp and role types as HeroRoleSetupOne to RoleSetupBase, differing only in
 * its single active skill.
 */
using GameProtocol;

public class HeroRoleSetupTwo : RoleSetupBase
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
        // Skill _4 here takes the place of skill _3 in HeroRoleSetupOne.
        base.SkillTypes[0] = Enum_Skill.SkillActiveType._4;
    }
}
