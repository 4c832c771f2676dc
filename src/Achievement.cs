/*
 * Serializable shape of the achievement JSON: AchList holds the record array, and each AchModel
 * field, Value included, starts as an empty string.
 */
using System.Collections.Generic;
using UnityEngine;

//成就模版
[System.Serializable]
public class AchModel {
    //ID
    public string ID = string.Empty;
   //模块
   public string Theme = string.Empty;
   //名字
   public string Nm = string.Empty;
   //描述
   public string Describe = string.Empty;
   //奖励描述
   public string RewardDescribe = string.Empty;
   //奖励类型
   public string RewardType = string.Empty;
   //数值
   public string Value = string.Empty;

     public AchModel() {
        
    }
}

//JSON数组链表
[System.Serializable]
public class AchList {
    /// <summary>
    /// JsonUtility matches by field name, so the JSON's top-level key must be Achievements.
    /// </summary>
    public List<AchModel> Achievements;
}
