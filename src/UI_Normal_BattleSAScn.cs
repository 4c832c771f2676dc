/*
 * Runs the battle screen for a match with eight seat slots. Other code reaches it through the
 * static Instance, which is set in Awake. A Show… or Cast… method fills the action panel with one
 * button per option, and a click calls the matching …Confirm method. That method announces the
 * pick, hides the panel, moves the button under the seat and sends a model to NFPVERoom.Instance.
 * SetOtherPlr… methods show other seats' picks at the same places using prefab items. Later stages
 * look for their parent one nested "Btn_User(Clone)" level deeper, so seats must be registered
 * with IniPlrIns and the earlier levels must exist first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.model.fight;
using Server.logic.fight;
using RoleType = GameProtocol.Enum_Role.RoleType;
using SkillActiveType = GameProtocol.Enum_Skill.SkillActiveType;
using SkillResult = GameProtocol.Enum_Skill.SkillResult;

/// 普通对战场景的界面控制脚本
public class UI_Normal_BattleSAScn : SUIFW.BaseUIForm
{
    /// <summary>
    /// Set in Awake, which also stores the same object in
    /// ServiceLocator.AudioService.NormalBattleScn, so both references lead to the latest instance.
    /// </summary>
    public static UI_Normal_BattleSAScn Instance;
    /// <summary>
    /// Found by the "NightAndDay" tag on each enable; ChangeToDay and ChangeToNight skip the sky
    /// change while it is null.
    /// </summary>
    private SkyboxController SkyAndNight;
    /// <summary>
    /// The "Im_Act" child, found in Start; the button-building methods activate it and every
    /// confirm method hides it again.
    /// </summary>
    private Transform Pl;
    /// <summary>
    /// The "Tx_Cnnt" text under Pl; each button-building method overwrites it with its own prompt.
    /// </summary>
    private Text Tx;
    /// <summary>
    /// The "Pl" child of Im_Act, which is where the created choice buttons go. It is not the root
    /// child "Pl_Cnt" that InitBtnItem, UpDatePlrSelf and UpdateVoteResult reach through
    /// transform.Find.
    /// </summary>
    private Transform Pl_Cnt;
    /// <summary>
    /// Set by CastSkillBtnConfirm to the display text of the chosen skill.
    /// </summary>
    private string skil;
    /// <summary>
    /// Shown by GameSettlement and hidden again by StartIdentificate.
    /// </summary>
    private Transform GameOverPanel;
    /// <summary>
    /// Hosts the UI_IdentificatePlSA component that GetIdentificateResult and StartIdentificate
    /// talk to.
    /// </summary>
    private Transform Identification;
    /// <summary>
    /// Opened by StartCheck; ShowCheckResult writes role icons and names into its Pl_Role buttons.
    /// </summary>
    private Transform Check;
    /// <summary>
    /// Hidden by SetSkillShowOrNot and shown by OpenIfCheckPl and CloseIfCheckPl.
    /// </summary>
    private Transform IfCheckPl;
    /// <summary>
    /// Its click opens QuitImg through OpenQuitPanel.
    /// </summary>
    private Button QuitButton;
    private GameObject QuitImg;
    private Button RuleButton;
    /// <summary>
    /// 所有玩家位置
    /// </summary>
    public Transform[] TrasPlr = new Transform[8];
    /// <summary>
    /// Indexed by seat index 0..7 and filled by IniPlrIns. An index outside that range throws
    /// IndexOutOfRangeException, and an unfilled slot throws NullReferenceException in every method
    /// that reads it.
    /// </summary>
    public PlayerIns[] Players = new PlayerIns[8];
    public bool IsNight=true;

    /// <summary>
    /// 当前用户位置，以0为开始
    /// </summary>
    public int Index;

    /// <summary>
    /// 其他玩家的编号
    /// </summary>
    public int ID;

    public int NightIndex;
    public int DayIndex;

    /// <summary>
    /// 场景中玩家皮肤序号
    /// </summary>
    public int SkinIndex;

    /// <summary>
    /// 按钮初始化
    /// </summary>
    public bool FinishIniBtns=false;

    /// <summary>
    /// Starts at -1. IniPlrIns declares a local with the same name, so that method never writes
    /// this field.
    /// </summary>
    private int Num = -1;

    /// <summary>
    /// 给予当前语言文本
    /// </summary>
    string position = string.Empty, identification = string.Empty, numeral = string.Empty, night = string.Empty, day = string.Empty, 
        quantifier = string.Empty, serial = string.Empty, player = string.Empty, die = string.Empty, mutant = string.Empty, human = string.Empty,
        win = string.Empty, start = string.Empty, check = string.Empty, error = string.Empty, return__ = string.Empty, select = string.Empty,
        action = string.Empty, todo = string.Empty, please = string.Empty, target = string.Empty,
        start_12 = string.Empty, end_12 = string.Empty, show = string.Empty, your = string.Empty, last = string.Empty,
        yourbehaviorlastnight = string.Empty, yourtargetlastnight = string.Empty, yourresultlastnight = string.Empty, confirm = string.Empty,
        result = string.Empty, vote = string.Empty, execute_SomeOne = string.Empty, nooneDie = string.Empty, Terminology_SomeOneDie = string.Empty,
        openflat_ticket = string.Empty, dead = string.Empty;

    /// <summary>
    /// 初始化语言文本与按钮文字
    /// </summary>
    private void InitBtnItem()
    {
        // The texts are copied once, so a later language change reaches these fields only if this
        // method runs again. Until Start calls it, every message built from them is missing those
        // parts.
        position = ServiceLocator.AudioService.LanguageManager.Position;
        identification = ServiceLocator.AudioService.LanguageManager.Role;
        numeral = ServiceLocator.AudioService.LanguageManager.Num;
        night = ServiceLocator.AudioService.LanguageManager.Night;
        day = ServiceLocator.AudioService.LanguageManager.Day;
        quantifier = ServiceLocator.AudioService.LanguageManager.Quantifier_1;
        serial = ServiceLocator.AudioService.LanguageManager.No;
        player = ServiceLocator.AudioService.LanguageManager.Player;
        die = ServiceLocator.AudioService.LanguageManager.Die;
        human = ServiceLocator.AudioService.LanguageManager.Human;
        mutant = ServiceLocator.AudioService.LanguageManager.Mutant;
        win = ServiceLocator.AudioService.LanguageManager.Win;
        start = ServiceLocator.AudioService.LanguageManager.StrStart;
        check = ServiceLocator.AudioService.LanguageManager.Check;
        error = ServiceLocator.AudioService.LanguageManager.Error;
        return__ = ServiceLocator.AudioService.LanguageManager.Return;
        select = ServiceLocator.AudioService.LanguageManager.Select;
        action = ServiceLocator.AudioService.LanguageManager.Action;
        todo = ServiceLocator.AudioService.LanguageManager.ToDo;
        please = ServiceLocator.AudioService.LanguageManager.Please;
        target = ServiceLocator.AudioService.LanguageManager.Target;
        start_12 = ServiceLocator.AudioService.LanguageManager.StartBehavior;
        end_12 = ServiceLocator.AudioService.LanguageManager.BehaviorFinish;
        show = ServiceLocator.AudioService.LanguageManager.Show;
        your = ServiceLocator.AudioService.LanguageManager.Your;
        last = ServiceLocator.AudioService.LanguageManager.Last;
        yourbehaviorlastnight = ServiceLocator.AudioService.LanguageManager.YourBehaviorLastNight;
        yourtargetlastnight = ServiceLocator.AudioService.LanguageManager.YourTargetLastNight;
        yourresultlastnight = ServiceLocator.AudioService.LanguageManager.YourResultLastNight;
        confirm = ServiceLocator.AudioService.LanguageManager.Confirm;
        result = ServiceLocator.AudioService.LanguageManager.Result;
        vote = ServiceLocator.AudioService.LanguageManager.Vote;
        execute_SomeOne = ServiceLocator.AudioService.LanguageManager.ExecuteSomeone;
        nooneDie = ServiceLocator.AudioService.LanguageManager.NoOneDie;
        Terminology_SomeOneDie = ServiceLocator.AudioService.LanguageManager.SomeOneDie;
        openflat_ticket = ServiceLocator.AudioService.LanguageManager.FlatTicket;
        dead = ServiceLocator.AudioService.LanguageManager.Dead;


        // Each label must be a child named "Text". Find returns null when it is missing, and the
        // chained GetComponent then throws.
        Text text1 = QuitButton.transform.Find("Text").GetComponent<Text>();
        text1.text = ServiceLocator.AudioService.LanguageManager.ReturnMain;

        Text text2 = RuleButton.transform.Find("Text").GetComponent<Text>();
        text2.text = ServiceLocator.AudioService.LanguageManager.GameRules;

        // This is the root child "Pl_Cnt", not the field of that name. The label becomes the vote
        // text followed by the result text.
        Text WentOnBtnText = transform.Find("Pl_Cnt").Find("Tx_DPty").GetComponent<Text>();
        WentOnBtnText.text = vote + result ;

    }

    /// <summary>
    /// 开始检查
    /// </summary>
    public void StartCheck(bool IfShow)
    {
        // When true, shows an OK hint made from start and check and opens the Check panel. When
        // false, shows a fixed English hint and leaves Check as it was.
        if (IfShow)
        {
           ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(start + check);
            Check.gameObject.SetActive(true);
        }
        else
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox("Crystal is not enough");
        }
    }



    /// <summary>
    /// 显示玩家身份确认的按钮
    /// </summary>
    public void ShowIdentifyBtnConfirm(GameObject btn,RoleType role,int ID)
    {
        // The role name comes from GameTextLookup, so the player sees the same name that other
        // seats show through SetOtherPlrShowId.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(show+this.identification+":"+GameTextLookup.GetInstance().GetRoleCivilianName(role));

        // The chosen button is handed to DestroyInvalidBtns before the panel closes, so the button
        // itself is kept and moved below.
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);


        // The identity pick goes straight under the seat object. This is the level below which
        // later stages search for "Btn_User(Clone)".
        Transform trans=Players[ID].transform;
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID,0);

        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        //发送服务器确认行为
        ShowIdentifyConfirmModel model = new ShowIdentifyConfirmModel();
        // Index is the 0-based seat index: seat 2 is shown to players as position 3.
        model.Role = role;
        model.Index = ID;

        NFPVERoom.Instance.ShowIdentifyConfirm(model);
    }

  
  

    /// <summary>
    /// 点击规则按钮打开游戏规则界面
    /// </summary>
    private void AddListenerExitYes()
    {
        // Wired to RuleButton in Start. It only opens the "UI_Pop_GameRules" form.
        OpenUIForm("UI_Pop_GameRules"); //打开游戏规则界面
    }


    /// <summary>
    /// 创建选择目标选项的按钮
    /// </summary>
    public void CastTargetBtns(List<int> TargetList, int ID)
    {
        // A first entry of -1 shows an error hint and builds no buttons.
        // The list must hold at least one entry, or indexing [0] throws.
        if (TargetList[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(return__ + error);
            return;
        }
        // The panel and its prompt are set before the buttons are added. An empty TargetList still
        // opens the panel, but with no buttons in it.
        Pl.gameObject.SetActive(true);
        Tx.text = please + select + target;

        for (int i = 0; i < TargetList.Count; i++)
        {
            // Copying the entry into a local declared inside the loop gives each listener its own
            // target. All closures would share the for counter i, which equals Count after the
            // loop.
            int target = TargetList[i];
            // Every target must be a registered seat, because its head picture is looked up
            // through Players.
            string HeadID = Players[target].HeadID;
            string url = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(HeadID);
            // The label is 1-based and i sets the button's order: with target index 4 as the third
            // entry, the button reads position + "5" and gets slot 2.
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon
                (position+(TargetList[i]+1).ToString(), url, i, Pl_Cnt);
                // ID passes through unchanged as the acting seat, and the click handler receives
                // it together with the chosen target.
                btnCloned.GetComponent<Button>().onClick.AddListener(() => { CastTargetBtnConfirm(btnCloned, ID, target); });

        }
    }
    /// <summary>
    /// 获取目标玩家鉴定情况
    /// </summary>
    public void GetIdentificateResult(int role)
    {
       // Forwards the role to the UI_IdentificatePlSA component on Identification, which draws the
       // result itself.
       Identification.GetComponent<UI_IdentificatePlSA>().GetIdentificateResult(role);
    }

    /// <summary>
    /// 施放技能目标确认按钮
    /// </summary>
    public void CastTargetBtnConfirm(GameObject btn, int ID, int target)
    {
        // A target of -1 is only logged. The method goes on, so the hint shows position + "0" and
        // -1 is sent to the room.
        if (target == -1)
        {
            Debug.Log("无施放对象");
        }
        Debug.Log("确认技能施放对象为"+(target+1).ToString()+"号玩家");
        // The text uses this.target, the language field, because the parameter target hides it.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK( select+this.target+":"+position+ (target+ 1).ToString());


        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);

        Debug.Log("玩家的位置序号为：" + ID);
       

        // The target pick goes one level down, under the seat's first "Btn_User(Clone)" child.
        // When that child is missing, Find returns null and the .transform access throws.
        Transform trans = Players[ID].transform;
        trans = trans.Find("Btn_User(Clone)").transform;
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID, 0);
        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        //发送服务器模式确认
        NFPVERoom.Instance.CastTargetConfirm(target);
    }

    /// <summary>
    /// 摧毁指定transform下的子物体
    /// </summary>
    private void DestoryBtn(Transform trans)
    {
        // childCount is read once. Destroy takes effect at the end of the frame, so the children
        // and their indices do not change while the loop runs.
        for (int i = 0, l = trans.childCount; i < l; i++)
        {
            Destroy(trans.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// 改变为白天
    /// </summary>
    public void ChangeToDay(int Night,List<int> DeadPlrs)
    {
        // When no sky controller was found, the day switch still changes the banners and the
        // background.
        if (SkyAndNight!=null)
        {
            SkyAndNight.SetDay();
        }
        // With uGUI, later siblings draw on top, so the local seat is drawn above the other seats.
        Players[Index].transform.SetAsLastSibling();
        // Needs an active object tagged "NightOrDay" that has a "Tx_StageIndex" child. Without it
        // the lookup returns null and the next line throws.
        GameObject NightOrDay = GameObject.FindGameObjectWithTag("NightOrDay");
        Text StageIndex = NightOrDay.transform.Find("Tx_StageIndex").GetComponent<Text>();
        // Night is 0-based: Night 0 shows numeral + "1" + quantifier + day.
        StageIndex.text = numeral + (Night + 1).ToString() + quantifier + day;

        //切换白天材质
        string url = "Mats/Day";
        // The material path goes to the UI manager together with SkinIndex, so the skin set for
        // the scene picks the variant.
        ServiceLocator.AudioService.UIManager.SetMaterial(NightOrDay, url, SkinIndex);
        //显示日夜牌匾
        ServiceLocator.AudioService.UIManager.SetDayBanner(true);
        ServiceLocator.AudioService.UIManager.SetNightBanner(false);
        //显示新的表示进度头部信息
        GameObject stageBgImage = transform.Find("StageBG").gameObject;
        Image BgImage = stageBgImage.GetComponent<Image>();
        // The stage header sprite is switched from the path that UiResourceKeys gives for day.
        string url2 = UiResourceKeys.FetchInstance().GetDayBackground();
        ServiceLocator.AudioService.UIManager.SetSprite(stageBgImage, url2);
        //处理死亡玩家
        if (DeadPlrs.Count == 0)
        {
            // An empty list counts as "nobody died" and shows a hint made from serial, player and
            // die.
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(serial + player + die);
        }
        else
        {
            // A first entry of -1 leaves the scene switched to day, but marks no deaths and shows
            // no hint.
            if (DeadPlrs[0] == -1)
            {
                return;
            }
            // Every entry after the first is also treated as a seat index, so all of them must be
            // valid seats.
            SetOtherPlrDie(DeadPlrs);
        }
    }

    /// <summary>
    /// 改变为黑夜
    /// </summary>
    public void ChangeToNight(int Night, List<int> DeadPlrs)
    {
        if (SkyAndNight != null)
        {
            SkyAndNight.SetNight();
        }
        Players[Index].transform.SetAsLastSibling();
        GameObject NightOrDay = GameObject.FindGameObjectWithTag("NightOrDay");
        Text StageIndex = NightOrDay.transform.Find("Tx_StageIndex").GetComponent<Text>();
        // The same 0-based numbering as ChangeToDay: Night 2 shows numeral + "3" + quantifier +
        // night.
        StageIndex.text = numeral + (Night + 1).ToString() + quantifier + night;

        //切换黑夜材质
        string url = "Mats/Night";
        ServiceLocator.AudioService.UIManager.SetMaterial(NightOrDay, url, SkinIndex);
        //显示日夜牌匾
        ServiceLocator.AudioService.UIManager.SetDayBanner(false);
        ServiceLocator.AudioService.UIManager.SetNightBanner(true);
        //显示新的表示进度头部信息
        GameObject stageBgImage = transform.Find("StageBG").gameObject;
        Image BgImage = stageBgImage.GetComponent<Image>();
        string url2 = UiResourceKeys.FetchInstance().GetNightBackground();
        ServiceLocator.AudioService.UIManager.SetSprite(stageBgImage, url2);
        //处理死亡玩家
        if (DeadPlrs.Count != 0 && DeadPlrs[0] != -1)
        {
            SetOtherPlrDie(DeadPlrs);
        }
    }


    /// <summary>
    /// 隐藏鉴定询问界面
    /// </summary>
    public void SetSkillShowOrNot()
    {
        // Only hides IfCheckPl; OpenIfCheckPl shows it again.
        IfCheckPl.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示施放技能按钮
    /// </summary>
    public void CastSkillBtns(SkillActiveType[] SkillList, int ID)
    {
        //显示施放技能提示界面
        Pl.gameObject.SetActive(true);
        // Overwrites the prompt left by any earlier choice; the buttons built below go into the
        // same Pl_Cnt container.
        Tx.text = please + select + action + todo;
        for (int i = 0; i < SkillList.Length; i++)
        {
            // A per-iteration local, so that each button's listener keeps its own skill.
            SkillActiveType model = SkillList[i];
            // url holds the button label text, and url2 holds the icon path given to
            // CreateBattleIcon.
            string url= GameTextLookup.GetInstance().GetSkillActiveNoActionText(model);
            string url2 = UiResourceKeys.FetchInstance().BuildSkillIconPath(SkillList[i]);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon(
                url, url2, i, Pl_Cnt);
            // The acting seat ID is captured once for all the buttons, so every confirm reports
            // the same seat.
            btnCloned.GetComponent<Button>().onClick.AddListener(() => { CastSkillBtnConfirm(btnCloned, model, ID); });
        }
    }
    /// <summary>
    /// 开始鉴定
    /// </summary>
    public void StartIdentificate()
    {
        // The game-over panel is hidden first, so it does not stay open over the identification
        // screen.
        GameOverPanel.gameObject.SetActive(false);
        //打开鉴定界面
        Identification.gameObject.SetActive(true);
        //挂载关闭事件
        Identification.GetComponent<UI_IdentificatePlSA>().CloseHandler += CloseIfCheckPl;
    }
    /// <summary>
    /// 设置其他玩家展示身份
    /// </summary>
    public void SetOtherPlrShowId(int ID,RoleType role)
    {
        // The local seat is skipped, because ShowIdentifyBtnConfirm already placed that seat's own
        // identity button.
        if (ID== Index)
        {
            return;
        }
        // A fresh item from the Btn_User prefab gets the role name in "Tx_Num" and the role icon
        // in "Im_Hdp".
        GameObject item = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        text.text = GameTextLookup.GetInstance().GetRoleCivilianName(role);
        Transform trans = Players[ID].transform;
        // Placed at the seat root, the same level as the local player's identity button, so later
        // lookups find it.
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, ID, 0);

        string url= UiResourceKeys.FetchInstance().BuildRoleIconPath(role);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }

    /// <summary>
    /// 展示结果牌
    /// </summary>
    public void CastResultBtn(SkillResult result,int ID)
    {
        // Places a result item two nested "Btn_User(Clone)" levels below the seat; when either
        // level is missing, the .transform access throws.
        string url = UiResourceKeys.FetchInstance().BuildResultIconPath(result);
        GameObject item = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        text.text = GameTextLookup.GetInstance().GetSkillResultNoSkillText(result);
        Transform trans = Players[ID].transform;
        Debug.Log(trans.name);
        trans = trans.Find("Btn_User(Clone)").transform;
        trans = trans.Find("Btn_User(Clone)").transform;
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, ID, 0); 
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);

    }

    /// <summary>
    /// 获取天空盒控制
    /// </summary>
    private void OnEnable()
    {
        // Unity runs Awake, then OnEnable, then Start. On the first enable Pl_Cnt is still null,
        // so the cleanup below only runs when the form is enabled again. The tag lookup needs an
        // object tagged "NightAndDay", or GetComponent throws.
        SkyAndNight = GameObject.FindGameObjectWithTag("NightAndDay").GetComponent<SkyboxController>();
        // The form is shown once a match: the last match's pending action buttons and vote result go.
        if (Pl_Cnt != null)
        {
            // Destroy is deferred to the end of the frame, so the foreach still visits every
            // child. Children without a Button are kept.
            foreach (Transform btn in Pl_Cnt) if (btn.GetComponent<Button>()) Destroy(btn.gameObject);
            // The vote labels are reached through the root child "Pl_Cnt", not through the field.
            transform.Find("Pl_Cnt/Im_Vote/Tx_Index").GetComponent<Text>().text = string.Empty;
            transform.Find("Pl_Cnt/Im_Vote/Tx_NickName").GetComponent<Text>().text = string.Empty;
        }
    }

    /// <summary>
    /// 技能施放确认按钮
    /// </summary>
    public void CastSkillBtnConfirm(GameObject btn, SkillActiveType model,int Index)
    {
        // The hint uses the same skill text that is stored in skil a few lines below.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(select+action+GameTextLookup.GetInstance().GetSkillActiveNoActionText(model));

        //摧毁无效的按钮
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);
        // This model carries only the skill and no seat index, unlike ShowSkillConfirmModel.
        CastSkillConfirmModel model1 = new CastSkillConfirmModel();
        model1.CastSkill = model;
        skil = GameTextLookup.GetInstance().GetSkillActiveNoActionText(model);
        //生成显示该玩家施放技能确认的对象，放在玩家头像的下方

        Transform trans = Players[Index].transform;
        // Here Index is the parameter, which hides the field. The skill pick goes at the seat
        // root, and CastTargetBtnConfirm later searches one level below it.
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, Index, 0);

        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();

        //这里需要发送服务器模式确认
        NFPVERoom.Instance.CastSkillConfirm(model1);
        
    }

    /// <summary>
    /// 创建选择展示目标的按钮
    /// </summary>
    public void ShowTargetBtns(int ID, List<int> TargetList)
    {
        // The same rules as CastTargetBtns: the list needs at least one entry, and a leading -1
        // shows the error hint and builds nothing.
        if (TargetList[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(return__ + error);
            return;
        }
        Pl.gameObject.SetActive(true);
        // The prompt asks for last night's target.
        Tx.text = please + show + yourtargetlastnight;
        for (int i = 0; i < TargetList.Count; i++)
        {
            // Copied into a per-iteration local so that each listener keeps its own target.
            int target = TargetList[i];
            string HeadID = Players[target].HeadID;
            string url = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(HeadID);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon(
                position + (TargetList[i] + 1).ToString(), url, i, Pl_Cnt);
            // The argument order changes here: this method takes (ID, list), while the confirm
            // method takes (btn, target, ID).
            btnCloned.GetComponent<Button>().onClick.AddListener(() => ShowTargetBtnConfirm(btnCloned, target, ID));
        }
    }

    /// <summary>
    /// 技能施放目标确认按钮
    /// </summary>
    public void ShowTargetBtnConfirm(GameObject btn, int TargetID, int ID)
    {
        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        // The listeners are removed first, so later clicks on the same button do nothing. A
        // TargetID of -1 makes the text read position + "0".
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(confirm + show + target + ":" + position
            +(TargetID+1).ToString()+player);
        // -1 is only logged; the model is still built and sent.
        if (TargetID == -1)
        {
            Debug.Log("无施放对象");
        }
        ShowTargetConfirmModel model = new ShowTargetConfirmModel();
        model.Index = ID;
        model.TargetIndex = TargetID;
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);

        // Two levels down, below the seat's first and second "Btn_User(Clone)" children. Find
        // returns null when one is missing.
        Transform trans = Players[ID].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID, 0);
        NFPVERoom.Instance.ShowTargetConfirm(model);
    }

    /// <summary>
    /// 请求初始化玩家身份信息，设置自己
    /// </summary>
    public void IniPlrIns(int pos, int num, string nickname, int index, string headid)
    {
        Debug.Log("执行了初始化");
        // Each seat object must carry the tag "0" + index: index 3 looks up the tag "03".
        GameObject img = GameObject.FindGameObjectWithTag("0" + index.ToString());
        // These locals hide the fields Num and Index, so this method leaves both fields untouched.
        // Only UpDatePlrSelf sets Index.
        int Pos = pos;
        int Num = num;
        string Nickname = nickname;
        int Index = index;
        string HeadID = headid;
        // TrasPlr is filled by num and Players by index, so the two arrays line up only when both
        // values are the same for a seat.
        TrasPlr[num] = img.transform;
        // A new PlayerIns is added on each call and stored as that seat's entry in Players.
        PlayerIns one = img.AddComponent<PlayerIns>();
        one.SetPlayerAttribute(Pos, Num, Nickname, Index, HeadID);
        Players[index] = one;
    }

    /// <summary>
    /// 设置玩家身份显示
    /// </summary>
    /// <param name="ID">设置玩家ID</param>
    /// <param name="Selfrole">玩家身份</param>
    public void UpDatePlrSelf(RoleType Selfrole, int ID)
    {
        // Sets the local seat, which the SetOtherPlr… methods skip and the day and night switches
        // draw on top.
        Index = ID;
        // A nested "Im_Ro/Im_Ro" path under the root child "Pl_Cnt", where the role icon is set.
        Transform Player = transform.Find("Pl_Cnt").Find("Im_Ro/Im_Ro");
        string url = UiResourceKeys.FetchInstance().BuildRoleIconPath(Selfrole);
        ServiceLocator.AudioService.UIManager.SetSprite(Player.gameObject, url);
        Text playerNum = transform.Find("Pl_Cnt").Find("Im_Ro").Find("Tx_Num").GetComponent<Text>();

        // 1-based for display: ID 0 shows position + ":1".
        playerNum.text=position + ":" + (Index + 1).ToString();
        Debug.Log("5位置名称为" + position);

        Text playerIdentification = transform.Find("Pl_Cnt").Find("Im_Ro").Find("Tx_Ro").GetComponent<Text>();
        // Shows the local player's own role name after the identification label.
        playerIdentification.text = identification
            + ":" + GameTextLookup.GetInstance().GetRoleCivilianName(Selfrole);
    }

    /// <summary>
    /// 显示所有玩家施放技能确认按钮
    /// </summary>
    public void ShowSkillBtnConfirm(GameObject btn, SkillActiveType model, int ID)
    {
        // The hint shows the skill text picked for display.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(show + 
            action + ":" + GameTextLookup.GetInstance().GetSkillActiveNoActionText(model));
        //摧毁无效的按钮
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);


        // One level down, under the identity item that is placed at the seat root.
        Transform trans = Players[ID].transform;
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID, 0);

        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        //添加服务器监听
        ShowSkillConfirmModel model1 = new ShowSkillConfirmModel();
        model1.Skill = model;
        model1.Index = ID;
        NFPVERoom.Instance.ShowSkillConfirm(model1);
    }

    /// <summary>
    /// 显示所有玩家投票确认按钮
    /// </summary>
    public void ShowVoteBtnConfirm(GameObject btn,int TargetID, int ID)
    {
        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        // The listeners are removed first. A TargetID of -1 shows position + "0" and is still
        // sent.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(confirm + vote+":" + position + (TargetID + 1).ToString() + player);
        if (TargetID == -1)
        {
            Debug.Log("无施放对象");
        }
        ShowVoteConfirmModel model = new ShowVoteConfirmModel();
        model.Index = ID;
        model.TargetIndex = TargetID;
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);

        // Four levels down, below the identity, skill, target and result items, so all four
        // earlier stages must have placed their "Btn_User(Clone)" children.
        Transform trans = Players[ID].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID, 0);
        NFPVERoom.Instance.ShowVoteConfirm(model);
    }

    /// <summary>
    /// 创建选择投票目标的按钮
    /// </summary>
    public void ShowVoteBtns(int ID,List<int> TargetList)
    {
        // A leading -1 shows the error hint and builds no buttons; an empty list throws on the [0]
        // access.
        if (TargetList[0] == -1)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(return__ + error);
            return;
        }
        Pl.gameObject.SetActive(true);
        // The prompt asks whom to vote to execute.
        Tx.text = please + vote + execute_SomeOne;
        for (int i = 0; i < TargetList.Count; i++)
        {
            int target = TargetList[i];
            string HeadID = Players[target].HeadID;
            string url = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(HeadID);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon
                (position + (TargetList[i] + 1).ToString(), url, i, Pl_Cnt);
            // Each button captures its own target and the shared acting seat ID.
            btnCloned.GetComponent<Button>().onClick.AddListener(() => { ShowVoteBtnConfirm(btnCloned, target, ID); });
        }
    }

    /// <summary>
    /// 创建选择展示技能的按钮
    /// </summary>
    public void ShowSkillBtns(int ID, SkillActiveType[] SkillList)
    {
        Pl.gameObject.SetActive(true);
        // The prompt asks for last night's action.
        Tx.text = please + show + yourbehaviorlastnight;
        for (int i = 0; i < SkillList.Length; i++)
        {
            SkillActiveType model = SkillList[i];
            string url = GameTextLookup.GetInstance().GetSkillActiveNoActionText(model);
            string url2 = UiResourceKeys.FetchInstance().BuildSkillIconPath(model);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon(
                url, url2, i, Pl_Cnt);
            // The label comes from GetSkillActiveNoActionText, the same text the confirm hint
            // uses.
            btnCloned.GetComponent<Button>().onClick.AddListener(() => ShowSkillBtnConfirm(btnCloned, model, ID));
        }
    }

    /// <summary>
    /// 创建选择展示结果的按钮
    /// </summary>
    public void ShowResultBtns(int ID, SkillResult[] ResultList)
    {
        Pl.gameObject.SetActive(true);
        // The prompt asks for last night's result.
        Tx.text = please + show + yourresultlastnight;
        for (int i = 0; i < ResultList.Length; i++)
        {
            SkillResult model = ResultList[i];
            string url = GameTextLookup.GetInstance().GetSkillResultNoSkillText(model);
            string url2 = UiResourceKeys.FetchInstance().BuildResultIconPath(ResultList[i]);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon(
                url, url2, i, Pl_Cnt);
            // The same capture pattern as the other builders: one SkillResult per button.
            btnCloned.GetComponent<Button>().onClick.AddListener(() => ShowResultBtnConfirm(btnCloned, model, ID));
        }
    }

    /// <summary>
    /// 展示结果选择确认按钮
    /// </summary>
    public void ShowResultBtnConfirm(GameObject btn, SkillResult Result, int ID)
    {
        // The result text in the hint is looked up again from the enum value.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(confirm + result+":" + GameTextLookup.GetInstance().GetSkillResultNoSkillText(Result));

        //摧毁无效的按钮
        ServiceLocator.AudioService.UIManager.DestroyInvalidBtns(btn.transform);
        Pl.gameObject.SetActive(false);

        // Three levels down, below the identity, skill and target items.
        Transform trans = Players[ID].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, btn.transform, ID, 0);

        //去除事件
        btn.GetComponent<Button>().onClick.RemoveAllListeners();

        // The result and the seat index go to the room.
        ShowResultConfirmModel model = new ShowResultConfirmModel();
        model.Result = Result;
        model.Index = ID;
        NFPVERoom.Instance.ShowResultConfirm(model);
    }

    /// <summary>
    /// 关闭鉴定界面
    /// </summary>
    private void CloseIfCheckPl()
    {
        // Subscribed to CloseHandler in StartIdentificate. It shows IfCheckPl, just as
        // OpenIfCheckPl does.
        IfCheckPl.gameObject.SetActive(true);
    }

    /// <summary>
    /// 打开鉴定询问界面
    /// </summary>
    public void OpenIfCheckPl()
    {
        IfCheckPl.gameObject.SetActive(true);
    }

    /// <summary>
    /// 游戏结果统计,-1表示未获取到结果，0表示平民胜利，1表示狼人胜利
    /// </summary>
    public void GameSettlement(int IsWinormal)
    {
        // -1 only logs and returns, so neither the hint nor the game-over panel appears.
        if (IsWinormal == -1)
        {
            Debug.Log("游戏结果统计错误");
            return;
        }
        // The game-over hint and the panel appear for every value other than -1.
        ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(ServiceLocator.AudioService.LanguageManager.GameOver);
        GameOverPanel.gameObject.SetActive(true);
        Text winnerText = GameOverPanel.Find("Text").GetComponent<Text>();
        // 0 shows the human win text, and 1 shows the mutant win text. Any other value opens the
        // panel with its text unchanged.
        if (IsWinormal == 0)
        {
            winnerText.text = human + win;
        }
        if (IsWinormal == 1)
        {
            winnerText.text = mutant + win;
        }
    }
    /// <summary>
    /// 投票统计信息，-1表示平票
    /// </summary>
    public void UpdateVoteResult(int ID)
    {
        // Any exception in the lookups or the Players access, for example an ID outside 0..7 or an
        // unfilled seat, is caught and shown as a vote error hint.
        try
        {
            Text VotedPlrId = null, VotedPlrName = null;
            VotedPlrId = transform.Find("Pl_Cnt").Find("Im_Vote").Find("Tx_Index").GetComponent<Text>();
            VotedPlrName = transform.Find("Pl_Cnt").Find("Im_Vote").
                Find("Tx_NickName").GetComponent<Text>();
            Transform HdpImage = transform.Find("Pl_Cnt").Find("Im_Vote");//头像图片
            // -1 means a tie: the labels show the flat-ticket text and the "no one dies" text, and
            // the picture is set to the empty icon.
            if (ID == -1)//平票
            {
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(nooneDie);
                VotedPlrId.text = openflat_ticket;
                VotedPlrName.text= nooneDie;
                string url = UiResourceKeys.FetchInstance().GetNullIconPath();
                ServiceLocator.AudioService.UIManager.SetSprite(HdpImage.gameObject,url);
                return;
            }
            // A real ID shows a "someone died" hint and a 1-based label: ID 2 shows position +
            // "3", with that player's nickname and head picture.
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(Terminology_SomeOneDie);
            string nickname = Players[ID].NickName;
            VotedPlrId.text = position + (ID + 1).ToString();
            VotedPlrName.text = nickname;
            string HeadID = Players[ID].HeadID;
            string url2 = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(HeadID);
            ServiceLocator.AudioService.UIManager.SetSprite(HdpImage.gameObject, url2);
        }
        catch (System.Exception)
        {
            ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(this.vote+this.error);
        }
    }

    /// <summary>
    /// 更新目标玩家标记头像牙印
    /// </summary>
    public void SetBitten(int PositiionID, int BittenTime)
    {
        // Finds the seat by the same "0" + index tag that IniPlrIns uses.
        GameObject PlayerObj = GameObject.FindGameObjectWithTag("0" + PositiionID.ToString());
        //头像图片，牙印图片
        Image HeadImage = PlayerObj.transform.Find("Im_BG").GetComponent<Image>();
        Image BittenImage = HeadImage.transform.Find("Im_Bitten").GetComponent<Image>();
        Text BittenText = BittenImage.transform.Find("Text").GetComponent<Text>();
        // A positive count sets the strip background and the bite icon, and shows the count: 2
        // shows "X2".
        if (BittenTime > 0)
        {
           string url= UiResourceKeys.FetchInstance().GetStripBackground();
           ServiceLocator.AudioService.UIManager.SetSprite(HeadImage.gameObject,url);
            string url2 = UiResourceKeys.FetchInstance().GetBiteSkillIcon();
            ServiceLocator.AudioService.UIManager.SetSprite(BittenImage.gameObject, url2);
            BittenText.text = "X" + BittenTime.ToString();
        }
        else
        {
            // Zero or a negative count puts the same sprite path on both images and clears the
            // count text.
            string url = UiResourceKeys.FetchInstance().GetTransitionPrefab();
             ServiceLocator.AudioService.UIManager.SetSprite(HeadImage.gameObject, url);
            ServiceLocator.AudioService.UIManager.SetSprite(BittenImage.gameObject, url);
            BittenText.text = string.Empty;
        }
    }

    /// <summary>
    /// 打开准备退出提示按钮
    /// </summary>
    private void OpenQuitPanel()
    {
        // Wired to QuitButton in Start; it only shows QuitImg.
        QuitImg.SetActive(true);
    }

    /// <summary>
    /// 确认显示技能
    /// </summary>
    public void SetOtherPlrShowSkill(int PositiionId, SkillActiveType model)
    {
        // The local seat is skipped, because ShowSkillBtnConfirm placed that seat's own item.
        if (PositiionId == Index)
        {
            return;
        }
        GameObject item= ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        text.text = GameTextLookup.GetInstance().GetSkillActiveNoActionText(model);
        // Placed one level down, under the seat's identity item.
        Transform trans = Players[PositiionId].transform;
        trans = trans.Find("Btn_User(Clone)");
        Debug.Log("要表述的玩家位置是："+ PositiionId+"表述的技能为："+model.ToString());
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, PositiionId, 0);
        string url = UiResourceKeys.FetchInstance().BuildSkillIconPath(model);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }

    /// <summary>
    /// 确认显示目标选择
    /// </summary>
    public void SetOtherPlrShowTarget(int PositiionId, int TargetId)
    {
        if (PositiionId == Index)
        {
            return;
        }
        GameObject item = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        // The label names the target seat 1-based: TargetId 5 shows position + "6".
        text.text = position + (TargetId + 1).ToString();
        // Placed two levels down, below the identity and skill items.
        Transform trans = Players[PositiionId].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, PositiionId, 0);
        // The icon is the target's head picture, so TargetId must be a registered seat.
        string url= ServiceLocator.AudioService.HdpManager.GetHdpPathByID(Players[TargetId].HeadID);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }

    /// <summary>
    /// 显示所有玩家投票目标
    /// </summary>
    public void SetOtherPlrShowVote(int PositiionId, int TargetID)
    {
        if (PositiionId == Index)
        {
            return;
        }
        GameObject item = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        // The same labelling as the target display, using the vote target.
        text.text = position + (TargetID + 1).ToString();
        // Four levels down, the same depth that ShowVoteBtnConfirm uses for the local seat.
        Transform trans = Players[PositiionId].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, PositiionId, 0);
        string url = ServiceLocator.AudioService.HdpManager.GetHdpPathByID(Players[TargetID].HeadID);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }


    /// <summary>
    /// 确认显示结果选择
    /// </summary>
    public void SetOtherPlrShowResult(int PositiionId, SkillResult Result)
    {
        if (PositiionId == Index)
        {
            return;
        }
        GameObject item= ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        text.text = GameTextLookup.GetInstance().GetSkillResultNoSkillText(Result);
        // Three levels down, matching ShowResultBtnConfirm and UpdateResultBtn.
        Transform trans = Players[PositiionId].transform;
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        trans = trans.Find("Btn_User(Clone)");
        ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, PositiionId, 0);
        string url = UiResourceKeys.FetchInstance().BuildResultIconPath(Result);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }
   /// <summary>
   /// Writes the role icon and name of a checked seat into the Check panel; a Villager result is
   /// left unshown.
   /// </summary>
   public void ShowCheckResult(int TargetID, RoleType Role0)
    {
        if (Role0 == RoleType.Villager)
        {
            return;
        }
        string url = string.Empty, url2 = string.Empty;
        url = UiResourceKeys.FetchInstance().BuildRoleIconPath(Role0);
        url2 = GameTextLookup.GetInstance().GetRoleCivilianName(Role0);
        // The button name is "Btn_Plr0" + the 1-based seat: TargetID 4 looks under
        // "Pl_Role/Btn_Plr05".
        Image img = Check.transform.Find("Pl_Role/Btn_Plr0" + (TargetID + 1).ToString() + "/Image").GetComponent<Image>();
        Text _text = Check.transform.Find("Pl_Role/Btn_Plr0" + (TargetID + 1).ToString()
            + "/Text").GetComponent<Text>();
        ServiceLocator.AudioService.UIManager.SetSprite(img.gameObject, url);
        _text.text = url2;
    }
    public void ShowRoleBehaviourState(int state, RoleType roleID)
    {
        string roleType = GameTextLookup.GetInstance().GetRoleCivilianName(roleID);
        // 1 shows the role's start text with an OK hint, and 0 shows its end text as a plain hint.
        // Other values show nothing.
        switch (state)
        {
            case 0:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBox(roleType +" "+ end_12);
                break;
            case 1:
                ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK(roleType + " " + start_12);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 设置窗体类型并注册实例
    /// </summary>
    private void Awake()
    {
        // The form settings are set in Awake, before Start runs.
        UIFormConfig.PanelType = PanelMode.Normal;
        UIFormConfig.ShowMode = ChangeMode.Normal;
        UIFormConfig.Transparency = TransparencyLevel.Lucency;
        // The latest instance replaces any earlier one in both references.
        Instance = this;
        ServiceLocator.AudioService.NormalBattleScn = Instance;
    }

    /// <summary>
    /// 刷新UI面板
    /// </summary>
    private void Start()
    {
        // Keeps the application updating while it does not have focus.
        Application.runInBackground = true; //应用程序后台运行

        //初始化参数
        Pl = transform.Find("Im_Act");
        // Pl must be found first, because Tx and Pl_Cnt are looked up beneath it.
        Tx = Pl.Find("Tx_Cnnt").GetComponent<Text>();
        Pl_Cnt = Pl.transform.Find("Pl");
        GameOverPanel = transform.Find("GameOverPanel");
        Identification = transform.Find("Im_Identificate");
        Check = transform.Find("Im_Check");
        IfCheckPl = transform.Find("Im_IfCheck");
        QuitButton = transform.Find("Btn_Quit").GetComponent<Button>();
        QuitImg = transform.Find("Im_Quit").gameObject;
        // Only the listeners added at runtime are cleared. RemoveAllListeners does not touch
        // listeners set in the inspector.
        QuitButton.onClick.RemoveAllListeners();
        QuitButton.onClick.AddListener(OpenQuitPanel);
        RuleButton = transform.Find("Btn_Rule").GetComponent<Button>();
        RuleButton.onClick.RemoveAllListeners();
        RuleButton.onClick.AddListener(AddListenerExitYes);
        // Must stay after the QuitButton and RuleButton lookups, because InitBtnItem writes their
        // labels.
        InitBtnItem();//初始化语言   
    }

   
    /// <summary>
    /// 获取目标玩家名称
    /// </summary>
    /// <param name="target">目标ID</param>
    /// <returns></returns>
    string GetHaltTargetName(int target)
    {
        // Throws for a target outside 0..7 or an unfilled seat.
        string PlrName = Players[target].NickName;
        return PlrName;
    }

    /// <summary>
    /// 更新结果牌
    /// </summary>
    public void UpdateResultBtn(SkillResult result, int ID)
    {       
        // Rewrites an existing result item in place instead of placing a new one.
        PlayerIns plr = Players[ID];
        Transform trans = plr.transform;
        Debug.Log("要找的按钮名称是"+plr.name);
        // Three levels down; if any level is missing, Find returns null and the next call throws.
        GameObject item = trans.Find("Btn_User(Clone)").Find("Btn_User(Clone)").Find("Btn_User(Clone)").gameObject;
        Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
        text.text = GameTextLookup.GetInstance().GetSkillResultNoSkillText(result);
        string url = UiResourceKeys.FetchInstance().BuildResultIconPath(result);
        GameObject img = item.transform.Find("Im_Hdp").gameObject;
        ServiceLocator.AudioService.UIManager.SetSprite(img, url);
    }

    /// <summary>
    /// 请求初始化角色开局状态与人数信息
    /// </summary>
    public void IniStage()
    {

    }

    /// <summary>
    ///创建鉴定所需的玩家按钮
    /// </summary>
    public void ShowIdentifyBtns(int ID,RoleType[] IdentifyPlrs)
    {
        //显示身份确认界面
        Pl.gameObject.SetActive(true);
        // The prompt asks the player to show their identity.
        Tx.text = please + show + your + identification;
        for (int i = 0; i < IdentifyPlrs.Length; i++)
        {
            // A per-iteration local, so that each button's listener keeps its own role.
            RoleType model = IdentifyPlrs[i];
            string url= GameTextLookup.GetInstance().GetRoleCivilianName(model);
            string url2 = UiResourceKeys.FetchInstance().BuildRoleIconPath(IdentifyPlrs[i]);
            GameObject btnCloned = ServiceLocator.AudioService.UIManager.CreateBattleIcon(
                url, url2, i, Pl_Cnt); 
            // The role name is the label and the role icon is the picture; a click confirms
            // through ShowIdentifyBtnConfirm.
            btnCloned.GetComponent<Button>().onClick.AddListener(() => ShowIdentifyBtnConfirm(btnCloned, model, ID));
        }
    }

    /// <summary>
    /// 显示去世所需的头像选项
    /// </summary>
    private void SetOtherPlrDie(List<int> DeadIDs)
    {
        // Every listed seat, the local one included, gets a dead item at the seat root.
        for (int i = 0; i < DeadIDs.Count; i++)
        {
            // Each entry must be a registered seat, because it indexes Players.
            int Plrdie = DeadIDs[i];
            GameObject item = ServiceLocator.AudioService.UIManager.GetPrefab("UI_Prefabs/CreateUIItem/Btn_User");
            Text text = item.transform.Find("Tx_Num").GetComponent<Text>();
            text.text = dead;
            Transform trans = Players[Plrdie].transform;
            // Placed at the seat root, the same level the identity items use.
            ServiceLocator.AudioService.UIManager.SetTransform(trans, item.transform, Plrdie, 0);
            string url = UiResourceKeys.FetchInstance().GetDeadStateIcon();
            GameObject img = item.transform.Find("Im_Hdp").gameObject;
            ServiceLocator.AudioService.UIManager.SetSprite(img, url);
        }
    }
}
