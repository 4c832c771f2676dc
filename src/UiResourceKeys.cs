/*
 * Supplies the fixed strings the UI works with: scene-node paths, Resources asset paths, prefab
 * paths, text and config keys, and a few literal messages. Most methods return one literal or
 * private constant. The builder methods join a fixed prefix to one of three things: an enum member
 * name from Enum.GetName, a caller-supplied id chosen by a bool, or a suffix picked by a switch
 * over SkillResult. The Load methods pass a built path to Resources.Load<Sprite>. A single shared
 * object lives in the public static SharedInstance field and is created lazily by any of seven
 * identical accessors; no other state exists, so call order matters only for that first creation.
 */
using System;
using GameProtocol;

/// <summary>
/// UI资源路径与文本键管理类
/// 用于获取界面节点路径、资源路径和文本键
/// </summary>
public class UiResourceKeys
{
    // 背景图片路径常量
    private const string NightBackgroundPath = "Pics/UI/BG/Night/00"; // 夜晚背景图
    /// <summary>
    /// Only GetDayBackground and GetNightBackground read the two background constants, so editing a
    /// value here changes exactly what those getters return.
    /// </summary>
    private const string DayBackgroundPath = "Pics/UI/BG/Day/00";   // 白天背景图

    // 图标路径常量
    private const string DeadStateIconPath = "Pics/UI/Icon/State/Dead/00"; // 死亡状态图标
    /// <summary>
    /// Only GetBiteSkillIcon reads this path; like the other icon constants it ends in "/00" rather
    /// than in a file name.
    /// </summary>
    private const string BiteSkillIconPath = "Pics/UI/Icon/Skill/Bite/00"; // 咬人技能图标
    /// <summary>
    /// Used by GetNullIconPath and, as a raw suffix, by the Civilian case of BuildMyAchievementKey.
    /// BuildResultIconPath builds this same text for Null and Killed from IconBasePath plus
    /// "Null/00", so the two must be changed together to stay equal.
    /// </summary>
    private const string NullIconPath = "Pics/UI/Icon/Null/00";      // 空图标

    // 资源路径常量
    private const string TransitionPrefabPath = "Pics/Trans/Trans"; // 过渡动画路径
    /// <summary>
    /// Seed string of BuildResultIconPath. The trailing slash is required because every case there
    /// appends a folder name with no leading slash, for example "Role/WolfMan/00".
    /// </summary>
    private const string IconBasePath = "Pics/UI/Icon/";    // 图标基础路径
    private const string RoleFolder = "Role/";            // 角色路径
    private const string SkillFolder = "Skill/";           // 技能路径
    /// <summary>
    /// The leading slash lets this follow an enum name directly. BuildRoleIconPath,
    /// BuildSkillIconPath and the Acted case of BuildSettingTextKey all append it, so changing it
    /// alters all three results.
    /// </summary>
    private const string ResourceSuffix = "/00";              // 资源后缀
    /// <summary>
    /// Colour head-image folder used by BuildUserHeadPath when its flag is true. The trailing slash
    /// makes the caller's id the last path segment.
    /// </summary>
    private const string UserHeadPath = "Pics/UI/Icon/User/Hd/"; // 用户头像路径
    /// <summary>
    /// Grey counterpart of UserHeadPath, chosen by BuildUserHeadPath when its flag is false; it
    /// keeps the same trailing-slash rule.
    /// </summary>
    private const string UserHeadGrayPath = "Pics/UI/Icon/User/HdBW/"; // 黑白头像路径
    /// <summary>
    /// Chosen by BuildAchievementIconPath when its flag is true; the id is appended directly after
    /// the trailing slash.
    /// </summary>
    private const string AchievementIconPath = "Pics/UI/Icon/User/Ach/"; // 成就图标路径
    /// <summary>
    /// Grey achievement folder, chosen by BuildAchievementIconPath when its flag is false.
    /// </summary>
    private const string AchievementGrayIconPath = "Pics/UI/Icon/User/AchBW/"; // 黑白成就图标路径

    // UI预制体路径
    private const string HeadRowPrefabPath = "UI_Prefabs/CreateUIItem/Im_HdpRow"; // 头像行预制体
    /// <summary>
    /// The page prefab is returned by GetAchievementPagePrefab, the single-item prefab below it by
    /// GetAchievementPrefab, and the head-row prefab above by GetHeadRowPrefab.
    /// </summary>
    private const string AchievementPagePrefabPath = "UI_Prefabs/CreateUIItem/Im_AchPage"; // 成就页预制体
    private const string AchievementPrefabPath = "UI_Prefabs/CreateUIItem/Im_Ach";       // 成就预制体
    /// <summary>
    /// Returned unchanged by GetStripBackground.
    /// </summary>
    private const string StripBackgroundPath = "Pics/UI/strip_bg02a"; // 条形背景

    // 单例实例
    public static UiResourceKeys SharedInstance;

    /// <summary>
    /// 获取用户文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string UserTextPath()
    {
        // A two-segment path: a child node under a node called "Right", resolved by the caller
        // from its own starting object.
        return "Right/Tx_User";
    }

    /// <summary>
    /// 获取输入框节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string InputFieldName()
    {
        return "IF_Input";
    }

    /// <summary>
    /// 获取发送消息按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string SendMessageButtonName()
    {
        return "Btn_SendMsg";
    }

