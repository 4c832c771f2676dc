/*
 * Drives the fight screen's per-seat UI: it builds marker prefabs under each player's seat
 * transform, switches the stage banner between night and day, fills the action panel with target
 * buttons, and shows the settlement text. Seats are registered by InitPlayerInstance, which adds a
 * PlayerIns to the object tagged "0" plus the seat and stores it in Players, so every method that
 * indexes Players by seat needs that registration first. Most text is built from label fields that
 * LoadLocalizedStrings copies from the language manager, so it must run before these methods for
 * the labels to carry localized text. Several marker methods return early when the seat is the
 * local player's Index.
 */
using static GameProtocol.Enum_Skill;
using GameProtocol.model.fight;
using Server.logic.fight;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建战斗场景管理器
/// </summary>
public partial class FightMgrSA : MonoBehaviour
{
    /// <summary>
    /// Only i == 0 does anything: it opens a hint made of the role name from GetRoleName, a fixed
    /// string and BehaviorFinishText. Any other value of i falls through the switch and shows
    /// nothing.
    /// </summary>
    public void ShowRoleHint(int i, GameProtocol.Enum_Role.RoleType RT)
    {
        string Kind = GetRoleName(RT);
        switch (i)
        {
            case 0:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(Kind + "Btn_Check" + "/Text" + BehaviorFinishText);
                Debug.Log("HdpNum");
                break;
        }
    }

    public void IniStage()
    {

    }

    /// <summary>
    /// For each seat in the list, a new mask prefab gets DeadText and is parented to that seat
    /// through SetTransform with slot 0. An empty list does nothing, a repeated seat gets a second
    /// mask, and every entry must be a seat already registered in Players.
    /// </summary>
    private void ApplyPlayerMasks(List<int> List)
    {
        for (int i = 0; i < List.Count; i++)
        {
            int j = List[i];
            GameObject GO = ServiceLocator.AudioService.UIManager.GetPrefab("_UIMaskMgr");
            Text Tx_User = GO.transform.Find("//").GetComponent<Text>();
            Tx_User.text = DeadText;
            Debug.Log("Pl_Cnt" + j);
            PlayerIns Plr = Players[j];
            Transform Tras = Plr.transform;
            ServiceLocator.AudioService.UIManager.SetTransform(Tras, GO.transform, j, 0);
        }
    }

    /// <summary>
    /// 根据获取的技能结果来返回技能结果显示的预制体的名称
    /// </summary>
    /// <param name="SkillResult"></param>
    /// <returns></returns>
    private string GetSkillResultPath(SkillResult SkillResult)
    {
        // Each case appends its suffix to this prefix, so a result with no case returns the prefix
        // alone.
        string Str = "Image";
        switch (SkillResult)
        {
            case SkillResult.Mistake:
                Str += "Tx_Notice";
                break;

            case SkillResult.Human:
                Str += "/Text";
                break;

            case SkillResult.Attact:
                Str += "Btn_Ach";
                break;

            case SkillResult.Confirm:
                Str += "D009";
                break;

            case SkillResult.HideToSeek:
                Str += "要表述的玩家位置是：";
                break;

            case SkillResult.Mutant:
                Str += "Im_Hdp";
                break;

            case SkillResult.Killed:
                Str += "Audio/";
                break;

            case SkillResult.Identify:
                Str += "Identify";
                break;

            case SkillResult.HdpWarning:
                Str += "Tx_Version";
                break;

            case SkillResult.HdpHint:
                Str += "UI_Pop_AchDetail";
                break;

            case SkillResult.FoldCover:
                Str += "Guard_Protect_01";
                break;

            case SkillResult.HdpReceive:
                Str += "Main";
                break;

            case SkillResult.HdpIssued:
                Str += "读取领取每日补给的时间为：";
                break;

            case SkillResult.HdpDescribe:
                Str += "UI_Pop_HdpDescribe";
                break;
        }
        return Str;
    }

