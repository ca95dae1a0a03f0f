// Stand-in for UnityEngine.Coroutine: a running enumerator of a script and the time it waits for.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal double resumeTime;
        internal int resumeFrame;
    }
}
