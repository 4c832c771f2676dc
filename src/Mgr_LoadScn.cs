using SUIFW;
using UnityEngine;

public class Mgr_LoadScn : MonoBehaviour
{
    private void Awake()
    {
        ServiceLocator.AudioService.SceneLoader = this;
    }

    public void LoadScn(string sceneName)
    {
        UIManager.GetInstance().ShowUIForms("UI_Pop_LoadingPanel");
        UIManager.GetInstance().SendMessage("UI_Pop_LoadingPanel", string.Empty, sceneName);
    }

    // Scene kinds are GameLevelManager's; callers that reach it under this manager's name go there.
    public void LoadScene(UiTextConfig.SceneKind kind) { ServiceLocator.AudioService.LevelManager.LoadScene(kind); }
}
