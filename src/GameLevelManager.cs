/*
 * Keeps system UI panels as cached GameObjects and tracks which are open in an ordered list that
 * works like a stack, and switches scenes by kind. Awake registers the first instance with the
 * service locator, and Start keeps its parent alive across scene loads so the cached panels
 * survive. LoadSystemUI creates or reuses a panel and moves its kind to the end of the list.
 * CloseSystemUI hides the last panel or a named one and removes its kind from the list. LoadScene
 * maps a kind to a scene name and ignores requests for the current scene.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 管理游戏场景载入，系统UI弹出UI释放
/// 此类不能随意屎山，动者俱卸
/// </summary>
public class GameLevelManager : MonoBehaviour
{
	#region 弹出系统UI后隐藏主界面UI
	// 用栈的方式来保证UI的正确显示和隐藏
	private List<UiTextConfig.PanelKind> SystemUICacheList = new List<UiTextConfig.PanelKind>();
	// 用字典的方式来进行UI的缓存，缓存LoadUI后不主动释放
	public Dictionary<UiTextConfig.PanelKind,GameObject> SystemUICache = new Dictionary<UiTextConfig.PanelKind,GameObject>();
	#endregion 

    private void Awake()
    {
        // Only the first instance registers itself and loads the settings group; later instances
        // do nothing here.
        if (ServiceLocator.AudioService.LevelManager == null)
        {
            ServiceLocator.AudioService.LevelManager = this;
            UiTextConfig.SharedInstance.LoadSettingsGroup();
        }
    }

    private void Start()
    {
        // The parent is kept, not just this object, so the "system" child that holds the cached
        // panels stays valid after a scene change.
        DontDestroyOnLoad(transform.parent);
    }

    /// <summary>
    /// 加载系统UI
    /// </summary>
    /// <param name="sua">要加载的界面类型</param>
    /// <param name="action">委托</param>
    public void LoadSystemUI(UiTextConfig.PanelKind sua, LoadManager.LoadCompletedCallback action = null) 
	{
        Transform parent = transform.parent.Find("system");
        if (!SystemUICache.TryGetValue(sua, out GameObject gameObject))
        {
            // A kind with no entry in PrefabPathsByKey makes the dictionary indexer throw before
            // anything is cached.
            string path = "Prefab/UI/" + ResourceRegistry.Instance.PrefabPathsByKey[sua];
            gameObject = ServiceLocator.AudioService.ResourcesManager.LoadInstantiateGameObject(path, parent, Vector3.zero);
            SystemUICache.Add(sua, gameObject);
        }
        else
        {
            // Moving a reused panel to the last sibling draws it above the other system panels.
            gameObject.transform.SetAsLastSibling();
            gameObject.SetActive(true);
        }
        //通过检测list，确保按钮的return和Escape只有在UIList.count>0的时候才生效
        //一、先检测将其从list中移动到最后
        for (int i = 0; i < SystemUICacheList.Count; i++)
        {
            if (SystemUICacheList[i] == sua)
            {
                // Removing before re-adding keeps each kind at most once, with the newest last;
                // for example, [A,B] becomes [B,A] when A is loaded again.
                SystemUICacheList.RemoveAt(i);
                break;
            }
        }
        //二、后添加进list
        SystemUICacheList.Add(sua);
        //回调
        if (action != null) action();
    }

    /// <summary>
    /// 跳转场景
    /// </summary>
    /// <param name="sceneType"></param>
    public void LoadScene(UiTextConfig.SceneKind sceneType)
    {
        Debug.Log("当前场景名是" + ResourceRegistry.Instance.DefaultSceneName + "要加载的场景名是" + sceneType);
        // 判断界面类型是否在当前类型之中，防止意外从A->B->A
        if (ResourceRegistry.Instance.DefaultSceneName == ResourceRegistry.Instance.TextsByKey[sceneType]) return;
        // The mapped text is stored before loading, so a repeat request for the same kind returns
        // early at the check above.
        ResourceRegistry.Instance.DefaultSceneName = ResourceRegistry.Instance.TextsByKey[sceneType];
        string sceneName = string.Empty;
        switch (sceneType)
        {
            case UiTextConfig.SceneKind.LOGO:
                sceneName = "Scn_Logo";
                break;
            case UiTextConfig.SceneKind.LOGIN:
                sceneName = "Scn_Login";
                break;
            case UiTextConfig.SceneKind.MAIN:
                sceneName = "Scn_Main";
                Debug.Log("场景名称为：" + sceneName);
                break;
            case UiTextConfig.SceneKind.BATTLE:
                sceneName = "Scn_Battle";
                Debug.Log("0场景名称为：" + sceneName);
                break;
            case UiTextConfig.SceneKind.STANDALONE:
                sceneName = "San_BattleSA";
                break;
        }
        ServiceLocator.AudioService.SceneLoader.LoadScn(sceneName);
    }

    /// <summary>
    /// 关闭UI
    /// </summary>
    /// <param name="sua"></param>
    /// <param name="action"></param>
    public void CloseSystemUI(UiTextConfig.PanelKind sua = UiTextConfig.PanelKind.NULL, LoadManager.LoadCompletedCallback action = null)
    {
        //检测，如果list.count <= 0直接返回
        if (SystemUICacheList.Count <= 0) return;
        //然后如果下一个界面类型是默认（空）类型那么就关闭当前的界面
        if (sua == UiTextConfig.PanelKind.NULL)
        {
            //获取当前的界面并关闭
            if (!SystemUICache.TryGetValue(SystemUICacheList[SystemUICacheList.Count - 1], out GameObject gameObject)) return;
            // The panel is only hidden, not destroyed, so LoadSystemUI can reuse it from
            // SystemUICache.
            gameObject.SetActive(false);
            //把当前界面弹出
            SystemUICacheList.RemoveAt(SystemUICacheList.Count - 1);
        }
        else
        {
            ///这里说明下一个界面是系统定义的类型，那么直接关闭下一个界面
            if (!SystemUICache.TryGetValue(sua, out GameObject gameObject)) return;
            // The named panel is hidden even if its kind is not in the list. Removing it leaves
            // the others in order, so [A,B,C] becomes [A,C] when B is closed. The callback runs
            // only if no early return was taken.
            gameObject.SetActive(false);
            //在list中遍历，如果找到了下一个界面则直接弹出
            for (int i = 0; i < SystemUICacheList.Count; i++)
            {
                if (SystemUICacheList[i] == sua)
                {
                    SystemUICacheList.RemoveAt(i);
                    break;
                }
            }
        }
        // 回调
        if (action != null) action();
    }
}
