// Stand-in for UnityEngine.SceneManagement.SceneManager: it records and logs the scene asked for, each load with a new handle; the host builds it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene { buildIndex = sceneBuildIndex, handle = active.handle + 1 };
            Debug.Log("LoadScene " + sceneBuildIndex);
        }

        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName, handle = active.handle + 1 };
            Debug.Log("LoadScene " + sceneName);
        }
    }
}
