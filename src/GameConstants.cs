/// <summary>
/// Shared compile-time constants. Values are inlined into callers at build time, so a change here
/// needs every referencing assembly rebuilt. Scene names must match the scene names in the build
/// settings exactly. Key strings are storage keys, so renaming one stops the game reading values
/// already saved under the old name. Both head-button prefab paths hold the same string, so editing
/// one does not move the other.
/// </summary>
public static class GameConstants {

	#region 计量单位
	/// <summary>
	/// 计量单位——年
	/// </summary>
	public const string YearUnit = "年";
	
	/// <summary>
	/// 计量单位——月
	/// </summary>
	public const string MonthUnit = "月";
	
	/// <summary>
	/// 计量单位——天
	/// </summary>
	public const string DayUnit = "日";
	
	/// <summary>
	/// 计量单位——小时
	/// </summary>
	public const string HourUnit = "时";

	#endregion

	#region 场景

	/// <summary>
	/// Scn_Main	  = 主城
	/// </summary>
	public const string MainSceneName = "Scn_Main";
	/// <summary>
	/// Scn_Battle	  = 战斗场景，非竞技场战斗
	/// </summary>
	public const string BattleSceneName = "Scn_Battle";
	/// <summary>
	/// San_BattleSA  = 战斗场景
	/// </summary>
	public const string BattleSaSceneName = "San_BattleSA";
	/// <summary>
	/// Scn_Logo	  = 加载图片
	/// </summary>
	public const string LogoSceneName = "Scn_Logo";
	/// <summary>
	/// Scn_Login	  = 登录页
	/// </summary>
	public const string LoginSceneName = "Scn_Login";

	#endregion

	#region 特殊参数

	/// <summary>
	/// 头像预置物
	/// </summary>
	public const string UserButtonPrefabPath = "UI_Prefabs/CreateUIItem/Btn_User";

	/// <summary>
	/// 头像预置物
	/// </summary>
	public const string UserButtonPrefabPathSecondary = "UI_Prefabs/CreateUIItem/Btn_User";
	
	/// <summary>
	/// 默认初始数据
	/// </summary>
	public const string ZeroCodeText = "0000";
	/// <summary>
	/// 费用——跳过广告，关闭激活视频状态
	/// </summary>
	public const string CostCashSkipAdKey = "CostCashSkipAd";
	/// <summary>
	/// VIP相关
	/// </summary>
	public const string IfUserIsVipKey = "IfUserIsVIP";
	/// <summary>
	/// 是否是第一次启动
	/// </summary>
	public const string JustOpenKey = "JustOpen";
	/// <summary>
	/// 支付是否成功
	/// </summary>
	public const string IfPaySucKey = "IfPaySuc";

	/// <summary>
	/// 测试相关
	/// </summary>
	public const string SetCheckResultKey = "SetCheckResult";

	#region 关卡布阵
	/// <summary>
	/// 前排人数 5人
	/// </summary>
	public const int FiveCount = 5;
	/// <summary>
	/// 每排人数 2
	/// </summary>
	public const int TwoCount = 2;
	/// <summary>
	/// 传入 序号 为1
	/// </summary>
	public const int OneCount = 1;
	/// <summary>
	/// 未上阵站位
	/// </summary>
	public const int MinusOneCount = -1;

	#endregion		

	#region 技能计算相关

	/// <summary>
	/// 技能百分比加成相对真实百分比加1  10
	/// </summary>
	public const int TenCount = 10;
	/// <summary>
	/// 技能规矩值偏移 1
	/// </summary>
	public const int OneStep = 1;
	/// <summary>
	/// 最大属性值偏移值 -1
	/// </summary>
	public const int MinusOneStep = -1;
	/// <summary>
	/// 技能作用阵营 1
	/// </summary>
	public const int OneIndex = 1;
	/// <summary>
	/// 技能触发条件 5
	/// </summary>
	public const int FiveIndex = 5;

	#endregion

	#region 祈祷值增加百分比加成
	/// <summary>
	/// 8
	/// </summary>
	public const int EightIndex = 8;
	#endregion

	#region ID表

	#region 主角背景ID
	/// <summary>
	/// A001
	/// </summary>
	public const string CodeA001 = "A001";
	/// <summary>
	/// A002
	/// </summary>
	public const string CodeA002 = "A002";
	/// <summary>
	/// A003
	/// </summary>
	public const string CodeA003 = "A003";
	/// <summary>
	/// A004
	/// </summary>
	public const string CodeA004 = "A004";
	/// <summary>
	/// A005
	/// </summary>
	public const string CodeA005 = "A005";
	/// <summary>
	/// A006
	/// </summary>
	public const string CodeA006 = "A006";
	/// <summary>
	/// A007
	/// </summary>
	public const string CodeA007 = "A007";
	/// <summary>
	/// A008
	/// </summary>
	public const string CodeA008 = "A008";
	/// <summary>
	/// A009
	/// </summary>
	public const string CodeA009 = "A009";
	/// <summary>
	/// A010
	/// </summary>
	public const string CodeA010 = "A010";
	/// <summary>
	/// A011
	/// </summary>
	public const string CodeA011 = "A011";
	/// <summary>
	/// A012
	/// </summary>
	public const string CodeA012 = "A012";
	/// <summary>
	/// A013
	/// </summary>
	public const string CodeA013 = "A013";
	/// <summary>
	/// A014
	/// </summary>
	public const string CodeA014 = "A014";
	/// <summary>
	/// A015
	/// </summary>
	public const string CodeA015 = "A015";

