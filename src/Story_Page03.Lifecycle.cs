/*
 * Fills this page's labels with strings from the language manager and keeps them in step with
 * language changes. Awake binds the role count labels and fills the texts once. Start then
 * subscribes the same refill to the language-change event, and OnDestroy removes it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public partial class Story_Page03 : MonoBehaviour
{
	private void RefreshTextsSetFour()
	{
		TitleText.text = ServiceLocator.AudioService.LanguageManager.UIWhenPlay;  
		DataStatisticsText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;  
		DetailText.text = ServiceLocator.AudioService.LanguageManager.ThePlayerMono;  
		TimeText.text = ServiceLocator.AudioService.LanguageManager.Time;  
		IndexText.text = ServiceLocator.AudioService.LanguageManager.YourIndex;  
		RoleText.text = ServiceLocator.AudioService.LanguageManager.YourRole;  
		VoteTargetText.text = ServiceLocator.AudioService.LanguageManager.VoteFinalTarget;  
		// Eight labels share the Position string and differ only by the appended number, giving
		// the form "<Position>:1" through "<Position>:8".
		GetRewardText.text = ServiceLocator.AudioService.LanguageManager.Position + ":1";
		HdpText.text = ServiceLocator.AudioService.LanguageManager.Position + ":2";
		BattleText.text = ServiceLocator.AudioService.LanguageManager.Position + ":3";
		AchievementText.text = ServiceLocator.AudioService.LanguageManager.Position + ":4";
		AudioEffectText.text = ServiceLocator.AudioService.LanguageManager.Position + ":5";  
		AvatarErrorText.text = ServiceLocator.AudioService.LanguageManager.Position + ":6";
		AudioText.text = ServiceLocator.AudioService.LanguageManager.Position + ":7";
		ConfigTitleText.text = ServiceLocator.AudioService.LanguageManager.Position + ":8";
	}
	private void Awake()
	{
		BindRoleCountLabels ();
		// Filling here means the labels already hold text before Start subscribes to later
		// changes.
		RefreshTextsSetFour ();
	}
	private void Start()
	{
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += RefreshTextsSetFour;
	}

	private void OnDestroy()
	{
		// Without this, the event would keep calling the refill on this destroyed page's text
		// components.
		ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= RefreshTextsSetFour;
	}
}
