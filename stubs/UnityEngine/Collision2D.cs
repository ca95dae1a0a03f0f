// Stand-in for UnityEngine.Collision2D: the other side of a solid contact.
namespace UnityEngine
{
    public class Collision2D
    {
        public Collider2D collider;

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }

        public Transform transform
        {
            get { return collider.transform; }
        }
    }
}