    /// <summary>
    /// 获取技能星级文本节点路径
    /// </summary>
    /// <param name="skillType">技能激活类型</param>
    /// <returns>字符串</returns>
    public string BuildStarTextPath(GameProtocol.Enum_Skill.SkillActiveType skillType)
    {
        string text = "Stars"; // 星级基础路径
        // Enum.GetName returns the declared member name, which is glued between "Stars" and
        // "/Text" with no separator before it. For a value that is not defined in the enum,
        // GetName returns null, and C# concatenation treats null as empty, so the result falls
        // back to "Stars/Text".
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Skill.SkillActiveType), skillType) + "/Text"; // 拼接技能类型和文本路径
        return text;
    }

    /// <summary>
    /// 获取UI相机标签
    /// </summary>
    /// <returns>字符串</returns>
    public string UiCameraTagName()
    {
        return "_TagUICamera";
    }

    /// <summary>
    /// 获取成就图标路径（根据成就完成状态）
    /// </summary>
    /// <param name="id">图标编号</param>
    /// <param name="flag">是否完成</param>
    /// <returns>字符串</returns>
    public string BuildAchievementIconPath(string id, bool flag)
    {
        // The empty starting value is overwritten in both branches, so it is never what the method
        // returns.
        string text = string.Empty; // 初始化为空字符串
        // True picks the colour folder and false the grey one. For example, ("5", true) gives
        // "Pics/UI/Icon/User/Ach/5" and ("5", false) gives "Pics/UI/Icon/User/AchBW/5". A null id
        // concatenates as empty and leaves the bare folder path.
        if (flag) // 如果已完成
        {
            text = AchievementIconPath + id; // 返回成就图标路径
        }
        else // 如果未完成
        {
            text = AchievementGrayIconPath + id; // 返回黑白成就图标路径
        }
        return text; // 返回结果
    }

    /// <summary>
    /// 获取角色标志资源路径
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>字符串</returns>
    public string BuildRoleLogoScenePath(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = "AudioBG/Tx_AudioBG"; // 基础路径
        // The base, the RoleType member name and "Scn_Logo" are joined with no separators.
        // LoadRoleLogoSprite and LoadRoleLogoImage both load from this result, so any change in
        // its shape changes which sprite both of them find.
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Role.RoleType), roleType) + "Scn_Logo"; // 拼接角色类型和后缀
        return text;
    }

    /// <summary>
    /// 获取章节文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string ChapterTextPath()
    {
        return "Im_Chapter/Text";
    }

    /// <summary>
    /// 获取角色数量键
    /// </summary>
    /// <returns>字符串</returns>
    public string RoleNumberKey()
    {
        return "IdRoleNum";
    }

    /// <summary>
    /// 加载角色标志贴图
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>贴图</returns>
    public global::UnityEngine.Sprite LoadRoleLogoSprite(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = BuildRoleLogoScenePath(roleType); // 获取角色标志路径
        // Resources.Load looks up an extensionless path under a Resources folder. It returns null
        // when nothing of type Sprite exists there, so callers receive null for a role whose logo
        // asset is absent.
        return global::UnityEngine.Resources.Load<global::UnityEngine.Sprite>(text); // 加载并返回贴图
    }

    /// <summary>
    /// 获取状态码"A005"
    /// </summary>
    /// <returns>字符串</returns>
    public string StatusCodeA005()
    {
        return "A005";
    }

    /// <summary>
    /// 获取头像图片节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string HeadImageName()
    {
        return "Im_Hdp_00";
    }

    /// <summary>
    /// 获取起始年份
    /// </summary>
    /// <returns>字符串</returns>
    public string StartYearValue()
    {
        // The year is returned as text, not as a number; a caller that needs arithmetic has to
        // parse it first.
        return "1990"; // 返回起始年份
    }

    /// <summary>
    /// 获取百分号
    /// </summary>
    /// <returns>字符串</returns>
    public string PercentSymbol()
    {
        return "%";
    }

    /// <summary>
    /// 获取音频文件夹路径
    /// </summary>
    /// <returns>字符串</returns>
    public string AudioFolderPath()
    {
        // AudioPrefix returns the same text, and the false branch of BuildIdentifyImagePath uses
        // the same literal, so all three must be edited together if the folder name changes.
        return "Audio/"; // 返回音频路径
    }

    /// <summary>
    /// 获取身份图片路径或音频路径
    /// </summary>
    /// <param name="id">资源编号</param>
    /// <param name="flag">是否为身份图片</param>
    /// <returns>字符串</returns>
    public string BuildIdentifyImagePath(string id, bool flag)
    {
        string text = string.Empty; // 初始化为空字符串
        // The flag selects between two unrelated prefixes. True gives "Im_Identificate" followed
        // directly by the id with no separator; false gives "Audio/" followed by the id, matching
        // the AudioFolderPath prefix.
        if (flag) // 如果是身份图片
        {
            text = "Im_Identificate" + id; // 返回身份图片路径
        }
        else // 否则
        {
            text = "Audio/" + id; // 返回音频路径
        }
        return text; // 返回结果
    }

    /// <summary>
    /// 获取顶部右侧文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string TopRightTextPath()
    {
        return "Im_Top/Tx_Right"; // 返回文本路径
    }

    /// <summary>
    /// 获取夜晚键
    /// </summary>
    /// <returns>字符串</returns>
    public string NightKey()
    {
        return "Night"; // 返回夜晚标签
    }

    /// <summary>
    /// 获取标签查询前缀
    /// </summary>
    /// <returns>字符串</returns>
    public string TagQueryPrefix()
    {
        // A query-string style prefix ending in "=", so the caller appends the tag value
        // immediately after it.
        return "?tag="; // 返回标签标识符
    }

    /// <summary>
    /// 获取数量文本节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string NumberTextName()
    {
        return "Tx_Num"; // 返回数量文本标签
    }

    /// <summary>
    /// 加载角色图标贴图
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>贴图</returns>
    public global::UnityEngine.Sprite LoadRoleIconSprite(GameProtocol.Enum_Role.RoleType roleType)
    {
        // Loads from BuildRoleIconPath and has the same null-on-missing behaviour as the other
        // Load methods. LoadRoleIconSpriteAlt does exactly the same thing.
        string text = BuildRoleIconPath(roleType); // 获取角色图标路径
        return global::UnityEngine.Resources.Load<global::UnityEngine.Sprite>(text); // 加载并返回贴图
    }

    /// <summary>
    /// 获取空图标路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetNullIconPath()
    {
        // Returns the constant itself, which is also the text BuildResultIconPath produces for
        // Null and Killed.
        return NullIconPath; // 返回空图标路径
    }

    /// <summary>
    /// 获取克隆用户按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string UserButtonCloneName()
    {
        // Unity appends "(Clone)" to the name of an object created with Object.Instantiate, so
        // this matches an instantiated copy of a "Btn_User" object. UserButtonCloneKey and
        // ClonedUserButtonKey return the identical text.
        return "Btn_User(Clone)"; // 返回用户按钮名称
    }

    /// <summary>
    /// 获取白天背景图路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetDayBackground()
    {
        return DayBackgroundPath; // 返回白天背景图路径
    }

    /// <summary>
    /// 获取夜晚背景图路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetNightBackground()
    {
        return NightBackgroundPath; // 返回夜晚背景图路径
    }

    /// <summary>
    /// 获取"要表述的玩家位置是："提示文本
    /// </summary>
    /// <returns>字符串</returns>
    public string PlayerPositionPrompt()
    {
        // A user-facing sentence returned as a literal; no lookup happens here, so the text is the
        // same whatever the display language.
        return "要表述的玩家位置是：";
    }

    /// <summary>
    /// 获取标题文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string TitleTextPath()
    {
        return "Im_Title/Tx_Title";
    }

    /// <summary>
    /// 获取技能结果图标路径
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildResultIconPath(GameProtocol.Enum_Skill.SkillResult result)
    {
        // Every case appends a subfolder plus "/00" to this base. For example, Peace yields
        // "Pics/UI/Icon/Result/Peace/00".
        string text = IconBasePath; // 初始化为图标基础路径
        // There is no default branch, so a SkillResult value not listed below returns the bare
        // "Pics/UI/Icon/" folder.
        switch (result) // 根据结果类型切换
        {
            // Null and Killed both resolve to "Pics/UI/Icon/Null/00", the same text as
            // NullIconPath, so the empty icon stands in for a killed result.
            case GameProtocol.Enum_Skill.SkillResult.Null: // 空结果
                text += "Null/00"; // 空图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed: // 被杀
                text += "Null/00"; // 空图标路径
                break;
            // Results that name an identity (WolfMan, Vampire, Civilian, Guard and, further down,
            // Seer) go under "Role/", giving the same folder shape that BuildRoleIconPath uses.
            case GameProtocol.Enum_Skill.SkillResult.WolfMan: // 狼人
                text += "Role/WolfMan/00"; // 狼人图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire: // 吸血鬼
                text += "Role/Vampire/00"; // 吸血鬼图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian: // 平民
                text += "Role/Civilian/00"; // 平民图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard: // 守卫
                text += "Role/Guard/00"; // 守卫图标路径
                break;
            // Outcome results from BeAttacked through Wait go under "Result/" instead, each with
            // its own folder.
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked: // 被攻击
                text += "Result/BeAttacked/00"; // 被攻击结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace: // 和平
                text += "Result/Peace/00"; // 和平结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess: // 攻击成功
                text += "Result/AttackSuccess/00"; // 攻击成功结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail: // 攻击失败
                text += "Result/AttackFail/00"; // 攻击失败结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted: // 已行动
                text += "Result/Acted/00"; // 已行动结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed: // 未行动
                text += "Result/NoActed/00"; // 未行动结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait: // 等待
                text += "Result/Wait/00"; // 等待结果图标路径
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer: // 先知
                text += "Role/Seer/00"; // 先知角色图标路径
                break;
        }
        return text; // 返回拼接后的字符串
    }

    /// <summary>
    /// 获取内容文本节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string ConnectTextName()
    {
        return "Tx_Cnnt"; // 返回内容文本标签
    }

    /// <summary>
    /// 根据技能结果拼接吸血鬼按钮键
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildVampireButtonKey(GameProtocol.Enum_Skill.SkillResult result)
    {
        // Each case appends its suffix directly after "Btn_Vampire" with no separator. There is no
        // default branch, so an unlisted value returns plain "Btn_Vampire".
        string text = "Btn_Vampire"; // 初始化字符串
        switch (result) // 根据结果类型切换
        {
            case GameProtocol.Enum_Skill.SkillResult.Null: // 空结果
                text += "2015-2025";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed: // 被杀
                text += "Audio/";
                break;
            case GameProtocol.Enum_Skill.SkillResult.WolfMan: // 狼人
                text += "UnknownCause";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire: // 吸血鬼
                text += "RandomRole";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian: // 平民
                // Several suffixes here repeat strings returned elsewhere, such as "Tx_Num" from
                // NumberTextName, "Btn_Option" from OptionButtonName and "Btn_User(Clone)".
                // Editing those getters does not change the text appended here.
                text += "Tx_Num";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard: // 守卫
                text += "_Hdp_Card";
                break;
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked: // 被攻击
                text += "Im_Ro_03/Im_Num/Tx_Num";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace: // 和平
                text += "Normal";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess: // 攻击成功
                text += "Tx_Describe_02";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail: // 攻击失败
                text += "Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted: // 已行动
                text += "Achieved";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed: // 未行动
                text += "Btn_Option";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait: // 等待
                text += "Pics/UI/Icon/User/Hd";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer: // 先知
                text += "Btn_User(Clone)";
                break;
        }
        return text; // 返回拼接后的字符串
    }

    /// <summary>
    /// 获取随机按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string RandomButtonName()
    {
        return "Btn_Random"; // 返回随机按钮名称
    }

    /// <summary>
    /// 获取成就数量键
    /// </summary>
    /// <returns>字符串</returns>
    public string AchievementCountKey()
    {
        return "AchNum"; // 返回成就数量标签
    }

    /// <summary>
    /// 获取单例实例
    /// </summary>
    public static UiResourceKeys GetInstance()
    {
        // Creates the object on first use and reuses it afterwards. The same SharedInstance field
        // backs ObtainInstance, AcquireInstance, FetchInstance, ResolveInstance, RetrieveInstance
        // and LocateInstance, so whichever of the seven runs first creates the object and every
        // later call of any of them returns it. Because the field is public, a value assigned from
        // outside is returned as is.
        if (SharedInstance == null)
        {
            SharedInstance = new UiResourceKeys(); // 创建实例
        }
        return SharedInstance; // 返回实例
    }

    /// <summary>
    /// 获取奖励键
    /// </summary>
    /// <returns>字符串</returns>
    public string RewardKey()
    {
        return "Reward"; // 返回奖励标签
    }

    /// <summary>
    /// 获取行动文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string ActTextPath()
    {
        return "Im_Act/Im_Act_01/Text"; // 返回行动文本路径
    }

    /// <summary>
    /// 获取头像加载错误提示
    /// </summary>
    /// <returns>字符串</returns>
    public string HeadLoadErrorMessage()
    {
        // A fixed user-facing message returned as a literal.
        return "加载头像出现问题"; // 返回加载头像错误字符串
    }

    /// <summary>
    /// 获取音乐数据文件名
    /// </summary>
    /// <returns>字符串</returns>
    public string MusicDataFileName()
    {
        // Only a file name, with no directory; the caller decides where the file is read from or
        // written to.
        return "musicdata.txt"; // 返回音乐数据文件
    }

    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys ObtainInstance()
    {
        // Same lazy check on the same field as GetInstance, so it returns the same object.
        if (SharedInstance == null) // 如果为空
        {
            SharedInstance = new UiResourceKeys(); // 创建实例
        }
        return SharedInstance; // 返回实例
    }

    /// <summary>
    /// 获取吸血鬼数量键
    /// </summary>
    /// <returns>字符串</returns>
    public string VampireCountKey()
    {
        return "VampireNum"; // 返回吸血鬼数量标签
    }

    /// <summary>
    /// 获取守卫说谎键
    /// </summary>
    /// <returns>字符串</returns>
    public string GuardLieKey()
    {
        return "Guard_Lie"; // 返回守卫说谎标签
    }

    /// <summary>
    /// 根据技能类型拼接技能文本键
    /// </summary>
    /// <param name="skillType">技能类型</param>
    /// <returns>字符串</returns>
    public string BuildSkillTextKey(GameProtocol.Enum_Skill.SkillActiveType skillType)
    {
        string text = "Tx_Cnnt"; // 初始化字符串
        // Produces "Tx_Cnnt", then the SkillActiveType name, then "Btn_User(Clone)", with no
        // separators. An undefined value drops the name and leaves "Tx_CnntBtn_User(Clone)".
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Skill.SkillActiveType), skillType) + "Btn_User(Clone)"; // 拼接字符串
        return text; // 返回结果
    }

    /// <summary>
    /// 获取量词键
    /// </summary>
    /// <returns>字符串</returns>
    public string QuantifierName()
    {
        return "Quantifier_1"; // 返回量词键
    }

    /// <summary>
    /// 根据技能结果拼接成就描述键
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildAchievementDescribeKey(GameProtocol.Enum_Skill.SkillResult result)
    {
        // The suffix is joined right after "Text" with no slash. For example, Peace gives
        // "Show_Area/Im_AchBG/Im_Describe/TextBtn_Left". An unlisted value returns the four-level
        // base unchanged.
        string text = "Show_Area/Im_AchBG/Im_Describe/Text"; // 初始化字符串
        switch (result) // 根据技能结果类型切换
        {
            case GameProtocol.Enum_Skill.SkillResult.Null: // 空结果
                text += "_Hdp_Main";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed: // 被杀
                text += "Btn_Refuse";
                break;
            case GameProtocol.Enum_Skill.SkillResult.WolfMan: // 狼人
                text += "E003";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire: // 吸血鬼
                text += "Left/Tx_Target";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian: // 平民
                text += "Btn_Purchase/Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard: // 守卫
                text += "?tag=createdObjectCount";
                break;
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked: // 被攻击
                text += "E010";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace: // 和平
                text += "Btn_Left";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess: // 攻击成功
                text += "0000";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail: // 攻击失败
                text += "B012";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted: // 已行动
                text += "CivilianNum";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed: // 未行动
                text += "UI_Pop_HdpDescribe";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait: // 等待
                text += "UI_Pop_CheckRole";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer: // 先知
                // The trailing space is part of the returned key; trimming it would produce a
                // different string.
                text += "1 ";
                break;
        }
        return text; // 返回结果
    }

    /// <summary>
    /// 获取咬人文本节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string BiteTextName()
    {
        return "Tx_Bite_02";
    }

    /// <summary>
    /// 获取默认后缀"00"
    /// </summary>
    /// <returns>字符串</returns>
    public string DefaultSuffix()
    {
        // Unlike ResourceSuffix, this has no leading slash, so it is used as a bare segment rather
        // than appended after a folder name.
        return "00";
    }

    /// <summary>
    /// 获取先知按钮路径
    /// </summary>
    /// <returns>字符串</returns>
    public string SeerButtonPath()
    {
        return "Pl/Btn_Seer";
    }
    /// <summary>
    /// Has an empty body; the class keeps no instance fields, so any object built this way behaves
    /// exactly like the shared one, but it is not stored in SharedInstance.
    /// </summary>
    public UiResourceKeys()
    {
    }
    /// <summary>
    /// 获取选项按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string OptionButtonName()
    {
        return "Btn_Option";
    }
    /// <summary>
    /// 获取用户按钮路径
    /// </summary>
    /// <returns>字符串</returns>
    public string UserButtonPath()
    {
        // UserButtonFullPath returns the same text.
        return "UI/Btn/Btn_User";
    }
    /// <summary>
    /// 获取道具描述键
    /// </summary>
    /// <returns>字符串</returns>
    public string PropSdPsnDescKey()
    {
        return "Prop_SdPsnDsr";
    }
    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys AcquireInstance()
    {
        // Same lazy check on the shared field as GetInstance.
        if (SharedInstance == null) { SharedInstance = new UiResourceKeys(); }
        return SharedInstance;
    }
    /// <summary>
    /// 获取角色图标路径
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>字符串</returns>
    public string BuildRoleIconPath(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = "Pics/UI/Icon/Role/"; // 角色图标路径
        // Produces "Pics/UI/Icon/Role/" plus the RoleType name plus "/00". An undefined value has
        // no name, so the result becomes "Pics/UI/Icon/Role//00". Both LoadRoleIconSprite and
        // LoadRoleIconSpriteAlt load from this path.
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Role.RoleType), roleType) + ResourceSuffix; // 拼接字符串
        return text;
    }
    /// <summary>
    /// 拼接先知按钮键或价格文本键
    /// </summary>
    /// <param name="id">编号</param>
    /// <param name="flag">是否为先知按钮</param>
    /// <returns>字符串</returns>
    public string BuildSeerOrPriceKey(string id, bool flag)
    {
        string text = string.Empty; // 初始化为空字符串
        // The true prefix is the same text SeerButtonPath returns, so ("2", true) gives
        // "Pl/Btn_Seer2". False gives "Tx_PriceTt2". The id follows the prefix with no separator
        // in both branches.
        if (flag) // 如果为真
        {
            text = "Pl/Btn_Seer" + id;
        }
        else // 否则
        {
            text = "Tx_PriceTt" + id;
        }
        return text; // 返回结果
    }
    /// <summary>
    /// 拼接完美复盘文本或成就按钮键
    /// </summary>
    /// <param name="id">编号</param>
    /// <param name="flag">是否为完美复盘</param>
    /// <returns>字符串</returns>
    public string BuildPerfectReviewOrAchKey(string id, bool flag)
    {
        string text = string.Empty; // 初始化为空字符串
        if (flag) // 如果为真
        {
            // True puts a fixed display sentence before the id; false builds "Btn_Ach" plus the
            // id. A null id leaves only the prefix in either branch.
            text = "完美复盘！！！" + id;
        }
        else // 否则
        {
            text = "Btn_Ach"+ id;
        }
        return text; // 返回结果
    }
    /// <summary>
    /// 获取通知文本节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string NoticeTextName()
    {
        return "Tx_Notice";
    }
    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys FetchInstance()
    {
        // Same lazy check on the shared field as GetInstance.
        if (SharedInstance == null) { SharedInstance = new UiResourceKeys(); }
        return SharedInstance;
    }
    /// <summary>
    /// 获取数量文本节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string CountTextName()
    {
        // Returns the same text as NumberTextName.
        return "Tx_Num";
    }
    /// <summary>
    /// 获取成就页预制体路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetAchievementPagePrefab()
    {
        // Returns the constant, so this and GetAchievementPrefab read their values from the top of
        // the class.
        return AchievementPagePrefabPath;
    }
    /// <summary>
    /// 获取处决某人键
    /// </summary>
    /// <returns>字符串</returns>
    public string ExecuteSomeoneKey()
    {
        return "ExecuteSomeone";
    }
    /// <summary>
    /// 获取成就预制体路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetAchievementPrefab()
    {
        return AchievementPrefabPath;
    }
    /// <summary>
    /// 根据技能类型拼接技能配置键
    /// </summary>
    /// <param name="skillType">技能类型</param>
    /// <returns>字符串</returns>
    public string BuildSkillJsonKey(GameProtocol.Enum_Skill.SkillActiveType skillType)
    {
        string text = "Json/HdpJSONConfig_EN"; // 资源路径
        // Joins "Json/HdpJSONConfig_EN", the SkillActiveType name and "Tx_Describe_02" with no
        // separators. An undefined value leaves only the two literals joined together.
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Skill.SkillActiveType), skillType) + "Tx_Describe_02"; // 拼接字符串
        return text;
    }
    /// <summary>
    /// 获取好人胜利数量键
    /// </summary>
    /// <returns>字符串</returns>
    public string GoodWinCountKey()
    {
        return "GWinNum";
    }
    /// <summary>
    /// 获取条形背景路径
    /// </summary>
    /// <returns>条形背景路径</returns>
    public string GetStripBackground()
    {
        // Returns the strip background constant unchanged.
        return StripBackgroundPath; // 返回条形背景路径
    }

    /// <summary>
    /// 加载角色标志贴图
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>贴图</returns>
    public global::UnityEngine.Sprite LoadRoleLogoImage(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = BuildRoleLogoScenePath(roleType); // 获取路径
        // Identical to LoadRoleLogoSprite: the same path from BuildRoleLogoScenePath and null when
        // no Sprite is found there.
        return global::UnityEngine.Resources.Load<global::UnityEngine.Sprite>(text);
    }

    /// <summary>
    /// 获取咬人技能图标路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetBiteSkillIcon()
    {
        // Returns the bite-skill icon constant unchanged.
        return BiteSkillIconPath;
    }

    /// <summary>
    /// 根据角色类型拼接角色名称结果键
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>字符串</returns>
    public string BuildRoleNameResultKey(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = "Im_Nm/Tx_Nm"; // 资源路径
        // Joins "Im_Nm/Tx_Nm", the RoleType name and "UI_Pop_HdpDescribe" with no separators.
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Role.RoleType), roleType) + "UI_Pop_HdpDescribe"; // 拼接字符串
        return text;
    }

    /// <summary>
    /// 根据技能结果拼接设置文本键
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildSettingTextKey(GameProtocol.Enum_Skill.SkillResult result)
    {
        // The base key receives one suffix per SkillResult. For example, Peace yields "E002 " with
        // one space, Acted yields "E002/00" by way of ResourceSuffix, and an unlisted value leaves
        // "E002" unchanged.
        string text = "E002"; // 初始化字符串
        switch (result) // 根据技能结果类型切换
        {
            case GameProtocol.Enum_Skill.SkillResult.Null:       // 空结果
                text += "Tx_Version";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed: // 被杀
                text += "Setting";
                break;
            case GameProtocol.Enum_Skill.SkillResult.WolfMan:       // 狼人
                text += "5位置名称为";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire:       // 吸血鬼
                text += "WolfManNum";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian:      // 平民
                text += "GWinNum";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard:       // 守卫
                text += "返回主菜单";
                break;
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked:       // 被攻击
                text += "Pics/UI/Effect/BG/B/01/";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace:       // 和平
                text += " "; // 添加空格
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess:       // 攻击成功
                text += "Result/BeAttacked/00";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail:       // 攻击失败
                text += "Im_Vote";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted:       // 已行动
                // This is the only case that reads a constant, so editing ResourceSuffix changes
                // the Acted key as well as the icon paths that use it.
                text += ResourceSuffix; // 添加资源后缀
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed:       // 未行动
                text += "BehaviorFinish";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait:       // 等待
                text += "Pl/Btn_Vampire";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer:       // 先知
                text += "Tx_Num";
                break;
        }
        return text; // 返回拼接后的字符串
    }

    /// <summary>
    /// 获取确认按钮文本节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string YesButtonTextPath()
    {
        return "Btn_Yes/Text"; // 返回确认按钮文本路径
    }

    /// <summary>
    /// 获取技能图标路径
    /// </summary>
    /// <param name="skillType">技能类型</param>
    /// <returns>字符串</returns>
    public string BuildSkillIconPath(GameProtocol.Enum_Skill.SkillActiveType skillType)
    {
        string text = "Pics/UI/Icon/Skill/"; // 技能图标路径
        // Same shape as BuildRoleIconPath, but uses the Skill folder and a SkillActiveType name.
        // For example, a member named N gives "Pics/UI/Icon/Skill/N/00".
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Skill.SkillActiveType), skillType) + ResourceSuffix; // 拼接字符串
        return text;
    }

    /// <summary>
    /// 获取角色卡片路径
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>字符串</returns>
    public string BuildRoleCardPath(GameProtocol.Enum_Role.RoleType roleType)
    {
        string text = "UI_CardPl"; // 资源路径
        // Joins "UI_CardPl", the RoleType name and "Im_Tt/Tx_Tt" with no separators.
        // LoadRoleCardSprite passes this result straight to Resources.Load.
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Role.RoleType), roleType) + "Im_Tt/Tx_Tt"; // 拼接字符串
        return text;
    }

    /// <summary>
    /// 获取弹出通知节点名称
    /// </summary>
    /// <returns>字符串</returns>
    public string PopupNoticeName()
    {
        // Returns the same text as NoticeTextName.
        return "Tx_Notice"; // 返回通知文本名称
    }

    /// <summary>
    /// 根据技能结果拼接拒绝查验键
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildRefuseCheckKey(GameProtocol.Enum_Skill.SkillResult result)
    {
        // The suffix follows "RefuseCheck" directly. AttackFail, Acted and Seer all produce
        // "RefuseCheckText", so the key alone cannot tell those three results apart. An unlisted
        // value returns "RefuseCheck".
        string text = "RefuseCheck"; // 初始化字符串
        switch (result)
        {
            case GameProtocol.Enum_Skill.SkillResult.Null:
                text = text + "A012";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed:
                text = text + "Im_GameWinStar/Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.WolfMan:
                text = text + "Tx_Notice";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire:
                text = text + "Pics/UI/Logo/Logo";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian:
                text = text + "D001";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard:
                text = text + "UI_Pop_CheckRoleSA";
                break;
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked:
                text = text + "StoryPage6PerfectReward";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace:
                text = text + "Im_CardBG/Tx_Hair";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess:
                text = text + "Pics/UI/Icon/Skill/";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail:
                text = text + "Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted:
                text = text + "Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed:
                text = text + "Btn_User(Clone)";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait:
                text = text + "Tx_Cnnt";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer:
                text = text + "Text";
                break;
        }
        return text;

    }

    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys ResolveInstance()
    {
        // Same lazy check on the shared field as GetInstance.
        if (SharedInstance == null) { SharedInstance = new UiResourceKeys(); }
        return SharedInstance;
    }

    /// <summary>
    /// 获取返回主菜单键
    /// </summary>
    /// <returns>字符串</returns>
    public string ReturnMainKey()
    {
        return "ReturnMain";
    }
    /// <summary>
    /// 获取克隆用户按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string UserButtonCloneKey()
    {
        // Same text as UserButtonCloneName and ClonedUserButtonKey.
        return "Btn_User(Clone)";
    }
    /// <summary>
    /// 获取用户按钮完整路径
    /// </summary>
    /// <returns>字符串</returns>
    public string UserButtonFullPath()
    {
        // Same text as UserButtonPath.
        return "UI/Btn/Btn_User";
    }
    /// <summary>
    /// 获取头像按钮节点路径
    /// </summary>
    /// <returns>字符串</returns>
    public string HeadButtonPath()
    {
        return "Btn_Hdp/Im_Hdp";
    }
    /// <summary>
    /// 获取头像行预制体路径
    /// </summary>
    /// <returns>字符串</returns>
    public string GetHeadRowPrefab()
    {
        // Returns the head-row prefab constant unchanged.
        return HeadRowPrefabPath;
    }

    /// <summary>
    /// 获取战斗场景名称
    /// </summary>
    /// <returns>字符串</returns>
    public string BattleSceneName()
    {
        // A fixed scene name returned as a literal.
        return "UI_Normal_BattleSAScn";
    }
    
    /// <summary>
    /// 获取过渡动画路径
    /// </summary>
    /// <returns>过渡动画路径</returns>
    public string GetTransitionPrefab()
    {
        // Returns the transition constant unchanged.
        return TransitionPrefabPath;
    }
