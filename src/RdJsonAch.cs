/*
 * Reads the achievement JSON from a Unity Resources text asset and turns it into an AchList with
 * JsonUtility. The result is kept on the reader, so later calls on the same reader skip the file.
 * All 18 ParseAchievements variants share this cache and body. Because the cache check ignores the
 * path, only the first call on a given reader decides which resource is read.
 */
using System.Collections.Generic;
using UnityEngine;
//对于JSON列表的读取
[System.Serializable]
public class RdJsonAch {
    //读取的JSON文件
   private TextAsset txObj;
   /// <summary>
   /// Null until the first parse on this reader; once set it is never reset, so the same list
   /// object is returned on every later call.
   /// </summary>
   private AchList achList_Int;
    // 读取链表
     public List<AchModel> ParseAchievements13(string path){
        // The cache test looks only at achList_Int, so a second call with another path still
        // returns the first resource's entries: Parse("A") then Parse("B") both yield A's list.
        if(achList_Int == null){
            // The path is relative to a Resources folder and given without an extension; if no
            // asset is found, Resources.Load returns null and reading text on the next line
            // throws.
            txObj = Resources.Load<TextAsset>(path);
            // JsonUtility needs a JSON object at the top level, which is why the array sits under
            // AchList's Achievements field; invalid JSON makes FromJson throw and leaves the cache
            // null.
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        // Returns the cached list itself, not a copy, so the manager and this reader share one
        // list object.
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements15(string path){
        // Identical to ParseAchievements13; the manager's LoadAchievements14 and LoadAchievements6
        // call this one.
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements4(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements11(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements1(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements7(string path){
        // Identical body; LoadAchievements11, and so the manager's constructor, reads through this
        // variant.
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements5(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements6(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements2(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements3(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements16(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements18(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements10(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements9(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements8(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements14(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements12(string path){
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }

    // 读取链表
     public List<AchModel> ParseAchievements17(string path){
        // Last of the identical variants; once any of them fills the cache, the rest return that
        // same list on this reader.
        if(achList_Int == null){
            txObj = Resources.Load<TextAsset>(path);
            achList_Int = JsonUtility.FromJson<AchList>(txObj.text);
        }
        return achList_Int.Achievements;
    }
}