	#endregion

	#region 成就ID
	/// <summary>
	/// B001
	/// </summary>
	public const string CodeB001 = "B001";
	/// <summary>
	/// B002
	/// </summary>
	public const string CodeB002 = "B002";
	/// <summary>
	/// B003
	/// </summary>
	public const string CodeB003 = "B003";
	/// <summary>
	/// B004
	/// </summary>
	public const string CodeB004 = "B004";
	/// <summary>
	/// B005
	/// </summary>
	public const string CodeB005 = "B005";
	/// <summary>
	/// B006
	/// </summary>
	public const string CodeB006 = "B006";
	/// <summary>
	/// B007
	/// </summary>
	public const string CodeB007 = "B007";
	/// <summary>
	/// B008
	/// </summary>
	public const string CodeB008 = "B008";
	/// <summary>
	/// B009
	/// </summary>
	public const string CodeB009 = "B009";
	/// <summary>
	/// B010
	/// </summary>
	public const string CodeB010 = "B010";
	/// <summary>
	/// B011
	/// </summary>
	public const string CodeB011 = "B011";
	/// <summary>
	/// B012
	/// </summary>
	public const string CodeB012 = "B012";

	#endregion

	#region 弹框内容ID
	/// <summary>
	/// C001
	/// </summary>
	public const string CodeC001 = "C001";
	/// <summary>
	/// C002
	/// </summary>
	public const string CodeC002 = "C002";
	/// <summary>
	/// C003
	/// </summary>
	public const string CodeC003 = "C003";
	/// <summary>
	/// C004
	/// </summary>
	public const string CodeC004 = "C004";
	/// <summary>
	/// C005
	/// </summary>
	public const string CodeC005 = "C005";
	/// <summary>
	/// C006
	/// </summary>
	public const string CodeC006 = "C006";
	/// <summary>
	/// C007
	/// </summary>
	public const string CodeC007 = "C007";

	#endregion

	#region 礼包ID
	/// <summary>
	/// D001
	/// </summary>
	public const string CodeD001 = "D001";
	/// <summary>
	/// D002
	/// </summary>
	public const string CodeD002 = "D002";
	/// <summary>
	/// D003
	/// </summary>
	public const string CodeD003 = "D003";
	/// <summary>
	/// D004
	/// </summary>
	public const string CodeD004 = "D004";
	/// <summary>
	/// D005
	/// </summary>
	public const string CodeD005 = "D005";
	/// <summary>
	/// D006
	/// </summary>
	public const string CodeD006 = "D006";
	/// <summary>
	/// D007
	/// </summary>
	public const string CodeD007 = "D007";
	/// <summary>
	/// D008
	/// </summary>
	public const string CodeD008 = "D008";
	/// <summary>
	/// D009
	/// </summary>
	public const string CodeD009 = "D009";

	#endregion

	#region 系统返回补偿列表
	/// <summary>
	/// E001
	/// </summary>
	public const string CodeE001 = "E001";
	/// <summary>
	/// E002
	/// </summary>
	public const string CodeE002 = "E002";
	/// <summary>
	/// E003
	/// </summary>
	public const string CodeE003 = "E003";
	/// <summary>
	/// E004
	/// </summary>
	public const string CodeE004 = "E004";
	/// <summary>
	/// E005
	/// </summary>
	public const string CodeE005 = "E005";
	/// <summary>
	/// E006
	/// </summary>
	public const string CodeE006 = "E006";
	/// <summary>
	/// E007
	/// </summary>
	public const string CodeE007 = "E007";
	/// <summary>
	/// E008
	/// </summary>
	public const string CodeE008 = "E008";
	/// <summary>
	/// E009
	/// </summary>
	public const string CodeE009 = "E009";
	/// <summary>
	/// E010
	/// </summary>
	public const string CodeE010 = "E010";

	#endregion

	#region 货币
	/// <summary>
	/// Currency names compared as exact strings; keep their casing unchanged.
	/// </summary>
	public const string StarName = "Star";
	public const string GoldName = "Gold";
	public const string HdpName = "Hdp";
	#endregion

	#endregion
	#endregion
}
