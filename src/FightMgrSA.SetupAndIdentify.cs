/*
 * Drives the fight screen's UI: Start caches the panels and buttons under this object, and the
 * public methods are called with zero-based player slots to show prompts, build result and role
 * buttons, and confirm choices. The confirm handlers follow one pattern: show a hint, destroy the
 * other buttons through UIManager, hide ActionPanel, pass the chosen button and that player's
 * entry to SetTransform, strip the button's listeners, then report the choice to
 * NFPVERoom.Instance. Buttons for a player are nested inside each other, so some steps walk a
 * chain of Btn_User(Clone) children to reach the depth they need. Slots are shown to users as
 * index + 1.
 */
using GameProtocol.model.fight;
using Server.logic.fight;
using System;
using UnityEngine;
using UnityEngine.UI;
public partial class FightMgrSA : MonoBehaviour
{
    /// <summary>
    /// Reads childCount once and destroys by index; Unity's Destroy defers removal to the end of
    /// the frame, so GetChild(i) still reaches each original child during the loop.
    /// </summary>
    private void ClearChildren(Transform parent)
    {
        ///<summary>销毁按钮</summary>
        for (int i = 0, max = parent.childCount; i < max; i++)
        {
            Destroy(parent.GetChild(i).gameObject);
        }
    }

    public void ShowResultBtns(int playerIndex, GameProtocol.Enum_Skill.SkillResult[] results)
    {
        ///<summary>夜晚行动的结果显示</summary>
        ResultContext context = new ResultContext();
        context.Slot = playerIndex;
        context.Owner = this;

        //显示总的页签，内容显示为夜晚行动的结果
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourResultLastNightText;

        //将结果页签的按钮添加进行技能施放的显示
        for (int i = 0; i < results.Length; i++)
        {
            ResultButton resultButton = new ResultButton();
            resultButton.Context = context;
            // Each result gets a fresh Btn_User prefab whose Tx_Num label shows the result text,
            // and SetActTransform places it in ButtonContainer at position i.
            resultButton.Button = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
            Text numText = resultButton.Button.transform.Find("Tx_Num").GetComponent<Text>();
            numText.text = GetResultText(results[i]);

            Transform parent = ButtonContainer;
            ServiceLocator.AudioService.UIManager.SetActTransform(parent, resultButton.Button.transform, i);

            // Result is stored on the button before its listener is added, so ConfirmResult02
            // works with this button's own result and the shared context.
            resultButton.Result = results[i];
            resultButton.Button.GetComponent<Button>().onClick.AddListener(resultButton.ConfirmResult02);
        }
    }

    public void CastTargetBtnConfirm(GameObject button, int playerIndex, int targetIndex)
    {
        ///<summary>对玩家所选择的技能施放目标进行确认</summary>
        ///
        if (targetIndex == -1)
        {
            Debug.Log("无施放对象");
        }
        // A targetIndex of -1 is only logged above; the steps below still run, so the hint reads
        // number 0 and -1 is sent to the room.
        Debug.Log("确认技能施放对象为" + (targetIndex + 1) + "号玩家");

        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(SelectText + TargetLabel + ":" + NumLabel + (targetIndex + 1));
        //选择施放玩家之后将失效按钮销毁
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(button.transform);
        ActionPanel.gameObject.SetActive(false);

        Debug.Log("玩家的位置序号为：" + playerIndex);
        // Goes one level down, to the first Btn_User(Clone) under the player; Transform.Find
        // returns null when that child is missing, and SetTransform then receives null.
        Transform playerTransform = Players[playerIndex].transform;
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        //将技能选择的按钮设置至当前词条
        ServiceLocator.AudioService.UIManager.SetTransform(playerTransform, button.transform, playerIndex, 0);

        //清除持续点击事件
        button.GetComponent<Button>().onClick.RemoveAllListeners();
        // Called last, after the UI has been updated, to send the chosen target to the room.
        NFPVERoom.Instance.CastTargetConfirm(targetIndex);
    }

    public void UpdateVoteResult(int votedIndex)
    {
        ///<summary>更新被投票出局的玩家的状态</summary>
        try
        {
            // Any exception in this block, such as from a missing Pl_Cnt or Im_Vote child or an
            // out-of-range votedIndex, is caught and ignored, leaving the vote texts as far as
            // they got.
            Transform cttt = transform.Find("Pl_Cnt").Find("Im_Vote");
            Text Tx_Order = cttt.Find("Tx_Index").GetComponent<Text>();
            Text Tx_Name = cttt.Find("Tx_NickName").GetComponent<Text>();
            // -1 means nobody is voted out: FlatTicketText fills the index field and NoOneDieText
            // the name field.
            if (votedIndex == -1)
            {
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(NoOneDieText);

                Tx_Order.text = FlatTicketText;
                Tx_Name.text = NoOneDieText;
            }
            else
            {
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("有人被投票处死");
                String nickName = Players[votedIndex].NickName;
                // Slots are zero-based, so slot 2 is shown as NumLabel + 3.
                int order = votedIndex + 1;
                Tx_Order.text = NumLabel + order;
                Tx_Name.text = nickName;
            }
        }
        catch (Exception)
        {
        }
    }

