// Stand-in for Easy Save 2's ES2Type (base of the *Serializer scripts) and ES2TypeManager, which finds every
// ES2Type subclass in the loaded assemblies (the work of the generated ES2Init in the real plug-in).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class ES2Type
{
    public byte key = 255;
    public int hash;
    public Type type;

    public ES2Type(Type type)
    {
        this.type = type;
        hash = ES2TypeManager.Hash(type);
    }

    public abstract void Write(object data, ES2Writer writer);
    public abstract object Read(ES2Reader reader);
    public abstract void Read(ES2Reader reader, object c);

    public static T GetOrCreate<T>() where T : Component
    {
        var go = new GameObject("Easy Save 2 Loaded Component");
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }
}

public static class ES2TypeManager
{
    static List<ES2Type> types;

    internal static int Hash(Type t)
    {
        unchecked { int h = (int)2166136261; foreach (char ch in t.FullName) h = (h ^ ch) * 16777619; return h; }
    }

    static List<ES2Type> Types
    {
        get
        {
            if (types != null) return types;
            types = new List<ES2Type>();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { all = e.Types.Where(x => x != null).ToArray(); }
                foreach (Type t in all)
                    if (t.IsSubclassOf(typeof(ES2Type)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                        types.Add((ES2Type)Activator.CreateInstance(t));
            }
            return types;
        }
    }

    public static ES2Type GetES2Type(Type type) { return Types.Find(t => t.type == type) ?? Types.Find(t => t.type.IsAssignableFrom(type)); }
    public static ES2Type GetES2Type(int hash) { return Types.Find(t => t.hash == hash); }
}
