// Stand-in for UnityEngine.Collider2D: whether it is on and whether it is a trigger; contacts are
// delivered by the example.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }
}
