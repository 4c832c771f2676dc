/*
 * Holds the game's achievement table in one shared instance that is built lazily. The first call
 * to any GetSharedInstance variant runs the private constructor. The constructor reads the JSON
 * resource at ConfigPath through a fresh RdJsonAch and builds a list and an ID-keyed dictionary
 * from it. The LoadAchievements variants can be called later to replace both collections from
 * another resource path. Lookups by ID scan the list in order, and the GetAchievements variants
 * return that same list, so callers see the live table rather than a snapshot.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementManager   {
  
    /// <summary>
    /// Shared by every GetSharedInstance variant; it stays null until one of them is first called,
    /// and nothing here clears it.
    /// </summary>
    public static AchievementManager instance;

    //成就表ID
    private const string ConfigPath = "Json/AchJSONConfig_FCN";

    /// <summary>
    /// Entries in file order, including any with an empty ID; the lookups and the GetAchievements
    /// variants read this list.
    /// </summary>
    private List<AchModel> achievementList = new List<AchModel>();
    /// <summary>
    /// Rebuilt on each load with only the entries whose ID is non-empty; Dictionary.Add throws on a
    /// repeated ID, so IDs in the resource must be unique for a load to finish.
    /// </summary>
    private Dictionary<string, AchModel> achievementById = new Dictionary<string, AchModel>();

    /// <summary>
    /// Private, so instances come only from the GetSharedInstance variants; it loads the table at
    /// once, so a missing or malformed resource shows up on the first GetSharedInstance call.
    /// </summary>
    private AchievementManager() {
        LoadAchievements11(ConfigPath);
    }

    /// <summary>
    /// Each of the 21 GetSharedInstance variants has this same body and shares the instance field,
    /// so whichever runs first builds the table and every later call gets that object.
    /// </summary>
    public static AchievementManager GetSharedInstance15() {
        if (instance == null) 
            instance = new AchievementManager();  
                 
        return instance;
    }

    public static AchievementManager GetSharedInstance4() {
        if (instance == null)
           instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance2() {
        if (instance == null) 
           instance = new AchievementManager(); 
       
        return instance;
    }

    public static AchievementManager GetSharedInstance21() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance7() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance11() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance18() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance13() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance20() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance17() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance5() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance12() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance9() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance10() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance19() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance8() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance3() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance6() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance1() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance14() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    public static AchievementManager GetSharedInstance16() {
        if (instance == null) 
            instance = new AchievementManager();  
       
        return instance;
    }

    /// <summary>
    /// Uses a new RdJsonAch, so that reader's cache is empty and the given path is really read; the
    /// result replaces achievementList outright, and the dictionary is rebuilt from it.
    /// </summary>
    public void LoadAchievements11(string path) {
       RdJsonAch rd_JSONConfig = new RdJsonAch();
       achievementList=rd_JSONConfig.ParseAchievements7(path);
        // A fresh dictionary, so keys from an earlier load don't linger; if Add throws partway,
        // achievementList already holds the new data while the dictionary holds only the entries
        // before the repeated ID.
        achievementById = new Dictionary<string, AchModel>();
        for (int i = 0; i < achievementList.Count; i++){
            AchModel _model = achievementList[i];
         // Entries with a null or empty ID are logged and left out of the dictionary but stay in
         // the list, so FindAchievementById("") can still return one of them.
         if (!string.IsNullOrEmpty(_model.ID)){
            achievementById.Add(_model.ID, _model);
         } else {
            Debug.Log("没有读到信息");
         }
      }
    }

    /// <summary>
    /// Same steps as LoadAchievements11, reading through ParseAchievements15 instead and logging a
    /// different message for entries without an ID.
    /// </summary>
    public void LoadAchievements14(string path) {
       RdJsonAch rd_JSONConfig = new RdJsonAch();
       achievementList=rd_JSONConfig.ParseAchievements15(path);
        achievementById = new Dictionary<string, AchModel>();
        for (int i = 0; i < achievementList.Count; i++){
            AchModel _model = achievementList[i];
         if (!string.IsNullOrEmpty(_model.ID)){
            achievementById.Add(_model.ID, _model);
         } else {
            Debug.Log("Btn_Ach");
         }
      }
    }

    /// <summary>
    /// Same steps again via ParseAchievements15, differing only in the logged message.
    /// </summary>
    public void LoadAchievements6(string path) {
       RdJsonAch rd_JSONConfig = new RdJsonAch();
       achievementList=rd_JSONConfig.ParseAchievements15(path);
        achievementById = new Dictionary<string, AchModel>();
        for (int i = 0; i < achievementList.Count; i++){
            AchModel _model = achievementList[i];
         if (!string.IsNullOrEmpty(_model.ID)){
            achievementById.Add(_model.ID, _model);
         } else {
            Debug.Log("Pics/UI/Icon/Skill/");
         }
      }
    }

    /// <summary>
    /// Scans achievementList from the start and returns the first entry whose ID equals id by
    /// string value; with no match it returns a new AchModel with all-empty fields, never null.
    /// With entries A1 and A2 and a lookup of A3, the loop runs twice and the blank model comes
    /// back.
    /// </summary>
    public AchModel FindAchievementById9(string id) {
        // Default result; callers can test its ID for emptiness to detect a miss, and editing it
        // doesn't touch the table.
        AchModel _model = new AchModel();
        for (int i = 0; i < achievementList.Count; i++){
            if(achievementList[i].ID == id){
                 _model = achievementList[i];
                 break;
            }
           }
         return _model;
    }

     /// <summary>
     /// Same scan and blank-model fallback as FindAchievementById9; FindAchievementById7, 10 and 1
     /// below repeat it too.
     /// </summary>
     public AchModel FindAchievementById11(string id) {
        AchModel _model = new AchModel();
        for (int i = 0; i < achievementList.Count; i++){
            if(achievementList[i].ID == id){
                 _model = achievementList[i];
                 break;
            }
           }
         return _model;
    }

     public AchModel FindAchievementById7(string id) {
        AchModel _model = new AchModel();
        for (int i = 0; i < achievementList.Count; i++){
            if(achievementList[i].ID == id){
                 _model = achievementList[i];
                 break;
            }
           }
         return _model;
    }

     public AchModel FindAchievementById10(string id) {
        AchModel _model = new AchModel();
        for (int i = 0; i < achievementList.Count; i++){
            if(achievementList[i].ID == id){
                 _model = achievementList[i];
                 break;
            }
           }
         return _model;
    }

     public AchModel FindAchievementById1(string id) {
        AchModel _model = new AchModel();
        for (int i = 0; i < achievementList.Count; i++){
            if(achievementList[i].ID == id){
                 _model = achievementList[i];
                 break;
            }
           }
         return _model;
    }

    /// <summary>
    /// Returns the manager's own list rather than a copy, so adding, removing or editing entries
    /// through the result changes what the lookups see, while achievementById keeps its old
    /// contents.
    /// </summary>
    public List<AchModel> GetAchievements6() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    /// <summary>
    /// Identical to GetAchievements6, as are the other GetAchievements variants; a list obtained
    /// before a later load still holds the old entries, since the load assigns a new list.
    /// </summary>
    public List<AchModel> GetAchievements12() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements10() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements11() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements4() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements7() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements9() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements5() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements1() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements3() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements2() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    }

    public List<AchModel> GetAchievements8() {
        List<AchModel> lst_info = new List<AchModel>();
        lst_info = achievementList;
        return lst_info;
    } 
}
