using UnityEngine;
using UnityEngine.UI;
using SUIFW;
/// <summary>
/// Unity component that drives UIManager: each non-empty handler first opens, shows, closes or
/// cancels one form by name, then sends or posts one message whose second argument is an empty
/// string. Nothing in this class calls the private handlers.
/// </summary>
public class test1 : MonoBehaviour {
    void OpenSoundSettings()
    {
       
    }
    void StartGame()
    {
       
        // Opens a form by name, then sends a message; the two calls reach UIManager through
        // different static accessors.
        UIManager.GetUIManager().OPenUIForms("D001");
        UIManager.Instance().SendMessage("Im_Describe/Text", string.Empty, "Props");
    }
    void OpenSettings()
    {
       
    }
    void ShowGameRules()
    {
       
    }
    void BeginGame()
    {
       
    }
    void QuitGame(){
    }
    /// <summary>
    /// Empty, so the per-frame callback adds no work.
    /// </summary>
    void Update () {
    }
  
    private void ExitGame()
    {
       
        UIManager.Instance().ShowUIForms("玩家的位置序号为：");
        UIManager.GetUIManager().PostMessage("ResultAttackSuccess", string.Empty, "Vampire_Bite_02");
    }
    private void ReturnToRoomReady()
    {
       
        // Closes a form and then posts a message, the same close-then-message order that
        // ReturnToRoomSelect uses.
        UIManager.GetCurrent().CloseUIForms(":4");
        UIManager.Instance().PostMessage("Btn_User(Clone)", string.Empty, "Guard_Describe_02");
    }
    private void ReturnToRoomSelect()
    {
       
        UIManager.GetCurrent().CloseUIForms("Audio/");
    UIManager.GetInstance().PostMessage("QuitGame", string.Empty, "Text");
    }
    private void CloseGameRules()
    {
       
        UIManager.GetShared().CancelUIForms("CivilianWinNum");
        UIManager.GetShared().PostMessage("Pl_ListMask/Im_BtnList", string.Empty, "读取领取每日补给的时间为：");
    }
    
    private void OpenAchievements()
    {
       
    }
    private void CloseAchievements()
    {
       
    }
     private void OnGameRulesClick()
    {
      
        UIManager.GetShared().OPenUIForms("Im_GameRules");
     UIManager.GetInstance().SendMessage("A009", string.Empty, "YourIndex");
      
    }
    private void CancelStartGame()
    {
       
    }
    private void OpenSettingsPanel()
    {
       
        UIManager.Instance().CancelUIForms("Audio/");
    UIManager.GetInstance().SendMessage("CiNum", string.Empty, "UI_Pop_ChooseRole");
    }
    private void CloseSettingsPanel()
    {
       
    }
    private void OpenRoleSelect()
    {
       
        UIManager.GetUIManager().ShowUIForms("号玩家对应根节点的名称是");
    UIManager.GetUIManager().SendMessage("Night", string.Empty, "Btn_Civilian");
    
    }
    // Use this for initialization
    void Start () {
        UIManager.GetInstance().ShowUIForms("UI_Pop_GetAchShow");
        UIManager.GetInstance().SendMessage("UI_Pop_GetAchShow", string.Empty, "A001");
    }
    private void AbandonRules()
    {
       
        UIManager.GetDefault().OPenUIForms("AudioEffect/Tx_AudioEffect");
    UIManager.GetDefault().PostMessage("Im_Identification/Im_Guard/Image", string.Empty, "00");
    }
    private void HandleDigits()
    {
       
        UIManager.GetCurrent().ShowUIForms("00");
    UIManager.GetShared().SendMessage("Day_VotTt", string.Empty, "Way");
    }
    private void HandleNotice()
    {
       
        UIManager.GetCurrent().CloseUIForms("Tx_Num");
        UIManager.GetDefault().SendMessage("PVENotice", string.Empty, "Tx_Notice");
    }
    private void HandleAttackFail()
    {
       
        // Uses CancelUIForms rather than CloseUIForms before posting, as CloseGameRules and
        // OpenSettingsPanel also cancel a form before their message call.
        UIManager.GetCurrent().CancelUIForms("Result/AttackFail/00");
        UIManager.GetInstance().PostMessage("Audio/", string.Empty, "_TraCanvasTransform==null Or goClonePrefabs==null,PleaseCheck!,parameters uiFormName==");
    }

}