    void Start()
    {
        // Keeps the game running while the window is unfocused.
        Application.runInBackground = true;
        // Order matters: ActionPanel must be found before DescribeText and ButtonContainer, which
        // are looked up under it.
        ActionPanel = this.transform.Find("Im_Act");
        DescribeText = ActionPanel.Find("Tx_Cnnt").GetComponent<Text>();
        ButtonContainer = ActionPanel.transform.Find("Pl");
        ResultPanel = this.transform.Find("GameOverPanel");
        PlayerPanel = this.transform.Find("Im_Identificate");
        StartPanel = this.transform.Find("Im_Check");
        ShowPanel = this.transform.Find("Im_IfCheck");
        ReturnButton = this.transform.Find("Btn_Quit").GetComponent<Button>();
        RulesPanel = this.transform.Find("Im_Quit").gameObject;
        // Clearing first leaves exactly one handler; the quit button opens RulesPanel (the Im_Quit
        // object), and the rule button below calls ShowDeadBanner.
        ReturnButton.onClick.RemoveAllListeners();
        ReturnButton.onClick.AddListener(ShowQuitPanel);

        RulesButton = this.transform.Find("Btn_Rule").GetComponent<Button>();
        ConfirmPanel = this.transform.Find("Im_GameRules").gameObject;
        RulesButton.onClick.RemoveAllListeners();
        RulesButton.onClick.AddListener(ShowDeadBanner);
        // InitTexts runs only after every reference above has been cached.
        InitTexts();
    }

    public void ShowRoleBehaviourState(int state, GameProtocol.Enum_Role.RoleType roleType)
    {
        String roleName = GetRoleName(roleType);
        // State 0 announces that the role finished acting and 1 that it started; any other value
        // shows nothing.
        switch (state)
        {
            case 0:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(roleName + " " + BehaviorFinishText);
                Debug.Log("结束行动");
                break;
            case 1:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(roleName + " " + StartBehaviorText);
                Debug.Log("开始行动");
                break;
        }
    }

    public void StartIdentificate()
    {
        ResultPanel.gameObject.SetActive(false);
        PlayerPanel.gameObject.SetActive(true);
        // The handler is added on every call, so calling this twice makes ShowIfCheckPanel run
        // twice when the panel closes.
        PlayerPanel.GetComponent<UI_IdentificatePlSA>().CloseHandler += ShowIfCheckPanel;
    }

    public void ShowCheckResult(int targetIndex, GameProtocol.Enum_Role.RoleType roleType)
    {
        // RoleNull leaves the target's label unchanged.
        if (roleType == GameProtocol.Enum_Role.RoleType.RoleNull) { return; }
        String roleName = String.Empty;

        roleName = GetRoleName(roleType);

        // The button path uses the one-based slot: targetIndex 2 gives Pl_Role/Btn_Plr03/Text, and
        // targetIndex 9 gives Btn_Plr010.
        Text roleText = StartPanel.Find("Pl_Role/Btn_Plr0" + (targetIndex + 1) + "/Text").GetComponent<Text>();
        roleText.text = roleName;
    }

    public void ShowIfCheckPanel()
    {
        ShowPanel.gameObject.SetActive(true);
    }

    public void GetIdentificateResult(int result)
    {
        // Forwards the result to the identification panel's component.
        PlayerPanel.GetComponent<UI_IdentificatePlSA>().GetIdentificateResult(result);
    }

    public void ShowVoteBtnConfirm(GameObject button, int targetIndex, int playerIndex)
    {
        ///<summary>对玩家选择的投票目标进行确认</summary>
        ///
        //清除持续点击事件
        button.GetComponent<Button>().onClick.RemoveAllListeners();
        // The hint is built before the -1 check, so no target reads as number 0.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ConfirmText + VoteText + ":" + NumLabel + (targetIndex + 1) + PlayerLabel);
        if (targetIndex == -1)
        {
            Debug.Log("无施放对象");
        }

        // The model carries the voter's slot and the target slot to the room.
        ShowVoteConfirmModel SV = new ShowVoteConfirmModel();
        SV.Index = playerIndex;
        SV.TargetIndex = targetIndex;
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(button.transform);
        ActionPanel.gameObject.SetActive(false);
        // Walks four nested Btn_User(Clone) levels and passes the deepest one to SetTransform; a
        // missing level makes the next Find call throw a NullReferenceException.
        Transform playerTransform = Players[playerIndex].transform;
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        //将技能选择的按钮设置至当前词条
        ServiceLocator.AudioService.UIManager.SetTransform(playerTransform, button.transform, playerIndex, 0);

        // Sent only after the UI steps above have finished.
        NFPVERoom.Instance.ShowVoteConfirm(SV);
    }

