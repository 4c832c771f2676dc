/// <summary>
/// Turns game protocol enums for skill actions, roles and skill results into display strings. A
/// single shared object is reached through GetInstance, which creates it on first use. Each lookup
/// method then runs a switch that reads the matching property from
/// ServiceLocator.AudioService.LanguageManager at call time, so the text is whatever that manager
/// holds when asked. Each method starts from a hard-coded fallback string and returns it unchanged
/// for any enum value its switch does not list. The object keeps no state of its own, so the
/// lookups can be called in any order.
/// </summary>
public class GameTextLookup
{
    /// <summary>
    /// Public and writable, so whatever is assigned here is what GetInstance hands back; it stays
    /// null until the first GetInstance call or an outside assignment.
    /// </summary>
    public static GameTextLookup Instance;


    /// <summary>
    /// Builds the instance only on the first call and returns that same object on every later call.
    /// </summary>
    public static GameTextLookup GetInstance()
    {
        if (Instance == null)
        {
            Instance = new GameTextLookup();
        }
        return Instance;
    }

    /// <summary>
    /// Maps a skill's active type to its label; for example, Chat yields the LanguageManager Idle
    /// text rather than a chat-specific entry.
    /// </summary>
    public string GetSkillActiveNoActionText(GameProtocol.Enum_Skill.SkillActiveType skillType)
    {
        // Returned as is when skillType matches none of the eight cases, including a value cast
        // from a number outside the enum.
        string needS = "不行动";
        switch (skillType)
        {
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Chat:
                needS = ServiceLocator.AudioService.LanguageManager.Idle;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Prophesy:
                needS = ServiceLocator.AudioService.LanguageManager.Prophesy;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Protect:
                needS = ServiceLocator.AudioService.LanguageManager.Protect;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Bite:
                needS = ServiceLocator.AudioService.LanguageManager.Bite;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Kill:
                needS = ServiceLocator.AudioService.LanguageManager.Kill;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Curse:
                needS = ServiceLocator.AudioService.LanguageManager.Curse;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_Monitor:
                needS = ServiceLocator.AudioService.LanguageManager.Monitor;
                break;
            case GameProtocol.Enum_Skill.SkillActiveType.Enum_SkillActiveType_BeDead:
                needS = ServiceLocator.AudioService.LanguageManager.BeDead;
                break;
        }
        return needS;
    }

    /// <summary>
    /// Maps a role type to its display name, read from the LanguageManager property that shares the
    /// enum value's suffix, e.g. Enum_RoleType_Guard gives Guard.
    /// </summary>
    public string GetRoleCivilianName(GameProtocol.Enum_Role.RoleType whatToSay)
    {
        // Civilian also has its own case below, so this literal is seen only for roles outside the
        // six listed cases.
        string needS = "平民";

        switch (whatToSay)
        {
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_Civilian:
                needS = ServiceLocator.AudioService.LanguageManager.Civilian;
                break;
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_Seer:
                needS = ServiceLocator.AudioService.LanguageManager.Seer;
                break;
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_Guard:
                needS = ServiceLocator.AudioService.LanguageManager.Guard;
                break;
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_Vampire:
                needS = ServiceLocator.AudioService.LanguageManager.Vampire;
                break;
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_WolfMan:
                needS = ServiceLocator.AudioService.LanguageManager.WolfMan;
                break;
            case GameProtocol.Enum_Role.RoleType.Enum_RoleType_Dead:
                needS = ServiceLocator.AudioService.LanguageManager.Dead;
                break;

        }

        return needS;
    }

    /// <summary>
    /// Maps a skill result to its text, mostly from the Result-prefixed LanguageManager properties.
    /// </summary>
    public string GetSkillResultNoSkillText(GameProtocol.Enum_Skill.SkillResult whatToSay)
    {
        // Fallback returned for any result not among the fifteen cases below.
        string needS = "无特技";
        switch (whatToSay)
        {
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Idle:
                needS = ServiceLocator.AudioService.LanguageManager.ResultIdle;
                break;
            // Invaded shares the ResultCursed text; no Invaded-specific property is read.
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Invaded:
                needS = ServiceLocator.AudioService.LanguageManager.ResultCursed;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_WolfMan:
                needS = ServiceLocator.AudioService.LanguageManager.ResultWolfMan;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Vampire:
                needS = ServiceLocator.AudioService.LanguageManager.ResultVampire;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Civilian:
                needS = ServiceLocator.AudioService.LanguageManager.ResultCivilian;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Guard:
                needS = ServiceLocator.AudioService.LanguageManager.ResultGuard;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_BeAttacked:
                needS = ServiceLocator.AudioService.LanguageManager.ResultBeAttacked;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Peace:
                needS = ServiceLocator.AudioService.LanguageManager.ResultPeace;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_AttackSuccessful:
                needS = ServiceLocator.AudioService.LanguageManager.ResultAttackSuccess;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_AttackFail:
                needS = ServiceLocator.AudioService.LanguageManager.ResultAttackFail;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Acted:
                needS = ServiceLocator.AudioService.LanguageManager.ResultActed;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_NoAction:
                // NoAction reads the ResultNoActed property.
                needS = ServiceLocator.AudioService.LanguageManager.ResultNoActed;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Wait:
                needS = ServiceLocator.AudioService.LanguageManager.ResultWait;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_Seer:
                // Reuses the role-name Seer property, the same one GetRoleCivilianName returns for
                // the Seer role, so editing that text changes both places.
                needS = ServiceLocator.AudioService.LanguageManager.Seer;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Enum_SkillResult_BeDead:
                needS = ServiceLocator.AudioService.LanguageManager.ResultBeDead;
                break;

        }
        return needS;
    }
}
