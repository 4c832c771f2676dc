/*
 * Drives a loading screen whose progress display is split into two halves: the scene load fills 0
 * to 50 and resource preloading fills 50 to 100. StartLoadScene resets the shared counters and
 * starts a coroutine. The coroutine holds the new scene back from activating and animates
 * sceneProgress. It then preloads the listed resources, animates resourceProgress, activates the
 * scene and calls the callback. FixedUpdate only reads these counters to draw the slider and
 * percentage text while isLoading is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class LoadManager : MonoBehaviour
{
    public delegate void LoadCompletedCallback();

    private AsyncOperation sceneOperation;

    /// <summary>
    /// Upper bound on the resource animation loop; StartLoadScene sets it to 100 for each load, or
    /// to 0 for MAIN, which skips the resource half.
    /// </summary>
    private int maxResourceSteps = 100;
    private int resourcePercent;
    private int loadedCount;
    private int sceneProgress;
    private int resourceProgress;
    private bool isLoading;

    private Slider progressSlider;
    private Text progressText;
    private GameObject loadingRoot;
    private Text versionText;
    private string progressLabel;

    void Awake()
    {
        progressSlider = transform.Find("go/ValueSlider").GetComponent<Slider>();
        progressText = transform.Find("go/ValueText").GetComponent<Text>();
        loadingRoot = transform.Find("go").gameObject;
        loadingRoot.SetActive(false);
        versionText = transform.Find("go/Tx_Version").GetComponent<Text>();
        ShowVersion();
    }

    void ShowVersion()
    {
        versionText.text = "Version 1.31";
        progressLabel = ServiceLocator.AudioService.LanguageManager.Progress;
    }

    void FixedUpdate()
    {
        if (isLoading)
        {
            // Each half runs from 0 to 50, so dividing the sum by 100 keeps the slider between 0
            // and 1.
            progressSlider.value = sceneProgress / 100f + resourceProgress / 100f;
            progressText.text = progressLabel + "... " + (sceneProgress + resourceProgress) + "%";
        }
    }

    void AdvanceResourceProgress(int total)
    {
        // Example: with total 4 the step is 25, so successive calls give resourcePercent 25, 50,
        // 75 and 100.
        float step = 100f / total;
        loadedCount += 1;
        resourcePercent = (int)(loadedCount * step);
    }

    public void StartLoadScene(UiTextConfig.SceneKind scene, List<SpawnRecord> items, LoadCompletedCallback onLoaded = null)
    {
        maxResourceSteps = 100;
        progressSlider.value = 0f;
        progressText.text = progressLabel + "... 0%";
        resourcePercent = 0;
        loadedCount = 0;
        sceneProgress = 0;
        resourceProgress = 0;
        isLoading = true;
        // MAIN keeps the loading panel hidden and gets no resource half, so its counters stop at
        // 50.
        if (scene != UiTextConfig.SceneKind.MAIN)
        {
            loadingRoot.SetActive(true);
        }
        else
        {
            maxResourceSteps = 0;
        }
        StartCoroutine(LoadSceneRoutine(scene, items, onLoaded));
    }

    IEnumerator LoadSceneRoutine(UiTextConfig.SceneKind scene, List<SpawnRecord> items, LoadCompletedCallback onLoaded)
    {
        int step = 0;
        int target = 0;
        sceneOperation = SceneManager.LoadSceneAsync(ResourceRegistry.Instance.TextsByKey[scene]);
        // While activation is held back, Unity reports progress only up to 0.9, so this loop exits
        // there and the next loop finishes the count to 100.
        sceneOperation.allowSceneActivation = false;
        while (sceneOperation.progress < 0.9f)
        {
            target = (int)(sceneOperation.progress * 100f);
            while (step < target)
            {
                step++;
                // Integer halving maps step 0 to 100 onto 0 to 50; for example, step 89 gives 44.
                sceneProgress = step / 2;
                yield return new WaitForFixedUpdate();
            }
            yield return new WaitForFixedUpdate();
        }
        target = 100;
        while (step < target)
        {
            step++;
            sceneProgress = step / 2;
            yield return new WaitForFixedUpdate();
        }
        // Preloading runs synchronously here, so resourcePercent is already final before the
        // animation loop below starts.
        PreloadResources(items);
        step = 0;
        while (resourcePercent <= 100 && step < maxResourceSteps)
        {
            step++;
            resourceProgress = step / 2;
            yield return new WaitForFixedUpdate();
        }
        // Activation is released only after both halves have been shown, and the callback runs
        // once the scene is done, before the panel is hidden.
        sceneOperation.allowSceneActivation = true;
        while (sceneOperation.isDone == false)
        {
            yield return new WaitForFixedUpdate();
        }
        isLoading = false;
        if (onLoaded != null)
            onLoaded();
        loadingRoot.SetActive(false);
    }

    void PreloadResources(List<SpawnRecord> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            switch (items[i].Kind)
            {
                // Only audio and prefab entries are actually loaded; text and sprite entries just
                // advance the counter.
                case UiTextConfig.ResourceKind.TEXTASSET:
                    AdvanceResourceProgress(items.Count);
                    break;
                case UiTextConfig.ResourceKind.AUDIO:
                    ServiceLocator.AudioService.AudioManager.LoadClip(items[i].Label);
                    AdvanceResourceProgress(items.Count);
                    break;
                case UiTextConfig.ResourceKind.SPRITE:
                    AdvanceResourceProgress(items.Count);
                    break;
                case UiTextConfig.ResourceKind.PREFAB:
                    ServiceLocator.AudioService.ResourcesManager.LoadGameObject(items[i].Label);
                    AdvanceResourceProgress(items.Count);
                    break;
            }
        }
        if (items.Count == 0) AdvanceResourceProgress(0);
    }
}
