// A plain stand-in for Unity's scene manager: it only records the scene asked for, which the
// engine's part in example/ loads after the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string SceneToLoad;

        public static void LoadScene(string sceneName)
        {
            SceneToLoad = sceneName;
        }
    }
}
