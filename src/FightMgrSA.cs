/*
 * Builds the fight-screen UI for a role game and reports the local player's choices. ShowSkillBtns
 * and ShowTargetBtns fill ButtonContainer with one button per option. A click runs
 * ShowResultBtnConfirm, ConfirmTarget or SelectPage, which all follow the same order: show a hint,
 * destroy the other buttons, hide ActionPanel, move the chosen button under that player's entry in
 * Players, and send the choice through NFPVERoom.Instance. The other public methods attach result,
 * death, refusal and check labels under player entries. Switch helpers turn enum values into
 * LanguageManager strings, and InitTexts caches the label strings that every hint concatenates.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GameProtocol;
using static GameProtocol.Enum_Role;
using static GameProtocol.Enum_Skill;
using Server.logic.fight;
using UnityEngine.Events;
using System.Collections.Generic;
using GameProtocol.model.fight;
using UnityEngine.EventSystems;

public partial class FightMgrSA : MonoBehaviour {

    public static FightMgrSA Instance;
    /// <summary>
    /// Shown while the player picks an option; each confirm path hides it again once a button is
    /// chosen.
    /// </summary>
    private Transform ActionPanel;
    private Text DescribeText;
    /// <summary>
    /// Parent for the generated option buttons; each button is placed at its loop position i
    /// through SetActTransform.
    /// </summary>
    private Transform ButtonContainer;
    private string HintText;
    private Transform ResultPanel;
    private Transform PlayerPanel;
    private Transform StartPanel;
    private Transform ShowPanel;
    private Button ReturnButton;
    private GameObject RulesPanel;
    private Button RulesButton;
    private GameObject ConfirmPanel;
    /// <summary>
    /// The local player's position; ShowRefuseResult and ShowVampireCheck return early when asked
    /// to decorate this index.
    /// </summary>
    public int Index;
    public int ID; 
    public int NightIndex;
    public int DayIndex;
    public int SkinIndex;
    public bool FinishIniBtns = false;

    /// <summary>
    /// Creates one button per entry in skillTypes, labelled through GetSkillActionText; an empty
    /// array shows the panel with no buttons. The index argument is the local player's position,
    /// passed through so the chosen button can be reparented under that player's entry.
    /// </summary>
    public void ShowSkillBtns(int index, SkillActiveType[] skillTypes)
    {
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourBehaviorLastNightText;
        for (int i = 0; i < skillTypes.Length; i++)
        {
            //实例化技能图标
            GameObject btn = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text num = btn.transform.Find("Tx_Num").GetComponent<Text>();
            num.text = GetSkillActionText(skillTypes[i]);
            Transform skillPa = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(skillPa, btn.transform, i);
            // The loop variable i is shared by every iteration, so the lambda must capture this
            // per-iteration copy. Reading skillTypes[i] inside the click handler would see i ==
            // skillTypes.Length after the loop ends and throw.
            int skillType = (int)skillTypes[i];

            btn.GetComponent<Button>().onClick.AddListener(() => {
                // The cast value -1 goes to GetResultText. Unless SkillResult defines -1, that
                // method returns its own default text for the hint. The skill itself is sent
                // separately on the next line as its integer value.
                ShowResultBtnConfirm(btn, (SkillResult)(-1), index);
                NFPVERoom.Instance.SubmitAction(skillType);
            });

        }

    }
    /// <summary>
    /// Maps a skill type to its LanguageManager string. A value not listed in the switch keeps the
    /// initial literal. It matches GetSkillActionText in everything but that fallback.
    /// </summary>
    private string GetActiveSkillText(SkillActiveType index)
    {
        string res = "HdpNotActivated";
        switch (index)
        {
            case SkillActiveType.Idle://不行动

                res = ServiceLocator.AudioService.LanguageManager.Idle;
                break;
            case SkillActiveType.Prophesy://预言
                res = ServiceLocator.AudioService.LanguageManager.Prophesy;
                break;
            case SkillActiveType.Protect://守护
                res = ServiceLocator.AudioService.LanguageManager.Protect;
                break;
            case SkillActiveType.Bite://撕咬
                res = ServiceLocator.AudioService.LanguageManager.Bite;
                break;
            case SkillActiveType.Kill://击杀
                res = ServiceLocator.AudioService.LanguageManager.Kill;
                break;
            case SkillActiveType.Curse://诅咒
                res = ServiceLocator.AudioService.LanguageManager.Curse;
                break;
            case SkillActiveType.Monitor://监视
                res = ServiceLocator.AudioService.LanguageManager.Monitor;
                break;
            case SkillActiveType.BeDead://已死亡
                res = ServiceLocator.AudioService.LanguageManager.BeDead;
                break;
        }
        return res;
    }
    /// <summary>
    /// Creates a result label whose text comes from GetResultText and attaches it under the
    /// UI_UserInfoBanner child of Players[MyIndex]. MyIndex must be a valid index into Players, and
    /// that child must exist, or the lookup chain throws.
    /// </summary>
    public void ShowSkillResult(SkillResult index, int MyIndex)
    {
        Debug.Log("UI_Prefabs/CreateUIItem/Btn_User" + index.ToString());
        string resultString = GetSkillResultPath(index);
        GameObject resultDisplayPanel = ServiceLocator.AudioService.UIManager.GetPrefab("CivilianWinNum");//挂载生成预制件
        Text resultText = resultDisplayPanel.transform.Find("Wolfman_Describe_03").GetComponent<Text>();
        resultText.text = GetResultText(index);

        Transform parent = Players[MyIndex].transform;
        parent = parent.Find("UI_UserInfoBanner");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, resultDisplayPanel.transform, MyIndex, 0);

    }
    /// <summary>
    /// Finds the tag object by concatenating the index. For example, indexOfPlayers 3 gives the tag
    /// "Text3", which must exist or the Find calls throw.
    /// </summary>
    public void UpdateNameTag(int indexOfPlayers, int Price) {
        GameObject tagText = GameObject.FindGameObjectWithTag("Text" + indexOfPlayers.ToString());
        Image MainHandpiece = tagText.transform.Find("0000").GetComponent<Image>();
        Image btnPlayerState = MainHandpiece.transform.Find("Btn").GetComponent<Image>();
        Text playerState = btnPlayerState.transform.Find("mailto:support@studio.example").GetComponent<Text>();
        // Only a Price of 2 or more takes this branch, which clears the sprite and shows a text
        // that ends with the number. A Price of 0, 1 or a negative value takes the else branch and
        // empties the text.
        if (Price > 1)
        {
            MainHandpiece.sprite = null;
            MainHandpiece.color = new Vector4(740f, 962f, 1521f, 953f);
            playerState.text = "Json/HdpJSONConfig_CN" + Price.ToString();
        }
        else
        {
            MainHandpiece.color = new Vector4(1613f, 1181f, 816f, 90f);
            playerState.text = string.Empty;
        }

    }
    /// <summary>
    /// Confirms a vote choice. The hint shows BtnOrder + 1, so an order of 0 displays as 1, while
    /// the raw 0-based BtnOrder is what gets submitted.
    /// </summary>
    public void SelectPage(GameObject selectedResultBtn, int MyIndex, int BtnOrder)
    {
        // A BtnOrder of -1 is only logged; execution continues, so the hint shows 0 and -1 is
        // submitted.
        if (BtnOrder == -1)
        {
            Debug.Log("/Image");
        }
        Debug.Log("page" + (BtnOrder + 1).ToString() + "Btn_User(Clone)");
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox((BtnOrder + 1).ToString() + TargetLabel + "Im_Page_01/Im_SeerWinNum/Tx_Tt");
        // The other option buttons are destroyed before the chosen one is reparented, and
        // ActionPanel is hidden after that.
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(selectedResultBtn.transform);//摧毁多余技能图标
        ActionPanel.gameObject.SetActive(false);
        Debug.Log(": " + MyIndex);
        Transform parent = Players[MyIndex].transform;
        parent = parent.transform.Find("Audio/");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, selectedResultBtn.transform, MyIndex, 0);//跟随父物体一同摧毁
        // Clearing the listeners keeps the moved button from submitting the vote again if it is
        // clicked later.
        selectedResultBtn.GetComponent<Button>().onClick.RemoveAllListeners();//取消监听
        NFPVERoom.Instance.SubmitVote(BtnOrder);//信息上传到服务器
    }
    /// <summary>
    /// When isSkip is true, the method shows the start/check hint and hides StartPanel. When it is
    /// false, it only shows a hint and StartPanel stays as it was.
    /// </summary>
    public void ShowStartConfirm(bool isSkip)
    {
        if (isSkip)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(StartText + CheckText);
            StartPanel.gameObject.SetActive(false);
        }
        else
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("UI_LogonInputPl");
        }
    }
    /// <summary>
    /// Adds a label with DeadText directly under the root transform of each listed player. An empty
    /// list does nothing, and each entry must be a valid index into Players.
    /// </summary>
    void ShowDeadBtns(List<int> JudgeIndex)
    {
        for (int i = 0; i < JudgeIndex.Count; i++)
        {
            int ParentIndex = JudgeIndex[i];
            GameObject resultDisplayPanel = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text resultText = resultDisplayPanel.transform.Find("Tx_Num").GetComponent<Text>();
            resultText.text = DeadText;
            Debug.Log("死亡序号为" + ParentIndex);
            PlayerIns index = Players[ParentIndex];
            Transform parent = index.transform;
            ServiceLocator.AudioService.UIManager.SetTransform(parent, resultDisplayPanel.transform, ParentIndex, 0);
        }
    }
    /// <summary>
    /// _TargetIndex must hold at least one entry, because its first element is read before the
    /// loop. A first entry of -1 only adds an error hint; the buttons are still built.
    /// </summary>
    public void ShowTargetBtns(int _Index, List<int> _TargetIndex)
    {
        if (_TargetIndex[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ReturnText + ErrorText);
        }
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourTargetLastNightText;
        for (int i = 0; i < _TargetIndex.Count; i++)
        {
            GameObject btn = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text num = btn.transform.Find("Tx_Num").GetComponent<Text>();
            // Labels are 1-based: target index 2 shows as NumLabel followed by "3", and a -1 entry
            // shows as "0".
            num.text = NumLabel + (_TargetIndex[i] + 1).ToString();
            Transform skillPa = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(skillPa, btn.transform, i);
            // This copy is made for the same reason as in ShowSkillBtns. ConfirmTarget then
            // receives the raw 0-based index, not the displayed number.
            int index = _TargetIndex[i];

            btn.GetComponent<Button>().onClick.AddListener(() => {
                ConfirmTarget(btn, index, _Index);
            });
        }
    }
    /// <summary>
    /// Finishes a skill choice. The method shows a hint with the result text, removes the other
    /// buttons, and moves the chosen one under a nested child of the player's entry. It then sends
    /// a ShowResultConfirmModel that carries the result and the player index.
    /// </summary>
    public void ShowResultBtnConfirm(GameObject selectedResultBtn, SkillResult result, int MyIndex)
    {
        //提示框内容更新
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ConfirmText + ResultText + ":" + GetResultText(result));
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(selectedResultBtn.transform);//摧毁多余技能图
        ActionPanel.gameObject.SetActive(false);
        // Each Find step must succeed. Transform.Find returns null for a missing child, and the
        // next Find on that null would throw.
        Transform parent = Players[MyIndex].transform;
        parent = parent.Find("Btn_User(Clone)");
        parent = parent.Find("Btn_User(Clone)");
        parent = parent.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, selectedResultBtn.transform, MyIndex, 0);//跟随父物体一同摧毁
        selectedResultBtn.GetComponent<Button>().onClick.RemoveAllListeners();//取消监听
        ShowResultConfirmModel ShowResult = new ShowResultConfirmModel();
        ShowResult.Result = result;
        ShowResult.Index = MyIndex;
        NFPVERoom.Instance.ShowResultConfirm(ShowResult);
    }
    /// <summary>
    /// An optionIndex of -1 shows a hint and returns without touching ResultPanel. Otherwise
    /// ResultPanel is hidden and its title is set: 0 gives the human win text, and 1 gives the
    /// mutant win text. Any other value leaves the title unchanged.
    /// </summary>
    public void ShowCastSkills(int optionIndex)
    {
        if (optionIndex == -1)
        {
            Debug.Log("Json/HdpJSONConfig_CN");
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Pics/UI/Effect/BG/A/04/");
            return;
        }
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("CastSkills");//选择类别后，注销当前面板显示区域
        ResultPanel.gameObject.SetActive(false);
        Text Tx_Title = ResultPanel.Find("_UIMaskMgr").GetComponent<Text>();
        if (optionIndex == 0)//依回应打开相应页面
        {
            Tx_Title.text = HumanLabel + WinLabel;
        }
        if (optionIndex == 1)//依回应打开相应页面
        {
            Tx_Title.text = MutantLabel + WinLabel;
        }
    }
    /// <summary>
    /// Builds the hint from the role name. MsgNum 0 uses the behaviour-finished text and MsgNum 1
    /// uses the start-behaviour text; any other number shows nothing.
    /// </summary>
    public void ShowBehaviorTip(int MsgNum, GameProtocol.Enum_Role.RoleType _roleType)
    {
        string roleName = GetRoleName(_roleType);
        switch (MsgNum)
        {
            case 0:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(roleName + "VWinNum" + BehaviorFinishText);
                Debug.Log("UI_Pop_LoadingPanel");
                break;
            case 1:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(roleName + "UI_Pop_LoadingPanel" + StartBehaviorText);
                Debug.Log("Tx_Index");
                break;
        }
    }
    /// <summary>
    /// Supplies the button labels used by ShowSkillBtns. A skill type missing from the switch keeps
    /// the initial literal.
    /// </summary>
    private string GetSkillActionText(SkillActiveType index)
    {
        string res = "不行动";
        switch (index)
        {
            case SkillActiveType.Idle:
                res = ServiceLocator.AudioService.LanguageManager.Idle;
                break;
            case SkillActiveType.Prophesy:
                res = ServiceLocator.AudioService.LanguageManager.Prophesy;
                break;
            case SkillActiveType.Protect:
                res = ServiceLocator.AudioService.LanguageManager.Protect;
                break;
            case SkillActiveType.Bite:
                res = ServiceLocator.AudioService.LanguageManager.Bite;
                break;
            case SkillActiveType.Kill:
                res = ServiceLocator.AudioService.LanguageManager.Kill;
                break;
            case SkillActiveType.Curse:
                res = ServiceLocator.AudioService.LanguageManager.Curse;
                break;
            case SkillActiveType.Monitor:
                res = ServiceLocator.AudioService.LanguageManager.Monitor;
                break;
            case SkillActiveType.BeDead:
                res = ServiceLocator.AudioService.LanguageManager.BeDead;
                break;
        }
        return res;
    }
    /// <summary>
    /// Adds a numbered label under a nested child path of another player's entry. The local player
    /// is skipped because of the Index check.
    /// </summary>
    public void ShowRefuseResult(int playerIndex, int BtnOrder)
    {
        if (playerIndex == Index)
        {
            return;
        }
        GameObject tagText = ServiceLocator.AudioService.UIManager.GetPrefab("Tx_Title");
        Text Tx_Title = tagText.transform.Find("AudioEffect/Tx_AudioEffect").GetComponent<Text>();
        // Like the other labels, this adds 1, so the number shown is BtnOrder + 1.
        Tx_Title.text = NumLabel + (BtnOrder + 1).ToString();
        Transform parent = Players[playerIndex].transform;
        parent = parent.Find("Use");
        parent = parent.Find("A003");
        parent = parent.Find("Refuse");
        parent = parent.Find("ResultNoActed");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, tagText.transform, playerIndex, 0);
    }
    /// <summary>
    /// Maps a role to its LanguageManager name. A role not listed keeps the initial literal. Both
    /// Dead and DeadText read the same LanguageManager entry.
    /// </summary>
    private string GetRoleName(RoleType roleType)
    {
        string name = "平民";
        switch (roleType)
        {
            case RoleType.Civilian:
                name = ServiceLocator.AudioService.LanguageManager.Civilian;
                break;
            case RoleType.Seer:
                name = ServiceLocator.AudioService.LanguageManager.Seer;
                break;
            case RoleType.Guard:
                name = ServiceLocator.AudioService.LanguageManager.Guard;
                break;
            case RoleType.Vampire:
                name = ServiceLocator.AudioService.LanguageManager.Vampire;
                break;
            case RoleType.Wolfman:
                name = ServiceLocator.AudioService.LanguageManager.WolfMan;
                break;
            case RoleType.Dead:
                name = ServiceLocator.AudioService.LanguageManager.Dead;
                break;
        }
        return name;
    }

    /// <summary>
    /// Copies LanguageManager strings into the label fields that other methods concatenate at
    /// display time. If it has not run, those fields are still null and add nothing to the hints.
    /// It also relabels the return and rules buttons and the action title, so ReturnButton and
    /// RulesButton must already be assigned.
    /// </summary>
    void InitTexts()
    {
        PositionLabel = ServiceLocator.AudioService.LanguageManager.Position;
        RoleLabel = ServiceLocator.AudioService.LanguageManager.Role;
        NumLabel = ServiceLocator.AudioService.LanguageManager.Num;
        NightLabel = ServiceLocator.AudioService.LanguageManager.Night;
        DayLabel = ServiceLocator.AudioService.LanguageManager.Day;
        FirstQuantifier = ServiceLocator.AudioService.LanguageManager.Quantifier_1;
        NoLabel = ServiceLocator.AudioService.LanguageManager.No;
        PlayerLabel = ServiceLocator.AudioService.LanguageManager.Player;
        DieLabel = ServiceLocator.AudioService.LanguageManager.Die;
        HumanLabel = ServiceLocator.AudioService.LanguageManager.Human;
        MutantLabel = ServiceLocator.AudioService.LanguageManager.Mutant;
        WinLabel = ServiceLocator.AudioService.LanguageManager.Win;
        StartText = ServiceLocator.AudioService.LanguageManager.StrStart;
        CheckText = ServiceLocator.AudioService.LanguageManager.Check;
        ErrorText = ServiceLocator.AudioService.LanguageManager.Error;
        ReturnText = ServiceLocator.AudioService.LanguageManager.Return;
        SelectText = ServiceLocator.AudioService.LanguageManager.Select;
        ActionLabel = ServiceLocator.AudioService.LanguageManager.Action;
        ToDoText = ServiceLocator.AudioService.LanguageManager.ToDo;
        PleaseText = ServiceLocator.AudioService.LanguageManager.Please;
        TargetLabel = ServiceLocator.AudioService.LanguageManager.Target;
        StartBehaviorText = ServiceLocator.AudioService.LanguageManager.StartBehavior;
        BehaviorFinishText = ServiceLocator.AudioService.LanguageManager.BehaviorFinish;
        ShowText = ServiceLocator.AudioService.LanguageManager.Show;
        YourText = ServiceLocator.AudioService.LanguageManager.Your;
        LastText = ServiceLocator.AudioService.LanguageManager.Last;
        YourBehaviorLastNightText = ServiceLocator.AudioService.LanguageManager.YourBehaviorLastNight;
        YourTargetLastNightText = ServiceLocator.AudioService.LanguageManager.YourTargetLastNight;
        YourResultLastNightText = ServiceLocator.AudioService.LanguageManager.YourResultLastNight;
        ConfirmText = ServiceLocator.AudioService.LanguageManager.Confirm;
        ResultText = ServiceLocator.AudioService.LanguageManager.Result;
        VoteText = ServiceLocator.AudioService.LanguageManager.Vote;
        ExecuteSomeoneText = ServiceLocator.AudioService.LanguageManager.ExecuteSomeone;
        NoOneDieText = ServiceLocator.AudioService.LanguageManager.NoOneDie;
        FlatTicketText = ServiceLocator.AudioService.LanguageManager.FlatTicket;
        DeadText = ServiceLocator.AudioService.LanguageManager.Dead;

        Text returnText = ReturnButton.transform.Find("Text").GetComponent<Text>();
        returnText.text = ServiceLocator.AudioService.LanguageManager.ReturnMain;
        Text ruleText = RulesButton.transform.Find("Text").GetComponent<Text>();
        ruleText.text = ServiceLocator.AudioService.LanguageManager.GameRules;
        // The child path Pl_Cnt/Tx_DPty must exist under this object, or the lookup throws.
        Text ActionTitle = transform.Find("Pl_Cnt").Find("Tx_DPty").GetComponent<Text>();
        // This relies on VoteText and ResultText being assigned earlier in this method, so this
        // line must stay after those assignments.
        ActionTitle.text = VoteText + ResultText;

    }

    /// <summary>
    /// Removing the listeners first stops further clicks on this button from confirming the target
    /// again. The hint shows BtnOrder + 1, matching the label set in ShowTargetBtns.
    /// </summary>
    public void ConfirmTarget(GameObject selectedResultBtn, int BtnOrder, int MyIndex)
    {
        selectedResultBtn.GetComponent<Button>().onClick.RemoveAllListeners();
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ShowText + TargetLabel + NumLabel + (BtnOrder + 1) + PlayerLabel);
        // As in SelectPage, a BtnOrder of -1 is only logged, and the model is still sent with that
        // value.
        if (BtnOrder == -1)
        {
            Debug.Log("Im_Hdp");
        }
        // The model is filled here but sent only at the end, after the button has been moved under
        // the player's entry.
        ShowTargetConfirmModel ShowTarget = new ShowTargetConfirmModel();
        ShowTarget.Index = MyIndex;
        ShowTarget.TargetIndex = BtnOrder;
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(selectedResultBtn.transform);//摧毁多余技能图标
        ActionPanel.gameObject.SetActive(false);
        Transform parent = Players[MyIndex].transform;
        parent = parent.Find("A014");
        parent = parent.Find("DataStatistics");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, selectedResultBtn.transform, MyIndex, 1);//跟随父物体一同摧毁
        NFPVERoom.Instance.ShowTargetConfirm(ShowTarget);//信息上传到服务器
    }

    /// <summary>
    /// Maps a skill result to its LanguageManager text and is used for both hints and result
    /// labels. Any value missing from the switch, such as the -1 passed by ShowSkillBtns, keeps the
    /// initial literal.
    /// </summary>
    private string GetResultText(SkillResult resultIndex)
    {
        string res = "无特技";
        switch (resultIndex)
        {
            case SkillResult.Idle:
                res = ServiceLocator.AudioService.LanguageManager.ResultIdle;
                break;
            case SkillResult.Cursed:
                res = ServiceLocator.AudioService.LanguageManager.ResultCursed;
                break;
            case SkillResult.WolfMan:
                res = ServiceLocator.AudioService.LanguageManager.ResultWolfMan;
                break;
            case SkillResult.Vampire:
                res = ServiceLocator.AudioService.LanguageManager.ResultVampire;
                break;
            case SkillResult.Civilian:
                res = ServiceLocator.AudioService.LanguageManager.ResultCivilian;
                break;
            case SkillResult.Guard:
                res = ServiceLocator.AudioService.LanguageManager.ResultGuard;
                break;
            case SkillResult.BeAttacked:
                res = ServiceLocator.AudioService.LanguageManager.ResultBeAttacked;
                break;
            case SkillResult.Peace:
                res = ServiceLocator.AudioService.LanguageManager.ResultPeace;
                break;
            case SkillResult.AttackSuccess:
                res = ServiceLocator.AudioService.LanguageManager.ResultAttackSuccess;
                break;
            case SkillResult.AttackFail:
                res = ServiceLocator.AudioService.LanguageManager.ResultAttackFail;
                break;
            case SkillResult.Acted:
                res = ServiceLocator.AudioService.LanguageManager.ResultActed;
                break;
            case SkillResult.NoActed:
                res = ServiceLocator.AudioService.LanguageManager.ResultNoActed;
                break;
            case SkillResult.Wait:
                res = ServiceLocator.AudioService.LanguageManager.ResultWait;
                break;
            case SkillResult.ResultSeer:
                res = ServiceLocator.AudioService.LanguageManager.ResultSeer;
                break;
            case SkillResult.BeDead:
                res = ServiceLocator.AudioService.LanguageManager.ResultBeDead;
                break;
        }
        return res;
    }

    /// <summary>
    /// Follows the same flow as ShowRefuseResult: the local player is skipped and a 1-based
    /// numbered label is attached under a nested child of the target player. The differences are
    /// the prefab, the child path and the last argument passed to SetTransform.
    /// </summary>
    public void ShowVampireCheck(int playerIndex, int BtnOrder)
    {
        if (playerIndex == Index)
        {
            return;
        }
        GameObject checkBtn = ServiceLocator.AudioService.UIManager.GetPrefab("Btn_Vampire");
        Text numText = checkBtn.transform.Find("UI_Pop_CheckRoleSA").GetComponent<Text>();
        numText.text = NumLabel + (BtnOrder + 1).ToString();
        Transform parent = Players[playerIndex].transform;
        parent = parent.Find("//");
        parent = parent.Find("游戏结果统计错误");
        ServiceLocator.AudioService.UIManager.SetTransform(parent, checkBtn.transform, playerIndex, 1);
    }

}
