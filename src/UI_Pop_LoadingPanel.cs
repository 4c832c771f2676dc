/*
 * Shows a pop-up loading screen with a random achievement card and drives a progress bar while a
 * scene loads asynchronously. A message or a direct call to StartLoadScene resets the shared
 * counters and starts the Proc coroutine. Proc fills cline3 as the first half of the bar, runs the
 * preload list, fills cline2 as the second half, then lets the scene activate. FixedUpdate reads
 * cline3 and cline2 each physics step to redraw the bar and percentage text.
 */
using SUIFW;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Pop_LoadingPanel : BaseUIForm
{
    public delegate void LoadCompleteCallback();

#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0168

    /// <summary>
    /// cline3 and cline2 each run from 0 to 50, so their sum is the 0–100 percentage. cline is the
    /// preload share that DoLoadStepEntity builds through AddLoadStep, and num counts the finished
    /// preload records.
    /// </summary>
    private int num, cline, cline3;
    private Slider processBar;       //进度条  
    private Text tishicontext;//底部操作指南
    
    private Image image;
    private Text TitleContent;
    private Text Describe;
    private Text RewardDescribe;

    bool isValueChaning = false;
    private int cline2;
    private AsyncOperation ao;
    private Text Version;
    private string ProgressName;

    private IEnumerator Proc(string name, List<SpawnRecord> loadStepList, LoadCompleteCallback callback = null)
    {
        int step = 0;
        int target = 0;
        ao = SceneManager.LoadSceneAsync(name);
        // Holding activation makes progress stop at 0.9, which leaves time for the preload and
        // second-half phases before the scene switches.
        ao.allowSceneActivation = false;

        //进度条
        while (ao.progress < 0.9f)//allowSceneActivation一开始还是不激活场景，progress只会到0.9;
        {
            target = (int)(ao.progress * 100);
            // Advances one step per fixed update rather than jumping, so the bar creeps toward the
            // real progress; at progress 0.9 the target is 90 and cline3 reaches 45.
            while (step < target)
            {

                ++step;
                cline3 = step / 2;
                yield return new WaitForFixedUpdate();
            }
            yield return new WaitForFixedUpdate();
        }
        // After Unity reports 0.9, the first half is pushed to 100 steps, which is 50 in cline3.
        target = 100;
        while (step < target)
        {

            ++step;
            cline3 = step / 2;
            yield return new WaitForFixedUpdate();
        }

        //预加载
        DoLoadStepEntity(loadStepList);
        step = 0;

        //假的数据动态加载的过程
        while (cline <= 100 && step < SceneLoadStep)
        {
            cline2 = ++step / 2;
            yield return new WaitForFixedUpdate();
        }
        ao.allowSceneActivation = true;

        //假的界面显示的过程
        while (!ao.isDone)
        {
            yield return new WaitForFixedUpdate();
        }
        // Clearing the flag stops FixedUpdate from rewriting the bar once the scene is done,
        // before the callback runs.
        isValueChaning = false;
        if (callback != null)
        {
            callback();
        }
    }

    private int SceneLoadStep = 100;
    public UI_Pop_LoadingPanel() {}

    private void FixedUpdate()
    {
        if (isValueChaning)
        {
            // Each counter adds at most 0.5 to the slider, so the value stays within 0 to 1.
            processBar.value = (cline3 / 100f + cline2 /100f);
            tishicontext.text = ProgressName + "... " + ((cline3 + cline2 )) + "%" ;
        }
    }

    void Awake()
    {
        UIFormConfig.FormType = PanelMode.PopUp;
        UIFormConfig.ShowMode = ChangeMode.ReverseChange;
        UIFormConfig.LucencyType = TransparencyLevel.ImPenetrable;
        Transform tf = transform.Find("ValueSlider");
        processBar = tf.GetComponent<UnityEngine.UI.Slider>();//进度文本
        tf = transform.Find("ValueText");
        tishicontext = tf.GetComponent<UnityEngine.UI.Text>();//底部提示文本
            tf = transform.Find("Tx_Version");
        Version = tf.GetComponent<UnityEngine.UI.Text>();
        tf = transform.Find("Show_Area/Im_AchBG/Im_AchIcon");
        image = tf.GetComponent<UnityEngine.UI.Image>();
        tf = transform.Find("Show_Area/Im_AchBG/Tx_Ach");
        TitleContent = tf.GetComponent<UnityEngine.UI.Text>();
        tf = transform.Find("Show_Area/Im_AchBG/Im_Describe/Text");
        Describe = tf.GetComponent<UnityEngine.UI.Text>();
        tf = transform.Find("Show_Area/Im_AchBG/Im_Reward/Text");
        RewardDescribe = tf.GetComponent<UnityEngine.UI.Text>();

        RegisterEvents();
    }
    private void RegisterEvents()
    {
        ReceiveMessage("UI_Pop_LoadingPanel", OnLoadSceneMessage);

    }
    void OnEnable()
    {
        // Random.Range with ints excludes the upper bound, so any index is valid, but the
        // achievement list must not be empty.
        List<AchModel> cs = AchievementManager.GetSharedInstance13().GetAchievements6();
        var r = UnityEngine.Random.Range(0, cs.Count);
        AchModel ac = cs[r];
        string path = UiResourceKeys.FetchInstance().BuildAchievementIconPath(ac.ID,
            true);
        Sprite sprite = Resources.Load<Sprite>(path);
        image.sprite = sprite;
        TitleContent.text = cs[r].Nm;
        Describe.text = ac.Describe;
        RewardDescribe.text  = ServiceLocator.AudioService.LanguageManager.Reward + ":" + ac.RewardDescribe;
    }

    #region 进度条
    private void OnLoadSceneMessage(LabeledValue message)
    {
        // The message payload is taken as the scene name, and nothing is preloaded for it.
        string name = message.Payload.ToString();
        Debug.Log("收到载入的消息，载入的场景是：" + name);
        StartLoadScene(name, new List<SpawnRecord>());
    }

    public void StartLoadScene(string name, List<SpawnRecord> loadStepList, LoadCompleteCallback callback = null)
    {
        // Every counter is reset here because a previous load leaves them at their final values.
        SceneLoadStep = 100;
        processBar.value = 0;
        tishicontext.text = ProgressName + "... " + 0 + "%";
        cline = 0;
        num = 0;
        cline3 = 0;
        cline2 = 0;
        isValueChaning = true;
        if (name == "Scn_Main")
        {
            SceneLoadStep = 0;
        }

        StartCoroutine(Proc(name, loadStepList, callback));
    }
    #endregion

    void Start()
    {
        mod_Language_ProgressName();
        // Unsubscribing in OnDestroy with a new delegate for the same method works, because
        // delegates compare equal by target and method.
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += new Mgr_Language.LanguageChangedHandler(mod_Language_ProgressName);
    }

    void OnDestroy()
    {
        ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= new Mgr_Language.LanguageChangedHandler(mod_Language_ProgressName);
    }
    void mod_Language_ProgressName()
    {
        Version.text = "Version 1.31";
        // Refreshes the prefix used in the percentage text when the language changes.
        ProgressName = ServiceLocator.AudioService.LanguageManager.Progress;
    }

    private void AddLoadStep(int total)
    {
        // With 4 records each step is worth 25, so cline reads 25, 50, 75, then 100.
        float perProLen = 100.0f / total;
        num += 1;
        cline = (int)(num * perProLen);
    }

    private void DoLoadStepEntity(List<SpawnRecord> loadStepList)
    {
        //载部分模块
        for (int i = 0; i < loadStepList.Count; i++)
        {
            // Only AUDIO and PREFAB records load anything; TEXTASSET and SPRITE only advance the
            // count, and other kinds do not count at all.
            switch (loadStepList[i].Kind)
            {
                case UiTextConfig.ResourceKind.TEXTASSET://配置表
                    AddLoadStep(loadStepList.Count);
                    break;
                case UiTextConfig.ResourceKind.AUDIO://声音
                    ServiceLocator.AudioService.AudioManager.LoadClip(loadStepList[i].Label);
                    AddLoadStep(loadStepList.Count);
                    break;
                case UiTextConfig.ResourceKind.SPRITE://Texture2D图片
                    AddLoadStep(loadStepList.Count);
                    break;
                case UiTextConfig.ResourceKind.PREFAB://预制体
                    ServiceLocator.AudioService.ResourcesManager.LoadGameObject(loadStepList[i].Label);
                    AddLoadStep(loadStepList.Count);
                    break;
            }
        }
        //没有配置预加载的场合
        if (loadStepList.Count == 0)
        {
            AddLoadStep(0);
        }
    }
}