/// <summary>
    /// 获取音频路径前缀
    /// </summary>
    /// <returns>字符串</returns>
    public string AudioPrefix()
    {
        // Same text as AudioFolderPath.
        return "Audio/";
    }

    /// <summary>
    /// 获取角色数量键
    /// </summary>
    /// <returns>字符串</returns>
    public string RoleNumberAltKey()
    {
        // Same text as RoleNumberKey.
        return "IdRoleNum";
    }

    /// <summary>
    /// 获取昵称键
    /// </summary>
    /// <returns>字符串</returns>
    public string NickNameKey()
    {
        return "NickNm"; // 返回昵称标签
    }

        /// <summary>
    /// 加载角色卡片贴图
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>贴图</returns>
    public global::UnityEngine.Sprite LoadRoleCardSprite(GameProtocol.Enum_Role.RoleType roleType)
    {
        // Yields null when no Sprite exists at the BuildRoleCardPath result.
        string text = BuildRoleCardPath(roleType);
        return global::UnityEngine.Resources.Load<global::UnityEngine.Sprite>(text);
    }

   /// <summary>
    /// 获取用户头像路径（彩色或黑白）
    /// </summary>
    /// <param name="id">头像编号</param>
    /// <param name="flag">是否彩色</param>
    /// <returns>字符串</returns>
    public string BuildUserHeadPath(string id, bool flag)
    {
        string text = string.Empty; // 初始化为空字符串
        // True picks the colour head folder and false the grey one. For example, ("7", false)
        // gives "Pics/UI/Icon/User/HdBW/7".
        if (flag) // 如果为彩色
        {
            text = UserHeadPath + id; // 返回头像路径
        }
        else // 否则
        {
            text = UserHeadGrayPath + id; // 返回黑白头像路径
        }
        return text; // 返回结果
    }

    /// <summary>
    /// 根据技能结果拼接我的成就键
    /// </summary>
    /// <param name="result">技能结果类型</param>
    /// <returns>字符串</returns>
    public string BuildMyAchievementKey(GameProtocol.Enum_Skill.SkillResult result)
    {
        // Each case appends its suffix to "MyAchievement", and an unlisted value returns the base
        // alone. The Civilian case appends NullIconPath, and the Peace case appends the same text
        // as MusicJsonPrefix, so changes to either source also change these keys.
        string text = "MyAchievement";
        switch (result)
        {
            case GameProtocol.Enum_Skill.SkillResult.Null:
                text += "CurrencySys";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed:
                text += "Audio/";
                break;
            case GameProtocol.Enum_Skill.SkillResult.WolfMan:
                text += ":";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Vampire:
                text += "Json/LauguageJSONConfig_CN";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Civilian:
                text += NullIconPath;
                break;
            case GameProtocol.Enum_Skill.SkillResult.Guard:
                text += "//";
                break;
            case GameProtocol.Enum_Skill.SkillResult.BeAttacked:
                text += "?tag=transform";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Peace:
                text += "{\"music\":{\"bgm\":";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackSuccess:
                text += "Btn_Close";
                break;
            case GameProtocol.Enum_Skill.SkillResult.AttackFail:
                text += "Btn_Yes";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Acted:
                text += "Im_AchFrame/Im_Notice/Text";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoActed:
                text += "Last";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait:
                text += "Seer_Describe_02";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Seer:
                text += "Json/HdpJSONConfig_FCN";
                break;
        }
        return text;
    }
    /// <summary>
    /// 获取克隆用户按钮名称
    /// </summary>
    /// <returns>字符串</returns>
    public string ClonedUserButtonKey()
    {
        // Third getter returning "Btn_User(Clone)".
        return "Btn_User(Clone)";
    }
    /// <summary>
    /// 获取平票键
    /// </summary>
    /// <returns>字符串</returns>
    public string FlatTicketKey()
    {
        return "FlatTicket";
    }
    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys RetrieveInstance()
    {
        // Same lazy check on the shared field as GetInstance.
        if (SharedInstance == null) { SharedInstance = new UiResourceKeys(); }
        return SharedInstance;
    }

    /// <summary>
    /// 根据角色类型拼接错误键
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>字符串</returns>
    public string BuildRoleErrorKey(GameProtocol.Enum_Role.RoleType roleType)
    {
        // Joins "Tx_Cnnt", the RoleType name and "Error" with no separators. An undefined value
        // gives "Tx_CnntError".
        string text = "Tx_Cnnt"; // 初始化字符串
        text = text + global::System.Enum.GetName(typeof(GameProtocol.Enum_Role.RoleType), roleType) + "Error"; // 拼接字符串
        return text;
    }

    /// <summary>
    /// 获取错误码"A011"
    /// </summary>
    /// <returns>字符串</returns>
    public string ErrorCodeA011()
    {
        return "A011";
    }

    /// <summary>
    /// 获取音乐配置JSON前缀
    /// </summary>
    /// <returns>字符串</returns>
    public string MusicJsonPrefix()
    {
        // The fragment opens two JSON objects and leaves the "bgm" value open. The caller must
        // append a value and two closing braces; appending 1}} gives {"music":{"bgm":1}}.
        return "{\"music\":{\"bgm\":"; // 返回音乐配置JSON前缀
    }

    /// <summary>
    /// 获取攻击成功结果路径
    /// </summary>
    /// <returns>字符串</returns>
    public string AttackSuccessPath()
    {
        // Has no "/00" ending and no icon base, unlike the AttackSuccess path built by
        // BuildResultIconPath.
        return "Result/AttackSuccess"; // 返回攻击成功结果路径
    }

    /// <summary>
    /// 获取随机按钮键
    /// </summary>
    /// <returns>字符串</returns>
    public string RandomButtonKey()
    {
        return "Btn_Random"; // 返回随机按钮名称
    }

    /// <summary>
    /// 获取死亡状态图标路径
    /// </summary>
    /// <returns>死亡状态图标路径</returns>
    public string GetDeadStateIcon()
    {
        // Returns the dead-state icon constant unchanged.
        return DeadStateIconPath; // 返回死亡状态图标路径
    }

    /// <summary>
    /// 加载角色图标贴图
    /// </summary>
    /// <param name="roleType">角色类型</param>
    /// <returns>贴图</returns>
    public global::UnityEngine.Sprite LoadRoleIconSpriteAlt(GameProtocol.Enum_Role.RoleType roleType)
    {
        // Identical to LoadRoleIconSprite.
        string text = BuildRoleIconPath(roleType); // 角色图标路径
        return global::UnityEngine.Resources.Load<global::UnityEngine.Sprite>(text);
    }

    /// <summary>
    /// 获取单例实例
    /// </summary>
    /// <returns>单例实例</returns>
    public static UiResourceKeys LocateInstance()
    {
        // Same lazy check on the shared field as GetInstance.
        if (SharedInstance == null) { SharedInstance = new UiResourceKeys(); }
        return SharedInstance;
    }
    /// <summary>
    /// 拼接右侧按钮键或描述文本路径
    /// </summary>
    /// <param name="id">编号</param>
    /// <param name="flag">是否为右侧按钮</param>
    /// <returns>字符串</returns>
    public string BuildRightButtonKey(string id, bool flag)
    {
        string text = string.Empty; // 初始化为空字符串
        if (flag) // 如果为真
        {
            // True builds "Btn_Right" plus the id and false builds "Im_Describe/Text" plus the id,
            // both with no separator before the id.
            text = "Btn_Right" + id;
        }
        else // 否则
        {
            text = "Im_Describe/Text" + id;
        }
        return text; // 返回结果
    }

    /// <summary>
    /// 获取错误码"D006"
    /// </summary>
    /// <returns>字符串</returns>
    public string ErrorCodeD006()
    {
        return "D006";
    }
}
