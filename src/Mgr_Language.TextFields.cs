/*
 * Holds one part of the Mgr_Language component: a flat set of public string fields, one for each
 * piece of interface, rules and story text, plus a private Startup method that makes a single call
 * to LoadLocalizedStrings. Each field starts as string.Empty, so one that is never assigned reads
 * as a blank string rather than null, and members such as Length can be used on it without a null
 * check. The class derives from MonoBehaviour and the fields are public, so Unity serializes them.
 * Values saved on a scene or prefab instance therefore replace the empty initializers when the
 * object is loaded, before any method on it is called.
 */
using UnityEngine;

public partial class Mgr_Language : MonoBehaviour
{

    // 公共数据
    // 请
    public string Please = string.Empty;
    // 输入
    public string Input = string.Empty;
    // 用户名
    public string UserName = string.Empty;
    // 密码
    public string Password = string.Empty;
    // 不能为空
    public string CantEmpty = string.Empty;
    // 不一致
    public string Inconsistent = string.Empty;
    // 请求
    public string Request = string.Empty;
    // 返回
    public string Return = string.Empty;
    // 昵称
    public string NickName = string.Empty;
    // 确定
    public string Confirm = string.Empty;
    // 进度
    public string Progress = string.Empty;
    // 平民
    public string Civilian = string.Empty;
    // 预言家
    public string Seer = string.Empty;
    // 黑铁卫士
    public string Guard = string.Empty;
    // 吸血鬼
    public string Vampire = string.Empty;
    // 狼人
    public string WolfMan = string.Empty;
    // 死亡
    public string Dead = string.Empty;
    // 发呆
    public string Idle = string.Empty;
    // 预言
    public string Prophesy = string.Empty;
    // 守护
    public string Protect = string.Empty;
    // 咬噬
    public string Bite = string.Empty;
    // 袭杀
    public string Kill = string.Empty;
    // 诅咒
    public string Curse = string.Empty;
    // 监视
    public string Monitor = string.Empty;
    /// <summary>
    /// BeDead has no note of its own. It is a separate field from Dead, Die and ResultBeDead, so
    /// each can hold different text, and assigning one leaves the others unchanged.
    /// </summary>
    public string BeDead = string.Empty;
    // 发呆了一晚
    public string ResultIdle = string.Empty;
    // 被诅咒了
    public string ResultCursed = string.Empty;
    // 是狼人
    public string ResultWolfMan = string.Empty;
    // 是吸血鬼
    public string ResultVampire = string.Empty;
    // 是平民
    public string ResultCivilian = string.Empty;
    // 守护成功
    public string ResultGuard = string.Empty;
    // 被袭击了
    public string ResultBeAttacked = string.Empty;
    // 昨晚相安无事
    public string ResultPeace = string.Empty;
    // 袭击目标成功
    public string ResultAttackSuccess = string.Empty;
    // 袭击目标失败
    public string ResultAttackFail = string.Empty;
    // 已采取行动
    public string ResultActed = string.Empty;
    // 未采取行动
    public string ResultNoActed = string.Empty;
    // 等待行动
    public string ResultWait = string.Empty;
    // 预言家
    public string ResultSeer = string.Empty;
    // 已经死亡
    public string ResultBeDead = string.Empty;
    // 超时
    public string ExceedingTime = string.Empty;
    // 成功
    public string Successful = string.Empty;
    // 无此账户
    public string NoThisAccount = string.Empty;
    // 错误
    public string Error = string.Empty;
    // 游戏即将开始
    public string GameWillStart = string.Empty;
    // 余额不足
    public string InsufficientBalance = string.Empty;
    // 人机
    public string PVE = string.Empty;
    // 位置
    public string Position = string.Empty;
    // 角色
    public string Role = string.Empty;
    // 号
    public string Num = string.Empty;
    // 夜晚
    public string Night = string.Empty;
    // 白天
    public string Day = string.Empty;
    // 位
    public string Quantifier_1 = string.Empty;
    // 暂无
    public string No = string.Empty;
    // 玩家
    public string Player = string.Empty;
    // 死亡
    public string Die = string.Empty;
    // 人类
    public string Human = string.Empty;
    // 异变体
    public string Mutant = string.Empty;
    // 胜利
    public string Win = string.Empty;
    // 开始
    public string StrStart = string.Empty;
    // 查看
    public string Check = string.Empty;
    // 选择
    public string Select = string.Empty;
    // 行动
    public string Action = string.Empty;
    // 待办
    public string ToDo = string.Empty;
    // 目标
    public string Target = string.Empty;
    // 开始行动
    public string StartBehavior = string.Empty;
    // 行为完成
    public string BehaviorFinish = string.Empty;
    // 显示
    public string Show = string.Empty;
    // 你的
    public string Your = string.Empty;
    // 上次
    public string Last = string.Empty;
    // 你上次的行为
    public string YourBehaviorLastNight = string.Empty;
    // 你上次的目标
    public string YourTargetLastNight = string.Empty;
    // 你上次的结果
    public string YourResultLastNight = string.Empty;
    // 结果
    public string Result = string.Empty;
    // 投票
    public string Vote = string.Empty;
    // 开启公投,处决某人吧
    public string ExecuteSomeone = string.Empty;
    // 昨夜平安无事
    public string NoOneDie = string.Empty;
    // 昨夜有人暴毙
    public string SomeOneDie = string.Empty;
    // 弃票
    public string FlatTicket = string.Empty;
    // 返回主界面
    public string ReturnMain = string.Empty;
    // 游戏规则
    public string GameRules = string.Empty;
    // 查看角色
    public string CheckRoleNotice = string.Empty;
    // 查看对应角色
    public string CheckCorresponding = string.Empty;
    // 取消
    public string Cancel = string.Empty;
    // 游戏结束
    public string GameOver = string.Empty;
    // 游戏是否找出了所有异常分子
    public string GameOverNotice1 = string.Empty;
    // 身份查验
    public string Identify = string.Empty;
    // 拒绝
    public string Refuse = string.Empty;
    // 设置
    public string Settings = string.Empty;
    // 退出游戏
    public string QuitGame = string.Empty;
    // 人机对战模式
    public string PVENotice = string.Empty;
    // 随机角色
    public string RandomRole = string.Empty;
    // 指定角色
    public string ChooseRole = string.Empty;
    // 您还没有登录
    public string HaventLogon = string.Empty;
    // 身份查验已激活
    public string HdpActivated = string.Empty;
    // 身份查验未激活
    public string HdpNotActivated = string.Empty;
    // 完成
    public string Finish = string.Empty;
    // 是否返回主界面
    public string IfReturnMain = string.Empty;
    // 是否拒绝检查
    public string RefuseCheck = string.Empty;
    // 是否指定角色
    public string ChooseRoleNotice = string.Empty;
    // 已结束
    public string IdentifyAlready = string.Empty;
    // 身份查验已结束
    public string IdentifyEnd = string.Empty;
    // 无法开始身份查验
    public string IdentifyWarnning = string.Empty;
    // 收起
    public string Collapse = string.Empty;
    // 展开
    public string Open = string.Empty;
    // 背景音乐
    public string AudioBG = string.Empty;
    // 游戏音效
    public string AudioEffect = string.Empty;
    // 版本
    public string Version = string.Empty;
    // 金币
    public string Coin = string.Empty;
    // 现金
    public string Cash = string.Empty;
    // 使用
    public string Use = string.Empty;
    // 购买
    public string Purchase = string.Empty;
    // 游戏简介
    public string Introduction_Brief = string.Empty;
    /// <summary>
    /// Introduction_GameNum and the other Introduction_ fields are independent strings that are
    /// grouped by their shared prefix alone. Nothing in this class joins or orders them, so
    /// building a full introduction from them is up to the code that reads them.
    /// </summary>
    public string Introduction_GameNum = string.Empty;
    /// <summary>
    /// Introduction_Human sits beside Introduction_Mutant by name. Renaming either public field in
    /// source drops any text Unity had serialized under the old name, unless the old name is
    /// carried over, for example with FormerlySerializedAs.
    /// </summary>
    public string Introduction_Human = string.Empty;
    // 属于异变体阵营的角色有:狼人,吸血鬼
    public string Introduction_Mutant = string.Empty;
    /// <summary>
    /// Like every field here, Introduction_KillOtherCamp starts as string.Empty. If nothing assigns
    /// it, it shows as blank text rather than causing a null reference.
    /// </summary>
    public string Introduction_KillOtherCamp = string.Empty;
    // 消灭所有不同阵营的玩家或者存活到游戏结束即取得胜利
    public string Introduction_HowToWin = string.Empty;
    // 身份查验
    public string Introduction_Identification = string.Empty;
    // 夜晚是草姆王国里的居民们进入梦乡的时间,也是草姆的行为准备阶段,对于狼灵来说,时间就正式开始了···
    public string Night_Describe_01 = string.Empty;
    // 猎杀动物的本能让狼人躁动,狼人,请睁开眼睛,开始狩猎!
    public string Night_Describe_02 = string.Empty;
    // 狼人:猎杀
    public string Night_OrderTt = string.Empty;
    // 请猎杀一名角色...
    public string Night_OrderCtt = string.Empty;
    // 太阳再次升起,新的一天开始了
    public string Day_Describe_01 = string.Empty;
    // 人类或异变种解决白天的争端时采取投票制,失票超过一定数量的角色将会被处决
    public string Day_Describe_02 = string.Empty;
    // 身份界定
    public string Day_VotTt = string.Empty;
    // 请投出你要处决的角色...
    public string Day_VotCtt = string.Empty;
    // 同种间相反的权力性质或基于利益关系,决定了狼人内部关系有时也会十分微妙···
    public string Wolfman_Describe_01 = string.Empty;
    // 做好准备,此刻是狼人采取行动的时间
    public string Wolfman_Describe_02 = string.Empty;
    // 狩猎的本能迫使你必须采取行动,但是你可以选择由另一个狼人代行这份工作
    public string Wolfman_Describe_03 = string.Empty;
    /// <summary>
    /// Wolfman_Kill_01 is paired with Wolfman_Kill_02 by its numeric suffix alone. This class keeps
    /// no link between the two, so changing one never updates the other.
    /// </summary>
    public string Wolfman_Kill_01 = string.Empty;
    // 请选择一名角色,让他成为你的猎物吧
    public string Wolfman_Kill_02 = string.Empty;
    /// <summary>
    /// Wolfman_Idle is distinct from the general Idle and ResultIdle fields. Text meant for the
    /// wolf-man idle choice has to be assigned here; it is not taken from those fields.
    /// </summary>
    public string Wolfman_Idle = string.Empty;
    // 作为狩猎动物而存在的吸血鬼,其身体里的异动时刻需要得到满足
    public string Vampire_Describe_02 = string.Empty;
    /// <summary>
    /// Vampire_Bite_01 is separate from the shorter Bite field and from Vampire_Bite_02. Each of
    /// the three is assigned on its own, and an empty one stays as string.Empty.
    /// </summary>
    public string Vampire_Bite_01 = string.Empty;
    // 请选择一名角色，让异动因子在他身上生效吧
    public string Vampire_Bite_02 = string.Empty;
    // 做为400年前五法师之一法利西亚的末裔,你能够根据法利西亚的预言之眼完成神谕,透视一名玩家的身份
    public string Seer_Describe_01 = string.Empty;
    // 做好准备,此刻是预言家采取行动的时间
    public string Seer_Describe_02 = string.Empty;
    // 预言家,请睁眼,开启预言之眼
    public string Seer_Describe_03 = string.Empty;
    // 预言家:预言
    public string Seer_Prophesy_01 = string.Empty;
    /// <summary>
    /// Civilian_Describe_02 is independent of the Civilian_Monitor_ pair that follows it. Its
    /// suffix groups it with other Describe fields by naming alone.
    /// </summary>
    public string Civilian_Describe_02 = string.Empty;
    // 监视器
    public string Civilian_Monitor_01 = string.Empty;
    // 请选择一名角色,监视他,看看谁对他会产生兴趣
    public string Civilian_Monitor_02 = string.Empty;
    // 做为CAG军事部署的精英,你的职责是根据卡玛丽亚联邦反恐条例保护国民人民的不受异变种的侵害
    public string Guard_Describe_02 = string.Empty;
    // 做好准备,此刻是黑铁卫士采取行动的时间
    public string Guard_Describe_03 = string.Empty;
    /// <summary>
    /// Guard_Protect_01 is a separate field from Protect and ResultGuard. Changing the text of any
    /// one of them leaves the other two as they were.
    /// </summary>
    public string Guard_Protect_01 = string.Empty;
    /// <summary>
    /// Guard_Lie is another serialized public string. A value typed into the Inspector for this
    /// component takes precedence over the empty initializer once the object is loaded.
    /// </summary>
    public string Guard_Lie = string.Empty;
    // 我的收藏
    public string MyCollections = string.Empty;
    // 我的成就
    public string MyAchievement = string.Empty;
    // 敬请期待
    public string ComingSoon = string.Empty;
    /// <summary>
    /// Center holds whatever text is assigned to it, and this class attaches no behaviour to it.
    /// Its name alone does not show where it is displayed.
    /// </summary>
    public string Center = string.Empty;
    // 原因不明
    public string UnknownCause = string.Empty;
    // 挑战失败
    public string Failed = string.Empty;
    /// <summary>
    /// Way, like its neighbours, is plain data with no logic. Its name tells nothing more, so its
    /// use can be learned by searching for the places that read Mgr_Language.Way.
    /// </summary>
    public string Way = string.Empty;
    // 是否退出
    public string Leave = string.Empty;
    // 退出当前模式将无法返回,当前段位无法保留,请确认是否退出
    public string LeaveNotice = string.Empty;
    // 身份查验
    public string Hdp = string.Empty;
    // 成就
    public string Nm = string.Empty;
    // 主题
    public string Theme = string.Empty;
    // 状态
    public string State = string.Empty;
    // 获得方式
    public string GetFrom = string.Empty;
    // 故事背景
    public string Story = string.Empty;
    // 领取
    public string Get = string.Empty;
    // 价格
    public string Price = string.Empty;
    // 已达成
    public string Achieved = string.Empty;
    // 未达成
    public string Unachieved = string.Empty;
    // 奖励
    public string Reward = string.Empty;
    // 领取
    public string Get1 = string.Empty;
    // 退出
    public string Quit = string.Empty;
    // 称号
    public string Title = string.Empty;
    // 已拥有
    public string Already = string.Empty;
    // 该称号只能通过成就解锁
    public string OnlyGetByAch = string.Empty;
    // 星星不足
    public string NotEnoughStars = string.Empty;
    // 金币不足
    public string NotEnoughCoins = string.Empty;
    // 查看战绩
    public string DataStatistics = string.Empty;
    // 新手教学
    public string NoviceTeaching = string.Empty;
    // 总场数
    public string TotalNum = string.Empty;
    // 总胜利场数
    public string TotalWinNum = string.Empty;
    // 狼人场数
    public string WolfManNum = string.Empty;
    // 狼人胜利场数
    public string WolfManWinNum = string.Empty;
    // 吸血鬼场数
    public string VampireNum = string.Empty;
    // 吸血鬼胜利场数
    public string VampireWinNum = string.Empty;
    // 预言家场数
    public string SeerNum = string.Empty;
    // 预言家胜利场数
    public string SeerWinNum = string.Empty;
    // 黑钢卫士场数
    public string GuardNum = string.Empty;
    // 黑钢卫士胜利场数
    public string GuardWinNum = string.Empty;
    // 平民场数
    public string CivilianNum = string.Empty;
    // 平民胜利场数
    public string CivilianWinNum = string.Empty;
    // 身份查验场数
    public string IdentifyNum = string.Empty;
    // 身份查验完美胜利场数
    public string IdentifyPerfectNum = string.Empty;
    // 验人验车场数
    public string IdentifyRoleNum = string.Empty;
    // 验人验车准确场数
    public string IdentifyRoleCorrectNum = string.Empty;
    // 已获成就数目
    public string AchNum = string.Empty;
    // 已获称号数目
    public string HdpNum = string.Empty;
    // 死亡场数
    public string DeadNum = string.Empty;
    // 进入游戏次数
    public string EnterGameNum = string.Empty;
    // 累计获得金币
    public string EarnCoinNum = string.Empty;
    // 累计获得星星
    public string EarnStarNum = string.Empty;
    // 人类阵营完胜场数
    public string HumanPerfect = string.Empty;
    // 异变体阵营完胜场数
    public string MutantPerfect = string.Empty;
    // 星星
    public string Star = string.Empty;
    // 进入游戏次数
    public string DailyEnterGame = string.Empty;
    // 领取金币
    public string DailyCoins = string.Empty;
    // 确定退出
    public string ConfirmQuit = string.Empty;
    // 初步
    public string Chapter1 = string.Empty;
    // 玩家打开应用后出现故事背景页面，点击页面即关闭
    public string StoryBG = string.Empty;
    // 点击触发对话框提示：
    public string Story1 = string.Empty;
    // 点击关闭提示
    public string Story2 = string.Empty;
    // 进阶
    public string Chapter2 = string.Empty;
    // 游戏界面
    public string GameUI = string.Empty;
    // 游戏进行时界面
    public string UIWhenPlay = string.Empty;
    // 玩家个人格子
    public string ThePlayerMono = string.Empty;
    // 时间
    public string Time = string.Empty;
    // 你的序号
    public string YourIndex = string.Empty;
    // 你的角色
    public string YourRole = string.Empty;
    // 投票最终目标
    public string VoteFinalTarget = string.Empty;
    // 夜晚行为界面描述
    public string ActUIFormDescribe = string.Empty;
    // 选项目标
    public string OptionTarget = string.Empty;
    // 游戏界面结束提示
    public string StoryPage4Notice = string.Empty;
    // 故事背景界面 文本描述
    public string StoryPage5Describe = string.Empty;
    // 第六页描述
    public string StoryPage6Describe = string.Empty;
    // 第六页每日登录金币奖励
    public string StoryPage6DailyReward = string.Empty;
    // 第六页每个人类与异变体阵营第一次游戏奖励
    public string StoryPage6GameReward = string.Empty;
    // 第六页身份查验奖励
    public string StoryPage6IdentificationReward = string.Empty;
    // 第六页人类或异变体阵营完胜奖励
    public string StoryPage6PerfectReward = string.Empty;
    // 第七页描述
    public string StoryPage7Describe = string.Empty;
    // 第七页游戏胜利奖励星星
    public string StoryPage7GameWinStar = string.Empty;
    // 第七页游戏胜利失败星星
    public string StoryPage7GameLossStar = string.Empty;
    // 第七页身份胜利奖励星星
    public string StoryPage7IdentificationWinStar = string.Empty;
    // 第七页身份失败奖励星星
    public string StoryPage7IdentificationLossStar = string.Empty;
    // 完美
    public string Chapter3 = string.Empty;
    /// <summary>
    /// CurrencySys is another independent text field. Setting, which follows, is a different field
    /// from Settings declared earlier, and Get is a different field from Get1. Assigning one member
    /// of such a pair leaves the other at its own value.
    /// </summary>
    public string CurrencySys = string.Empty;
    // 设置
    public string Setting = string.Empty;

    /// <summary>
    /// Startup is private and is not one of Unity's automatic message names such as Awake or Start,
    /// so Unity does not call it on its own. It does nothing unless some code explicitly invokes
    /// it. Until LoadLocalizedStrings has run, any field without a serialized value is still
    /// string.Empty.
    /// </summary>
    private void Startup()
    {
        // This single call is the whole body of Startup. Any ordering between setting up this
        // component and filling its text fields therefore depends on when Startup itself is
        // invoked, and text read before that point is whatever the serialized or initial value
        // was.
        LoadLocalizedStrings();
    }
}
