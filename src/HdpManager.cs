/*
 * Keeps the player's owned avatar frame IDs and the equipped frame ID, builds resource paths for
 * them, and picks random frames from the config collection in HdpConfigCache. Awake registers the
 * instance in ServiceLocator.AudioService.HdpManager, and the random pickers read CurrentHdp back
 * through that registration. Owned and equipped state change through property setters that raise
 * ChangeHdps and ChangeHdp, except LoadHdpsAlreadyHave, which writes the field silently. "0000" is
 * the default frame, always treated as owned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 头像框管理器
/// 可以加载头像，可以编写头像框的更换逻辑
/// </summary>
public class HdpManager : MonoBehaviour
{
    public HdpManager() 
    {
 
    }
    /// <summary>
    /// Handlers get no arguments, so subscribers read CurrentHdp or OwnedHdps themselves after
    /// being called.
    /// </summary>
    public delegate void HdpChangedHandler();
    /// <summary>
    /// Raised by the CurrentHdp setter, including the reset inside GetCurrentHdpPath and
    /// LoadCurrentHdp.
    /// </summary>
    public HdpChangedHandler ChangeHdp;
    /// <summary>
    /// Raised by the OwnedHdps setter, which AddHdp goes through after adding.
    /// </summary>
    public HdpChangedHandler ChangeHdps;


    #region 获取随机的玩家头像
    /// <summary>
    /// 获取随机的玩家头像
    /// </summary>
    /// <returns></returns>
    public string GetRandomHdpID()
    {
        string strID = "0000";
        List<HdpModel> szHdps = HdpConfigCache.InstanceHandle().GetModelCollection();
        if (szHdps != null)
        {
            //获取所有的头像ID 
            List<string> szHdpIDs = new List<string>();

            //获取所有的头像的ID
            for (int h = 0; h < szHdps.Count; h++)
            {
                szHdpIDs.Add(szHdps[h].ID);
            }
            //从所有的头像里面随机挑选一个
            int index = UnityEngine.Random.Range(1, szHdpIDs.Count);
            strID = szHdpIDs[index];
            //如果和当前头像相同
            while (strID == ServiceLocator.AudioService.HdpManager.CurrentHdp)
            {
                index = UnityEngine.Random.Range(1, szHdpIDs.Count);
                strID = szHdpIDs[index];
            }
        }
        return strID;
    }
    #endregion


    #region 获取当前头像框路径
    /// <summary>
    /// 获取当前头像框路径
    /// </summary>
    /// <returns></returns>
    public string GetCurrentHdpPath()
    {
        // Reading the path also repairs state: an unowned equipped ID is replaced with "0000"
        // through the setter, which raises ChangeHdp.
        if (!IfHdpAlreadyHave(CurrentHdp))
        {
            CurrentHdp = "0000";
        }
        string path = string.Empty;
        path = "Pics/UI/Icon/User/Hd/" + CurrentHdp;
        return path;
    }
    #endregion


    #region 根据ID 获取图标的路径
    /// <summary>
    /// 根据ID 获取图标的路径
    /// </summary>
    /// <returns></returns>
    public string GetHdpPathByID(string strID)
    {

        string path = "0000";
        path = "Pics/UI/Icon/User/Hd/" + strID;
        return path;
    }
    #endregion
    #region 根据ID 获取头像框模型
    /// <summary>
    /// 根据ID 获取头像框模型
    /// </summary>
    /// <returns></returns>
    public HdpModel GetHdpModelByHdpID(string hdpID)
    {
        // Linear scan returning the first model whose ID matches, or null when none does.
        List<HdpModel> HdpModels = HdpConfigCache.InstanceHandle().GetModelCollection();
        for (int i = 0; i < HdpModels.Count; i++)
        {
            if (HdpModels[i].ID == hdpID)
            {
                return HdpModels[i];
            }
        }
        return null;
    }
    #endregion


    void Awake()
    {
        //初始化管理器
        ServiceLocator.AudioService.HdpManager = this;
    }

    void Start()
    {
    }



    #region 属性

    private List<string> m_Hdps = new List<string>();
    /// <summary>
    /// 拥有的Hdps
    /// </summary>
    public List<string> OwnedHdps
    {
        get { return m_Hdps; }
        set
        {
            // Replaces the list reference, so callers holding the old list no longer see later
            // additions.
            this.m_Hdps = value;

            if (ChangeHdps != null)
            {
                ChangeHdps();
            }
        }
    }


    private string m_strID = "0000";
    /// <summary>
    /// 获取或者设置头像框
    /// </summary>
    public string CurrentHdp
    {
        get { return m_strID; }
        set
        {
            m_strID = value;
            if (ChangeHdp != null)
            {
                ChangeHdp();
            }
        }
    }


    #endregion

    #region 方法
    #region 加载拥有的Hdps
    ///<summary>	 
    /// 加载拥有的Hdps  
    /// </summary>
    public void LoadHdpsAlreadyHave(List<string> roleHdp)
    {
        // Assigns the field directly, so ChangeHdps is not raised on load.
        m_Hdps = roleHdp;
    }
    #endregion
    #region 加载写入当前已装备的Hdp
    ///<summary>	 
    /// 加载写入当前已装备的Hdp 
    /// </summary>
    public void LoadCurrentHdp(string roleHdp)
    {
        // Goes through the property, so loading the equipped frame raises ChangeHdp.
        CurrentHdp = roleHdp;
    }
    #endregion

    #region 判断头像框是否已经有了
    /// <summary>
    /// 判断头像框是否已经有了
    /// </summary>
    /// <param name="strHdpID"></param>
    public bool IfHdpAlreadyHave(string strHdpID)
    {
        //默认有头像框
        if (strHdpID == "0000")
        {
            return true;
        }
        bool bIfAlreadyHave = false;
        //如果列表里面已经包含需要判断的头像框 说明是已经有了的
        if (OwnedHdps.Contains(strHdpID))
        {
            bIfAlreadyHave = true;
        }

        return bIfAlreadyHave;
    }
    #endregion

    #region 添加头像框ID
    /// <summary>
    /// 添加头像框ID到拥有的列表
    /// </summary>
    /// <param name="id"></param>
    public void AddHdp(string id)
    {
        // Duplicate IDs are ignored and raise no event.
        if (m_Hdps.Contains(id))
        {
            return;
        }
        m_Hdps.Add(id);
        // Reassigns the same list only to raise ChangeHdps through the setter.
        OwnedHdps = m_Hdps;
    }
    #endregion

    /// <summary>
    /// 获取拥有的所有头像框ID
    /// </summary>
    /// <returns></returns>
    public List<string> GetAllHdpIDAlreadyHave()
    {
        // Returns the manager's own list, so changes made by the caller change the owned set.
        return OwnedHdps;
    }
    public List<string> GetAvatarIds() => GetAllHdpIDAlreadyHave();
    public string GetHdpResourceName() => GetCurrentHdpPath();

    #region 获取没有拥有的头像框ID
    /// <summary>
    /// 获取没有拥有的头像框ID
    /// </summary>
    /// <returns></returns>
    public List<string> GetAllHdpIDHavent()
    {
        List<string> strHavedID = new List<string>();
        List<HdpModel> szIDs = HdpConfigCache.InstanceHandle().GetModelCollection();
        for (int i = 0; i < szIDs.Count; i++)
        {
            string str = szIDs[i].ID;
            // Unlike IfHdpAlreadyHave, "0000" gets no special case here and is listed as not owned
            // unless it is in OwnedHdps.
            if (OwnedHdps.Contains(str))
            {
                continue;
            }
            strHavedID.Add(str);
        }
        return strHavedID;
    }
    #endregion
    #endregion

    #region 获取随机的电脑人物头像
    /// <summary>
    /// 获取随机的电脑人物头像
    /// </summary>
    /// <returns></returns>

    public List<string> GetRobotRandomHdps()
    {


        List<string> strHdpIDs = new List<string>();

        List<HdpModel> szHdps = HdpConfigCache.InstanceHandle().GetModelCollection();
        if (szHdps != null)
        {

            // Always yields eight frames when the config is loaded (the default "0000" fills in when
            // it lacks enough distinct frames), and an empty list when the collection is null.
            for (int i = 0; i < 8; i++)
            {
                List<string> szHdpIDs = new List<string>();

                //获取所有的头像ID
                for (int h = 0; h < szHdps.Count; h++)
                {
                    szHdpIDs.Add(szHdps[h].ID);
                }
                //从所有的头像里面随机挑选一个
                if (!szHdpIDs.Skip(1).Any(id => id != ServiceLocator.AudioService.HdpManager.CurrentHdp && !strHdpIDs.Contains(id)))
                {
                    strHdpIDs.Add("0000");
                    continue;
                }
                int index = UnityEngine.Random.Range(1, szHdpIDs.Count);
                string strID = "0000";
                strID = szHdpIDs[index];
                //如果和当前头像相同或者已经挑选过
                while (strID == ServiceLocator.AudioService.HdpManager.CurrentHdp || strHdpIDs.Contains(strID))
                {
                    index = UnityEngine.Random.Range(1, szHdpIDs.Count);
                    strID = szHdpIDs[index];
                }
                //将挑选出来的加到要使用的列表
                strHdpIDs.Add(strID);
            }
        }
        return strHdpIDs;
    }
    #endregion
}
