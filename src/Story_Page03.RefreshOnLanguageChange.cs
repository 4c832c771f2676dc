/*
 * Fills this page's label Text components from the current LanguageManager strings and keeps them
 * in step with language changes. RefreshTexts and OnLanguageRefreshed each assign all fifteen
 * labels, either straight from one LanguageManager property or as Position followed by a literal
 * suffix. SubscribeLanguageRefresh attaches OnLanguageRefreshed to ChangeEveryLanguage so that
 * later language switches rewrite the labels.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Story_Page03 : MonoBehaviour {

	/// <summary>
	/// Reads LanguageManager at call time, so the labels show whichever language is active at that
	/// moment; DataStatisticsText and DetailText both receive ThePlayerMono.
	/// </summary>
	void RefreshTexts () {

		TitleText.text  = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		DataStatisticsText.text  = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		DetailText.text  = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		TimeText.text  = ServiceLocator.AudioService.LanguageManager.Time;
		IndexText.text  = ServiceLocator.AudioService.LanguageManager.YourIndex;
		RoleText.text  = ServiceLocator.AudioService.LanguageManager.YourRole;
		VoteTargetText.text  = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		// From here on, each label is Position concatenated with a literal suffix that is appended
		// verbatim rather than looked up, so that part is the same in every language.
		GetRewardText.text  = ServiceLocator.AudioService.LanguageManager.Position + "?tag=parentID";
		HdpText.text  = ServiceLocator.AudioService.LanguageManager.Position + "C006";
		BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "Pl_StatusBar/DayBanner";
		AchievementText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Text";
		AudioEffectText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
		AvatarErrorText.text  = ServiceLocator.AudioService.LanguageManager.Position + "UI/Btn/Btn_User";
		AudioText.text  = ServiceLocator.AudioService.LanguageManager.Position + "无施放对象";
		ConfigTitleText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Start";


    }

	/// <summary>
	/// Adding with += keeps any earlier registration, so calling this twice makes
	/// OnLanguageRefreshed run twice per language change.
	/// </summary>
	void SubscribeLanguageRefresh () {
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage                 += OnLanguageRefreshed;
	}


	/// <summary>
	/// Assigns the same labels as RefreshTexts but pairs Position with the suffixes below, so after
	/// a language change the labels carry these literals.
	/// </summary>
	void OnLanguageRefreshed () {

		TitleText.text  = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		DataStatisticsText.text  = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		DetailText.text  = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;
		TimeText.text  = ServiceLocator.AudioService.LanguageManager.Time;
		IndexText.text  = ServiceLocator.AudioService.LanguageManager.YourIndex;
		RoleText.text  = ServiceLocator.AudioService.LanguageManager.YourRole;
		VoteTargetText.text  = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;
		GetRewardText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Audio/";
		HdpText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Left/Tx_Ro";
		BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + "UI_Pop_CostWay";
		AchievementText.text  = ServiceLocator.AudioService.LanguageManager.Position + "TotalWinNum";
		AudioEffectText.text  = ServiceLocator.AudioService.LanguageManager.Position + "B010";
		AvatarErrorText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Im_GetFrom/Tx_GetFromTt";
		AudioText.text  = ServiceLocator.AudioService.LanguageManager.Position + "B011";
		ConfigTitleText.text  = ServiceLocator.AudioService.LanguageManager.Position + "Right/Tx_Sk";

	}
}
