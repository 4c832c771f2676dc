/*
 * Looks up fifteen Unity UI Text components under this object's transform by child path and fills
 * them with localized strings. Each Find*Labels method assigns all fifteen label fields, and any
 * Refresh*Texts method then writes to whatever components those fields hold at that moment, so a
 * lookup has to run before a refresh. The first seven labels take whole strings from
 * LanguageManager properties. The other eight take LanguageManager.Position followed by a fixed
 * literal that differs per refresh method. The Subscribe*Language methods add a handler to the
 * ChangeEveryLanguage event, so labels are rewritten when that event fires.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Story_Page03 : MonoBehaviour
{
    /// <summary>
    /// Assigns every label field from a child path. If a path matches no child, transform.Find
    /// returns null and the GetComponent call throws NullReferenceException. The assignments after
    /// it then do not run, so those fields keep whatever they held before.
    /// </summary>
    private void FindPrimaryLabels()
    {
        TitleText = transform.Find("Way").GetComponent<Text>();
        DataStatisticsText = transform.Find("UI_Pop_DataStatistics").GetComponent<Text>();
        DetailText = transform.Find("Im_Guard").GetComponent<Text>();
        TimeText = transform.Find("{0:00} of {1:00}").GetComponent<Text>();
        IndexText = transform.Find("Tx_Num").GetComponent<Text>();
        RoleText = transform.Find("Btn_Civilian").GetComponent<Text>();
        VoteTargetText = transform.Find("Tx_Notice").GetComponent<Text>();
        // A path containing slashes is walked one child name at a time, so Btn_GetReward has to be
        // a direct child of this transform and Tx_GetReward a direct child of it.
        GetRewardText = transform.Find("Btn_GetReward/Tx_GetReward").GetComponent<Text>();
        HdpText = transform.Find("Btn_No").GetComponent<Text>();
        BattleText = transform.Find("Btn_Option/Text").GetComponent<Text>();
        AchievementText = transform.Find(":").GetComponent<Text>();
        AudioEffectText = transform.Find("Btn_Option").GetComponent<Text>();
        AvatarErrorText = transform.Find("StoryPage7Describe").GetComponent<Text>();
        AudioText = transform.Find("Pics/UI/Icon/User/Hd/").GetComponent<Text>();
        ConfigTitleText = transform.Find("Pl/Btn_Vampire").GetComponent<Text>();
    }
    /// <summary>
    /// Each call adds RefreshTexts to the event again. After two calls it runs twice per language
    /// change. This method, SubscribeSecondaryLanguage and SubscribeOctonaryLanguage all add that
    /// same handler, so calling more than one of them has the same stacking effect.
    /// </summary>
    private void SubscribePrimaryLanguage()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += this.RefreshTexts;
    }
    /// <summary>
    /// Calls BindTitleLabels first and RefreshSeerTexts second, in that order.
    /// </summary>
    private void InitializeTexts()
    {
        BindTitleLabels();
        RefreshSeerTexts();
    }
    /// <summary>
    /// The LanguageManager is fetched through ServiceLocator again on every line, so each label
    /// gets the string the manager exposes at the moment of the call. A refresh run after a
    /// language switch therefore picks up the new values.
    /// </summary>
    private void RefreshPrimaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        // DataStatisticsText and DetailText both get ThePlayerMono, here and in every other
        // refresh method in this class.
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        // From this line to the end of the method, each label gets Position with a literal
        // appended. If Position were "P", GetRewardText would read "PBtn_Quit/Text". If Position
        // is null, C# concatenation treats it as empty and the label shows only the literal.
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_Quit/Text";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Chapter3";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_Cnt";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_Role/Btn_Plr0";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Prefabs/CreateUIItem/Im_HdpRow";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "无施放对象";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "CheckCorresponding";
    }
    private void SubscribeSecondaryLanguage()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += this.RefreshTexts;
    }
    /// <summary>
    /// Overwrites all fifteen label fields that FindPrimaryLabels may have set, so whichever lookup
    /// method ran last decides which components the refresh methods write to.
    /// </summary>
    private void FindSecondaryLabels()
    {
        TitleText = transform.Find("PVENotice").GetComponent<Text>();
        DataStatisticsText = transform.Find("Left/Tx_Ro").GetComponent<Text>();
        // DetailText and ConfigTitleText both look up "Btn_User(Clone)". When that child is found
        // they point at the same Text component, and a later refresh leaves it showing the
        // ConfigTitleText value, because that assignment comes last.
        DetailText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
        TimeText = transform.Find("Pl_Role/Btn_Plr0").GetComponent<Text>();
        IndexText = transform.Find("/Text").GetComponent<Text>();
        RoleText = transform.Find("Cancel").GetComponent<Text>();
        VoteTargetText = transform.Find("UI_Pop_HdpDescribe").GetComponent<Text>();
        GetRewardText = transform.Find("?tag=uniqueID").GetComponent<Text>();
        HdpText = transform.Find("Tx_Nm").GetComponent<Text>();
        BattleText = transform.Find("Show_Area/Im_AchBG/Im_Reward/Text").GetComponent<Text>();
        AchievementText = transform.Find("IfUserIsVIP").GetComponent<Text>();
        AudioEffectText = transform.Find("Audio/").GetComponent<Text>();
        AvatarErrorText = transform.Find("Tx_Notice").GetComponent<Text>();
        AudioText = transform.Find("B001").GetComponent<Text>();
        ConfigTitleText = transform.Find("Btn_User(Clone)").GetComponent<Text>();
    }
    /// <summary>
    /// Adds OnLanguageChangedRefreshTexts, which is defined further down in this class, to the
    /// event. Repeated calls add it again, and it then runs once per subscription each time the
    /// event is raised.
    /// </summary>
    private void SubscribeTertiaryLanguage()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += this.OnLanguageChangedRefreshTexts;
    }
    /// <summary>
    /// Writes the same seven LanguageManager properties as RefreshPrimaryTexts to the first seven
    /// labels. Only the literal suffixes on the last eight labels differ.
    /// </summary>
    private void RefreshSecondaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        // The suffix here is a single character appended to Position, so if Position were "P" the
        // label would read "P月".
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "月";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Left/Tx_User";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Theme/Tx_Theme";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "AI:";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_User(Clone)";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "system/HintLogPanel";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_NickName";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "C005";
    }
    /// <summary>
    /// A refresh method throws NullReferenceException on the first label field that holds no
    /// component. The labels before it keep their new text, and the labels after it keep their old
    /// text.
    /// </summary>
    private void RefreshTertiaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "时";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_IdentificationReward/Text";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Ctt";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Role/Vampire/00";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pics/UI/Icon/Skill/Bite";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_Login";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "GuardNum";
    }
    /// <summary>
    /// Adds RefreshDetailTexts as the handler. Each call adds one more subscription.
    /// </summary>
    private void SubscribeQuaternaryLanguage()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += this.RefreshDetailTexts;
    }
    /// <summary>
    /// This method and RefreshQuinaryTexts both end by setting ConfigTitleText to Position followed
    /// by "Text". They differ on the other seven Position-based labels.
    /// </summary>
    private void RefreshQuaternaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "B007";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_Right";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Wolfman_Kill_02";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "D006";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "BtnBack";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_SdPsnDsr";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_User(Clone)";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Text";
    }
    /// <summary>
    /// Calls BindTexts and then RefreshSenaryTexts, so the refresh writes into whatever label
    /// components are in place after the binding call.
    /// </summary>
    private void InitializeSupplementalTexts()
    {
        BindTexts();
        RefreshSenaryTexts();
    }
    /// <summary>
    /// Same pattern as the other refresh methods: seven direct property reads, then eight
    /// Position-plus-literal concatenations, applied in field order from TitleText to
    /// ConfigTitleText.
    /// </summary>
    private void RefreshQuinaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "CantEmpty";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "WolfManNum";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "LastGetDSHour";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_CountDown/Tx_CountDown";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Prefabs/CreateUIItem/Im_HdpRow";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "TotalWinNum";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Prophesy";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Text";
    }
    /// <summary>
    /// This is the handler that SubscribeTertiaryLanguage attaches to ChangeEveryLanguage. If it
    /// throws while the event is being raised, the handlers added after it do not run for that
    /// raise.
    /// </summary>
    private void OnLanguageChangedRefreshTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        // GetRewardText gets Position followed by the same literal that RefreshPrimaryTexts
        // appends for AvatarErrorText and RefreshQuinaryTexts appends for AudioEffectText.
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Prefabs/CreateUIItem/Im_HdpRow";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Page_02/Im_HumanPerfect/Tx_Tt";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "GuardNum";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "A004";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "HdpActivated";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Json/LauguageJSONConfig_FCN";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Normal_SelectHdp";
    }
    /// <summary>
    /// RefreshSenaryTexts is called by InitializeSupplementalTexts, right after BindTexts.
    /// </summary>
    private void RefreshSenaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "IdentifyNum";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "IdRoleNum";
        // The literal is appended to Position unchanged and shown as label text. Nothing here
        // throws or logs it.
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Can't instantiate a prefab which has no UniqueID attached.";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_StageIndex";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Left/Tx_User";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Left/Tx_Target";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Fixed";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Vampire_Describe_02";
    }
    /// <summary>
    /// Same seven property reads as the other refresh methods. The last eight labels get Position
    /// joined to the literals listed below.
    /// </summary>
    private void RefreshSeptenaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Vampire";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Cnnt";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pics/UI/Icon/User/Hd";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "B009";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pics/UI/Effect/BG/C/03/";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_Plr/Btn_Plr01";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI/Btn/Btn_User";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_User(Clone)";
    }
    /// <summary>
    /// Adds RefreshTexts once more, so after this and SubscribePrimaryLanguage have both run,
    /// RefreshTexts fires twice per event.
    /// </summary>
    private void SubscribeOctonaryLanguage()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += this.RefreshTexts;
    }
    /// <summary>
    /// Reassigns all fifteen label fields from a third set of child paths. AudioText uses "Tx_Num",
    /// the path FindPrimaryLabels uses for IndexText, so switching lookup methods can move the same
    /// component between fields.
    /// </summary>
    private void FindTertiaryLabels()
    {
        TitleText = transform.Find("Audio/").GetComponent<Text>();
        DataStatisticsText = transform.Find("IdRoleNum").GetComponent<Text>();
        DetailText = transform.Find("E007").GetComponent<Text>();
        TimeText = transform.Find("NickNm").GetComponent<Text>();
        IndexText = transform.Find("Tx_Describe_01").GetComponent<Text>();
        RoleText = transform.Find("Finish").GetComponent<Text>();
        VoteTargetText = transform.Find("MoveOut").GetComponent<Text>();
        GetRewardText = transform.Find("EnterGNum").GetComponent<Text>();
        HdpText = transform.Find("Create Random ").GetComponent<Text>();
        BattleText = transform.Find("Right/Tx_Target").GetComponent<Text>();
        AchievementText = transform.Find("CiWinNum").GetComponent<Text>();
        AudioEffectText = transform.Find("UI_Pop_IfCheck").GetComponent<Text>();
        AvatarErrorText = transform.Find("Use").GetComponent<Text>();
        AudioText = transform.Find("Tx_Num").GetComponent<Text>();
        ConfigTitleText = transform.Find("E010").GetComponent<Text>();
    }
    /// <summary>
    /// If a lookup method leaves two fields on one component, the later assignment in this method
    /// decides what that component shows. With FindSecondaryLabels, for example, the shared
    /// component ends up with Position plus "Pl".
    /// </summary>
    private void RefreshNonaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Num";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "None";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "E009";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Get1";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Right/Tx_Target";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Text";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl";
    }
    /// <summary>
    /// Like every refresh here, this method only sets text. It does no lookups and subscribes
    /// nothing, so it depends on a Find*Labels or binding call having run earlier, and it can be
    /// called any number of times with the same result for the same LanguageManager state.
    /// </summary>
    private void RefreshDenaryTexts()
    {
        TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
        DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
        TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
        IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
        RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
        VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
        GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Right/Tx_User";
        HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Top/Tx_Right";
        BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Seer_Describe_02";
        AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "MoveIn";
        AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Error";
        AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Ctt";
        AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "UIPrefabs/Btn/Btn_CntTarget";
        ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "StoryPage6Describe";
    }
}
