// Stand-in for Easy Save 3 (ES3): the members Mgr_Save calls. Every key lives in one JSON file,
// SaveFile.es3 under Application.persistentDataPath, read afresh at each call.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

public static class ES3
{
    static string FilePath => Path.Combine(UnityEngine.Application.persistentDataPath, "SaveFile.es3");

    static JObject Read() => File.Exists(FilePath) ? JObject.Parse(File.ReadAllText(FilePath)) : new JObject();

    public static bool KeyExists(string key) => Read().ContainsKey(key);

    public static T Load<T>(string key)
    {
        JToken v = Read()[key];
        if (v == null) throw new KeyNotFoundException("Key \"" + key + "\" was not found in file \"SaveFile.es3\".");
        return v.ToObject<T>();
    }

    public static void Save<T>(string key, T value)
    {
        JObject all = Read();
        all[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllText(FilePath, all.ToString());
    }
}