    /// <summary>
    /// 设置玩家被咬的次数
    /// </summary>
    /// <param name="IndexBite"></param>
    /// <param name="Num"></param>
    public void SetBitten(int IndexBite, int Num)
    {
        // The seat root is found by the same "0" plus seat tag that InitPlayerInstance uses, so
        // seat 3 looks up "03".
        GameObject GO = GameObject.FindGameObjectWithTag("0" + IndexBite);
        Image Im_BG = GO.transform.Find("Im_BG").GetComponent<Image>();
        Image Im_Bitten = Im_BG.transform.Find("Im_Bitten").GetComponent<Image>();
        Text Tx_Num = Im_Bitten.transform.Find("Text").GetComponent<Text>();
        // A positive count clears the sprite, dims the background to alpha 0.39 and shows the
        // count, so Num = 2 reads "X2". Zero or a negative count restores full opacity and empties
        // the text but leaves the sprite as it is.
        if (Num > 0)
        {
            Im_BG.sprite = null;
            Im_BG.color = new Vector4(1, 1, 1, 0.39f);
            Tx_Num.text = "X" + Num;
        }
        else
        {
            Im_BG.color = new Vector4(1, 1, 1, 1f);
            Tx_Num.text = string.Empty;
        }
    }

    /// <summary>
    /// 显示技能按钮的确认情况
    /// </summary>
    /// <param name="GO"></param>
    /// <param name="SkillActiveType"></param>
    /// <param name="index"></param>
    public void ShowSkillBtnConfirm(GameObject GO, SkillActiveType SkillActiveType, int index)
    {
        // The steps run in this order: hint, destroy the other buttons under GO's transform, hide
        // the action panel, then move GO onto the chosen seat.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ShowText + ActionLabel + ":" + GetSkillActionText(SkillActiveType));
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(GO.transform);
        ActionPanel.gameObject.SetActive(false);

        Transform BtnTras = Players[index].transform;
        // Transform.Find returns null when the seat has no child with this name, and that null is
        // what SetTransform then receives.
        BtnTras = BtnTras.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(BtnTras, GO.transform, index, 0);

        // With its listeners removed, the moved button stays as a marker and further clicks on it
        // do nothing.
        GO.GetComponent<Button>().onClick.RemoveAllListeners();

        ShowSkillConfirmModel ShowSkillConfirmModel = new ShowSkillConfirmModel();
        ShowSkillConfirmModel.Skill = SkillActiveType;
        ShowSkillConfirmModel.Index = index;
        // The chosen skill and seat go to the room only after the local UI has been updated.
        NFPVERoom.Instance.ShowSkillConfirm(ShowSkillConfirmModel);
    }

    public void ShowVoteList(int index, List<int> Num)
    {
        // One PlayerContext is shared by every button built below, carrying the acting seat and
        // this manager.
        PlayerContext ResultBtnItem = new PlayerContext();
        ResultBtnItem.Slot = index;
        ResultBtnItem.Owner = this;

        // Num[0] is read before anything else, so an empty list throws
        // ArgumentOutOfRangeException. A -1 here only opens an error hint; the panel is still
        // shown and the loop still runs, so Num = {-1} yields one button labelled with 0.
        if (Num[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ReturnText + ErrorText);
        }
        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourTargetLastNightText;
        // The loop starts at 0, so every entry, including the first, becomes a target button. Each
        // button's label shows the entry's seat number, the value + 1.
        for (int i = 0; i < Num.Count; i++)
        {
            ListItem ResultBtnCopy = new ListItem();
            ResultBtnCopy.Context = ResultBtnItem;
            ResultBtnCopy.TargetId = Num[i];
            // Each entry gets a fresh prefab and its own ListItem, so each click invokes
            // RunTargetAlt14 on the ListItem that holds that entry's TargetId and the shared
            // context.
            ResultBtnCopy.Button = ServiceLocator.AudioService.UIManager.GetPrefab("Pics/UI/Icon/User/Hd/");
            Text Tx_BeVotedCount = ResultBtnCopy.Button.transform.Find("SeerWinNum").GetComponent<Text>();
            Tx_BeVotedCount.text = NumLabel + (Num[i] + 1);
            {
                Transform Trans = ButtonContainer;
                // The loop index i is passed as the button's position in the container.
                ServiceLocator.AudioService.UIManager.SetActTransform(Trans, ResultBtnCopy.Button.transform, i);
                {
                    ResultBtnCopy.Button.GetComponent<Button>().onClick.AddListener(ResultBtnCopy.RunTargetAlt14);
                }
            }
        }
    }

