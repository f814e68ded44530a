// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): loads go through the host's Engine.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
        public static void LoadScene(string sceneName) => LoadScene(Engine.IndexOf(sceneName));
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.loading = new AsyncOperation { scene = Engine.IndexOf(sceneName) };
    }
}
