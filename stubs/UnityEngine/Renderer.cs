// Stand-in for UnityEngine.Renderer: only whether it is on; nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }
}
