/*
 * Declares field-only message models for the fight protocol, with no behavior or validation. Seats
 * are identified by int index, skills and results use Enum_Skill's enums, and roles use
 * Enum_Role's role type. Each Show model offers a seat a set of choices as an array or list, and
 * the matching Confirm model carries the single choice made. The room fills ShowTargetModel's
 * Index and TargetsIndex before sending it, and a robot's pick is sent as a
 * ShowTargetConfirmModel. Reference-type fields stay null until a sender sets them.
 */
using System.Collections.Generic;

namespace GameProtocol.model.fight
{
    public class BittenInfoModel { public int BittenNum; public int BittenTargetIndex; }
    public class CastResultModel { public int Index; public Enum_Skill.SkillResult Result; }
    public class CastSkillConfirmModel { public Enum_Skill.SkillActiveType CastSkill; }
    public class CastSkillModel { public int Index; public Enum_Skill.SkillActiveType[] Skills; }
    public class CastTargetModel { public int Index; public List<int> TargetsIndex; }
    public class CheckRoleModel { public Enum_Role.RoleType Role; public int TargetIndex; }
    public class DayIniModel { public int DayIndex; public List<int> DeadPlrs; }
    public class DaySettlementModel { public int VoteIndex; }
    public class FightSelfModel { public int Index; public Enum_Role.RoleType Role; }
    public class FightUserModel { public int id; public string nickname; public int Direction; public int OriIndex; public string hdpID; public int coin; }
    public class GameSettlementModel { public int FightResult; }
    public class IdentificationModel { public Enum_Role.RoleType[] Roles; }
    public class NightIniModel { public int NightIndex; public List<int> DeadPlrs; }
    public class NightSettlementModel { public int Index; public Enum_Skill.SkillResult Result; }
    public class RoleBehaviourStateModel { public Enum_Role.RoleType RoleType; public int State; }
    public class ShowIdentifyConfirmModel { public int Index; public Enum_Role.RoleType Role; }
    public class ShowIdentifyModel { public int Index; public Enum_Role.RoleType[] Roles; }
    public class ShowResultConfirmModel { public int Index; public Enum_Skill.SkillResult Result; }
    public class ShowResultModel { public int Index; public Enum_Skill.SkillResult[] Results; }
    public class ShowSkillConfirmModel { public int Index; public Enum_Skill.SkillActiveType Skill; }
    public class ShowSkillModel { public int Index; public Enum_Skill.SkillActiveType[] Skills; }
    public class ShowTargetConfirmModel { public int Index; public int TargetIndex; }
    public class ShowTargetModel { public int Index; public List<int> TargetsIndex; }
    public class ShowVoteConfirmModel { public int Index; public int TargetIndex; }
    public class ShowVoteModel { public int Index; public List<int> TargetsIndex; }
}
