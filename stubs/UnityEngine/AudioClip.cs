// Stand-in for UnityEngine.AudioClip: a blank named placeholder of one second.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }
}
