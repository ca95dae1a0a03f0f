// Stand-in for UnityEngine.Canvas: a UI root; while it is off its buttons can't be pressed.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
