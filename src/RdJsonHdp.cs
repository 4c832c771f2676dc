/*
 * Loads a JSON text asset from a Unity Resources folder, parses it into an HdpList, and hands back
 * the list of HdpModel entries it holds. All 46 public GetModelsNN methods have the same body and
 * share one cached HdpList. Whichever of them runs first with the cache empty does the loading,
 * using its own path. Every later call, through any of the methods and with any path, skips
 * loading and returns the list cached by that first successful call. Nothing in the class clears
 * the cache, so the loaded data lives as long as the instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Neither field is public or marked SerializeField, so Unity's serializer does not store them. A
/// deserialized instance therefore begins with both fields null and loads again on first use.
/// </summary>
[System.Serializable]
public class RdJsonHdp
{
    /// <summary>
    /// Holds the TextAsset read by the first load. It is only read right after being assigned, to
    /// get its text for parsing, and it stays referenced afterwards.
    /// </summary>
    TextAsset txObj;
    /// <summary>
    /// Acts as both the parsed cache and the "already loaded" flag: null means nothing has loaded
    /// successfully yet. Each GetModels method tests it and, if needed, assigns it.
    /// </summary>
    HdpList hdpList_Int;

    /// <summary>
    /// Gets its result in two steps: load and parse only when the shared cache is null, then return
    /// the cached Models list. For example, the first call with path "a" parses the asset "a". A
    /// second call with path "b" still returns the models from "a".
    /// </summary>
    public List<HdpModel> GetModels01(string path)
    {
        // This null test is the only guard, and there is no locking. The path argument takes
        // effect only when this branch runs.
        if (hdpList_Int == null)
        {
            // Resources.Load takes a path relative to a Resources folder, written without the file
            // extension. It returns null when no asset of that type exists there. In that case
            // reading .text on the next line throws a NullReferenceException before the cache is
            // set. The cache stays null, so the next call tries loading again.
            txObj = Resources.Load<TextAsset>(path);

            // JsonUtility expects a top-level JSON object whose "Models" key matches the public
            // field in HdpList. If parsing throws, the assignment never happens. txObj is then set
            // but the cache is still null, and a later call reloads from its own path.
            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        // Returns the field itself, not a copy. Adding, removing or editing items through the
        // returned list changes what every later GetModels call returns.
        return hdpList_Int.Models;
    }
    /// <summary>
    /// Same logic as GetModels01 on the same shared fields. Calling GetModels01 first and then this
    /// method with a different path returns the same list object.
    /// </summary>
    public List<HdpModel> GetModels02(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    /// <summary>
    /// Has no code of its own to pick a different asset. It takes the load-once path only if no
    /// earlier GetModels call on this instance has succeeded.
    /// </summary>
    public List<HdpModel> GetModels03(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    /// <summary>
    /// Repeated calls after the first cost just one null check and one field read. No file access
    /// or parsing happens again.
    /// </summary>
    public List<HdpModel> GetModels04(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels05(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels06(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }

    /// <summary>
    /// This method and every other GetModelsNN differ only in name. Changing the loading or parsing
    /// here leaves the other methods' behavior unchanged, even though they all share the same
    /// cache.
    /// </summary>
    public List<HdpModel> GetModels07(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels08(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels09(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels10(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels11(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }

    /// <summary>
    /// Any path passed here is ignored once another GetModels method has filled the cache. To get
    /// data from a second asset, use a separate RdJsonHdp instance, each of which has its own
    /// fields.
    /// </summary>
    public List<HdpModel> GetModels12(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels13(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels14(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels15(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels16(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels17(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels18(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels19(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels20(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }

    /// <summary>
    /// When the cache is empty, the asset loaded is decided by whichever method is called first and
    /// its argument, not by which method this is.
    /// </summary>
    public List<HdpModel> GetModels21(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels22(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels23(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels24(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels25(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels26(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels27(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels28(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels29(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }

    /// <summary>
    /// If a failed attempt left the cache null, a call here with a valid path loads and caches that
    /// asset. From then on every method returns it.
    /// </summary>
    public List<HdpModel> GetModels30(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels31(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels32(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels33(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels34(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels35(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels36(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }

    /// <summary>
    /// The cached list object is the same one handed to all earlier callers. Changes they made to
    /// it are visible here.
    /// </summary>
    public List<HdpModel> GetModels37(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels38(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels39(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels40(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels41(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels42(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels43(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels44(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    public List<HdpModel> GetModels45(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
    /// <summary>
    /// The last of the identical accessors. It reads and writes the same two fields as GetModels01
    /// in the same order.
    /// </summary>
    public List<HdpModel> GetModels46(string path)
    {
        if (hdpList_Int == null)
        {
            txObj = Resources.Load<TextAsset>(path);

            hdpList_Int = JsonUtility.FromJson<HdpList>(txObj.text);
        }
        return hdpList_Int.Models;
    }
}

/// <summary>
/// The shape JsonUtility fills from the asset text. Unity's JSON mapping fills only serializable
/// classes, which is why this class is marked Serializable.
/// </summary>
[System.Serializable]
public class HdpList
{
    /// <summary>
    /// Must stay public, or be marked SerializeField, with this exact name for JsonUtility to match
    /// the JSON key "Models". Every GetModels method returns this field of the cached instance.
    /// </summary>
    public List<HdpModel> Models;
}
