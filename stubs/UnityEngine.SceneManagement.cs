// Stand-in for Unity's UnityEngine.SceneManagement: not Unity. LoadScene keeps the name asked for;
// Engine.Frame loads that scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
