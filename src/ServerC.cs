/*
 * Turns game-protocol messages about a fight into calls on the battle scene and hint dialog
 * reached through ServiceLocator.AudioService. Each public handler takes the same (type, area,
 * payload) shape, unpacks the payload's fields and forwards them in a fixed order to one scene or
 * UI method. Many differently named wrappers route to a single shared handler, so handlers with
 * the same payload model behave alike. The only state is the static Instance, set in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using SUIFW;
using GameProtocol;
using GameProtocol.model.fight;
using static GameProtocol.Enum_Role;
using static GameProtocol.Enum_Skill;
/// <summary>
/// None of the handlers below read type or area; they take them only to keep one common signature,
/// so callers must still supply both.
/// </summary>
public class ServerC : MonoBehaviour {
	/// <summary>
	/// Holds the component whose Awake ran last; it stays null until some ServerC has woken, so
	/// reading it earlier yields null.
	/// </summary>
	public static ServerC Instance;
	/// <summary>
	/// Both wrappers behave the same: they pass all three arguments on unchanged to
	/// SetRoleBehaviourState.
	/// </summary>
	public void ShowRoleBehaviourMain (int type ,int area , RoleBehaviourStateModel m) => SetRoleBehaviourState(type,area,m);
	public void ShowRoleBehaviourOnVote (int type ,int area , RoleBehaviourStateModel m) => SetRoleBehaviourState(type,area,m);
	/// <summary>
	/// Only State and RoleType are taken from the model and passed to the scene; any other fields
	/// it carries are ignored.
	/// </summary>
	public void SetRoleBehaviourState (int type ,int area , RoleBehaviourStateModel stateModel)
	{
		int state = stateModel.State;
		RoleType roleType = stateModel.RoleType;
		ServiceLocator.AudioService.NormalBattleScn.ShowRoleBehaviourState(state,roleType);
	}
	/// <summary>
	/// Forwards the voter's index and the chosen target index, in that order, so the scene can show
	/// another player's vote.
	/// </summary>
	public void RobotVote (int type ,int area , ShowVoteConfirmModel voteConfirmModel)
	{
		int index = voteConfirmModel.Index;
		int targetIndex = voteConfirmModel.TargetIndex;
		ServiceLocator.AudioService.NormalBattleScn.SetOtherPlrShowVote(index,targetIndex);
	}
	/// <summary>
	/// Logs the new role, then updates the scene's own-player record with role and index, the same
	/// call that ShowSelfInfo makes.
	/// </summary>
	public void SomeOneRoleChange (int type ,int area , FightSelfModel selfModel)
	{
		Debug.Log("玩家现在的角色是"+selfModel.Role);
		ServiceLocator.AudioService.NormalBattleScn.UpDatePlrSelf(selfModel.Role,selfModel.Index);
	}
	/// <summary>
	/// All three wrappers share CanShowIdentify, so they differ only in name.
	/// </summary>
	public void ShowIdentifyButtonsCenter (int type ,int area , ShowIdentifyModel m) => CanShowIdentify(type,area,m);
	public void ShowIdentifyButtonsOnSkill (int type ,int area , ShowIdentifyModel m) => CanShowIdentify(type,area,m);
	public void ShowIdentifyButtonsOnVote (int type ,int area , ShowIdentifyModel m) => CanShowIdentify(type,area,m);
	/// <summary>
	/// Passes the role array as is; how an empty or null array is shown is left to
	/// ShowIdentifyBtns.
	/// </summary>
	public void CanShowIdentify (int type ,int area , ShowIdentifyModel identifyModel)
	{
		int index = identifyModel.Index;
		RoleType[] roles = identifyModel.Roles;
		ServiceLocator.AudioService.NormalBattleScn.ShowIdentifyBtns(index,roles);
	}
	/// <summary>
	/// Forwards only FightResult, an int whose meaning is decided by GameSettlement.
	/// </summary>
	public void ShowGameSettlemen (int type ,int area , GameSettlementModel settlementModel)
	{
		Debug.Log("游戏结束");
		int fightResult = settlementModel.FightResult;
		ServiceLocator.AudioService.NormalBattleScn.GameSettlement(fightResult);
	}
	public void RobotShowSkill (int type ,int area , ShowSkillConfirmModel skillConfirmModel)
	{
		int index = skillConfirmModel.Index;
		SkillActiveType skill = skillConfirmModel.Skill;
		ServiceLocator.AudioService.NormalBattleScn.SetOtherPlrShowSkill(index,skill);
	}
	/// <summary>
	/// These three and CanShowSkill all end in ShowSkillBtns with the same index and skill list.
	/// </summary>
	public void ShowSkillButtonsMain (int type ,int area , ShowSkillModel m) => CanShowSkill(type,area,m);
	public void ShowSkillButtonsOnFight (int type ,int area , ShowSkillModel m) => CanShowSkill(type,area,m);
	public void ShowSkillMenuButtons (int type ,int area , ShowSkillModel m) => CanShowSkill(type,area,m);
	public void CanShowSkill (int type ,int area , ShowSkillModel skillModel)
	{
		int index = skillModel.Index;
		SkillActiveType[] skills = skillModel.Skills;
		ServiceLocator.AudioService.NormalBattleScn.ShowSkillBtns(index,skills);
	}
	/// <summary>
	/// Note the argument order: result comes before index here, unlike most handlers, which pass
	/// index first.
	/// </summary>
	public void CastResult (int type ,int area , CastResultModel castResultModel)
	{
		SkillResult result = castResultModel.Result;
		int index = castResultModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.CastResultBtn(result,index);
	}
	/// <summary>
	/// Its only wrapper; the list of target indexes goes first and the caster index second.
	/// </summary>
	public void ShowCastTargetButtons (int type ,int area , CastTargetModel m) => TargetCanCast(type,area,m);
	public void TargetCanCast (int type ,int area , CastTargetModel castTargetModel)
	{
		List<int> targets = castTargetModel.TargetsIndex;
		int index = castTargetModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.CastTargetBtns(targets,index);
	}
	/// <summary>
	/// A false flag takes the timeout path: the hint box opens with the ExceedingTime text and then
	/// the check panel opens, while a true flag starts identification directly.
	/// </summary>
	public void IfCanIdentificate (int type ,int area , bool canIdentify)
	{
		if (canIdentify)
		{
			ServiceLocator.AudioService.NormalBattleScn.StartIdentificate();
		}
		else
		{
			ServiceLocator.AudioService.CommonHintDlg.OpenHintBox (ServiceLocator.AudioService.LanguageManager.ExceedingTime);
			ServiceLocator.AudioService.NormalBattleScn.OpenIfCheckPl();
		}
	}
	/// <summary>
	/// The scene's buttons are cleared before ChangeToNight runs, so buttons left from the previous
	/// phase are gone when night is drawn.
	/// </summary>
	public void IniNight (int type ,int area , NightIniModel nightModel)
	{
		ServiceLocator.AudioService.UIManager.ClearBtns();
		int nightIndex = nightModel.NightIndex;
		List<int> deadPlrs = nightModel.DeadPlrs;
		ServiceLocator.AudioService.UIManager.ClearBtns();
		ServiceLocator.AudioService.NormalBattleScn.ChangeToNight(nightIndex,deadPlrs);
	}
	public void ShowSelfInfo (int type ,int area , FightSelfModel selfModel)
	{
		ServiceLocator.AudioService.NormalBattleScn.UpDatePlrSelf(selfModel.Role,selfModel.Index);
	}
	/// <summary>
	/// Only code 1 counts as success and returns silently; any other value, for example 0 or -1,
	/// opens a hint box with the literal text "Error". The other If...Suc handlers below follow
	/// this same rule.
	/// </summary>
	public void IfShowSkillSuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	public void IfCastSkillSuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	public void IfShowTargetSuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	/// <summary>
	/// Unlike IfCanIdentificate, both true and false go to StartCheck, which decides what to show.
	/// </summary>
	public void IfCanCheckRole (int type ,int area , bool canCheckRole)
	{
		bool canCheck = canCheckRole;
		ServiceLocator.AudioService.NormalBattleScn.StartCheck(canCheck);
	}
	public void IfCastTargetSuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	public void RobotShowTarget (int type ,int area , ShowTargetConfirmModel targetConfirmModel)
	{
		int index = targetConfirmModel.Index;
		int targetIndex = targetConfirmModel.TargetIndex;
		ServiceLocator.AudioService.NormalBattleScn.SetOtherPlrShowTarget(index,targetIndex);
	}
	public void RobotShowResult (int type ,int area , ShowResultConfirmModel resultConfirmModel)
	{
		int index = resultConfirmModel.Index;
		SkillResult result = resultConfirmModel.Result;
		ServiceLocator.AudioService.NormalBattleScn.SetOtherPlrShowResult(index,result);
	}
	public void ShowCastSkillButtonsAlt (int type ,int area , CastSkillModel m) => SkillCanCast(type,area,m);
	public void ShowCastSkillButtonsCenter (int type ,int area , CastSkillModel m) => SkillCanCast(type,area,m);
	public void ShowCastSkillButtonsOnSkill (int type ,int area , CastSkillModel m) => SkillCanCast(type,area,m);
	public void ShowCastSkillButtonsOnVote (int type ,int area , CastSkillModel m) => SkillCanCast(type,area,m);
	public void SkillCanCast (int type ,int area , CastSkillModel castSkillModel)
	{
		SkillActiveType[] skills = castSkillModel.Skills;
		int index = castSkillModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.CastSkillBtns(skills,index);
	}
	public void ShowVoteButtonsMain (int type ,int area , ShowVoteModel m) => CanVote(type,area,m);
	public void ShowVoteButtonsOnSkill (int type ,int area , ShowVoteModel m) => CanVote(type,area,m);
	public void ShowVoteTargetsCenter (int type ,int area , ShowVoteModel m) => CanVote(type,area,m);
	public void ShowVoteTargetsMain (int type ,int area , ShowVoteModel m) => CanVote(type,area,m);
	public void ShowVoteTargetsOnFight (int type ,int area , ShowVoteModel m) => CanVote(type,area,m);
	public void CanVote (int type ,int area , ShowVoteModel voteModel)
	{
		List<int> targets = voteModel.TargetsIndex;
		int index = voteModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.ShowVoteBtns(index,targets);
	}
	public void IfShowResultSuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	/// <summary>
	/// Unlike CanVote, this passes the caster index before the target list to ShowTargetBtns.
	/// </summary>
	public void CanShowTarget (int type ,int area , ShowTargetModel targetModel)
	{
		List<int> targets = targetModel.TargetsIndex;
		int index = targetModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.ShowTargetBtns(index,targets);
	}
	/// <summary>
	/// This result skips NormalBattleScn: the whole model goes through the UIManager instance to
	/// the "UI_Pop_CheckRoleSA" target with the method name "SetCheckResult".
	/// </summary>
	public void ShowCheckRoleResult (int type ,int area , CheckRoleModel checkRoleModel)
	{
		UIManager.GetInstance().SendMessage("UI_Pop_CheckRoleSA","SetCheckResult",checkRoleModel);
	}
	/// <summary>
	/// As at night, buttons are cleared before the scene switches to day with the list of dead
	/// players.
	/// </summary>
	public void DayInfo (int type ,int area , DayIniModel dayModel)
	{
		List<int> deadPlrs = dayModel.DeadPlrs;
		int dayIndex = dayModel.DayIndex;
		ServiceLocator.AudioService.UIManager.ClearBtns();
		ServiceLocator.AudioService.NormalBattleScn.ChangeToDay(dayIndex,deadPlrs);
	}
	public void IfShowIdentifySuc (int type ,int area , int code)
	{
		if (code==1)
		{return;}
		ServiceLocator.AudioService.CommonHintDlg.OpenHintBox ("Error");
	}
	/// <summary>
	/// The log shows the position one-based (index 0 is logged as 1), but SetBitten receives the
	/// raw zero-based index together with the bite count.
	/// </summary>
	public void SomeOneBeBitten (int type ,int area , BittenInfoModel bittenModel)
	{
		int bittenIndex = bittenModel.BittenTargetIndex;
		int bittenNum = bittenModel.BittenNum;
		Debug.Log("玩家收到被咬信息，被咬的人的位置是"+(bittenIndex+1)+"被咬次数为"+bittenNum);
		ServiceLocator.AudioService.NormalBattleScn.SetBitten(bittenIndex,bittenNum);
	}
	/// <summary>
	/// Index goes second here, after the night settlement result.
	/// </summary>
	public void GetWaitResult (int type ,int area , NightSettlementModel nightSettlementModel)
	{
		SkillResult result = nightSettlementModel.Result;
		int index = nightSettlementModel.Index;
		ServiceLocator.AudioService.NormalBattleScn.UpdateResultBtn(result,index);
	}
	/// <summary>
	/// The identification result is a plain int handed straight to the scene.
	/// </summary>
	public void ShowIdentificateResult (int type ,int area , int identifyResult)
	{
		int result = identifyResult;
		ServiceLocator.AudioService.NormalBattleScn.GetIdentificateResult(result);
	}
	/// <summary>
	/// The three result-button wrappers all resolve to CanShowResult.
	/// </summary>
	public void ShowResultButtonsAlt (int type ,int area , ShowResultModel m) => CanShowResult(type,area,m);
	public void ShowResultButtonsForMain (int type ,int area , ShowResultModel m) => CanShowResult(type,area,m);
	public void ShowResultButtonsOnFight (int type ,int area , ShowResultModel m) => CanShowResult(type,area,m);
	public void CanShowResult (int type ,int area , ShowResultModel resultModel)
	{
		int index = resultModel.Index;
		SkillResult[] results = resultModel.Results;
		ServiceLocator.AudioService.NormalBattleScn.ShowResultBtns(index,results);
	}
	/// <summary>
	/// Only the voted-out player's index is read from the day settlement.
	/// </summary>
	public void ShowVoteResult (int type ,int area , DaySettlementModel daySettlementModel)
	{
		int voteIndex = daySettlementModel.VoteIndex;
		ServiceLocator.AudioService.NormalBattleScn.UpdateVoteResult(voteIndex);
	}
	/// <summary>
	/// Five fields are passed positionally as id, original index, nickname, direction and
	/// head-picture id; IniPlrIns takes two ints and two strings mixed together, so reordering the
	/// arguments can compile and still swap values.
	/// </summary>
	public void ShowBaseInfo (int type ,int area , FightUserModel userModel)
	{
		int id = userModel.id;
		int oriIndex = userModel.OriIndex;
		string nickname = userModel.nickname;
		int direction = userModel.Direction;
		string hdpId = userModel.hdpID;
		ServiceLocator.AudioService.NormalBattleScn.IniPlrIns(id,oriIndex,nickname,direction,hdpId);
	}
	/// <summary>
	/// Shows a single role chosen by another player at the given seat index.
	/// </summary>
	public void RobotShowIdentify (int type ,int area , ShowIdentifyConfirmModel identifyConfirmModel)
	{
		int index = identifyConfirmModel.Index;
		RoleType role = identifyConfirmModel.Role;
		ServiceLocator.AudioService.NormalBattleScn.SetOtherPlrShowId(index,role);
	}
	/// <summary>
	/// Assigns the static Instance when Unity wakes this component; a second ServerC would
	/// overwrite it.
	/// </summary>
	private void Awake (){
		Instance = this;
	}
}
