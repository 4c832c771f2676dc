using UnityEngine;
using UnityEngine.UI;

public partial class Story_Page03 : MonoBehaviour {

	/// <summary>
	/// Fills every label of this page from the current language's strings. The label fields must
	/// already be assigned, or the first assignment throws.
	/// </summary>
	void RefreshTexts () {

		TitleText.text  = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;
		DataStatisticsText.text  = ServiceLocator.PLLFIOFIBLN().LanguageManager.ThePlayerMono;
		DetailText.text  = ServiceLocator.OKMLBKDGICL().LanguageManager.ThePlayerMono;
		TimeText.text  = ServiceLocator.FPCNNNFHEHB().LanguageManager.Time;
		IndexText.text  = ServiceLocator.MGHGGPDIJAI().LanguageManager.YourIndex;
		RoleText.text  = ServiceLocator.GMKGIJLJDEG().LanguageManager.YourRole;
		VoteTargetText.text  = ServiceLocator.BDDIKNJHHHM().LanguageManager.VoteFinalTarget;
		// The shown suffix is joined after the localized Position string, so only the Position
		// part changes with the language.
		GetRewardText.text  = ServiceLocator.FPCNNNFHEHB().LanguageManager.Position + "?tag=parentID";
		HdpText.text  = ServiceLocator.LHICHLPHJNA().LanguageManager.Position + "C006";
		BattleText.text = ServiceLocator.FNBNJDGLFEF().LanguageManager.Position + "Pl_StatusBar/DayBanner";
		AchievementText.text  = ServiceLocator.NFCGAIGBCDI().LanguageManager.Position + "Text";
		AudioEffectText.text  = ServiceLocator.NFCGAIGBCDI().LanguageManager.Position + "Audio/";
		AvatarErrorText.text  = ServiceLocator.AudioService.LanguageManager.Position + "UI/Btn/Btn_User";
		AudioText.text  = ServiceLocator.AKFJHJANLGB().LanguageManager.Position + "无施放对象";
		ConfigTitleText.text  = ServiceLocator.FPCNNNFHEHB().LanguageManager.Position + "Start";


    }

	/// <summary>
	/// C# events add one handler per subscription, so calling this twice makes each language change
	/// run OnLanguageRefreshed twice.
	/// </summary>
	void SubscribeLanguageRefresh () {
		ServiceLocator.BDDIKNJHHHM().LanguageManager.ChangeEveryLanguage                 += OnLanguageRefreshed;
	}


	/// <summary>
	/// Runs on each language change. It sets the same labels as RefreshTexts, so a label added to
	/// one method also needs to be added to the other, or it keeps the old language after a switch.
	/// </summary>
	void OnLanguageRefreshed () {

		TitleText.text  = ServiceLocator.OLJFHJLBBJH().LanguageManager.UIWhenPlay;
		DataStatisticsText.text  = ServiceLocator.AKFJHJANLGB().LanguageManager.ThePlayerMono;
		DetailText.text  = ServiceLocator.GMKGIJLJDEG().LanguageManager.ThePlayerMono;
		TimeText.text  = ServiceLocator.BDDIKNJHHHM().LanguageManager.Time;
		IndexText.text  = ServiceLocator.FPCNNNFHEHB().LanguageManager.YourIndex;
		RoleText.text  = ServiceLocator.OKMLBKDGICL().LanguageManager.YourRole;
		VoteTargetText.text  = ServiceLocator.PEHEFLDJADA().LanguageManager.VoteFinalTarget;
		// The suffixes here are not the ones RefreshTexts uses, so these labels read differently
		// after a language change than on first fill.
		GetRewardText.text  = ServiceLocator.CBEPBECGKIA().LanguageManager.Position + "Audio/";
		HdpText.text  = ServiceLocator.EIDAHBPKCJJ().LanguageManager.Position + "Left/Tx_Ro";
		BattleText.text = ServiceLocator.FFBIDOPGFGL().LanguageManager.Position + "UI_Pop_CostWay";
		AchievementText.text  = ServiceLocator.DGENOCOMEKB().LanguageManager.Position + "TotalWinNum";
		AudioEffectText.text  = ServiceLocator.AKFJHJANLGB().LanguageManager.Position + "B010";
		AvatarErrorText.text  = ServiceLocator.FJFIOIEGEPK().LanguageManager.Position + "Im_GetFrom/Tx_GetFromTt";
		AudioText.text  = ServiceLocator.AudioService.LanguageManager.Position + "B011";
		ConfigTitleText.text  = ServiceLocator.GMKGIJLJDEG().LanguageManager.Position + "Right/Tx_Sk";

	}
}
