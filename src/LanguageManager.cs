/*
 * Maps language ids to display strings held in a dictionary filled from a config loader. The
 * lazily created shared instance builds that map in its private constructor by calling
 * LoadLogonSystem, which replaces the map with the loader's Entries. Every static accessor returns
 * the instance from GetInstance, and every text getter forwards to GetShowTextQueryText unchanged.
 * Callers get null for an id that is null, empty, missing or mapped to an empty string.
 */
using UnityEngine;

public class LanguageManager  
{
	/// <summary>
	/// Shared instance, created on the first GetInstance call; being public, it can also be
	/// assigned directly.
	/// </summary>
	public static LanguageManager Instance;
	/// <summary>
	/// Holds id-to-text pairs; LoadLogonSystem replaces it wholesale rather than merging into it.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, string> textMap;
	/// <summary>
	/// The first call constructs the manager, which also loads the config; later calls return the
	/// same object.
	/// </summary>
	public static LanguageManager GetInstance()
	{
		if (Instance == null)
			Instance = new LanguageManager();
		return Instance;
	}
	/// <summary>
	/// Each accessor from here down is an alias that returns the same instance as GetInstance.
	/// </summary>
	public static LanguageManager ProvideInstance() { return GetInstance(); }
	public static LanguageManager ResolveInstance() { return GetInstance(); }
	public static LanguageManager GetManagerInstance() { return GetInstance(); }
	public static LanguageManager GetCentralInstance() { return GetInstance(); }
	public static LanguageManager GrabInstance() { return GetInstance(); }
	public static LanguageManager SharedAccess() { return GetInstance(); }
	public static LanguageManager ReturnInstance() { return GetInstance(); }
	public static LanguageManager GetSingleton() { return GetInstance(); }
	public static LanguageManager SupplyInstance() { return GetInstance(); }
	public static LanguageManager ObtainInstance() { return GetInstance(); }
	public static LanguageManager ServeInstance() { return GetInstance(); }
	public static LanguageManager GetCoreInstance() { return GetInstance(); }
	public static LanguageManager GetLanguageHandle() { return GetInstance(); }
	public static LanguageManager GetManager() { return GetInstance(); }
	/// <summary>
	/// Private, so instances come only through GetInstance; the empty map set first is what remains
	/// if loading never assigns one.
	/// </summary>
	LanguageManager()
	{
			textMap = new System.Collections.Generic.Dictionary<string, string>();
			LoadLogonSystem();
	}
	/// <summary>
	/// Calling this again with another path swaps the whole map, dropping every earlier entry.
	/// </summary>
	public void LoadLogonSystem(string configPath = "Json/LauguageJSONConfig_FCN")
	{
		IStringMapProvider parseObj_FCA = new LanguageConfigLoader(configPath);
		
		if (parseObj_FCA != null)
		{
			// The loader's dictionary becomes the map itself, so later lookups read whatever that
			// object holds.
			textMap = parseObj_FCA.Entries;
			string tStr = string.Empty;
			// This lookup only feeds the log line; a missing key leaves tStr null.
			textMap.TryGetValue("LogonSystem", out tStr);
			Debug.Log("加载第二步语言时尝试获取" + tStr);
		}
	}
	public string GetShowTextQueryText(string languageId)
	{
		string returnTstring = string.Empty;
		if (string.IsNullOrEmpty(languageId))
		{
			return null;
		}
		// Lookups succeed only when the map holds at least two entries; with just {"A":"x"},
		// asking for "A" still logs and returns null.
		if (textMap != null && textMap.Count > 1)
		{
			textMap.TryGetValue(languageId, out returnTstring);
			// A key mapped to an empty string is treated the same as a missing key.
			if (!string.IsNullOrEmpty(returnTstring))
			{
				return returnTstring;
			}
		}
		// Reached for a missing key, an empty value or a map that is too small; the id is logged
		// before null is returned.
		Debug.Log(this.GetType() + "/ShowText()/Query is Null! Parameter lauguageID:" + languageId);
		return null;
	}
	/// <summary>
	/// These getters differ only in name; each returns exactly what GetShowTextQueryText returns
	/// for the same id.
	/// </summary>
	public string GetTextureFileText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetAchievementDetailText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetLeftButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetNfpveButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetPlayerText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetAudioEffectText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetWolfManText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetPlainText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetUserCloneText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetAttackFailText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetWolfManButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetIndexText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetVoteText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetIdentifyButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetCloseButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetUserButtonText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetVersionText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetA001Text(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetSceneObjectCountText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetSkillText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetPerfectNumText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetCastTarget(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetLeaveText(string languageId) { return GetShowTextQueryText(languageId); }
	public string GetProgressText(string languageId) { return GetShowTextQueryText(languageId); }
}
