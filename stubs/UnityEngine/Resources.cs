// Stands in for Unity's UnityEngine.Resources and TextAsset. Text assets are read from the Resources folder next to the
// running assembly (else src/Resources found upwards). Prefabs are not written: a prefab is a blank placeholder named by
// the last part of the path, carrying the game's MonoBehaviour of that name when there is one; sprites, clips, materials
// and textures are blank objects named by the path. LoadAll of such assets gives one per file in the folder, else 8.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }

        internal static TextAsset Read(string file)
        {
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(file) };
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type>();
        static string root;

        internal static void Reset() { cache.Clear(); }

        static string Root
        {
            get
            {
                if (root != null) return root;
                root = Path.Combine(AppContext.BaseDirectory, "Resources");
                foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                    for (DirectoryInfo d = new DirectoryInfo(start); d != null && !Directory.Exists(root); d = d.Parent)
                        root = Path.Combine(d.FullName, "src", "Resources");
                if (!Directory.Exists(root)) root = Path.Combine(AppContext.BaseDirectory, "Resources");
                return root;
            }
        }

        static string[] Files(string dir, string pattern)
        {
            dir = Path.Combine(Root, dir);
            return Directory.Exists(dir) ? Directory.GetFiles(dir, pattern).Where(f => !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
        }

        static string TextFile(string path)
        {
            // Only .json, .txt and .bytes files count as text here; Unity's TextAsset also takes
            // files such as .csv and .xml.
            return Files(Path.GetDirectoryName(path), Path.GetFileName(path) + ".*")
                .FirstOrDefault(f => new[] { ".json", ".txt", ".bytes" }.Contains(Path.GetExtension(f)));
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string p = path.Replace('\\', '/').Trim('/');
            string key = systemTypeInstance.FullName + ":" + p;
            if (cache.TryGetValue(key, out Object o) && o) return o;
            string file = systemTypeInstance == typeof(Object) || typeof(TextAsset).IsAssignableFrom(systemTypeInstance) ? TextFile(p) : null;
            if (file != null || typeof(TextAsset).IsAssignableFrom(systemTypeInstance))
                o = file != null ? TextAsset.Read(file) : null;
            else if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                GameObject g = Prefab(p);
                o = systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) ? g : g.GetComponent(systemTypeInstance);
            }
            else o = Blank(systemTypeInstance, path);
            if (o != null) cache[key] = o;
            return o;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string p = path.Replace('\\', '/').Trim('/');
            string[] names = Files(p, "*").Select(Path.GetFileNameWithoutExtension).Distinct().ToArray();
            if (typeof(T) == typeof(TextAsset)) return names.Select(n => Load<T>(p + "/" + n)).ToArray();
            // Unity's LoadAll gives an empty array for an empty or missing folder.
            if (names.Length == 0) names = Enumerable.Range(0, 8).Select(i => i.ToString()).ToArray();
            return names.Select(n => Load<T>(p + "/" + n)).ToArray();
        }

        /// <summary>
        /// An asset of another type is made blank even when no file exists; Unity's Load gives null
        /// for a path with no asset.
        /// </summary>
        static Object Blank(Type t, string name)
        {
            if (t.IsAbstract) return null;
            Object o;
            try { o = (Object)Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { o = (Object)RuntimeHelpers.GetUninitializedObject(t); }
            o.name = name;
            return o;
        }

        static GameObject Prefab(string path)
        {
            string key = "prefab:" + path;
            if (cache.TryGetValue(key, out Object o) && o) return (GameObject)o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            var g = new GameObject(name, true) { placeholder = true };
            Type t = Script(name);
            if (t != null) g.NewComponent(t);
            Engine.PrefabLoaded?.Invoke(g);
            cache[key] = g;
            return g;
        }

        static Type Script(string name)
        {
            if (scripts.TryGetValue(name, out Type t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies().OrderBy(a => a.GetName().Name != "Assembly-CSharp"))
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                t = types.FirstOrDefault(x => x.Name == name && !x.IsAbstract && typeof(MonoBehaviour).IsAssignableFrom(x));
                if (t != null) break;
            }
            return scripts[name] = t;
        }
    }
}
