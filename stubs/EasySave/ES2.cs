// Stand-in for Easy Save 2 (ES2): Exists/Save/Load/Delete with "file?tag=name" identifiers.
// A file lives under Application.persistentDataPath (unless rooted) and holds tagged records written by ES2Writer.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class ES2
{
    static string PathOf(string id, out string tag)
    {
        // Only the text after "?tag=" is split off, and all of it becomes the tag, so no further
        // parameters are parsed: "data.txt?tag=a&encrypt=true" gives the tag "a&encrypt=true".
        // Easy Save 2 instead reads &-separated settings such as encrypt and password.
        int q = id.IndexOf("?tag=");
        tag = q < 0 ? "" : id.Substring(q + 5);
        string file = q < 0 ? id : id.Substring(0, q);
        return Path.IsPathRooted(file) ? file : Path.Combine(Application.persistentDataPath, file);
    }

    internal static Dictionary<string, byte[]> ReadFile(string path)
    {
        var tags = new Dictionary<string, byte[]>();
        if (!File.Exists(path)) return tags;
        using (var r = new BinaryReader(File.OpenRead(path)))
            for (int n = r.ReadInt32(); n > 0; n--) tags[r.ReadString()] = r.ReadBytes(r.ReadInt32());
        return tags;
    }

    internal static void WriteFile(string path, Dictionary<string, byte[]> tags)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        using (var w = new BinaryWriter(File.Create(path)))
        {
            w.Write(tags.Count);
            foreach (var t in tags) { w.Write(t.Key); w.Write(t.Value.Length); w.Write(t.Value); }
        }
    }

    internal static byte[] ToBytes<T>(T data)
    {
        var ms = new MemoryStream();
        new ES2Writer(new BinaryWriter(ms)).Write(data);
        return ms.ToArray();
    }

    internal static ES2Reader Reader(Dictionary<string, byte[]> tags, string tag, string file)
    {
        if (!tags.TryGetValue(tag, out byte[] b)) throw new KeyNotFoundException("Tag '" + tag + "' does not exist in " + file);
        return new ES2Reader(new BinaryReader(new MemoryStream(b)));
    }

    public static bool Exists(string identifier)
    {
        string path = PathOf(identifier, out string tag);
        return File.Exists(path) && (tag == "" || ReadFile(path).ContainsKey(tag));
    }

    public static void Save<T>(T data, string identifier)
    {
        string path = PathOf(identifier, out string tag);
        var tags = ReadFile(path);
        tags[tag] = ToBytes(data);
        WriteFile(path, tags);
    }

    public static T Load<T>(string identifier)
    {
        string path = PathOf(identifier, out string tag);
        return Reader(ReadFile(path), tag, path).Read<T>();
    }

    // Self-assigning load: fills the given object (a Transform) with the saved data.
    public static void Load<T>(string identifier, T c) where T : class
    {
        string path = PathOf(identifier, out string tag);
        Reader(ReadFile(path), tag, path).ReadInto(c);
    }

    public static void Delete(string identifier)
    {
        string path = PathOf(identifier, out string tag);
        if (tag == "") { File.Delete(path); return; }
        var tags = ReadFile(path);
        if (tags.Remove(tag)) WriteFile(path, tags);
    }
}
