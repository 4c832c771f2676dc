// Stands in for Unity's UnityEngine.SceneManagement: scenes are the ones the player registers with Engine.RegisterScene.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName, -1, false); }
        public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(null, sceneBuildIndex, false); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return Engine.LoadScene(sceneName, -1, true); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return Engine.LoadScene(null, sceneBuildIndex, true); }
    }
}
