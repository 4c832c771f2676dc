/// <summary>
/// Defines role setups: the abstract base constructor calls three virtual hooks in a fixed order
/// (skills, role types, camp), and each concrete config overrides them to fill the public
/// SkillTypes, RoleTypes and Camp fields. PlayerRoleConfig yields one Skill_E skill and a Warrior
/// role; SecondaryRoleConfig yields Skill_S with Warrior and Priest roles, both in the Player camp.
/// </summary>
public class PlayerRoleConfig : RoleSetupBase
{
    public PlayerRoleConfig()
    {
    }

    protected override void InitSkills()
    {
        this.SkillTypes = new GameProtocol.Enum_Skill.SkillActiveType[1];
        this.SkillTypes[0] = GameProtocol.Enum_Skill.SkillActiveType.Skill_E;
    }

    protected override void InitRoleTypes()
    {
        this.RoleTypes = new GameProtocol.Enum_Role.RoleType[1];
        this.RoleTypes[0] = GameProtocol.Enum_Role.RoleType.Role_Warrior;
    }

    protected override void InitCamp()
    {
        this.Camp = GameProtocol.Enum_Role.RoleCamp.Player;
    }
}
public abstract class RoleSetupBase
{
    protected const bool UseFallbackRules = false;

    protected const bool UseStrictRules = false;

    public GameProtocol.Enum_Role.RoleState CurrentRoleState;

    public GameProtocol.Enum_Skill.SkillActiveType[] SkillTypes;

    public GameProtocol.Enum_Role.RoleType[] RoleTypes;

    public GameProtocol.Enum_Role.RoleCamp Camp;

    public RoleSetupBase()
    {
        // Hooks run from this constructor, so overrides execute before any derived constructor
        // body has run.
        this.InitSkills();
        this.InitRoleTypes();
        this.InitCamp();
    }

    /// <summary>
    /// Without an override SkillTypes stays null, as RoleTypes does in the next hook.
    /// </summary>
    protected virtual void InitSkills()
    {
    }

    protected virtual void InitRoleTypes()
    {
    }

    protected virtual void InitCamp()
    {
    }
}

public class SecondaryRoleConfig : RoleSetupBase
{
    protected override void InitRoleTypes()
    {
        // Holds two entries in order, Warrior at index 0 and Priest at index 1.
        this.RoleTypes = new GameProtocol.Enum_Role.RoleType[2];
        this.RoleTypes[0] = GameProtocol.Enum_Role.RoleType.Role_Warrior;
        this.RoleTypes[1] = GameProtocol.Enum_Role.RoleType.Role_Priest;
    }

    public SecondaryRoleConfig()
    {
    }

    protected override void InitCamp()
    {
        this.Camp = GameProtocol.Enum_Role.RoleCamp.Player;
    }

    protected override void InitSkills()
    {
        this.SkillTypes = new GameProtocol.Enum_Skill.SkillActiveType[1];
        this.SkillTypes[0] = GameProtocol.Enum_Skill.SkillActiveType.Skill_S;
    }
}
