// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). A load takes effect at the end
// of the frame; Host runs it with the build's scene list.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }

        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < Host.scenes.Length)
                Host.pendingScene = sceneBuildIndex;
            else
                Debug.Log("Scene with build index " + sceneBuildIndex + " couldn't be loaded: it is not in the build");
        }

        public static void LoadScene(string sceneName)
        {
            int index = System.Array.IndexOf(Host.scenes, sceneName);
            if (index >= 0)
                LoadScene(index);
            else
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded: it is not in the build");
        }

        public static Scene GetActiveScene() => Host.activeScene;
    }
}