    public void ShowVoteResult(int GameRound, List<int> ListInt)
    {
        // Moving the local seat to the last sibling draws it over the other seats, since Unity UI
        // renders later siblings on top.
        Players[Index].transform.SetAsLastSibling();
        GameObject GO = GameObject.FindGameObjectWithTag("B007");
        Text Tx_StageIndex = GO.transform.Find("Return").GetComponent<Text>();
        // The round is shown as GameRound + 0, while ChangeToNight and ShowDayStart add 1, so
        // round 2 reads 2 here and 3 there.
        Tx_StageIndex.text = NumLabel + (GameRound + 0) + FirstQuantifier + DayLabel;
        {
            string name = "UI_Prefabs/CreateUIItem/Btn_User";
            ServiceLocator.AudioService.UIManager.SetMaterial(GO, name, SkinIndex);
            // The day banner is switched on and the night banner off.
            ServiceLocator.AudioService.UIManager.SetDayBanner(true);
            ServiceLocator.AudioService.UIManager.SetNightBanner(false);
            {
                GameObject GO1 = transform.Find("Im_Vote").gameObject;
                {
                    Image Im = GO1.GetComponent<Image>();
                    {
                        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Audio/");
                        // An empty list means no one died. Otherwise element 0 is checked for -1
                        // before the role numbers are shown.
                        if (ListInt.Count == 0)
                        {
                            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(NoLabel + PlayerLabel + DieLabel);
                        }
                        else
                        {
                            // A leading -1 skips the dead-player buttons without showing any hint.
                            if (ListInt[0] != -1)
                            {
                                ShowDeadBtns(ListInt);
                            }
                        }
                    }
                }
            }
        }
    }

    public void InitPlayerInstance(int HeadIndex, int NumIndex, string Nickname, int Index, string ChildID)
    {
        Debug.Log("执行了初始化");
        // If no active object has this tag, GO is null and the log line below throws
        // NullReferenceException.
        GameObject GO = GameObject.FindGameObjectWithTag("0" + Index);
        Debug.Log(Index + "号玩家对应根节点的名称是" + GO.name);
        int HeadIndex1 = HeadIndex;
        int NumIndex1 = NumIndex;
        string Nickname1 = Nickname;
        int Index1 = Index;
        string ChildID1 = ChildID;
        // TrasPlr is keyed by NumIndex while Players is keyed by Index, so the two tables can hold
        // the same seat under different keys.
        TrasPlr[NumIndex] = GO.transform;
        // Each call adds another PlayerIns to the seat object; calling twice for the same seat
        // leaves two components, with Players pointing at the newer one.
        PlayerIns Plr = GO.AddComponent<PlayerIns>();
        Plr.SetPlayerAttribute(HeadIndex1, NumIndex1, Nickname1, Index1, ChildID1);
        Players[Index] = Plr;
    }

