// Stand-in for the Unity engine's SceneManager: asks for a scene by name, as
// Application.LoadLevel asks by number.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Ask(sceneName);
        }
    }
}
