// Stand-in for Unity's UnityEngine.SceneManagement: a load ends the current scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
        public string name { get; }
        // -1 when the scene was loaded by a name that the stand-in has no build index for.
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return Host.activeScene; }
        public static void LoadScene(int sceneBuildIndex) { Host.LoadScene(new Scene("", sceneBuildIndex)); }
        public static void LoadScene(string sceneName) { Host.LoadScene(new Scene(sceneName, -1)); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }
    }
}
