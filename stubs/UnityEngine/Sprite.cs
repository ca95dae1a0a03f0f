// Stand-in for UnityEngine.Sprite: a blank named placeholder for missing art.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }
}
