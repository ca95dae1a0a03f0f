// Stand-in for UnityEngine.Time: the clocks that the Engine stand-in advances one frame at a time.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime
        {
            get { return Engine.FrameLength * timeScale; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)Engine.realClock; }
        }
    }
}
