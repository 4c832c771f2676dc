/*
 * Shows short floating hint messages in two styles, plain and green, and each style has its own
 * pending queue, list of texts on hold and pool of reusable frames. An open call ignores a text
 * that is still on hold; otherwise it queues the text and shows it at once on a pooled or newly
 * loaded frame. Each frame then runs a coroutine that holds it, lets the same text be shown again,
 * fades it out over 20 fixed-update steps and returns it to its pool. Achievement messages skip
 * all of this and go to a UI form through UIManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using SUIFW;

public class CommonHintDlg:MonoBehaviour
{

    /// <summary>
    /// Set in Awake, so it is only usable after this component has awakened; a later instance
    /// overwrites it.
    /// </summary>
    public static CommonHintDlg Instance;

    /// <summary>
    /// Texts on hold: a repeated request is ignored until PageHintRoutine removes the text after
    /// its 2 second hold.
    /// </summary>
    List<string> allreadyShowStringList = new List<string>();
    /// <summary>
    /// Pending plain texts in first-in-first-out order; ShowHintBox empties it right away.
    /// </summary>
    List<string> checkShowStringList = new List<string>();
    /// <summary>
    /// Deactivated plain frames that can be reused; only PageHintRoutine adds to it.
    /// </summary>
    List<GameObject> animationPool = new List<GameObject>();

    /// <summary>
    /// Green texts on hold, removed by BoxHintRoutine after 1.3 seconds.
    /// </summary>
    List<string> keeperList = new List<string>();
    List<string> checkKeeperList = new List<string>();
    List<GameObject> keeperPool = new List<GameObject>();

    private void Awake()
    {
        Instance = this;
        ServiceLocator.AudioService.CommonHintDlg = this;
    }

    //普通提示框
    public void OpenHintBox(string message)
    {
        //是否在展示过的提示框集合里
        if (allreadyShowStringList.Contains(message))
        {
            return;
        }
        //添加到检测集合中
        checkShowStringList.Add(message);
        //展示提示框
        ShowHintBox();
    }

    //绿色提示框
    public void OpenHintBoxOK(string message)
    {
        //是否在展示过的提示框集合里
        if (keeperList.Contains(message))
        {
            return;
        }
        //添加到检测集合中
        checkKeeperList.Add(message);
        //展示提示框
        ShowHintBoxOK();
    }

    //获得成就弹框
    public void OpenHintGetAch(string message)
    {
        // Shows the form first, then sends it the message with an empty second argument; no hold
        // check or pooling applies here.
        UIManager.GetInstance().ShowUIForms("UI_Pop_GetAchShow");
        UIManager.GetInstance().SendMessage("UI_Pop_GetAchShow", string.Empty, message);
    }

    private void ShowHintBox()
    {
        if (checkShowStringList.Count == 0)
        {
            return;
        }

        GameObject targetObj;
        //对象池是否有值
        if (animationPool.Count == 0)
        {
            //没有预制体
            string abPath = "UI_Prefabs/Common/UI_HintFrame";
            // Loaded only when the pool is empty, so a new frame exists for each hint shown while
            // all others are still fading.
            GameObject animationPrefab = Resources.Load<GameObject>(abPath);
            targetObj = Instantiate<GameObject>(animationPrefab);
            // Parents the frame under this object and resets it to the parent's center at unit
            // scale.
            targetObj.transform.SetParent(transform);
            targetObj.transform.localPosition = Vector3.zero;
            targetObj.transform.localScale = Vector3.one;
        }
        else
        {
            //池的第一个
            targetObj = animationPool[0];
            //移除
            animationPool.RemoveAt(0);
            // Pooled frames were deactivated at the end of their fade.
            targetObj.SetActive(true);
        }

        //获取图片对象，修改透明度
        Color color = targetObj.GetComponent<Image>().color;
        // A reused frame ended its fade at alpha 0, so alpha is set back to 0.6.
        targetObj.GetComponent<Image>().color = new Color(color.r, color.g,
            color.b, 0.6f);
        //获取文本对象，修改文本
        Text commonHintText = targetObj.transform.Find("Text").GetComponent<Text>();
        string showStr = checkShowStringList[0];
        commonHintText.text = showStr;
        //添加到已经展示过的集合中
        allreadyShowStringList.Add(showStr);
        //启动协程
        StartCoroutine(PageHintRoutine(targetObj, showStr));
        //从检测集合中移除
        checkShowStringList.RemoveAt(0);
        //递归调用
        if (checkShowStringList.Count > 0)
        {
            // Each open call adds one text, so this recursion usually stops after a single level.
            ShowHintBox();
        }
    }

    private void ShowHintBoxOK()
    {
        if (checkKeeperList.Count == 0)
        {
            return;
        }

        GameObject targetObj;
        //对象池是否有值
        if (keeperPool.Count == 0)
        {
            //没有预制体
            string abPath = "UI_Prefabs/Common/UI_HintFrame_Green";
            GameObject keeperPrefab = Resources.Load<GameObject>(abPath);
            // Same path as ShowHintBox, but with the green prefab and green lists.
            targetObj = Instantiate<GameObject>(keeperPrefab);
            targetObj.transform.SetParent(transform);
            targetObj.transform.localPosition = Vector3.zero;
            targetObj.transform.localScale = Vector3.one;
            Debug.Log("生成的预制体名为" + targetObj.name);
        }
        else
        {
            //池的第一个
            targetObj = keeperPool[0];
            //移除
            keeperPool.RemoveAt(0);
            targetObj.SetActive(true);
        }

        //获取图片对象，修改透明度
        Color color = targetObj.GetComponent<Image>().color;
        targetObj.GetComponent<Image>().color = new Color(color.r, color.g,
            color.b, 0.6f);
        //获取文本对象，修改文本
        Text commonHintText = targetObj.transform.Find("Text").GetComponent<Text>();
        string showStr = checkKeeperList[0];
        commonHintText.text = showStr;
        //添加到已经展示过的集合中
        keeperList.Add(showStr);
        //启动协程
        StartCoroutine(BoxHintRoutine(targetObj, showStr));
        //从检测集合中移除
        checkKeeperList.RemoveAt(0);
        //递归调用
        if (checkKeeperList.Count > 0)
        {
            ShowHintBoxOK();
        }
    }

    //普通提示框动画
    private IEnumerator PageHintRoutine(GameObject obj, string strTxt)
    {
        // Holds the frame for 2 seconds. The text is then freed, so the same text can show on a
        // new frame while this one fades.
        yield return new WaitForSeconds(2f);
        allreadyShowStringList.Remove(strTxt);

        int i;
        // Sets alpha to i/20 for i from 19 down to 0, that is 0.95, 0.90 … 0, one step per fixed
        // update (0.4 s at Unity's default 0.02 s step).
        for (i = 19; i > -1; i--)
        {
            yield return new WaitForFixedUpdate();
            Color color = obj.GetComponent<Image>().color;
            obj.GetComponent<Image>().color = new Color(color.r, color.g, color.b, i / 20f);
        }

        obj.SetActive(false);
        // Returns the frame to the pool only once it is fully transparent and inactive.
        animationPool.Add(obj);
    }

    //绿色提示框动画
    private IEnumerator BoxHintRoutine(GameObject obj, string strTxt)
    {
        // The green hint holds for a shorter time, 1.3 seconds, before its text is freed and the
        // fade starts.
        yield return new WaitForSeconds(1.3f);
        keeperList.Remove(strTxt);

        int i;
        for (i = 19; i > -1; i--)
        {
            yield return new WaitForFixedUpdate();
            Color color = obj.GetComponent<Image>().color;
            obj.GetComponent<Image>().color = new Color(color.r, color.g, color.b, i / 20f);
        }

        obj.SetActive(false);
        keeperPool.Add(obj);
    }
}
