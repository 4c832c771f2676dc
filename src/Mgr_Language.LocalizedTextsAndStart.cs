/*
 * Fills this component's display-string fields by asking LanguageManager for one entry per field,
 * and repeats that fill when the language is switched. ChangeLanguage2 hands the language code to
 * LanguageManager, reassigns every field through InitializeLocalizedTexts, and then raises
 * ChangeEveryLanguage so that listeners read the refreshed values. Start and ReloadView both go
 * through LoadLocalizedStrings2 rather than the field fill. The Register methods each place this
 * component into ServiceLocator.AudioService.LanguageManager, so any of them makes it reachable
 * from there, and a later registration by another instance replaces the earlier one.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class Mgr_Language : MonoBehaviour
{
	/// <summary>
	/// Reassigns 231 string fields, one lookup per line, each with a literal key and a lookup
	/// method chosen for that field. No assignment reads another field, so each line can be edited
	/// on its own. Each field simply takes whatever its lookup returns. There is no fallback,
	/// default or null check here, so the returned value stays in the field until the next call.
	/// Each call runs all 231 lookups again, which is the cost paid on every language change.
	/// </summary>
	private void InitializeLocalizedTexts()
	{
		// Several static accessors on LanguageManager appear below, such as GetInstance,
		// ProvideInstance, ObtainInstance and GrabInstance, and nothing in this method ties one
		// line's accessor to another's. When editing a line, keep its accessor, lookup method and
		// key together as a set rather than copying one part from a neighbouring line.
		this.Please = LanguageManager.GetInstance().GetShowTextQueryText("");
		this.Input = LanguageManager.ProvideInstance().GetAttackFailText("A015");
		// Pl_ActNotice is also the key on the NickName line, but there it goes through
		// GetIdentifyButtonText. The two fields can therefore differ: matching keys do not mean
		// matching text unless the lookup method matches too.
		this.UserName = LanguageManager.GetInstance().GetShowTextQueryText("Pl_ActNotice");
		// Speacial is used again for IdentifyNum, through GetProgressText. The spelling is part of
		// the key and is passed on unchanged, so correcting it here would request a different
		// entry.
		this.Password = LanguageManager.ObtainInstance().GetNfpveButtonText("Speacial");
		this.CantEmpty = LanguageManager.GrabInstance().GetPerfectNumText("GameRules");
		// The key Return is a string literal, not a read of the Return field assigned a few lines
		// down, so renaming the field or the key leaves the other untouched. The same holds
		// wherever a key matches a field name, as with NoOneDie, ResultNoActed, Vampire_Bite_02,
		// Wolfman_Idle, SeerNum, Introduction_GameNum, GuardWinNum and Get1.
		this.Inconsistent = LanguageManager.GetInstance().GetShowTextQueryText("Return");
		// The key is a colon followed by a space. An edit that trims trailing whitespace inside
		// the literal would change which entry is requested.
		this.Request = LanguageManager.GetManagerInstance().GetCloseButtonText(": ");
		this.Return = LanguageManager.GetInstance().GetShowTextQueryText("NoOneDie");
		this.NickName = LanguageManager.GetCoreInstance().GetIdentifyButtonText("Pl_ActNotice");
		this.Confirm = LanguageManager.SharedAccess().GetPerfectNumText("Im_IdentificationWinStar/Text");
		this.Progress = LanguageManager.GetCoreInstance().GetPerfectNumText("ReturnMain");
		// San_BattleSA is requested three times, each with a different accessor and method: here
		// through GetProgressText, for OnlyGetByAch through GetCastTarget, and for DataStatistics
		// through GetPerfectNumText.
		this.Civilian = LanguageManager.GetCentralInstance().GetProgressText("San_BattleSA");
		this.Seer = LanguageManager.GrabInstance().GetIndexText("/Image");
		this.Guard = LanguageManager.GetInstance().GetShowTextQueryText("Im_Bitten");
		this.Vampire = LanguageManager.GetManagerInstance().GetAttackFailText("Show");
		this.WolfMan = LanguageManager.ProvideInstance().GetVersionText("B003");
		this.Dead = LanguageManager.GetInstance().GetShowTextQueryText("HdpNum");
		this.Idle = LanguageManager.SupplyInstance().GetLeftButtonText("Stars");
		this.Prophesy = LanguageManager.GetInstance().GetShowTextQueryText("StoryPage6Describe");
		this.Protect = LanguageManager.ServeInstance().GetVoteText("Json/LauguageJSONConfig_FCN");
		this.Bite = LanguageManager.GetCoreInstance().GetTextureFileText("Pics/UI/Effect/BG/C/01/");
		this.Kill = LanguageManager.ServeInstance().GetIdentifyButtonText("");
		this.Curse = LanguageManager.GetInstance().GetPlainText("E009");
		this.Monitor = LanguageManager.GetManagerInstance().GetCastTarget("");
		this.BeDead = LanguageManager.ServeInstance().GetIndexText("Mutant");
		// ResultIdle and ResultCursed make the same call with the same accessor, method and key
		// "00", so they end up with the same lookup result. To give one of them its own text,
		// change its key here. Editing the shared entry would change both.
		this.ResultIdle = LanguageManager.GetInstance().GetShowTextQueryText("00");
		this.ResultCursed = LanguageManager.GetInstance().GetShowTextQueryText("00");
		this.ResultWolfMan = LanguageManager.ServeInstance().GetAchievementDetailText("AchsGetReward");
		this.ResultVampire = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Notice");
		this.ResultCivilian = LanguageManager.SupplyInstance().GetLeaveText("Error");
		this.ResultGuard = LanguageManager.ResolveInstance().GetUserCloneText("");
		this.ResultBeAttacked = LanguageManager.GrabInstance().GetShowTextQueryText("Im_Act/Im_Act_02/Text");
		this.ResultPeace = LanguageManager.ResolveInstance().GetA001Text("Btn_Close");
		// Audio/ is the key for ResultAttackSuccess, InsufficientBalance, ComingSoon and
		// Unachieved, all through GetInstance().GetShowTextQueryText. Several other fields use it
		// through other lookup methods, so an edit to that entry can reach many fields at once.
		this.ResultAttackSuccess = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
		// The result of each accessor is used directly, with no null check. If an accessor returns
		// null, or a lookup throws, the exception leaves the method at that line. Fields below it
		// then keep their previous values, and ChangeLanguage2 never reaches the
		// ChangeEveryLanguage call.
		this.ResultAttackFail = LanguageManager.GetManager().GetCastTarget(":");
		this.ResultActed = LanguageManager.GetInstance().GetShowTextQueryText("");
		this.ResultNoActed = LanguageManager.ProvideInstance().GetPlayerText("Tx_Num");
		this.ResultWait = LanguageManager.SupplyInstance().GetLeftButtonText("Audio/");
		this.ResultSeer = LanguageManager.GetInstance().GetShowTextQueryText("Night_Describe_01");
		this.ResultBeDead = LanguageManager.ObtainInstance().GetUserButtonText("Text");
		this.ExceedingTime = LanguageManager.GetInstance().GetShowTextQueryText("");
		// Btn_Close through GetInstance().GetShowTextQueryText is shared by Successful,
		// Wolfman_Idle, Quit and VoteFinalTarget, so after each fill these four hold the same
		// lookup result.
		this.Successful = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Close");
		this.Error = LanguageManager.GetSingleton().GetAudioEffectText(" ");
		this.GameWillStart = LanguageManager.GetManager().GetAudioEffectText("Pics/UI/Icon/User/Hd");
		this.InsufficientBalance = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
		// This key contains non-ASCII characters, as do the keys for Show, Finish, Purchase,
		// Introduction_KillOtherCamp, Failed, Hdp, IdentifyPerfectNum and DailyCoins. The file
		// must keep an encoding that preserves them, because a lossy save would change the
		// requested keys.
		this.PVE = LanguageManager.ObtainInstance().GetShowTextQueryText("获取到类名为");
		this.Position = LanguageManager.SupplyInstance().GetLeftButtonText("Way");
		this.Role = LanguageManager.ServeInstance().GetProgressText("IdRoleNum");
		this.Num = LanguageManager.GetInstance().GetShowTextQueryText("Guard_Describe_03");
		// Im_Title/Tx_Title is requested here through GetAchievementDetailText. It is also
		// requested by Wolfman_Kill_02, Achieved and DeadNum, all through GetShowTextQueryText but
		// on three different accessors.
		this.Night = LanguageManager.ObtainInstance().GetAchievementDetailText("Im_Title/Tx_Title");
		this.Day = LanguageManager.ResolveInstance().GetTextureFileText("QuitGame");
		this.Quantifier_1 = LanguageManager.ReturnInstance().GetPlayerText("BehaviorFinish");
		this.No = LanguageManager.GetManagerInstance().GetIndexText("D002");
		this.Player = LanguageManager.GetInstance().GetShowTextQueryText("VNum");
		this.Die = LanguageManager.GetLanguageHandle().GetAchievementDetailText("UI_Pop_GetAchShow");
		this.Human = LanguageManager.GetManagerInstance().GetTextureFileText("");
		this.Mutant = LanguageManager.GetManager().GetUserCloneText("UI_Pop_HdpDescribe");
		this.Win = LanguageManager.GetInstance().GetShowTextQueryText("A006");
		this.StrStart = LanguageManager.GetInstance().GetShowTextQueryText("Battle");
		this.Check = LanguageManager.ResolveInstance().GetCastTarget("");
		this.Select = LanguageManager.ReturnInstance().GetWolfManButtonText("ConfirmQuit");
		this.Action = LanguageManager.GetInstance().GetWolfManText("");
		this.ToDo = LanguageManager.SupplyInstance().GetLeaveText("Btn_Refuse");
		this.Target = LanguageManager.GetInstance().GetShowTextQueryText("Text");
		this.StartBehavior = LanguageManager.GetInstance().GetSkillText("Im_Ro_08/Im_Num/Tx_Num");
		this.BehaviorFinish = LanguageManager.GetLanguageHandle().GetNfpveButtonText("Btn_Check/Text");
		this.Show = LanguageManager.ReturnInstance().GetAttackFailText("加载头像出现问题");
		this.Your = LanguageManager.GetInstance().GetShowTextQueryText("0000");
		this.Last = LanguageManager.GetInstance().GetShowTextQueryText("Im_Check");
		this.YourBehaviorLastNight = LanguageManager.ReturnInstance().GetTextureFileText("Im_Title/Tx_Nm");
		this.YourTargetLastNight = LanguageManager.GetInstance().GetShowTextQueryText("Pl/Btn_Guard");
		// Btn_User(Clone) feeds YourResultLastNight and Way through the identical
		// GetInstance().GetShowTextQueryText call. GameOverNotice1, Guard_Describe_02 and
		// StoryPage7GameWinStar use the same key through other methods.
		this.YourResultLastNight = LanguageManager.GetInstance().GetShowTextQueryText("Btn_User(Clone)");
		this.Result = LanguageManager.GetInstance().GetShowTextQueryText("Im_03");
		this.Vote = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/BG/Night");
		this.ExecuteSomeone = LanguageManager.GetManager().GetProgressText("Left/Tx_Vot");
		this.NoOneDie = LanguageManager.GetInstance().GetShowTextQueryText("Text");
		// The escaped quotes mean the key itself contains a comma, quote characters and a colon.
		// Keep the backslashes when editing, or the literal ends early and the file no longer
		// compiles.
		this.SomeOneDie = LanguageManager.GrabInstance().GetCastTarget(",\"effect\":");
		this.FlatTicket = LanguageManager.GetInstance().GetShowTextQueryText(":1");
		this.ReturnMain = LanguageManager.GetSingleton().GetWolfManButtonText("UI_Pop_GetAchShow");
		this.GameRules = LanguageManager.GetInstance().GetShowTextQueryText("WolfMan");
		this.CheckRoleNotice = LanguageManager.GetInstance().GetUserCloneText("/Image");
		this.CheckCorresponding = LanguageManager.GetCoreInstance().GetPerfectNumText("/");
		this.Cancel = LanguageManager.SupplyInstance().GetWolfManText("00");
		this.GameOverNotice1 = LanguageManager.ObtainInstance().GetVersionText("Btn_User(Clone)");
		this.Identify = LanguageManager.ServeInstance().GetPlayerText("Pics/UI/Icon/User/Hd/");
		this.Refuse = LanguageManager.GetInstance().GetShowTextQueryText("");
		this.Settings = LanguageManager.GetCentralInstance().GetCastTarget("");
		this.QuitGame = LanguageManager.GetLanguageHandle().GetNfpveButtonText("Btn_Identificate");
		this.PVENotice = LanguageManager.SharedAccess().GetTextureFileText("UI_Fix_MScnTopBanner");
		this.RandomRole = LanguageManager.ReturnInstance().GetPlayerText("Achieved");
		this.ChooseRole = LanguageManager.ProvideInstance().GetSceneObjectCountText("UI_Pop_DataStatistics");
		this.HaventLogon = LanguageManager.GetInstance().GetPlayerText("Im_Bitten");
		this.HdpActivated = LanguageManager.GetInstance().GetShowTextQueryText("");
		this.HdpNotActivated = LanguageManager.GetManager().GetSkillText("Audio/");
		this.Finish = LanguageManager.GetCentralInstance().GetUserButtonText("要加载的场景名是");
		this.IfReturnMain = LanguageManager.GetManager().GetLeftButtonText("?tag=prefabCount");
		this.RefuseCheck = LanguageManager.GetManager().GetPlainText("UI_Pop_DataStatistics");
		this.ChooseRoleNotice = LanguageManager.GetInstance().GetShowTextQueryText("A002");
		this.IdentifyAlready = LanguageManager.GetInstance().GetShowTextQueryText("B009");
		this.IdentifyEnd = LanguageManager.GetSingleton().GetAttackFailText("");
		this.IdentifyWarnning = LanguageManager.GetCoreInstance().GetPlainText("ResultNoActed");
		this.Collapse = LanguageManager.GetInstance().GetShowTextQueryText(":");
		this.Open = LanguageManager.GetInstance().GetPerfectNumText("");
		// In C# source the doubled backslash stands for a single backslash, so the requested key
		// contains one backslash character between its two parts.
		this.AudioBG = LanguageManager.GetInstance().GetShowTextQueryText("Json\\PrList");
		this.AudioEffect = LanguageManager.GetCentralInstance().GetCastTarget("Btn_Yes");
		this.Version = LanguageManager.GetCoreInstance().GetTextureFileText("00");
		this.Coin = LanguageManager.SupplyInstance().GetWolfManText("IF_Input");
		this.Cash = LanguageManager.GetLanguageHandle().GetWolfManButtonText("Audio/");
		this.Use = LanguageManager.GetLanguageHandle().GetWolfManButtonText("Btn_GetReward");
		this.Purchase = LanguageManager.GetInstance().GetShowTextQueryText("号玩家");
		this.Introduction_Brief = LanguageManager.GetManager().GetAudioEffectText("Password");
		this.Introduction_GameNum = LanguageManager.GrabInstance().GetAttackFailText("");
		this.Introduction_Human = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/Icon/Null/00");
		this.Introduction_Mutant = LanguageManager.ServeInstance().GetNfpveButtonText("UI/Btn/Btn_User");
		this.Introduction_KillOtherCamp = LanguageManager.SharedAccess().GetPlainText("要找的按钮名称是");
		this.Introduction_HowToWin = LanguageManager.ProvideInstance().GetProgressText("TotalNum");
		this.Introduction_Identification = LanguageManager.GetInstance().GetShowTextQueryText("Scn_Logo");
		this.Night_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText("DataStatistics");
		this.Night_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText("");
		// Night_OrderTt and Night_OrderCtt make the identical call with the key Image, so they
		// hold the same value after each fill.
		this.Night_OrderTt = LanguageManager.GetInstance().GetShowTextQueryText("Image");
		this.Night_OrderCtt = LanguageManager.GetInstance().GetShowTextQueryText("Image");
		this.Day_Describe_01 = LanguageManager.ObtainInstance().GetAchievementDetailText("Btn_NFPVE");
		this.Day_Describe_02 = LanguageManager.ServeInstance().GetAttackFailText("Text_HowTo");
		this.Day_VotTt = LanguageManager.ReturnInstance().GetAudioEffectText("UI_LoadScnPl");
		this.Day_VotCtt = LanguageManager.SharedAccess().GetPlayerText("LastGetDSYear");
		this.Wolfman_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText("E002");
		this.Wolfman_Describe_02 = LanguageManager.SupplyInstance().GetSkillText("Pics/UI/Effect/BG/C/04/");
		this.Wolfman_Describe_03 = LanguageManager.GrabInstance().GetAudioEffectText("");
		this.Wolfman_Kill_01 = LanguageManager.ProvideInstance().GetUserCloneText("");
		this.Wolfman_Kill_02 = LanguageManager.SupplyInstance().GetShowTextQueryText("Im_Title/Tx_Title");
		this.Wolfman_Idle = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Close");
		this.Vampire_Describe_02 = LanguageManager.GetSingleton().GetIndexText("Im_Act/Im_Act_01/Text");
		this.Vampire_Bite_01 = LanguageManager.GrabInstance().GetProgressText("_Hdp_Main");
		this.Vampire_Bite_02 = LanguageManager.GetInstance().GetShowTextQueryText("Pics/UI/Effect/BG/B/04/");
		// The braces in this key are not formatted here. The string goes to GetShowTextQueryText
		// unchanged, and Seer_Describe_01 receives whatever that lookup returns for it.
		this.Seer_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText("{0:00} of {1:00}");
		this.Seer_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText("Text");
		this.Seer_Describe_03 = LanguageManager.GetCoreInstance().GetNfpveButtonText("");
		this.Seer_Prophesy_01 = LanguageManager.GrabInstance().GetUserCloneText("Chapter2");
		this.Civilian_Describe_02 = LanguageManager.GetCoreInstance().GetLeftButtonText("Im_CardBG/Im_Hdp");
		this.Civilian_Monitor_01 = LanguageManager.ProvideInstance().GetNfpveButtonText("Vampire_Bite_02");
		this.Civilian_Monitor_02 = LanguageManager.GetInstance().GetShowTextQueryText("NotEnoughStars");
		this.Guard_Describe_02 = LanguageManager.GetSingleton().GetPerfectNumText("Btn_User(Clone)");
		this.Guard_Describe_03 = LanguageManager.ProvideInstance().GetSkillText("Wolfman_Idle");
		this.Guard_Protect_01 = LanguageManager.GetInstance().GetShowTextQueryText("?tag=createdObjectCount");
		this.Guard_Lie = LanguageManager.ReturnInstance().GetVoteText("Error");
		this.MyCollections = LanguageManager.GetCentralInstance().GetLeftButtonText("0%");
		this.MyAchievement = LanguageManager.GrabInstance().GetLeaveText("UI/Btn/Btn_User");
		this.ComingSoon = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
		this.Center = LanguageManager.SupplyInstance().GetUserCloneText("Chapter1");
		this.Failed = LanguageManager.GetInstance().GetShowTextQueryText("暗夜杀人机练习");
		this.UnknownCause = LanguageManager.GetCentralInstance().GetCastTarget("Slider");
		this.Way = LanguageManager.GetInstance().GetShowTextQueryText("Btn_User(Clone)");
		this.Leave = LanguageManager.GetLanguageHandle().GetLeaveText("UI_Prefabs/UI_Canvas");
		this.Hdp = LanguageManager.GetInstance().GetShowTextQueryText("没有读到信息");
		this.Nm = LanguageManager.GetSingleton().GetLeftButtonText("Im_CardBG/Tx_Nm");
		this.Theme = LanguageManager.GetInstance().GetShowTextQueryText("Tx_GameNum");
		this.State = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Kill_01");
		this.GetFrom = LanguageManager.ProvideInstance().GetCloseButtonText("Btn_Ach");
		this.Story = LanguageManager.GetInstance().GetShowTextQueryText("Level ");
		this.Get = LanguageManager.GetInstance().GetShowTextQueryText("Text_Details");
		this.Price = LanguageManager.GetInstance().GetShowTextQueryText("");
		this.Achieved = LanguageManager.ObtainInstance().GetShowTextQueryText("Im_Title/Tx_Title");
		this.Unachieved = LanguageManager.GetInstance().GetShowTextQueryText("Audio/");
		this.Reward = LanguageManager.GetInstance().GetShowTextQueryText("Im_Day/Tx_Describe_01");
		this.Get1 = LanguageManager.GetInstance().GetLeaveText("00");
		this.Quit = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Close");
		this.Title = LanguageManager.GetCentralInstance().GetUserButtonText("UI_Prefabs/CreateUIItem/Btn_User");
		this.Already = LanguageManager.GetManagerInstance().GetTextureFileText("Identify");
		this.OnlyGetByAch = LanguageManager.GetInstance().GetCastTarget("San_BattleSA");
		this.NotEnoughCoins = LanguageManager.GetLanguageHandle().GetWolfManText("NightOrDay");
		this.NotEnoughStars = LanguageManager.GetManagerInstance().GetTextureFileText("Im_Night/Tx_Describe_02");
		this.DataStatistics = LanguageManager.SharedAccess().GetPerfectNumText("San_BattleSA");
		this.NoviceTeaching = LanguageManager.ResolveInstance().GetProgressText("Btn_Close");
		this.TotalNum = LanguageManager.GetManagerInstance().GetVoteText("HdpNum");
		this.TotalWinNum = LanguageManager.GetCentralInstance().GetProgressText("Tx_Notice");
		this.WolfManNum = LanguageManager.GetInstance().GetShowTextQueryText("Btn_NoviceTeaching");
		this.WolfManWinNum = LanguageManager.GetSingleton().GetPlainText("Im_Day/Tx_Describe_01");
		this.VampireNum = LanguageManager.GetInstance().GetShowTextQueryText("Im_IdentificationWinStar/Text");
		this.VampireWinNum = LanguageManager.GetInstance().GetShowTextQueryText("Text_HowTo");
		this.SeerNum = LanguageManager.ResolveInstance().GetPerfectNumText("Im_Vote");
		this.SeerWinNum = LanguageManager.GetInstance().GetA001Text("Ach");
		this.GuardNum = LanguageManager.ObtainInstance().GetWolfManButtonText("SeerNum");
		this.GuardWinNum = LanguageManager.ObtainInstance().GetTextureFileText("C001");
		this.CivilianNum = LanguageManager.GetInstance().GetShowTextQueryText("Im_Hdp_00");
		this.CivilianWinNum = LanguageManager.ObtainInstance().GetAchievementDetailText("Introduction_GameNum");
		this.IdentifyNum = LanguageManager.ProvideInstance().GetProgressText("Speacial");
		this.IdentifyPerfectNum = LanguageManager.GetInstance().GetShowTextQueryText("暗夜杀组队游戏");
		this.IdentifyRoleNum = LanguageManager.GetInstance().GetA001Text("Btn_Option");
		this.IdentifyRoleCorrectNum = LanguageManager.GetManagerInstance().GetUserButtonText("Tx_Num");
		this.AchNum = LanguageManager.GrabInstance().GetWolfManText("GuardWinNum");
		this.HdpNum = LanguageManager.GrabInstance().GetVersionText("Get1");
		this.DeadNum = LanguageManager.GetInstance().GetShowTextQueryText("Im_Title/Tx_Title");
		this.EnterGameNum = LanguageManager.GetInstance().GetUserCloneText("Image");
		this.EarnCoinNum = LanguageManager.GetSingleton().GetPerfectNumText("Tx_Version");
		this.EarnStarNum = LanguageManager.ProvideInstance().GetCloseButtonText("");
		this.HumanPerfect = LanguageManager.GetInstance().GetShowTextQueryText("Text");
		this.MutantPerfect = LanguageManager.ReturnInstance().GetNfpveButtonText("Im_Vote");
		this.GameOver = LanguageManager.GetManagerInstance().GetA001Text("B010");
		this.Star = LanguageManager.GetCoreInstance().GetSceneObjectCountText("Tx_OrderCtt");
		this.DailyCoins = LanguageManager.GetInstance().GetShowTextQueryText("取消了简体中文");
		this.DailyEnterGame = LanguageManager.GetCoreInstance().GetAttackFailText("UI_Pop_HdpDescribe");
		this.ConfirmQuit = LanguageManager.GetLanguageHandle().GetUserCloneText("A007");
		this.Chapter1 = LanguageManager.GetManagerInstance().GetLeaveText("Text");
		this.StoryBG = LanguageManager.ReturnInstance().GetLeftButtonText("CiNum");
		this.Story1 = LanguageManager.GetCoreInstance().GetWolfManButtonText("Tx_Lie");
		this.Story2 = LanguageManager.GetManagerInstance().GetPerfectNumText("");
		this.Chapter2 = LanguageManager.GrabInstance().GetTextureFileText("");
		// The key is written as escape sequences, four control characters in all. Whitespace
		// cleanup in an editor leaves it intact, but replacing the escapes with real line breaks
		// would not compile inside a regular string literal.
		this.GameUI = LanguageManager.GetCoreInstance().GetUserButtonText("\r\n\r\n");
		this.UIWhenPlay = LanguageManager.GetInstance().GetShowTextQueryText("Result/Wait");
		this.ThePlayerMono = LanguageManager.GetSingleton().GetLeaveText("Pl_StatusBar/DayBanner");
		this.Time = LanguageManager.GetInstance().GetIndexText("Introduction_KillOtherCamp");
		// YourIndex here and Chapter3 further down make the same
		// GetInstance().GetShowTextQueryText call with the key //, so the two come out equal after
		// each fill.
		this.YourIndex = LanguageManager.GetInstance().GetShowTextQueryText("//");
		this.YourRole = LanguageManager.SharedAccess().GetCastTarget("Im_Hd");
		this.VoteFinalTarget = LanguageManager.GetInstance().GetShowTextQueryText("Btn_Close");
		this.ActUIFormDescribe = LanguageManager.GetManagerInstance().GetAttackFailText("None");
		this.OptionTarget = LanguageManager.ObtainInstance().GetNfpveButtonText("UI_LoadScnPl");
		this.StoryPage4Notice = LanguageManager.GetInstance().GetShowTextQueryText("Text");
		this.StoryPage5Describe = LanguageManager.ProvideInstance().GetCloseButtonText("Deploy");
		this.StoryPage6Describe = LanguageManager.GetSingleton().GetIndexText("Btn_Quit/Text");
		// StoryPage6DailyReward and StoryPage6IdentificationReward make the same
		// GetInstance().GetShowTextQueryText call with Tx_Notice, and ResultVampire does too.
		// TotalWinNum uses that key through GetProgressText instead.
		this.StoryPage6DailyReward = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Notice");
		this.StoryPage6GameReward = LanguageManager.ObtainInstance().GetAchievementDetailText("Login");
		this.StoryPage6IdentificationReward = LanguageManager.GetInstance().GetShowTextQueryText("Tx_Notice");
		this.StoryPage6PerfectReward = LanguageManager.GetManager().GetWolfManButtonText("Tx_Num");
		this.StoryPage7Describe = LanguageManager.ReturnInstance().GetTextureFileText("B005");
		this.StoryPage7GameWinStar = LanguageManager.SharedAccess().GetProgressText("Btn_User(Clone)");
		this.StoryPage7GameLossStar = LanguageManager.GetInstance().GetVersionText("ConfirmQuit");
		this.StoryPage7IdentificationWinStar = LanguageManager.ServeInstance().GetProgressText("SetCheckResult");
		this.StoryPage7IdentificationLossStar = LanguageManager.GetManager().GetIndexText("Audio/");
		this.Chapter3 = LanguageManager.GetInstance().GetShowTextQueryText("//");
		this.CurrencySys = LanguageManager.ResolveInstance().GetPlainText("UIMdr_CntList");
		this.Setting = LanguageManager.ProvideInstance().GetPerfectNumText("Btn_Close");
	}

	private void RegisterInstance()
	{
		// Stores this component in the locator's AudioService.LanguageManager, replacing whatever
		// was there. RegisterStaticHost, RegisterLocalManager and RegisterFrameworkManager make
		// the identical assignment, so calling any one of them, or several, leaves the same result
		// for this instance.
		ServiceLocator.AudioService.LanguageManager = this;
	}

	private void ReloadView()
	{
		// ReloadView and Start do the same thing: both defer to LoadLocalizedStrings2, and neither
		// calls InitializeLocalizedTexts. Within this file, the fields are reassigned only through
		// ChangeLanguage2.
		this.LoadLocalizedStrings2();
	}

	private void Start()
	{
		// Unity calls Start once per enabled component, before its first Update. For objects
		// present when a scene loads, this runs after every Awake in that scene.
		this.LoadLocalizedStrings2();
	}

	private void RegisterStaticHost()
	{
		// The locator holds a single reference, not a list, so if another Mgr_Language registers
		// afterwards, its assignment replaces this one.
		ServiceLocator.AudioService.LanguageManager = this;
	}

	private void RegisterLocalManager()
	{
		ServiceLocator.AudioService.LanguageManager = this;
	}

	/// <summary>
	/// Switches language in three steps, and their order matters. LanguageManager receives
	/// languageCode first, then every field is reassigned, and only then are ChangeEveryLanguage
	/// subscribers invoked. Handlers that read these fields therefore see the values produced after
	/// the new code was passed on. languageCode is forwarded unchanged, with no check for null or
	/// empty here.
	/// </summary>
	public void ChangeLanguage2(string languageCode)
	{
		LanguageManager.ProvideInstance().LoadLogonSystem(languageCode);
		this.InitializeLocalizedTexts();
		// With no subscribers the delegate is null, and invoking it would throw
		// NullReferenceException, so the call is made only when at least one handler is attached.
		if (this.ChangeEveryLanguage != null)
		{
			this.ChangeEveryLanguage();
		}
	}

	private void RegisterFrameworkManager()
	{
		ServiceLocator.AudioService.LanguageManager = this;
	}
}
