/*
 * Keeps one lazily created ResourceRegistry that every static accessor shares, along with public
 * lookup tables that map names or UiTextConfig enum keys to GameObjects and strings. Each
 * GetInstanceN method and the Instance property run the same check on one static field: create the
 * registry if the field is null, then return it. Whichever accessor is called first builds the
 * object, and every later call through any accessor returns that same object, so the dictionaries
 * act as shared state. Callers fill and read the tables directly, and the class has no lookup
 * logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;



/// <summary>
/// No constructor is declared, so the compiler supplies a public parameterless one. Code that calls
/// new ResourceRegistry() directly gets a separate object with its own empty tables, not the one
/// the accessors return.
/// </summary>
public class ResourceRegistry
{
    /// <summary>
    /// Backing field for every accessor below. It stays null until the first accessor runs, and no
    /// member here sets it back to null.
    /// </summary>
    private static ResourceRegistry instance;
    /// <summary>
    /// The null test means the constructor, and with it every field initializer, runs only on the
    /// first call that finds the field empty. Later calls go straight to the return.
    /// </summary>
    public static ResourceRegistry GetInstance1()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    /// <summary>
    /// Has the same body and uses the same field as GetInstance1, so calling GetInstance1 and then
    /// GetInstance2 returns one object with no second construction.
    /// </summary>
    public static ResourceRegistry GetInstance2()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance3()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance4()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance5()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance6()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance7()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance8()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance9()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance10()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance11()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance12()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }

   
   
    /// <summary>
    /// Starts as true on the registry built by the first accessor call. Because all accessors share
    /// that instance, a change here is seen through every accessor.
    /// </summary>
    public bool IsEnabled = true;
    /// <summary>
    /// Starts as "Main" on the shared instance. Callers may overwrite it, and later reads through
    /// any accessor see the new value.
    /// </summary>
    public string DefaultSceneName = "Main";
    /// <summary>
    /// Uses the default string comparer, so keys are case-sensitive and ordinal. Add with an
    /// existing name throws ArgumentException, and the indexer throws KeyNotFoundException for a
    /// missing name while TryGetValue does not. A null key throws ArgumentNullException.
    /// </summary>
    public Dictionary<string, GameObject> GameObjectsByName = new Dictionary<string, GameObject>();

    /// <summary>
    /// Keyed by UiTextConfig.SceneKind, so it holds at most one string per value of that enum.
    /// Assigning through the indexer replaces an existing entry instead of throwing.
    /// </summary>
    public Dictionary<UiTextConfig.SceneKind, string> TextsByKey = new Dictionary<UiTextConfig.SceneKind, string>();
    /// <summary>
    /// Like the table above, each of these four dictionaries is keyed by a different UiTextConfig
    /// enum and holds strings. They start empty with the instance, and nothing in this class adds
    /// entries.
    /// </summary>
    public Dictionary<UiTextConfig.CanvasKind, string> SoundNamesByKey = new Dictionary<UiTextConfig.CanvasKind, string>();
    public Dictionary<UiTextConfig.PanelKind, string> PrefabPathsByKey = new Dictionary<UiTextConfig.PanelKind, string>();
    public Dictionary<UiTextConfig.ItemKind, string> ImagePathsByKey = new Dictionary<UiTextConfig.ItemKind, string>();
    public Dictionary<UiTextConfig.AudioKind, string> ScreenTitlesByKey = new Dictionary<UiTextConfig.AudioKind, string>();
    /// <summary>
    /// Behaves like every other accessor. Its place after the fields changes nothing, because field
    /// initializers run in the constructor wherever the methods sit.
    /// </summary>
    public static ResourceRegistry GetInstance13()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance14()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance15()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance16()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance17()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance18()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance19()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance20()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance21()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance22()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance23()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance24()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance25()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance26()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance27()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance28()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance29()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance30()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance31()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance32()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance33()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance34()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance35()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance36()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance37()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance38()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance39()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    public static ResourceRegistry GetInstance40()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    /// <summary>
    /// For example, if Instance is read first, it constructs the registry. A later GetInstance41
    /// call finds the field set and returns that same object, so entries added to GameObjectsByName
    /// in between are still present.
    /// </summary>
    public static ResourceRegistry GetInstance41()
    {
        if (instance == null)
        {
            instance = new ResourceRegistry();
        }
        return instance;
    }
    /// <summary>
    /// Property form of the same lazy check on the same static field, so ResourceRegistry.Instance
    /// and any GetInstanceN call return the same object.
    /// </summary>
    public static ResourceRegistry Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ResourceRegistry();
            }
            return instance;
        }
    }
}
