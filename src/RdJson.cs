/*
 * Finds player profiles and prop entries by Code in JSON text assets loaded from Resources; the
 * SdAgtList parse is cached and shared by both of its methods, while PrList is reparsed on every
 * lookup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class RdJson
{
    #region RdJson数据
    private TextAsset AgtObj;
    private AgtList AgtList_Int;
    /// <summary>
    /// Holds the last match. A lookup with no match returns this, so a miss yields the previous hit
    /// or an empty PropInfo.
    /// </summary>
    private PropInfo Agt_Int = new PropInfo();
    private TextAsset PrObj;
    private PrList PrList_Int;
    private PlayerProfile Pr_Int = new PlayerProfile();
    #endregion
    #region 字段获取方法
    //获取单个PrList条目
    public PlayerProfile FindPrJsonList(string pString)
    {
        PrObj = Resources.Load<TextAsset>("Json/PrList");
        PrList_Int = JsonUtility.FromJson<PrList>(PrObj.text);
        // The first entry with a matching Code wins; on no match Pr_Int keeps its earlier value.
        foreach (PlayerProfile e in PrList_Int.Profiles)//遍历列表
        {
            if (e.Code == pString)//根据键查
            {
                Pr_Int = e;
                return Pr_Int;
            }
        }
        return Pr_Int;
    }

    //获取单个Json\SdAgtList条目
    public PropInfo FindAgtSdList(string pString)
    {
        AgtObj = Resources.Load<TextAsset>("Json/SdAgtList");
        if (AgtList_Int == null)
        {
            AgtList_Int = JsonUtility.FromJson<AgtList>(AgtObj.text);
        }
        foreach (PropInfo e in AgtList_Int.Agts)//遍历列表
        {
            if (e.Code == pString)//根据键查
            {
                Agt_Int = e;
                return Agt_Int;
            }
        }
        return Agt_Int;
    }

    //获取整个Json\SdAgtList数据
    public List<PropInfo> GetAgtsSdList()
    {
        if (AgtList_Int == null)
        {
            AgtObj = Resources.Load<TextAsset>("Json/SdAgtList");
            AgtList_Int = JsonUtility.FromJson<AgtList>(AgtObj.text);
        }
        // Returns the cached list itself, so changes made by callers show in later lookups.
        return AgtList_Int.Agts;
    }
    #endregion
}
