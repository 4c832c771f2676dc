/*
 * Loads a list of HdpModel records through RdJsonHdp and keeps it in one lazily created,
 * process-wide instance. Any of the many static accessor methods creates that instance on first
 * use, and the private constructor loads ConfigFileName right away through PopulateModels. Each
 * loader method takes a file name, replaces models with the list returned by one RdJsonHdp reader,
 * then builds a new modelDict keyed by ID. The list getters all return the same models reference,
 * so callers see whatever the most recent loader stored.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hdp配置管理器
/// </summary>
public class HdpConfigCache 
{
    /// <summary>
    /// Public, so code outside the class can also set or clear it. Every accessor below creates a
    /// new instance only when this is null, so setting it to null makes the next accessor call
    /// construct again and reload from ConfigFileName.
    /// </summary>
    public static HdpConfigCache Instance;

    /// <summary>
    /// 配置文件名称
    /// </summary>
    private const string ConfigFileName = "Json/HdpJSONConfig_FCN";
    /// <summary>
    /// 资源列表
    /// </summary>
    private List<HdpModel> models = new List<HdpModel>();

    /// <summary>
    /// 资源字典
    /// </summary>
    private Dictionary<string, HdpModel> modelDict = new Dictionary<string, HdpModel>();

    /// <summary>
    /// Private, so instances come only from the static accessors. Because it runs a full load, the
    /// first accessor call pays the cost of reading ConfigFileName.
    /// </summary>
    private HdpConfigCache()
    {
        PopulateModels(ConfigFileName);
    }

    /// <summary>
    /// 读取配置
    /// </summary>
    public void DeserializeModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp ();
        // The returned list must not be null, because the loop below reads its Count.
        models = h.GetModels29 (fileName);
        modelDict = new Dictionary<string, HdpModel> ();
        // Starts at index 0, so every entry returned by GetModels29 is considered for modelDict,
        // like the other loaders.
        for (int i = 0; i < models.Count; ++i) {
            HdpModel r = models [i];
            if (!string.IsNullOrEmpty (r.ID)) {
                // Dictionary.Add throws ArgumentException when an ID repeats. By then models
                // already holds the new list and modelDict is only partly filled, so after such a
                // failure the two no longer match.
                modelDict.Add (r.ID, r);
            } else {
                // Entries with a null or empty ID stay in models but are left out of modelDict;
                // only this fixed message is logged.
                Debug.Log ("Im_Page_02/Im_IdentifyNum/Tx_Tt");
            }
        }
    }

    /// <summary>
    /// Same check-and-create as every other static accessor here. They all share the Instance
    /// field, so whichever one is called first builds the single instance and the rest return it.
    /// </summary>
    public static HdpConfigCache CachedInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetConfigList()
    {
        // Returns the live list, not a copy. Changes a caller makes are seen by all readers, and a
        // later loader assigns a new list without altering one already handed out.
        return models;
    }

    public static HdpConfigCache InstanceHandle()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetModels()
    {
        return models;
    }

    public List<HdpModel> GetModelList()
    {
        return models;
    }

    public void LoadModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Same steps as DeserializeModels, but reads with GetModels17. Across all the loaders,
        // only the reader method and the logged message differ.
        models = h.GetModels17(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("San_BattleSA");
            }
        }
    }

    public List<HdpModel> GetModelItems()
    {
        return models;
    }

    public static HdpConfigCache GetInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetEntries()
    {
        return models;
    }

    /// <summary>
    /// 读取资源配置
    /// </summary>
    public void ReloadModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Loads are not additive. Calling this after another loader discards the earlier list and
        // dictionary, so the last loader called decides the contents.
        models = h.GetModels10 (fileName);
        modelDict = new Dictionary<string, HdpModel> ();
        for (int i = 0; i < models.Count; i++) {
            HdpModel r = models [i];
            if (!string.IsNullOrEmpty (r.ID)) {
                modelDict.Add (r.ID, r);
            } else {
                Debug.Log ("Pl_Cnt");
            }
        }
    }

    public static HdpConfigCache AcquireInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache ObtainInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public void ParseModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Reads with GetModels26. An entry whose ID is already in modelDict stops the loop with an
        // exception, as in the other loaders.
        models = h.GetModels26(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("A005");
            }
        }
    }

    public List<HdpModel> GetAllEntries()
    {
        return models;
    }

    public static HdpConfigCache ResolveInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetRecords()
    {
        return models;
    }

    public static HdpConfigCache FetchInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache OpenInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache RequireInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetConfigs()
    {
        return models;
    }

    public static HdpConfigCache EnsureInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public List<HdpModel> GetStoredModels()
    {
        return models;
    }

    public List<HdpModel> GetLoadedModels()
    {
        return models;
    }

    public static HdpConfigCache AccessInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache LoadInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache ProvideInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache SharedInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public void ImportModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        models = h.GetModels31(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        // Starts at index 0 like DeserializeModels, so the first entry from GetModels31 is also
        // put into modelDict.
        for (int i = 0; i < models.Count; i++)
        {
            // A null element in the returned list would make r.ID throw, so the reader is expected
            // to return only non-null entries.
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Pics/UI/Effect/BG/B/02/");
            }
        }
    }

    public void ReadModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        models = h.GetModels46(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        // Starts at index 0, so the first entry from GetModels46 is also put into modelDict.
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Star");
            }
        }
    }

    public List<HdpModel> GetCachedModels()
    {
        return models;
    }

    public void RefreshModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        models = h.GetModels09(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        // Starts at index 0, so the first entry from GetModels09 is also put into modelDict;
        // SetupModels reads through the same method and also indexes from 0.
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Tx_Notice");
            }
        }
    }

    public static HdpConfigCache CurrentInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public static HdpConfigCache InstanceOrCreate()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public void PopulateModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // This is the reader the constructor uses, so GetModels13 decides what the instance holds
        // until another loader runs.
        models = h.GetModels13(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("没有读到信息");
            }
        }
    }

    public List<HdpModel> GetModelRecords()
    {
        return models;
    }

    public void ApplyModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        models = h.GetModels09(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        // Starts at index 0 with GetModels09 input, matching RefreshModels and
        // SetupModels.
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                // For example, a returned list with IDs "a", null and "b" leaves models with three
                // entries, modelDict with the two keys "a" and "b", and one logged message.
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("//");
            }
        }
    }

    public static HdpConfigCache DefaultInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }

    public void UpdateModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Reads with GetModels02. With an empty returned list the loop does nothing, and both
        // models and modelDict end up empty.
        models = h.GetModels02(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Tx_StageIndex");
            }
        }
    }

    public void InitModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Reads with GetModels43. A prior getter result still points at the list from before this
        // call.
        models = h.GetModels43(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("A007");
            }
        }
    }

    /// <summary>
    /// Reads through GetModels09 like RefreshModels and ApplyModels and indexes from 0, so the
    /// first entry is also put into modelDict.
    /// </summary>
    public void SetupModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        models = h.GetModels09(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Pics/UI/BG/Night/00");
            }
        }
    }

    public List<HdpModel> GetThemeModels()
    {
        return models;
    }

    public void CacheModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Reads with GetModels12. Keys are matched exactly, so IDs that differ only in case become
        // separate entries.
        models = h.GetModels12(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Im_Ro_02/Im_Num/Tx_Num");
            }
        }
    }

    public void FillModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // Reads with GetModels30. The dictionary is assigned before the loop, so during the loop
        // it is visible in its partly filled state.
        models = h.GetModels30(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("Already");
            }
        }
    }

    public void StoreModels(string fileName)
    {
        RdJsonHdp h = new RdJsonHdp();
        // As in the other loaders, the fields change only after the reader returns, so an
        // exception inside GetModels04 keeps the previous list and dictionary.
        models = h.GetModels04(fileName);
        modelDict = new Dictionary<string, HdpModel>();
        for (int i = 0; i < models.Count; i++)
        {
            HdpModel r = models[i];
            if (!string.IsNullOrEmpty(r.ID))
            {
                modelDict.Add(r.ID, r);
            }
            else
            {
                Debug.Log("要表述的玩家位置是：");
            }
        }
    }

    public List<HdpModel> GetModelCollection()
    {
        return models;
    }

    /// <summary>
    /// The accessors can be used interchangeably, since all of them read and write the same field.
    /// </summary>
    public static HdpConfigCache SingletonInstance()
    {
        if (Instance == null)
        {
            Instance = new HdpConfigCache();
        }
        return Instance;
    }
}

/// <summary>
/// Hdp模型
/// </summary>
[System.Serializable]
public class HdpModel
{
    /// <summary>
    /// Key used for modelDict. It is empty by default, so a record left at this default is kept in
    /// the list but left out of the dictionary.
    /// </summary>
    public string ID = string.Empty;
    public string Theme = string.Empty;
    public string DisplayName = string.Empty;
    public string UnlockWay = string.Empty;
    public string GetFrom = string.Empty;
    /// <summary>
    /// Has no initializer, so it is 0 unless set.
    /// </summary>
    public int Value;
    public string Describe = string.Empty;
    /// <summary>
    /// Has no initializer, so it is 0 unless set.
    /// </summary>
    public int Star;
}
