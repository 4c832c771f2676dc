/*
 * Holds the fight screen's per-seat slots and its localized UI strings, and routes button clicks
 * back into FightMgrSA through small closure objects. LoadLocalizedTexts copies text from the
 * language manager into the string fields and fills three fixed labels. It has to run before any
 * code reads those fields, since until then each one is an empty string. ShowPlayerIdentify and
 * UpdateSkillIcon change on-screen labels they find by child name or by tag. Each closure class
 * pairs its own per-button data with a context object that carries the owner and a skill index.
 * Its parameterless methods pass a click on to an owner method with those values.
 */
using GameProtocol;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class FightMgrSA : MonoBehaviour
{
	/// <summary>
	/// Eight transforms, one per seat, sized to match Players.
	/// </summary>
	public Transform[] TrasPlr = new Transform[8];
	/// <summary>
	/// Eight player instances indexed by seat. ShowPlayerIdentify indexes this array directly, so a
	/// playerIndex outside 0 to 7 throws IndexOutOfRangeException.
	/// </summary>
	public PlayerIns[] Players = new PlayerIns[8];
	/// <summary>
	/// Starts true, so the state reads as night until something sets it otherwise.
	/// </summary>
	public bool IsNight = true;
	private int lastIndex = -1;
	/// <summary>
	/// Each of these label fields starts as an empty string and keeps that value until
	/// LoadLocalizedTexts copies the language manager's text into it.
	/// </summary>
	private string PositionLabel = string.Empty;
	private string RoleLabel = string.Empty;
	private string NumLabel = string.Empty;
	private string NightLabel = string.Empty;
	private string DayLabel = string.Empty;
	private string FirstQuantifier = string.Empty;
	private string NoLabel = string.Empty;
	private string PlayerLabel = string.Empty;
	private string DieLabel = string.Empty;
	private string MutantLabel = string.Empty;
	private string HumanLabel = string.Empty;
	private string WinLabel = string.Empty;
	private string StartText = string.Empty;
	private string CheckText = string.Empty;
	private string ErrorText = string.Empty;
	private string ReturnText = string.Empty;
	private string SelectText = string.Empty;
	private string ActionLabel = string.Empty;
	private string ToDoText = string.Empty;
	private string PleaseText = string.Empty;
	private string TargetLabel = string.Empty;
	private string StartBehaviorText = string.Empty;
	private string BehaviorFinishText = string.Empty;
	private string ShowText = string.Empty;
	private string YourText = string.Empty;
	private string LastText = string.Empty;
	private string YourBehaviorLastNightText = string.Empty;
	private string YourTargetLastNightText = string.Empty;
	private string YourResultLastNightText = string.Empty;
	private string ConfirmText = string.Empty;
	private string ResultText = string.Empty;
	private string VoteText = string.Empty;
	private string ExecuteSomeoneText = string.Empty;
	private string NoOneDieText = string.Empty;
	private string FlatTicketText = string.Empty;
	private string DeadText = string.Empty;
	/// <summary>
	/// Shows the display name of roleType on a label attached to the given seat's player, except
	/// for the seat whose index equals this.Index.
	/// </summary>
	public void ShowPlayerIdentify(int playerIndex, Enum_Role.RoleType roleType)
	{
		// The seat equal to this.Index gets no label, because the method returns before any prefab
		// is fetched.
		if (playerIndex == this.Index)
		{
			return;
		}
		// The label object comes from the UI manager under the name IdentifyNum and must have a
		// child called VNum holding a Text. Transform.Find returns null when that child is absent,
		// and GetComponent on it then throws.
		GameObject gameObject = ServiceLocator.AudioService.UIManager.GetPrefab("IdentifyNum");
		Text component = gameObject.transform.Find("VNum").GetComponent<Text>();
		// GetRoleName turns the role value into the string written on the label.
		component.text = this.GetRoleName(roleType);
		// The chosen player's transform becomes the label's parent, so Players[playerIndex] must
		// already hold a player.
		Transform father = this.Players[playerIndex].transform;
		// The label is parented under the player's transform so it follows that player; the last
		// argument is handed through unchanged to SetTransform.
		ServiceLocator.AudioService.UIManager.SetTransform(father, gameObject.transform, playerIndex, 1);
		// The log line joins a fixed text, the seat index, an icon path and the enum name of the
		// role. For seat 3 the digit 3 follows the fixed text with no separator.
		string text = "返回主菜单" + playerIndex + "Pics/UI/Icon/Skill/" + roleType.ToString();
		Debug.Log(text);
	}
	/// <summary>
	/// Refreshes one skill icon: a positive count is written into the icon's text, while zero or a
	/// negative count clears that text.
	/// </summary>
	public void UpdateSkillIcon(int skillIndex, int count)
	{
		// The tag is a fixed path followed by the decimal skill index, so skillIndex 2 looks for a
		// tag ending in Bite2. An active object with that tag must exist, since the result is used
		// without a null check.
		GameObject gameObject = GameObject.FindGameObjectWithTag("Pics/UI/Icon/Skill/Bite" + skillIndex.ToString());
		// The lookup goes down three levels by name. cc holds the Image whose sprite and color
		// change, Tx_Num is its child Image, and Tx_Mutant under that holds the count text.
		Image component = gameObject.transform.Find("cc").GetComponent<Image>();
		Image component2 = component.transform.Find("Tx_Num").GetComponent<Image>();
		Text component3 = component2.transform.Find("Tx_Mutant").GetComponent<Text>();
		// Only a count above zero takes this branch; 0 and negative values both go to the else
		// branch.
		if (count > 0)
		{
			// The sprite is cleared here, and the else branch does not set it, so it stays null
			// after the count later drops to zero.
			component.sprite = null;
			// The Vector4 converts implicitly to a Color, with its four components becoming red,
			// green, blue and alpha in that order.
			component.color = new Vector4(1028f, 1094f, 897f, 398f);
			// The text is a fixed prefix followed by the count, so count 4 gives Image4.
			component3.text = "Image" + count.ToString();
		}
		else
		{
			// This branch sets a different color and leaves the sprite as it was.
			component.color = new Vector4(1894f, 1457f, 479f, 1707f);
			// An empty string hides the number when no uses remain.
			component3.text = string.Empty;
		}
	}
	/// <summary>
	/// Copies every localized string this class uses from the language manager into its fields,
	/// then writes three labels straight away.
	/// </summary>
	private void LoadLocalizedTexts()
	{
		this.PositionLabel = ServiceLocator.AudioService.LanguageManager.Position;
		this.RoleLabel = ServiceLocator.AudioService.LanguageManager.Role;
		this.NumLabel = ServiceLocator.AudioService.LanguageManager.Num;
		this.NightLabel = ServiceLocator.AudioService.LanguageManager.Night;
		this.DayLabel = ServiceLocator.AudioService.LanguageManager.Day;
		this.FirstQuantifier = ServiceLocator.AudioService.LanguageManager.Quantifier_1;
		this.NoLabel = ServiceLocator.AudioService.LanguageManager.No;
		this.PlayerLabel = ServiceLocator.AudioService.LanguageManager.Player;
		this.DieLabel = ServiceLocator.AudioService.LanguageManager.Die;
		this.HumanLabel = ServiceLocator.AudioService.LanguageManager.Human;
		this.MutantLabel = ServiceLocator.AudioService.LanguageManager.Mutant;
		this.WinLabel = ServiceLocator.AudioService.LanguageManager.Win;
		this.StartText = ServiceLocator.AudioService.LanguageManager.StrStart;
		this.CheckText = ServiceLocator.AudioService.LanguageManager.Check;
		this.ErrorText = ServiceLocator.AudioService.LanguageManager.Error;
		this.ReturnText = ServiceLocator.AudioService.LanguageManager.Return;
		this.SelectText = ServiceLocator.AudioService.LanguageManager.Select;
		this.ActionLabel = ServiceLocator.AudioService.LanguageManager.Action;
		this.ToDoText = ServiceLocator.AudioService.LanguageManager.ToDo;
		this.PleaseText = ServiceLocator.AudioService.LanguageManager.Please;
		this.TargetLabel = ServiceLocator.AudioService.LanguageManager.Target;
		this.StartBehaviorText = ServiceLocator.AudioService.LanguageManager.StartBehavior;
		this.BehaviorFinishText = ServiceLocator.AudioService.LanguageManager.BehaviorFinish;
		this.ShowText = ServiceLocator.AudioService.LanguageManager.Show;
		this.YourText = ServiceLocator.AudioService.LanguageManager.Your;
		this.LastText = ServiceLocator.AudioService.LanguageManager.Last;
		this.YourBehaviorLastNightText = ServiceLocator.AudioService.LanguageManager.YourBehaviorLastNight;
		this.YourTargetLastNightText = ServiceLocator.AudioService.LanguageManager.YourTargetLastNight;
		this.YourResultLastNightText = ServiceLocator.AudioService.LanguageManager.YourResultLastNight;
		this.ConfirmText = ServiceLocator.AudioService.LanguageManager.Confirm;
		this.ResultText = ServiceLocator.AudioService.LanguageManager.Result;
		this.VoteText = ServiceLocator.AudioService.LanguageManager.Vote;
		this.ExecuteSomeoneText = ServiceLocator.AudioService.LanguageManager.ExecuteSomeone;
		this.NoOneDieText = ServiceLocator.AudioService.LanguageManager.NoOneDie;
		this.FlatTicketText = ServiceLocator.AudioService.LanguageManager.FlatTicket;
		this.DeadText = ServiceLocator.AudioService.LanguageManager.Dead;
		// The Find paths here are relative to each button's transform. Transform.Find returns null
		// for a missing path, and GetComponent on that null throws, so the button hierarchies must
		// contain these children. ReturnButton and RulesButton must already be assigned when this
		// runs.
		Text component = this.ReturnButton.transform.Find("GameEnd").GetComponent<Text>();
		component.text = ServiceLocator.AudioService.LanguageManager.ReturnMain;
		// A path containing slashes searches several levels below the rules button, one name per
		// level.
		Text component2 = this.RulesButton.transform.Find("Pics/Trans/Trans").GetComponent<Text>();
		component2.text = ServiceLocator.AudioService.LanguageManager.GameRules;
		// This label sits under this object's Tx_Num child, and its text is joined from two fields
		// assigned earlier in this method. Moving it above those assignments would write an empty
		// string.
		Text component3 = base.transform.Find("Tx_Num").Find("Error").GetComponent<Text>();
		component3.text = this.VoteText + this.ResultText;
	}
	/// <summary>
	/// Shared data for skill buttons: one instance can be referenced by many SkillButtonClosure
	/// objects. Each closure reads SkillIndex and Owner when clicked, not when built, so a later
	/// change to SkillIndex is seen by later clicks.
	/// </summary>
	private sealed class SkillClickContext
	{
		internal int SkillIndex;
		internal FightMgrSA Owner;
	}
	/// <summary>
	/// Per-button data for a skill confirm click. The button object and skill type belong to this
	/// closure, while the skill index and owner come from the shared context.
	/// </summary>
	private sealed class SkillButtonClosure
	{
		internal GameObject ButtonObject;
		internal Enum_Skill.SkillActiveType SkillType;
		internal FightMgrSA.SkillClickContext Context;
		/// <summary>
		/// Every SkillConfirmClick method from 01 to 55 has this same body: it passes the button,
		/// skill type and the context's skill index to CastSkillBtnConfirm. Which of them a button
		/// is wired to does not change the call.
		/// </summary>
		internal void SkillConfirmClick01()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick02()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick03()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick04()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick05()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick06()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick07()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick08()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick09()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick10()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick11()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick12()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick13()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick14()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick15()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick16()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick17()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick18()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick19()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick20()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick21()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick22()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick23()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick24()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick25()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick26()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick27()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick28()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick29()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick30()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick31()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick32()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick33()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick34()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick35()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick36()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick37()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick38()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick39()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick40()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick41()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick42()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick43()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick44()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick45()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick46()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick47()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick48()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick49()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick50()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick51()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick52()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick53()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick54()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
		internal void SkillConfirmClick55()
		{
			this.Context.Owner.CastSkillBtnConfirm(this.ButtonObject, this.SkillType, this.Context.SkillIndex);
		}
	}
	/// <summary>
	/// Shared data for target buttons, used by TargetButtonClosure the same way SkillClickContext
	/// is used by the skill buttons.
	/// </summary>
	private sealed class TargetClickContext
	{
		internal int SkillIndex;
		internal FightMgrSA Owner;
	}
	/// <summary>
	/// Per-button data for a target click: TargetIndex is stored per button, while the skill index
	/// and owner come from the shared context.
	/// </summary>
	private sealed class TargetButtonClosure
	{
		internal GameObject ButtonObject;
		internal int TargetIndex;
		internal FightMgrSA.TargetClickContext Context;
		/// <summary>
		/// These methods pass the same three values but split into two groups. Methods 01, 04 to
		/// 08, 10 and 15 to 18 call CastTargetBtnConfirm, while 02, 03, 09 and 11 to 14 call
		/// SelectPage, so the method a button is wired to decides which owner method runs.
		/// </summary>
		internal void TargetConfirmClick01()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		/// <summary>
		/// SelectPage receives exactly the same button, skill index and target index that
		/// CastTargetBtnConfirm would.
		/// </summary>
		internal void TargetConfirmClick02()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick03()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick04()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick05()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick06()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick07()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick08()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick09()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick10()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick11()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick12()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick13()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick14()
		{
			this.Context.Owner.SelectPage(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick15()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick16()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick17()
		{
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
		internal void TargetConfirmClick18()
		{
			// This closes the set: eleven of the eighteen methods end in CastTargetBtnConfirm and
			// seven in SelectPage.
			this.Context.Owner.CastTargetBtnConfirm(this.ButtonObject, this.Context.SkillIndex, this.TargetIndex);
		}
	}
	/// <summary>
	/// Shared data for identify buttons, holding the owner and the skill index that
	/// IdentifyButtonClosure reads at click time.
	/// </summary>
	private sealed class IdentifyClickContext
	{
		internal int SkillIndex;
		internal FightMgrSA Owner;
	}
	private sealed partial class IdentifyButtonClosure
	{
		/// <summary>
		/// Each button keeps its own object and role here, while the skill index and owner come
		/// from the shared context.
		/// </summary>
		internal GameObject Button;
		internal Enum_Role.RoleType Role;
		internal FightMgrSA.IdentifyClickContext Context;
		/// <summary>
		/// Each IdentifyConfirmClick method has this same body: it passes the button, its role and
		/// the context's skill index to ShowIdentifyBtnConfirm.
		/// </summary>
		internal void IdentifyConfirmClick01()
		{
			this.Context.Owner.ShowIdentifyBtnConfirm(this.Button, this.Role, this.Context.SkillIndex);
		}
		internal void IdentifyConfirmClick02()
		{
			this.Context.Owner.ShowIdentifyBtnConfirm(this.Button, this.Role, this.Context.SkillIndex);
		}
		internal void IdentifyConfirmClick03()
		{
			this.Context.Owner.ShowIdentifyBtnConfirm(this.Button, this.Role, this.Context.SkillIndex);
		}
		internal void IdentifyConfirmClick04()
		{
			this.Context.Owner.ShowIdentifyBtnConfirm(this.Button, this.Role, this.Context.SkillIndex);
		}
	}
}
