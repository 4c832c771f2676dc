/*
 * Binds fifteen Unity UI Text labels under this GameObject and fills them with strings from the
 * language manager reached through ServiceLocator.AudioService. Four binder methods point the same
 * fifteen fields at different sets of child objects by path. The refresh methods write those
 * fields: seven labels get a language-manager property directly, and eight get its Position value
 * with a fixed literal appended. The fields are shared state, so the binder that ran last decides
 * which objects any later refresh here writes into. The subscribe methods attach handlers to
 * ChangeEveryLanguage, so texts can be rewritten whenever that event is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Story_Page03 : MonoBehaviour
{
	/// <summary>
	/// These fifteen label references are shared by every binder and refresh in this class. They
	/// hold null until assigned, so a refresh run before any binder fails on its first assignment
	/// with a NullReferenceException.
	/// </summary>
	private Text TitleText;
	private Text DataStatisticsText;
	private Text DetailText;
	private Text TimeText;
	private Text IndexText;
	private Text RoleText;
	private Text VoteTargetText;
	private Text GetRewardText;
	private Text HdpText;
	private Text BattleText;
	private Text AchievementText;
	private Text AudioEffectText;
	private Text AvatarErrorText;
	private Text AudioText;
	private Text ConfigTitleText;

	/// <summary>
	/// Transform.Find resolves each path relative to this transform, one child name per
	/// '/'-separated segment, and does not search deeper levels on its own; it also finds inactive
	/// children. A missing child makes Find return null, so the GetComponent call on it throws and
	/// leaves the earlier fields rebound and the later ones unchanged. A child without a Text
	/// component makes GetComponent return null, and that field only fails later, when a refresh
	/// writes to it.
	/// </summary>
	private void BindTexts()
	{
		this.TitleText = base.transform.Find("Im_A").GetComponent<Text>();
		this.DataStatisticsText = base.transform.Find("A005").GetComponent<Text>();
		this.DetailText = base.transform.Find("//").GetComponent<Text>();
		this.TimeText = base.transform.Find("A004").GetComponent<Text>();
		this.IndexText = base.transform.Find("Im_Seer").GetComponent<Text>();
		this.RoleText = base.transform.Find("Im_CardBG/Tx_Nm").GetComponent<Text>();
		this.VoteTargetText = base.transform.Find("Left/Tx_Sk").GetComponent<Text>();
		this.GetRewardText = base.transform.Find("Pics/UI/Icon/Role/").GetComponent<Text>();
		this.HdpText = base.transform.Find("OnTriggerExit=").GetComponent<Text>();
		this.BattleText = base.transform.Find("UI_Prefabs/CreateUIItem/Im_AchPage").GetComponent<Text>();
		this.AchievementText = base.transform.Find("Im_Check").GetComponent<Text>();
		this.AudioEffectText = base.transform.Find("Tx_Describe_02").GetComponent<Text>();
		this.AvatarErrorText = base.transform.Find("Im_Page_01/Im_WolfManNum/Tx_Tt").GetComponent<Text>();
		this.AudioText = base.transform.Find("RefuseCheck").GetComponent<Text>();
		this.ConfigTitleText = base.transform.Find("ToDo").GetComponent<Text>();
	}

	/// <summary>
	/// Binding comes first so the fields already point at this page's children when the following
	/// call runs. Swapping the two calls would hand that call null or stale references.
	/// </summary>
	private void InitializeView()
	{
		this.BindTexts();
		this.RefreshSeptenaryTexts();
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshRoleTexts3()
	{
		// Every label is written anew, so calling this again after a language switch replaces all
		// fifteen texts. The manager is looked up through ServiceLocator on every line, so each
		// assignment reads its current state.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		// DetailText gets the same ThePlayerMono string as DataStatisticsText, so after this
		// method the two labels show identical text.
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		// From here on each label shows Position followed directly by the quoted literal, with no
		// separator inserted. The result is Position's text immediately followed by those
		// characters, shown as-is.
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Identification/Im_WolfMan/Text";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_KillOtherCamp";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "San_BattleSA";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "B006";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "AudioEffect/Tx_AudioEffect";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "加载头像出现问题";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + ":4";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_User(Clone)";
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshResultTexts2()
	{
		// These are the same seven direct assignments as in the other refresh methods. Only the
		// eight suffixed labels differ, so choosing this refresh over another changes just those
		// eight texts.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "}}";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Win";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Result/Wait/00";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Result/NoActed";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Already";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "CurrencySys";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "B003";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
	}

	/// <summary>
	/// Signing up here means RefreshTexts runs every time the language manager raises
	/// ChangeEveryLanguage.
	/// </summary>
	private void SubscribeFirstLanguageChange()
	{
		// += appends to the multicast delegate, so calling this method twice makes RefreshTexts
		// run twice per event. The delegate also keeps this instance reachable from the language
		// manager until the handler is removed with -=.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshTexts);
	}

	private void SubscribeSecondLanguageChange()
	{
		// If both subscribe methods run, one raised event invokes both handlers in the order they
		// were added.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.RefreshQuaternaryTexts);
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshSceneTexts()
	{
		// Nothing is bound here, so the writes go into whichever children the most recent binder
		// selected.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "要加载的场景名是";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Left/Tx_Ro";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Wolfman_Describe_03";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Role/Vampire/00";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Image";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_Cnt";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Civilian_Monitor_02";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Describe_02";
	}

	private void BindRewardTexts()
	{
		// All fifteen references are replaced with a different set of children. After this runs,
		// every refresh writes into these objects instead of the ones BindTexts found.
		this.TitleText = base.transform.Find("EarnCoinNum").GetComponent<Text>();
		this.DataStatisticsText = base.transform.Find("Pl_Cnt").GetComponent<Text>();
		this.DetailText = base.transform.Find("Show").GetComponent<Text>();
		this.TimeText = base.transform.Find("Im_GetFrom/Tx_GetFromTt").GetComponent<Text>();
		this.IndexText = base.transform.Find(" ").GetComponent<Text>();
		this.RoleText = base.transform.Find("Tx_Num").GetComponent<Text>();
		// TimeText and VoteTargetText are looked up by the same path, so they reference the same
		// Text. In each refresh the VoteTargetText assignment runs later and wins, leaving that
		// label showing VoteFinalTarget rather than Time.
		this.VoteTargetText = base.transform.Find("Im_GetFrom/Tx_GetFromTt").GetComponent<Text>();
		this.GetRewardText = base.transform.Find("Im_State/Tx_State").GetComponent<Text>();
		this.HdpText = base.transform.Find("Text_Details").GetComponent<Text>();
		this.BattleText = base.transform.Find("Use").GetComponent<Text>();
		this.AchievementText = base.transform.Find("Im_Theme/Tx_Theme").GetComponent<Text>();
		this.AudioEffectText = base.transform.Find("Im_Page_01/Im_GuardNum/Tx_Tt").GetComponent<Text>();
		this.AvatarErrorText = base.transform.Find("TotalNum").GetComponent<Text>();
		this.AudioText = base.transform.Find("Btn_Close").GetComponent<Text>();
		this.ConfigTitleText = base.transform.Find("UI_Pop_HdpPurchase").GetComponent<Text>();
	}

	private void RefreshRewardView()
	{
		// This must finish without throwing. Otherwise RefreshTexts never runs and the labels
		// keep their previous text.
		this.BindTitleLabels();
		this.RefreshTexts();
	}

	private void BindPageTexts()
	{
		// Names without a '/' must be direct children of this transform. A deeper object is found
		// only when the full path to it is given.
		this.TitleText = base.transform.Find("page").GetComponent<Text>();
		this.DataStatisticsText = base.transform.Find("Civilian_Monitor_01").GetComponent<Text>();
		this.DetailText = base.transform.Find("_Hdp_Main").GetComponent<Text>();
		this.TimeText = base.transform.Find("Im_TitleBG/Tx_Title").GetComponent<Text>();
		this.IndexText = base.transform.Find("Error").GetComponent<Text>();
		this.RoleText = base.transform.Find("YourBehaviorLastNight").GetComponent<Text>();
		this.VoteTargetText = base.transform.Find("Story").GetComponent<Text>();
		this.GetRewardText = base.transform.Find("Tx_Num").GetComponent<Text>();
		this.HdpText = base.transform.Find("Pl_Cnt").GetComponent<Text>();
		this.BattleText = base.transform.Find("UI/Btn/Btn_Hdp").GetComponent<Text>();
		this.AchievementText = base.transform.Find("表述的技能为：").GetComponent<Text>();
		this.AudioEffectText = base.transform.Find("MutantPerfect").GetComponent<Text>();
		this.AvatarErrorText = base.transform.Find("Tx_Bite_02").GetComponent<Text>();
		this.AudioText = base.transform.Find("Im_Describe/Text").GetComponent<Text>();
		this.ConfigTitleText = base.transform.Find("Tx_Ro").GetComponent<Text>();
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshPageTexts()
	{
		// Writes go through the current field references with no null check. A field that a binder
		// set to null makes its assignment throw, and the remaining lines are skipped.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Texture successfully downloaded and applied to blank object.";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "0000";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "MainCanvas";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Pop_GetAchShow";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl/Btn_Seer";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "LEVEL ";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pics/SdPsnDsr/";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "|   ";
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshBiteTexts()
	{
		// Each assignment replaces the label's whole text rather than appending to it. Running
		// several refresh methods in a row therefore leaves only the last one's texts visible.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Bite";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "音效状态为：";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Mats/Day";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Image";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "GWinNum";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_03";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Describe_03";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Star";
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshSeerTexts()
	{
		// RefreshSeerView calls this right after BindTexts, so on that path it writes into the
		// children BindTexts found.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "5位置名称为";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Identification/Im_Seer/Text";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "/";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "无特技";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Hdps";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Hdp";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Hdp_00";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "ChangeTitle";
	}

	private void SubscribeSeerLanguageChange()
	{
		// OnLanguageRefreshed is attached with +=, and like the other subscribe methods each call
		// adds a new entry rather than replacing an earlier one.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(this.OnLanguageRefreshed);
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshHdpTexts()
	{
		// Seven labels come from named language properties and eight from Position plus a literal.
		// The literals are displayed verbatim.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Ro/Im_Ro";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Text";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Prefabs/CreateUIItem/Im_HdpRow";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_Cnt";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "取消了繁体中文";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "StoryPage6IdentificationReward";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Civilian";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "要表述的玩家位置是：";
	}

	private void RefreshHdpLayout()
	{
		// The binder runs before the refresh so the refresh sees the references it assigned. If
		// the binder throws, the refresh call is never reached.
		this.BindTitleLabels();
		this.RefreshQuinaryTexts();
	}

	private void RefreshSeerView()
	{
		// Rebinding with BindTexts first resets the fields to that binder's children even if
		// another binder ran earlier, and then RefreshSeerTexts fills them. Reversing the two
		// calls would write into the previous binder's objects.
		this.BindTexts();
		this.RefreshSeerTexts();
	}

	private void BindDetailTexts()
	{
		// The label a refresh writes into depends only on the last binder that ran, not on which
		// refresh method is chosen. Any of the refresh methods can follow this one.
		this.TitleText = base.transform.Find(": ").GetComponent<Text>();
		this.DataStatisticsText = base.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
		this.DetailText = base.transform.Find("取消了英文").GetComponent<Text>();
		this.TimeText = base.transform.Find("LogonSystem").GetComponent<Text>();
		this.IndexText = base.transform.Find("Audio/").GetComponent<Text>();
		this.RoleText = base.transform.Find("Theme").GetComponent<Text>();
		this.VoteTargetText = base.transform.Find("PVE").GetComponent<Text>();
		this.GetRewardText = base.transform.Find("Text_Details").GetComponent<Text>();
		this.HdpText = base.transform.Find("B012").GetComponent<Text>();
		this.BattleText = base.transform.Find("D005").GetComponent<Text>();
		this.AchievementText = base.transform.Find("Text").GetComponent<Text>();
		this.AudioEffectText = base.transform.Find("Im_AchDetails/Tx_AchDetails").GetComponent<Text>();
		this.AvatarErrorText = base.transform.Find("Prefab/Item/").GetComponent<Text>();
		this.AudioText = base.transform.Find("Story2").GetComponent<Text>();
		this.ConfigTitleText = base.transform.Find("Tx_GameNum").GetComponent<Text>();
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshDetailTexts()
	{
		// LanguageManager properties are read at call time and nothing is cached in this class.
		// Running this after the language changes therefore picks up the new values.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Im_Hdp";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "Json/HdpJSONConfig_EN";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Text";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "C002";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_Close";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Pop_AchDetail";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "}}";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "取消了简体中文";
	}

	/// <summary>
	/// 当切换其他语言 Text们需要刷新
	/// </summary>
	private void RefreshRewardTexts()
	{
		// After BindRewardTexts, TimeText and VoteTargetText share one object. This method writes
		// that object twice, and it ends up showing VoteFinalTarget.
		this.TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		this.DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		this.TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;
		this.IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;
		this.RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;
		this.VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		this.GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + "Null/00";
		this.HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + "VWinNum";
		this.BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "San_BattleSA";
		this.AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + "Error";
		this.AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + "Tx_Ro";
		this.AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
		this.AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_User(Clone)";
		this.ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Btn_GetReward";
	}
}
