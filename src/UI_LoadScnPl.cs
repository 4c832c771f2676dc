/*
 * Loading popup: a "LoadScn" message starts loading a scene with activation held back, then Update
 * eases the slider and percent text toward real progress and lets the scene switch once they reach
 * 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SUIFW;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_LoadScnPl : BaseUIForm {

    private AsyncOperation async;
    private Slider slider;
    private Text percentage;
    //进度条的进度
    private int percent;
    void Awake()
    {
        //全局变量的赋值
        CurrentUIType.UIForms_ShowMode = ChangeMode.ReverseChange;
        CurrentUIType.UIForms_Type = PanelMode.PopUp;
        CurrentUIType.UIForm_LucencyType = TransparencyLevel.Lucency;
        //注册界面
        Init();
        //注册接收信息1
        ReceiveMessage("LoadScn", OnLoading);
    }
    private void Init()
    {
        slider = transform.Find("Slider").GetComponent<Slider>();
        percentage = transform.Find("Tx_Ld").GetComponent<Text>();
    }
    private void OnEnable()
    {
        // Resetting on each enable stops a reopened popup from showing the last load's progress.
        percent = 0;
        slider.value = 0;
        percentage.text = "0%";
    }
    void Update()
    {

        if (async == null) return;
        int targetPercent;
        // While activation is held, Unity's progress stops at 0.9, so 0.9 is shown as 100.
        if (async.progress < 0.9f)
        {
            targetPercent = (int)(async.progress * 100);
        }
        else
        {
            targetPercent = 100;
        }

        if (percent < targetPercent)
        {
            // The display climbs one point per frame, so real progress 0.5 needs at least 50
            // frames to show 50%.
            percent+=1;
        }
        slider.value = percent / 100f;
        percentage.text = slider.value * 100 + "%";
        if (percent == 100)
        {
            StartCoroutine(LoadScene());
        }
    }

    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(0.3f);
        async.allowSceneActivation = true;
    }
    IEnumerator LoadScene(int sceneindex)
    {
        async = SceneManager.LoadSceneAsync(sceneindex);
        // Holding activation keeps the scene from switching before the bar is full.
        async.allowSceneActivation = false;
        yield return async;
    }
    //回调的实现1
    private void OnLoading(LabeledValue cst)
    {
        //收到信息调协程
        int sceneIndex = (int)cst.Payload;
        StartCoroutine(LoadScene(sceneIndex));
    }
}
