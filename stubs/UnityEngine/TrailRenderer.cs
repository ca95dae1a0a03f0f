// Stand-in for UnityEngine.TrailRenderer: only whether it is on.
namespace UnityEngine
{
    public class TrailRenderer : Renderer
    {
    }
}
