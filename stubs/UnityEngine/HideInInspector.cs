// Stand-in for UnityEngine.HideInInspector: an editor attribute with no effect here.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
