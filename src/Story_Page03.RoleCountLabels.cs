/*
 * Looks up Text components at fixed child paths under this object's transform and stores them in
 * fields, so later code can set label text without searching the hierarchy again. BindTitleLabels
 * only forwards to BindTexts.
 */
using GameProtocol;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public partial class Story_Page03 : MonoBehaviour
{
	private void BindTitleLabels() { BindTexts(); }
	private void BindRoleCountLabels()
	{
		// Paths are relative to this transform; if one is absent, Find returns null and
		// GetComponent throws, so the remaining fields stay unbound.
		TitleText = transform.Find("Im_Describe/Text").GetComponent<Text>();
		DataStatisticsText = transform.Find("Im_Top/Tx_Left").GetComponent<Text>();
		DetailText = transform.Find("Im_Top/Tx_Right").GetComponent<Text>();
		TimeText = transform.Find("Im_Top/Tx_Time").GetComponent<Text>();
		IndexText = transform.Find("Im_Center/Im_Index/Text").GetComponent<Text>();
		RoleText = transform.Find("Im_Center/Im_Role/Text").GetComponent<Text>();
		VoteTargetText = transform.Find("Im_Center/Im_VoteFinal/Text").GetComponent<Text>();
		// Rows Im_Ro_01 through Im_Ro_08 share the Im_Num/Tx_Num sub-path, so these lookups differ
		// only in their row prefix.
		GetRewardText = transform.Find("Im_Ro_01/Im_Num/Tx_Num").GetComponent<Text>();
		HdpText = transform.Find("Im_Ro_02/Im_Num/Tx_Num").GetComponent<Text>();
		BattleText = transform.Find("Im_Ro_03/Im_Num/Tx_Num").GetComponent<Text>();
		AchievementText = transform.Find("Im_Ro_04/Im_Num/Tx_Num").GetComponent<Text>();
		AudioEffectText = transform.Find("Im_Ro_05/Im_Num/Tx_Num").GetComponent<Text>();
		AvatarErrorText = transform.Find("Im_Ro_06/Im_Num/Tx_Num").GetComponent<Text>();
		AudioText = transform.Find("Im_Ro_07/Im_Num/Tx_Num").GetComponent<Text>();
		ConfigTitleText = transform.Find("Im_Ro_08/Im_Num/Tx_Num").GetComponent<Text>();
	}
}
