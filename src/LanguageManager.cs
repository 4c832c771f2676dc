using UnityEngine;

public class LanguageManager  
{
	public static LanguageManager Instance;
	private System.Collections.Generic.Dictionary<string, string> textMap;
	public static LanguageManager GetInstance()
	{
		// Not thread-safe; two first calls at once can each build an instance.
		if (Instance == null)
			Instance = new LanguageManager();
		return Instance;
	}
	LanguageManager()
	{
			textMap = new System.Collections.Generic.Dictionary<string, string>();
			LoadLogonSystem();
	}
	public void LoadLogonSystem(string configPath = "Json/LauguageJSONConfig_FCN")
	{
		IStringMapProvider parseObj_FCA = new LanguageConfigLoader(configPath);
		
		if (parseObj_FCA != null)
		{
			// Replaces the whole table rather than merging, so keys from the previous resource are
			// no longer found.
			textMap = parseObj_FCA.Entries;
			string tStr = string.Empty;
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
		// Only consulted when it holds more than one entry, so a table with a single entry returns
		// null for every key.
		if (textMap != null && textMap.Count > 1)
		{
			textMap.TryGetValue(languageId, out returnTstring);
			if (!string.IsNullOrEmpty(returnTstring))
			{
				return returnTstring;
			}
		}
		Debug.Log(this.GetType() + "/ShowText()/Query is Null! Parameter lauguageID:" + languageId);
		return null;
	}
}
