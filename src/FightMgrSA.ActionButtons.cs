/*
 * Builds the fight action panel and the choice markers at each seat. CastSkillBtns,
 * ShowIdentifyBtns, CastTargetBtns and ShowVoteBtns fill ButtonContainer with Btn_User prefab
 * buttons. Each button's listener is a method on a small closure object, and all the buttons from
 * one call share a single context object holding the seat index and this manager.
 * CastSkillBtnConfirm and ShowTargetBtnConfirm hide the panel, move the clicked button to the
 * player's seat and send a confirm model through NFPVERoom.Instance. LoadTextResources fills the
 * label fields that all on-screen text here is concatenated from. SetOtherPlrShowSkill and
 * SetOtherPlrShowVote show other seats' choices, and ChangeToDay switches the stage display to
 * day.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using static GameProtocol.Enum_Skill;
using GameProtocol.model.fight;
using UnityEngine.UI;
using static GameProtocol.Enum_Role;
using Server.logic.fight;

public partial class FightMgrSA : MonoBehaviour
{
    public void CastSkillBtnConfirm(GameObject btn, SkillActiveType skill, int index)//确认技能选项后的Btn用于表现施放技能
    {

        // The hint uses the raw enum name from skill.ToString(), while HintText below gets the
        // localized action text for the same skill.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(SelectText + ActionLabel + skill.ToString());
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        ActionPanel.gameObject.SetActive(false);

        CastSkillConfirmModel confirmModel = new CastSkillConfirmModel();
        confirmModel.CastSkill = skill;
        
        HintText = GetSkillActionText(skill);


        // The clicked button is handed to SetTransform together with the seat transform of
        // Players[index], so index must be a valid position in Players.
        Transform sprint = Players[index].transform;
        ServiceLocator.AudioService.UIManager.SetTransform(sprint, btn.transform, index, 0);
        // Listeners are removed after the button is moved, so clicking the moved button sends
        // nothing further.
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        // The confirm model carries only the chosen skill and not the seat index.
        NFPVERoom.Instance.CastSkillConfirm(confirmModel);
    }

    public void ShowTargetBtnConfirm(GameObject btn, int BtnIndex, int index)//选完目标后面的Btn
    {
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        // BtnIndex is shown 1-based, so BtnIndex 2 appears as player number 3.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ConfirmText + ShowText + TargetLabel + ":" + NumLabel + (BtnIndex + 1) + PlayerLabel);
        // A BtnIndex of -1 is only logged; the confirm is still built and sent with TargetIndex
        // -1, and the hint text shows 0 as the player number.
        if(BtnIndex == -1)
        {
            Debug.Log("无施放对象");
        }
        ShowTargetConfirmModel confirmModel = new ShowTargetConfirmModel();
        confirmModel.Index = index;
        confirmModel.TargetIndex = BtnIndex;
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        ActionPanel.gameObject.SetActive(false);
        // The target marker goes under the second nested Btn_User(Clone) of the seat. If the first
        // Find returns null, the second Find call throws.
        Transform sprint = Players[index].transform;
        sprint = sprint.Find("Btn_User(Clone)");
        sprint = sprint.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(sprint,btn.transform, index, 0);
        NFPVERoom.Instance.ShowTargetConfirm(confirmModel);
    }


    /// <summary>
    /// Every label field used in this file's text is copied from LanguageManager here. Until this
    /// runs, concatenations such as DescribeText lose those parts.
    /// </summary>
    private void LoadTextResources()
    {
        PositionLabel =ServiceLocator.AudioService.LanguageManager.Position;
        RoleLabel =ServiceLocator.AudioService.LanguageManager.Role;
        NumLabel =ServiceLocator.AudioService.LanguageManager.Num;
        NightLabel =ServiceLocator.AudioService.LanguageManager.Night;
        DayLabel =ServiceLocator.AudioService.LanguageManager.Day;
        FirstQuantifier =ServiceLocator.AudioService.LanguageManager.Quantifier_1;
        NoLabel =ServiceLocator.AudioService.LanguageManager.No;
        PlayerLabel =ServiceLocator.AudioService.LanguageManager.Player;
        DieLabel =ServiceLocator.AudioService.LanguageManager.Die;
        HumanLabel =ServiceLocator.AudioService.LanguageManager.Human;
        MutantLabel =ServiceLocator.AudioService.LanguageManager.Mutant;
        WinLabel =ServiceLocator.AudioService.LanguageManager.Win;
        StartText =ServiceLocator.AudioService.LanguageManager.StrStart;
        CheckText =ServiceLocator.AudioService.LanguageManager.Check;
        ErrorText =ServiceLocator.AudioService.LanguageManager.Error;
        ReturnText =ServiceLocator.AudioService.LanguageManager.Return;
        SelectText =ServiceLocator.AudioService.LanguageManager.Select;
        ActionLabel =ServiceLocator.AudioService.LanguageManager.Action;
        ToDoText =ServiceLocator.AudioService.LanguageManager.ToDo;
        PleaseText =ServiceLocator.AudioService.LanguageManager.Please;
        TargetLabel =ServiceLocator.AudioService.LanguageManager.Target;
        StartBehaviorText =ServiceLocator.AudioService.LanguageManager.StartBehavior;
        BehaviorFinishText =ServiceLocator.AudioService.LanguageManager.BehaviorFinish;
        ShowText =ServiceLocator.AudioService.LanguageManager.Show;
        YourText =ServiceLocator.AudioService.LanguageManager.Your;
        LastText =ServiceLocator.AudioService.LanguageManager.Last;
        YourBehaviorLastNightText =ServiceLocator.AudioService.LanguageManager.YourBehaviorLastNight;
        YourTargetLastNightText =ServiceLocator.AudioService.LanguageManager.YourTargetLastNight;
        YourResultLastNightText =ServiceLocator.AudioService.LanguageManager.YourResultLastNight;
        ConfirmText =ServiceLocator.AudioService.LanguageManager.Confirm;
        ResultText =ServiceLocator.AudioService.LanguageManager.Result;
        VoteText =ServiceLocator.AudioService.LanguageManager.Vote;
        ExecuteSomeoneText =ServiceLocator.AudioService.LanguageManager.ExecuteSomeone;
        NoOneDieText =ServiceLocator.AudioService.LanguageManager.NoOneDie;
        FlatTicketText =ServiceLocator.AudioService.LanguageManager.FlatTicket;
        DeadText =ServiceLocator.AudioService.LanguageManager.Dead;
        // These fixed child paths must exist. A missing child makes Find return null, and the
        // GetComponent call then throws.
        Text asss = ReturnButton.transform.Find("ButtonClose").GetComponent<Text>();
        asss.text =ServiceLocator.AudioService.LanguageManager.ReturnMain;
        Text rule = RulesButton.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        rule.text =ServiceLocator.AudioService.LanguageManager.GameRules;
        Text Txto = transform.Find("Btn_No/Text").Find("Im_Ro_07/Im_Num/Tx_Num").GetComponent<Text>();
        // The vote result header is the Vote and Result labels joined with no separator.
        Txto.text =VoteText + ResultText;
    }

    public void SetOtherPlrShowSkill(int ReceivedIndex, SkillActiveType skill)
    {
        // The local seat returns early because its own skill marker is placed by
        // CastSkillBtnConfirm.
        if (ReceivedIndex == Index)
        {
            return;
        }
        // A new Btn_User instance shows the localized skill text and is placed under the first
        // Btn_User(Clone) of the sender's seat.
        GameObject Btns = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text HdpText = Btns.transform.Find("Tx_Num").GetComponent<Text>();
        HdpText.text =GetSkillActionText(skill);
        Transform playerL = Players[ReceivedIndex].transform;

        playerL = playerL.Find("Btn_User(Clone)");
        Debug.Log("要表述的玩家位置是：" + ReceivedIndex + "表述的技能为：" + skill.ToString());
        ServiceLocator.AudioService.UIManager.SetTransform(playerL, Btns.transform, ReceivedIndex, 0);
    }

    public void SetOtherPlrShowVote(int ReceivedIndex,int seatIndex)
    {
        // As with skills, the local player's own vote is not mirrored here.
        if (ReceivedIndex == Index)
        {
            return;
        }
        GameObject Btns = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text text = Btns.transform.Find("Tx_Num").GetComponent<Text>();
        // The voted seat is shown 1-based, so seatIndex 4 reads as NumLabel followed by 5.
        text.text = NumLabel + (seatIndex + 1).ToString();
        Transform playerL = Players[ReceivedIndex].transform;
        // Vote markers sit four Btn_User(Clone) levels deep under the seat. The chain of Find
        // calls throws if any level is missing, except the last, which passes null on.
        playerL = playerL.Find("Btn_User(Clone)");
        playerL = playerL.Find("Btn_User(Clone)");
        playerL = playerL.Find("Btn_User(Clone)");
        playerL = playerL.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(playerL, Btns.transform, ReceivedIndex, 0);
    }

    public void UpDatePlrSelf(RoleType roleType,int gameIndex)
    {
        // Index is the local seat. SetOtherPlr* compare against it to skip the local player, and
        // ChangeToDay uses it to pick which seat to bring forward.
        Index = gameIndex;
        Text HdpText = transform.Find("Pl_Cnt").Find("Im_Ro").Find("Tx_Num").GetComponent<Text>();
        // gameIndex 0 is displayed as position 1.
        HdpText.text = PositionLabel + ":" + (gameIndex + 1).ToString();
        Debug.Log("5位置名称为"+PositionLabel);
        Text ID = transform.Find("Pl_Cnt").Find("Im_Ro").Find("Tx_Ro").GetComponent<Text>();
        ID.text = RoleLabel + ":" + GetRoleName(roleType);
    }
    public void OpenIfCheckPl()
    {
        ShowPanel.gameObject.SetActive(true);
    }
    public void CastSkillBtns(SkillActiveType[] skills, int index)//创建技能选项btns
    {
        // One SkillClickContext is shared by every skill button. Each closure adds its own
        // SkillType and button object, so its listener knows which skill and which button were
        // chosen.
        SkillClickContext btnInfo = new SkillClickContext();
        btnInfo.SkillIndex = index;
        btnInfo.Owner = this;

        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + SelectText + ActionLabel + ToDoText;
        for (int i = 0; i < skills.Length; i++)
        {

            var info = new SkillButtonClosure();
            info.Context = btnInfo;
            info.ButtonObject = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Transform sprint = ButtonContainer;

            Text HdpText = info.ButtonObject.transform.Find("Tx_Num").GetComponent<Text>();
            HdpText.text = GetSkillActionText(skills[i]);
            // i is passed as the slot number, so buttons are laid out in the same order as the
            // skills array.
            ServiceLocator.AudioService.UIManager.SetActTransform(sprint, info.ButtonObject.transform, i);
            info.SkillType = skills[i];
            info.ButtonObject.GetComponent<Button>().onClick.AddListener(info.SkillConfirmClick39);

        }
    }
    public void ChangeToDay(int currentStageIndex,List<int> hdpIndex)//改变本地时间
    {
        // SetAsLastSibling moves the local seat to the end of its parent's children. In Unity UI
        // this draws it above the other seats.
        Players[Index].transform.SetAsLastSibling();
        // A GameObject tagged NightOrDay must exist, because FindGameObjectWithTag returns null
        // otherwise and the next line throws.
        GameObject goObjVal = GameObject.FindGameObjectWithTag("NightOrDay");
        Text HdpText = goObjVal.transform.Find("Tx_StageIndex").GetComponent<Text>();
        HdpText.text = NumLabel + (currentStageIndex + 1).ToString() + FirstQuantifier + DayLabel;

        string path_Material = "Mats/Day";
        // The day material is applied with SkinIndex, then the day banner is turned on and the
        // night banner off.
        ServiceLocator.AudioService.UIManager.SetMaterial(goObjVal, path_Material, SkinIndex);
        ServiceLocator.AudioService.UIManager.SetDayBanner(true);
        ServiceLocator.AudioService.UIManager.SetNightBanner(false);

        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("白天初始化完成");
        // An empty list shows the no-one-died hint. A list starting with -1 shows no deaths at
        // all. Any other list goes to ShowDeadBtns whole; for example, [3, 5] marks seats 3 and 5.
        if (hdpIndex.Count == 0)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(NoLabel + PlayerLabel + DieLabel);
        }
        else if (hdpIndex[0] != -1)
        {
            ShowDeadBtns(hdpIndex);
        }
    }

    public void ShowIdentifyBtns(int index, RoleType[] roleTypes)//创建验人期间技能选项btns
    {
        // Same pattern as CastSkillBtns, but each closure carries a RoleType, and the button text
        // is that role's localized name.
        IdentifyClickContext btnInfo = new IdentifyClickContext();
        btnInfo.SkillIndex = index;
        btnInfo.Owner = this;

        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourText + RoleLabel;
        for (int i = 0; i < roleTypes.Length; i++)
        {
            var info = new IdentifyButtonClosure();
            info.Context = btnInfo;
            info.Button = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text HdpText = info.Button.transform.Find("Tx_Num").GetComponent<Text>();

            HdpText.text = GetRoleName(roleTypes[i]);
            Transform sprint = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(sprint, info.Button.transform, i);

            info.Role = roleTypes[i];
            info.Button.GetComponent<Button>().onClick.AddListener(info.IdentifyConfirmClick01);
        }
    }

    public void CastTargetBtns(List<int> hdpIndex, int index)//创建目标期间技能选项btns
    {
        TargetClickContext btnInfo = new TargetClickContext();
        btnInfo.SkillIndex = index;
        btnInfo.Owner = this;

        // A leading -1 only raises an error hint. The loop still makes a button for every entry,
        // so -1 yields a button labelled number 0. An empty list throws when index 0 is read.
        if (hdpIndex[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ReturnText + ErrorText);
        }
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + SelectText + TargetLabel;
        for (int i = 0; i < hdpIndex.Count; i++)
        {
            var info = new TargetButtonClosure();
            info.Context = btnInfo;
            // Each closure keeps the raw seat index, while the label shows it 1-based; seat 0 is
            // labelled as number 1.
            info.TargetIndex = hdpIndex[i];
            info.ButtonObject = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text HdpText = info.ButtonObject.transform.Find("Tx_Num").GetComponent<Text>();
            HdpText.text = NumLabel + (hdpIndex[i] + 1).ToString();
            Transform sprint = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(sprint, info.ButtonObject.transform, i);

            info.ButtonObject.GetComponent<Button>().onClick.AddListener(info.TargetConfirmClick04);
        }
    }

    public void ShowVoteBtns(int index, List<int> hdpIndex)//展示投票
    {
        // VoteContext uses Seat and Manager in place of SkillIndex and Owner, but the context is
        // shared the same way across all vote buttons.
        VoteContext btnInfo = new VoteContext();
        btnInfo.Seat = index;
        btnInfo.Manager = this;
        // As in CastTargetBtns, a leading -1 shows only the error hint, and an option button is
        // still built for it.
        if (hdpIndex[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ReturnText + ErrorText);
        }
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + VoteText + ExecuteSomeoneText;
        for (int i = 0; i < hdpIndex.Count; i++)
        {
            var info = new VoteButton();
            info.Context = btnInfo;
            // VoteOption holds the seat being voted for, and ConfirmVote05 on this closure is the
            // click handler.
            info.VoteOption = hdpIndex[i];
            info.ConfirmButton = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text HdpText = info.ConfirmButton.transform.Find("Tx_Num").GetComponent<Text>();
            HdpText.text = NumLabel + (hdpIndex[i] + 1).ToString();
            Transform sprint = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(sprint, info.ConfirmButton.transform, i);

            info.ConfirmButton.GetComponent<Button>().onClick.AddListener(info.ConfirmVote05);
        }
    }
}
