// Stand-in for UnityEngine.WaitForSeconds: a coroutine yield that waits in scaled game time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
