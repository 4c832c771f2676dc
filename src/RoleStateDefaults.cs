/*
 * Supplies a role's fixed setup by overriding base hooks: an allied camp, a single Golem role type
 * and one Active skill type.
 */
using UnityEngine;
using GameProtocol;
    public class RoleStateDefaults : RoleSetupBase
{
    protected override void InitCamp()
    {
        Camp = Enum_Role.RoleCamp.Ally;
    }
    protected override void InitRoleTypes()
    {
        // The array has one slot, so this role carries exactly one type.
        RoleTypes = new Enum_Role.RoleType[1];
        RoleTypes[0] = Enum_Role.RoleType.Golem;
    }
    protected override void InitSkills()
    {
        SkillTypes = new Enum_Skill.SkillActiveType[1];
        SkillTypes[0] = Enum_Skill.SkillActiveType.Active;
    }
    public RoleStateDefaults() : base()
    {
    }
}
