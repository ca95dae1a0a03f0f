// Stand-in for UnityEngine.SceneManagement.Scene: a loaded scene's name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }
}