    public void SetOtherPlrShowId(int playerIndex, GameProtocol.Enum_Role.RoleType roleType)
    {
        ///<summary>设置其他玩家显示的角色类型</summary>
        if (playerIndex == Index) return;

        // The local player (Index) is skipped above; every other player gets a fresh Btn_User
        // labelled with the role name, attached at the player's entry itself, the level that the
        // Btn_User(Clone) walks start from.
        GameObject roleButton = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text numText = roleButton.transform.Find("Tx_Num").GetComponent<Text>();
        numText.text = GetRoleName(roleType);

        Transform playerTransform = Players[playerIndex].transform;
        ServiceLocator.AudioService.UIManager.SetTransform(playerTransform, roleButton.transform, playerIndex, 0);
        Debug.Log("要表述的玩家位置是：" + playerIndex + "表述的技能为：" + roleType.ToString());
    }

    public void ShowIdentifyBtnConfirm(GameObject button, GameProtocol.Enum_Role.RoleType roleType, int playerIndex)
    {
        // Same sequence as the other confirm handlers, but here the button goes directly under the
        // player's entry and its listeners are removed after it is moved.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ShowText + RoleLabel + ":" + GetRoleName(roleType));
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(button.transform);
        ActionPanel.gameObject.SetActive(false);

        Transform playerTransform = Players[playerIndex].transform;
        ServiceLocator.AudioService.UIManager.SetTransform(playerTransform, button.transform, playerIndex, 0);

        //清除技能施放选择之后按钮的原本点击事件
        button.GetComponent<Button>().onClick.RemoveAllListeners();

        // The model carries the chosen role and the player's slot to the room.
        ShowIdentifyConfirmModel Hide_IdentifyConfirm = new ShowIdentifyConfirmModel();
        Hide_IdentifyConfirm.Role = roleType;
        Hide_IdentifyConfirm.Index = playerIndex;
        NFPVERoom.Instance.ShowIdentifyConfirm(Hide_IdentifyConfirm);
    }

    string GetResultIconPath(GameProtocol.Enum_Skill.SkillResult result)
    {
        ///<summary>技能结果对应的图标路径</summary>

        String path = "Pics/UI/Icon/";
        // Each case builds a path under Pics/UI/Icon/; for example, Beaten gives
        // Pics/UI/Icon/Result/BeAttacked. NullValue and Null share the Null icon, and values
        // without a case return the bare Pics/UI/Icon/ folder.
        switch (result)
        {
            case GameProtocol.Enum_Skill.SkillResult.NullValue:
                path = "Pics/UI/Icon/" + "Null";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Null:
                path = "Pics/UI/Icon/" + "Null";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Killed:
                path = "Pics/UI/Icon/" + "Role" + '/' + "WolfMan";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Bitten:
                path = "Pics/UI/Icon/" + "Role" + '/' + "Vampire";
                break;
            case GameProtocol.Enum_Skill.SkillResult.ProtectedBe:
                path = "Pics/UI/Icon/" + "Role" + '/' + "Civilian";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Protected:
                path = "Pics/UI/Icon/" + "Role" + '/' + "Guard";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Beaten:
                path = "Pics/UI/Icon/" + "Result" + '/' + "BeAttacked";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoAttack:
                path = "Pics/UI/Icon/" + "Result" + '/' + "Peace";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Success:
                path = "Pics/UI/Icon/" + "Result" + '/' + "AttackSuccess";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Fail:
                path = "Pics/UI/Icon/" + "Result" + '/' + "AttackFail";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Selected:
                path = "Pics/UI/Icon/" + "Result" + '/' + "Acted";
                break;
            case GameProtocol.Enum_Skill.SkillResult.NoSelect:
                path = "Pics/UI/Icon/" + "Result" + '/' + "NoActed";
                break;
            case GameProtocol.Enum_Skill.SkillResult.Wait:
                path = "Pics/UI/Icon/" + "Result" + '/' + "Wait";
                break;
            case GameProtocol.Enum_Skill.SkillResult.See:
                path = "Pics/UI/Icon/" + "Role" + '/' + "Seer";
                break;
        }
        return path;
    }

    private void ShowQuitPanel()
    {
        // Opens the Im_Quit object cached as RulesPanel in Start.
        RulesPanel.SetActive(true);
    }

    private void Awake()
    {
        // Set in Awake, which Unity calls before Start, so other scripts can reach this manager
        // through Instance from their own Start; if several exist, the last one awakened is kept.
        Instance = this;
    }

    public void SetOtherPlrShowResult(int playerIndex, GameProtocol.Enum_Skill.SkillResult result)
    {
        ///<summary>设置其他玩家的技能结果</summary>
        if (playerIndex == Index) return;

        // As with roles, the local player is skipped, and the button's label shows the result
        // text.
        GameObject resultButton = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text numText = resultButton.transform.Find("Tx_Num").GetComponent<Text>();
        numText.text = GetResultText(result);

        Transform playerTransform = Players[playerIndex].transform;
        // Walks three nested Btn_User(Clone) levels, one fewer than ShowVoteBtnConfirm, and a
        // missing level makes the next Find throw.
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        playerTransform = playerTransform.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(playerTransform, resultButton.transform, playerIndex, 0);
    }
}