    public void StartCheck(bool isTrue)
    {
        // True shows the start hint and opens StartPanel; false shows only the hint and leaves
        // StartPanel as it was.
        if (isTrue)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(StartText + CheckText);
            StartPanel.gameObject.SetActive(true);
        }
        else
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Crystal is not enough");
        }
    }

    /// <param name="Me"></param>
    /// <param name="OthersIndex"></param>
    public void ShowNoticeForPlayer(int Me, int OthersIndex)
    {
        // Nothing is built for the local player's own seat.
        if (Me == Index)
        {
            return;
        }
        GameObject GO = ServiceLocator.AudioService.UIManager.GetPrefab("Tx_Notice");
        Text Tx_Describe_02 = GO.transform.Find("Im_Night/Tx_Describe_02").GetComponent<Text>();
        // This label shows OthersIndex + 1, matching the target screens below, so index 2 reads 3.
        Tx_Describe_02.text = NumLabel + (OthersIndex + 1);
        {
            // The notice is nested under Tx_Title/Text_ItemNum of the acting seat and placed with
            // slot 1; a missing child makes the second Find throw NullReferenceException.
            Transform trans = Players[Me].transform;
            trans = trans.Find("Tx_Title");
            trans = trans.Find("Text_ItemNum");
            ServiceLocator.AudioService.UIManager.SetTransform(trans, GO.transform, Me, 1);
        }
    }

    public void ShowAchievementResult(int GameStage_1)
    {
        // -1 shows a hint and returns before ResultPanel is opened. 0 shows the human win text and
        // 1 the mutant win text; any other value opens the panel and leaves the text as it was.
        if (GameStage_1 == -1)
        {
            Debug.Log("D008");
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("AchNum");
            return;
        }
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Pics/UI/Icon/User/Hd");
        ResultPanel.gameObject.SetActive(true);
        Text GameOverResult = ResultPanel.Find("Tx_Ctt").GetComponent<Text>();
        if (GameStage_1 == 0)
        {
            GameOverResult.text = HumanLabel + WinLabel;
        }
        if (GameStage_1 == 1)
        {
            GameOverResult.text = MutantLabel + WinLabel;
        }
    }

    /// <summary>
    /// 显示玩家的目标
    /// </summary>
    /// <param name="Me"></param>
    /// <param name="OthersIndex"></param>
    public void SetOtherPlrShowTarget(int Me, int OthersIndex)
    {
        // The early return for the local seat matches the other notice methods.
        if (Me == Index)
        {
            return;
        }
        GameObject GO1 = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text Tx_Num = GO1.transform.Find("Tx_Num").GetComponent<Text>();
        Tx_Num.text = NumLabel + (OthersIndex + 1);
        {
            // The marker goes two Btn_User(Clone) levels below the seat with slot 0.
            // UpdateResultBtn reads a third Btn_User(Clone) below this path and throws if none is
            // there.
            Transform trans = Players[Me].transform;
            trans = trans.Find("Btn_User(Clone)");
            trans = trans.Find("Btn_User(Clone)");
            ServiceLocator.AudioService.UIManager.SetTransform(trans, GO1.transform, Me, 0);
        }
    }

    /// <summary>
    /// 切换为夜晚
    /// </summary>
    /// <param name="GameRound"></param>
    /// <param name="ListInt"></param>
    public void ChangeToNight(int GameRound, List<int> ListInt)
    {
        // Night shows GameRound + 1, switches the night banner on and the day banner off. Unlike
        // the day and vote screens, it shows no hint when the list is empty.
        Players[Index].transform.SetAsLastSibling();
        GameObject GO = GameObject.FindGameObjectWithTag("NightOrDay");
        Text Tx_StageIndex = GO.transform.Find("Tx_StageIndex").GetComponent<Text>();
        Tx_StageIndex.text = NumLabel + (GameRound + 1) + FirstQuantifier + NightLabel;
        {
            string name = "Mats/Night";
            ServiceLocator.AudioService.UIManager.SetMaterial(GO, name, SkinIndex);
            ServiceLocator.AudioService.UIManager.SetDayBanner(false);
            ServiceLocator.AudioService.UIManager.SetNightBanner(true);
            {
                GameObject GO1 = transform.Find("StageBG").gameObject;
                {
                    Image Im = GO1.GetComponent<Image>();
                    {
                        // Dead-player buttons are built only when the list is not empty and does not start with -1.
                        if (ListInt.Count != 0 && ListInt[0] != -1)
                        {
                            ShowDeadBtns(ListInt);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 切换为白天
    /// </summary>
    /// <param name="GameRound"></param>
    /// <param name="ListInt"></param>
    public void ShowDayStart(int GameRound, List<int> ListInt)
    {
        // The local seat is raised to the top, and the round is shown as GameRound + 1.
        Players[Index].transform.SetAsLastSibling();
        GameObject GO = GameObject.FindGameObjectWithTag("Btn_Ach");
        Text Tx_StageIndex = GO.transform.Find("Mutant").GetComponent<Text>();
        Tx_StageIndex.text = NumLabel + (GameRound + 1) + FirstQuantifier + DayLabel;
        {
            string name = "Btn_Y";
            ServiceLocator.AudioService.UIManager.SetMaterial(GO, name, SkinIndex);
            // Unlike ShowVoteResult, this passes true to both SetDayBanner and SetNightBanner.
            ServiceLocator.AudioService.UIManager.SetDayBanner(true);

            ServiceLocator.AudioService.UIManager.SetNightBanner(true);
            {
                GameObject GO1 = transform.Find("Audio/").gameObject;
                {
                    Image Im = GO1.GetComponent<Image>();
                    {
                        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Btn_Left");
                        // An empty list shows the no-one-died hint. As in the vote result, this
                        // checks element 0 for -1, so a single-entry list is enough here.
                        if (ListInt.Count == 0)
                        {
                            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(NoLabel + PlayerLabel + DieLabel);
                        }
                        else
                        {
                            // A leading -1 suppresses the dead-player buttons and shows no hint,
                            // as in ShowVoteResult.
                            if (ListInt[0] != -1)
                            {
                                ShowDeadBtns(ListInt);
                            }
                        }
                    }
                }
            }
        }
    }

    public void ShowGuardResult(int Me, SkillResult Result)
    {
        // The guard result text comes from GetResultText and is nested three levels under the seat
        // with slot 1; the local seat is skipped.
        if (Me == Index)
        {
            return;
        }
        GameObject GO = ServiceLocator.AudioService.UIManager.GetPrefab("GuardNum");
        Text Tx_Start = GO.transform.Find("Start").GetComponent<Text>();
        Tx_Start.text = GetResultText(Result);
        Transform trans = Players[Me].transform;
        trans = trans.Find("MyAchievement");
        trans = trans.Find("Chapter1");
        trans = trans.Find("Please");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, GO.transform, Me, 1);
    }

    private void ShowDeadBanner()
    {
        // Only activates ConfirmPanel; no method here deactivates it.
        ConfirmPanel.SetActive(true);
    }

    /// <summary>
    /// There is no early return for the local seat here, so a marker is built for any seat, Index
    /// included.
    /// </summary>
    public void CastResultBtn(SkillResult Result, int i)
    {
        Debug.Log("执行了显示技能结果结果为：" + Result.ToString());

        string Str = GetResultIconPath(Result);
        GameObject GO = ServiceLocator.AudioService.UIManager.GetPrefab("UI/Btn/Btn_User");
        Text Tx_Num = GO.transform.Find("Tx_Num").GetComponent<Text>();
        Tx_Num.text = GetResultText(Result);
        Transform trans = Players[i].transform;
        trans = trans.Find("Btn_User(Clone)/Btn_User(Clone)");
        // The marker goes under the same two-level Btn_User(Clone) path as SetOtherPlrShowTarget,
        // with slot 0.
        ServiceLocator.AudioService.UIManager.SetTransform(trans, GO.transform, i, 0);
    }

    /// <param name="Me"></param>
    /// <param name="OthersIndex"></param>
    public void ShowTargetNotice(int Me, int OthersIndex)
    {
        // The local seat is skipped. Any other seat gets a label showing OthersIndex + 1 nested
        // four levels down with slot 1; each Find on a missing child returns null and the next one
        // throws.
        if (Me == Index)
        {
            return;
        }
        GameObject GO = ServiceLocator.AudioService.UIManager.GetPrefab("?tag=parentID");
        Text Tx_User = GO.transform.Find("Btn_User(Clone)").GetComponent<Text>();
        Tx_User.text = NumLabel + (OthersIndex + 1);
        {
            Transform trans = Players[Me].transform;
            trans = trans.Find("Tx_Notice");
            trans = trans.Find("00");
            trans = trans.Find("0000");
            trans = trans.Find("Pics/UI/Icon/User/Hd/");
            ServiceLocator.AudioService.UIManager.SetTransform(trans, GO.transform, Me, 1);
        }
    }

    /// <summary>
    /// 游戏结算，显示结果
    /// </summary>
    /// <param name="reslut"></param>
    public void GameSettlement(int reslut)
    {
        // Same branching as ShowAchievementResult: -1 shows an error hint and returns, 0 and 1 set
        // the winner text, and any other value opens ResultPanel with its text unchanged. Only the
        // text child's name differs.
        if (reslut == -1)
        {
            Debug.Log("游戏结果统计错误");
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("游戏结果统计错误");
            return;
        }
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("游戏结束");
        ResultPanel.gameObject.SetActive(true);
        Text GameOverResult = ResultPanel.Find("Text").GetComponent<Text>();
        if (reslut == 0)
        {
            GameOverResult.text = HumanLabel + WinLabel;
        }
        if (reslut == 1)
        {
            GameOverResult.text = MutantLabel + WinLabel;
        }
    }

    /// <summary>
    /// 获取玩家的昵称
    /// </summary>
    /// <param name="OthersIndex"></param>
    /// <returns></returns>
    private string GetPlayerNickName(int OthersIndex)
    {
        // The seat must already be registered through InitPlayerInstance.
        string StrNikcName = Players[OthersIndex].NickName;
        return StrNikcName;
    }

    public void ShowSettlementList(int index, List<int> Num)
    {
        PlayerContext ResultBtnItem = new PlayerContext();
        ResultBtnItem.Slot = index;
        ResultBtnItem.Owner = this;

        // Num[0] is read first, so an empty list throws; a -1 only adds an error hint before the
        // panel is shown.
        if (Num[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ReturnText + ErrorText);
        }

        ActionPanel.gameObject.SetActive(true);
        DescribeText.text = PleaseText + ShowText + YourTargetLastNightText;

        // The loop starts at 1, so Num[0] is only checked for -1 and never becomes a button. Num =
        // {-1, 2, 5} gives an error hint, then buttons labelled 3 and 6 at positions 1 and 2; a
        // single-entry list builds no buttons.
        for (int i = 1; i < Num.Count; i = ((i + 1)))
        {
            ListItem ResultBtnCopy = new ListItem();
            ResultBtnCopy.Context = ResultBtnItem;
            ResultBtnCopy.TargetId = Num[i];

            ResultBtnCopy.Button = ServiceLocator.AudioService.UIManager.GetPrefab("TotalNum");
            Text Tx_BeVotedCount = ResultBtnCopy.Button.transform.Find("/Image").GetComponent<Text>();
            Tx_BeVotedCount.text = NumLabel + (Num[i] + 1);
            {
                Transform Trans = ButtonContainer;
                ServiceLocator.AudioService.UIManager.SetActTransform(Trans, ResultBtnCopy.Button.transform, i);
                {
                    // Each click invokes RunTargetPlain04 on the ListItem for its entry, unlike
                    // ShowVoteList, which binds RunTargetAlt14.
                    ResultBtnCopy.Button.GetComponent<Button>().onClick.AddListener(ResultBtnCopy.RunTargetPlain04);
                }
            }
        }
    }

    public void UpdateResultBtn(SkillResult Result, int i)
    {
        // Rather than building a new marker, this rewrites the text of one already nested three
        // Btn_User(Clone) levels under the seat; if any level is missing, Find returns null and
        // the next call throws.
        PlayerIns Player = Players[i];
        Transform Tr = Player.transform;
        Debug.Log("要找的按钮名称是" + Player.name);
        GameObject GO = Tr.Find("Btn_User(Clone)").Find("Btn_User(Clone)").Find("Btn_User(Clone)").gameObject;
        Text Tx_Num = GO.transform.Find("Tx_Num").GetComponent<Text>();
        Tx_Num.text = GetResultText(Result);

        var Str = GetResultIconPath(Result);
    }

    private void LoadLocalizedStrings()
    {
        // Each label is copied once from the language manager; later changes there reach these
        // fields only if this runs again.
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
        // The return and rules button captions are set directly from the language manager, not
        // through the label fields.
        Text RetuernMainLabel = ReturnButton.transform.Find("Im_Title/Tx_Title").GetComponent<Text>();
        RetuernMainLabel.text = ServiceLocator.AudioService.LanguageManager.ReturnMain;
        Text RulesLabel = RulesButton.transform.Find("Pl/Btn_Civilian").GetComponent<Text>();
        RulesLabel.text = ServiceLocator.AudioService.LanguageManager.GameRules;
        // The final vote caption joins VoteText and ResultText, so it relies on both having been
        // assigned above.
        Text FinalVoteResult = transform.Find("BeDead").Find("SWinNum").GetComponent<Text>();
        FinalVoteResult.text = VoteText + ResultText;
    }
}
