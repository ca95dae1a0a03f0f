// Stand-in for UnityEngine.SceneManagement.SceneManager: a load takes effect when the current frame
// or event ends; the scene is built by the builder that the example registers under its name.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.activeScene };
        }
    }
}
