// Stand-in for Easy Save 2's ES2Settings and ES2Web. ES2Web never contacts the address it is given: it keeps
// the "web" files in a folder on this machine, the environment variable ES2WEB_DIR (default
// <persistentDataPath>/ES2Web).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ES2Settings
{
    public string webFilename, tag, webUsername, webPassword;
}

public class ES2Web
{
    public bool isError;
    public string error = "", errorCode = "";
    readonly ES2Settings settings;
    Dictionary<string, byte[]> data;

    public ES2Web(string url, ES2Settings settings) { this.settings = settings; }

    string FilePath
    {
        get
        {
            string dir = Environment.GetEnvironmentVariable("ES2WEB_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Application.persistentDataPath, "ES2Web");
            return Path.Combine(dir, settings.webFilename);
        }
    }

    bool Missing()
    {
        if (File.Exists(FilePath)) return false;
        isError = true; errorCode = "05"; error = "File '" + settings.webFilename + "' does not exist.";
        return true;
    }

    public IEnumerator Upload<T>(T param)
    {
        var tags = ES2.ReadFile(FilePath);
        tags[settings.tag] = ES2.ToBytes(param);
        ES2.WriteFile(FilePath, tags);
        yield break;
    }

    public IEnumerator Download()
    {
        if (!Missing()) data = ES2.ReadFile(FilePath);
        yield break;
    }

    public IEnumerator Delete()
    {
        if (!Missing()) File.Delete(FilePath);
        yield break;
    }

    public T Load<T>(string tag) { return ES2.Reader(data, tag, settings.webFilename).Read<T>(); }
}
